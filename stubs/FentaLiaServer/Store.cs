// Stands in for the member web service's database: the account, job number, SMS code, order and parameter tables in one SQLite file.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;

namespace FentaLiaServer
{
    /// <summary>
    /// The server's store. Times are kept as text "yyyy-MM-dd HH:mm:ss" (server clock), so a test can set a
    /// job number's expiry with plain SQL on the same file.
    /// </summary>
    public sealed class Store
    {
        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        readonly string connectionString;

        public string Path { get; }

        public Store(string path)
        {
            Path = System.IO.Path.GetFullPath(path);
            connectionString = new SqliteConnectionStringBuilder { DataSource = Path, Pooling = false, DefaultTimeout = 30 }.ToString();
        }

        public static string Now() => DateTime.Now.ToString(TimeFormat);

        public void CreateTables()
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
            using var con = Open();
            using var cmd = con.CreateCommand();
            cmd.CommandText = @"
pragma journal_mode=WAL;
create table if not exists users(user_name text primary key, pass_word text, tel text, qq text, email text, weixin text,
  reg_source text, reg_time text, manage_limit text not null default '1');
create table if not exists sms_code(tel text, code text, send_time text, used integer not null default 0);
create table if not exists job_number(user_name text not null, job_number text not null, pass_word text, remark text,
  limits text, expire_time text, status text not null default '1', session_guid text, last_login_time text, create_time text,
  primary key(user_name, job_number));
create table if not exists pay_order(order_no text primary key, user_name text, job_num text, pay_limit text, pay_way text,
  pay_source text, amount text, subject text, status text not null default '0', prepay_id text, trade_no text,
  create_time text, pay_time text, start_time text, end_time text);
create table if not exists soft_param(name text primary key, value text);";
            cmd.ExecuteNonQuery();
        }

        public SqliteConnection Open()
        {
            var con = new SqliteConnection(connectionString);
            con.Open();
            return con;
        }

        static SqliteCommand Command(SqliteConnection con, string sql, object[] args)
        {
            var cmd = con.CreateCommand();
            cmd.CommandText = sql;
            // args: name, value, name, value, …
            for (int i = 0; i < args.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
            }
            return cmd;
        }

        public int Exec(string sql, params object[] args)
        {
            using var con = Open();
            using var cmd = Command(con, sql, args);
            return cmd.ExecuteNonQuery();
        }

        /// <summary>First column of the first row as text, or null when there is no row.</summary>
        public string Scalar(string sql, params object[] args)
        {
            using var con = Open();
            using var cmd = Command(con, sql, args);
            var v = cmd.ExecuteScalar();
            return v == null || v is DBNull ? null : Convert.ToString(v);
        }

        /// <summary>Every row, its columns as text ("" for null).</summary>
        public List<string[]> Rows(string sql, params object[] args)
        {
            var rows = new List<string[]>();
            using var con = Open();
            using var cmd = Command(con, sql, args);
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                var row = new string[r.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = r.IsDBNull(i) ? "" : Convert.ToString(r.GetValue(i));
                }
                rows.Add(row);
            }
            return rows;
        }

        public string Param(string name) => Scalar("select value from soft_param where name=@n", "@n", name) ?? "";

        public void SetParam(string name, string value) =>
            Exec("insert or replace into soft_param(name, value) values(@n, @v)", "@n", name, "@v", value);
    }
}
