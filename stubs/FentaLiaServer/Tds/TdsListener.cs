// Stands in for the account's SQL Server: a small TDS 7.4 listener that runs the app's sync statements on a SQLite file of its own.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

namespace FentaLiaServer.Tds
{
    /// <summary>
    /// Listens on 127.0.0.1:port for System.Data.SqlClient (SQL authentication, no encryption). SQL_BATCH and
    /// sp_executesql RPC requests run on the category/knowledge tables of its own database, which can attach no other;
    /// rows go back as COLMETADATA/ROW tokens.
    /// Text goes to the client as nvarchar(max); varchar parameters arrive in the announced collation's code page
    /// (Chinese_PRC_CI_AS, 936), so Chinese names survive.
    /// </summary>
    public sealed class TdsListener
    {
        // Chinese_PRC_CI_AS: LCID 0x0804, flags ignore case/kana/width, sort id 0
        static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };

        readonly string storePath;
        readonly int port;
        readonly string sqlUser;
        readonly string sqlPassword;
        readonly ConcurrentDictionary<TcpClient, bool> clients = new ConcurrentDictionary<TcpClient, bool>();
        TcpListener listener;
        Encoding varcharEncoding;

        public TdsListener(string storePath, int port, string sqlUser, string sqlPassword)
        {
            this.storePath = storePath;
            this.port = port;
            this.sqlUser = sqlUser;
            this.sqlPassword = sqlPassword;
        }

        public void Start()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            varcharEncoding = Encoding.GetEncoding(936);
            using (var db = OpenStore())
            using (var cmd = db.CreateCommand())
            {
                // 列与 notes §3.3 一致; 时间按客户端送来的 'yyyy-MM-dd HH:mm:ss' 文本原样保存
                cmd.CommandText = @"
create table if not exists category(unique_id varchar(100) collate nocase, name varchar(200), serial_num int not null,
  user_name varchar(50) collate nocase, job_num varchar(50) collate nocase, use_time int not null, type_id int not null,
  create_time text not null, update_time text not null, oper_flag int not null default 0);
create table if not exists knowledge(unique_id varchar(100) collate nocase, name varchar(200), data_desc text,
  category_unique_id varchar(100) collate nocase, pic blob, ext_name varchar(10), common_flag int not null,
  name_py_code varchar(3000), desc_py_code varchar(3000), serial_num int not null, common_serial_num int not null,
  category_serial_num int not null, user_name varchar(50) collate nocase, job_num varchar(50) collate nocase,
  use_time int not null, type_id int not null, common_job_num varchar(3000), create_time text not null,
  update_time text not null, oper_flag int not null default 0);";
                cmd.ExecuteNonQuery();
            }
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Stop()
        {
            listener?.Stop();
            foreach (var c in clients.Keys)
            {
                c.Close();
            }
        }

        SqliteConnection OpenStore()
        {
            var db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = storePath, Pooling = false, DefaultTimeout = 30 }.ToString());
            db.Open();
            // the member tables live in another file: no statement may attach it
            SQLitePCL.raw.sqlite3_limit(db.Handle, SQLitePCL.raw.SQLITE_LIMIT_ATTACHED, 0);
            return db;
        }

        async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                clients[client] = true;
                _ = Task.Factory.StartNew(() => Serve(client), TaskCreationOptions.LongRunning);
            }
        }

        void Serve(TcpClient client)
        {
            SqliteConnection db = null;
            try
            {
                var s = client.GetStream();
                int packetSize = 4096;
                bool loggedIn = false;
                while (true)
                {
                    var msg = TdsPackets.ReadMessage(s, out byte type);
                    if (msg == null)
                    {
                        return;
                    }
                    var w = new TdsWriter();
                    if (type == 0x12)
                    {
                        PreLogin(w);
                    }
                    else if (type == 0x10)
                    {
                        loggedIn = Login(msg, w, ref packetSize);
                    }
                    else if (type == 0x06)
                    {
                        w.Done(0xFD, 0x20, 0); // attention: requests finish before the next is read
                    }
                    else if (!loggedIn)
                    {
                        return;
                    }
                    else if (type == 0x01 || type == 0x03)
                    {
                        db ??= OpenStore();
                        Request(db, type, msg, w);
                    }
                    else
                    {
                        w.Error(40000, 16, "Unsupported TDS request type " + type + ".");
                        w.Done(0xFD, 0x02, 0);
                    }
                    TdsPackets.Send(s, w.ToArray(), packetSize);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                db?.Dispose();
                clients.TryRemove(client, out _);
                client.Close();
            }
        }

        /// <summary>PRELOGIN reply: VERSION, ENCRYPTION = NOT_SUP (so the login comes unencrypted), INSTOPT, MARS off.</summary>
        static void PreLogin(TdsWriter w)
        {
            // The client's PRELOGIN options are never read, so every client gets this same reply
            // with encryption NOT_SUP and MARS off, whereas SQL Server answers according to what
            // the client offered.
            var opts = new (byte id, byte[] data)[]
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (4, new byte[] { 0 }),
            };
            int offset = opts.Length * 5 + 1;
            foreach (var o in opts)
            {
                w.U8(o.id);
                w.U8(offset >> 8); w.U8(offset);
                w.U8(0); w.U8(o.data.Length);
                offset += o.data.Length;
            }
            w.U8(0xFF);
            foreach (var o in opts)
            {
                w.Raw(o.data);
            }
        }

        /// <summary>LOGIN7: checks user and password, answers ENVCHANGEs + LOGINACK + DONE, or ERROR 18456.</summary>
        bool Login(byte[] msg, TdsWriter w, ref int packetSize)
        {
            var r = new TdsReader(msg, 8);
            int requestedSize = r.I32();
            string Field(int at, bool password = false)
            {
                var f = new TdsReader(msg, at);
                int off = f.U16(), len = f.U16();
                var bytes = new TdsReader(msg, off).Bytes(len * 2);
                if (password)
                {
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        int x = bytes[i] ^ 0xA5;
                        bytes[i] = (byte)(((x & 0x0F) << 4) | (x >> 4));
                    }
                }
                return Encoding.Unicode.GetString(bytes);
            }
            string user = Field(40), password = Field(44, true), database = Field(68);
            if (user != sqlUser || password != sqlPassword)
            {
                w.Error(18456, 14, "Login failed for user '" + user + "'.");
                w.Done(0xFD, 0x02, 0);
                return false;
            }
            // Any requested size of 512 or more is granted as it is, with no upper bound, where
            // SQL Server caps packets at 32767 bytes.
            if (requestedSize >= 512)
            {
                packetSize = requestedSize;
            }
            // The named database is echoed back without a lookup, and every name reaches the same
            // SQLite file, while SQL Server fails the login for a database it lacks.
            w.EnvChange(1, database == "" ? "master" : database, "master");
            w.EnvCollation(Collation);
            w.Token(0xAD, t =>
            {
                t.U8(1); // SQL_TSQL
                // TDS 7.4 is acknowledged whatever version the client asked for, since the LOGIN7
                // version field is not read.
                t.Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                t.BVarChar("Microsoft SQL Server");
                t.Raw(new byte[] { 15, 0, 0x07, 0xD0 });
            });
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.Done(0xFD, 0, 0);
            return true;
        }

        /// <summary>SQL_BATCH (UTF-16 text) or RPC sp_executesql (statement, declarations, then the parameters).</summary>
        void Request(SqliteConnection db, byte type, byte[] msg, TdsWriter w)
        {
            bool rpc = type == 0x03;
            try
            {
                var pars = new List<(string name, object value)>();
                string sql = Parse(msg, rpc, pars);
                Execute(db, sql, pars, w, rpc);
            }
            catch (Exception ex)
            {
                // Every failure, in parsing or in SQLite, comes back as error 50000 class 16 with
                // the exception text, not as the error number SQL Server would give.
                w.Error(50000, 16, ex.Message);
                w.Done(rpc ? (byte)0xFE : (byte)0xFD, 0x02, 0);
            }
        }

        /// <summary>The statement text, and for sp_executesql its parameters (the declarations string is skipped).</summary>
        string Parse(byte[] msg, bool rpc, List<(string name, object value)> pars)
        {
            var r = new TdsReader(msg);
            r.Pos = r.I32(); // ALL_HEADERS
            if (!rpc)
            {
                return Encoding.Unicode.GetString(msg, r.Pos, msg.Length - r.Pos);
            }
            int nameLen = r.U16();
            string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Unicode(nameLen);
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Could not find stored procedure '" + proc + "'.");
            }
            r.U16(); // option flags
            string sql = null;
            for (int i = 0; r.More; i++)
            {
                string name = r.Unicode(r.U8());
                // Status flags are discarded, so output parameters are bound as plain inputs and
                // no RETURNVALUE tokens are sent, unlike SQL Server.
                r.U8(); // status flags
                object value = ReadValue(r);
                if (i == 0)
                {
                    sql = (string)value;
                }
                else if (i > 1)
                {
                    // Parameters are bound to SQLite by name only; unlike SQL Server, nothing
                    // checks them against the declarations string at index 1.
                    pars.Add((name, value));
                }
            }
            return sql;
        }

        /// <summary>One RPC parameter value by its TYPE_INFO.</summary>
        object ReadValue(TdsReader r)
        {
            byte t = r.U8();
            switch (t)
            {
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6D: // FLTN
                    {
                        r.U8();
                        int len = r.U8();
                        if (len == 0)
                        {
                            return null;
                        }
                        var b = r.Bytes(len);
                        if (t == 0x6D)
                        {
                            return len == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                        }
                        return len == 1 ? b[0] : len == 2 ? BitConverter.ToInt16(b, 0) : len == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                    }
                case 0xA7: // BIGVARCHAR
                case 0xAF: // BIGCHAR
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA5: // BIGVARBINARY
                case 0xAD: // BIGBINARY
                    {
                        int max = r.U16();
                        bool text = t != 0xA5 && t != 0xAD;
                        if (text)
                        {
                            r.Bytes(5); // collation: the one announced at login
                        }
                        byte[] b;
                        if (max == 0xFFFF)
                        {
                            b = r.Plp();
                        }
                        else
                        {
                            int len = r.U16();
                            b = len == 0xFFFF ? null : r.Bytes(len);
                        }
                        return b == null || !text ? b : (object)Decode(t, b);
                    }
                case 0x22: // IMAGE
                case 0x23: // TEXT
                case 0x63: // NTEXT
                    {
                        r.I32();
                        if (t != 0x22)
                        {
                            r.Bytes(5);
                        }
                        int len = r.I32();
                        if (len == -1)
                        {
                            return null;
                        }
                        var b = r.Bytes(len);
                        return t == 0x22 ? b : (object)Decode(t, b);
                    }
                default:
                    throw new InvalidOperationException("Unsupported parameter type 0x" + t.ToString("X2") + ".");
            }
        }

        string Decode(byte type, byte[] b) =>
            type == 0xE7 || type == 0xEF || type == 0x63 ? Encoding.Unicode.GetString(b) : varcharEncoding.GetString(b);

        /// <summary>T-SQL → SQLite: the only construct the app sends that SQLite lacks is CONVERT(varchar(n), x, 120);
        /// times are stored as that text already.</summary>
        static string Rewrite(string sql) =>
            Regex.Replace(sql, @"CONVERT\s*\(\s*n?varchar\s*\(\s*\d+\s*\)\s*,\s*(.+?)\s*,\s*120\s*\)", "$1", RegexOptions.IgnoreCase);

        static void Execute(SqliteConnection db, string sql, List<(string name, object value)> pars, TdsWriter w, bool rpc)
        {
            using var cmd = db.CreateCommand();
            cmd.CommandText = Rewrite(sql);
            foreach (var p in pars)
            {
                cmd.Parameters.AddWithValue(p.name, p.value ?? DBNull.Value);
            }
            // One result set at most reaches the client: the first statement's rows if it yields
            // columns, otherwise only an affected-row total in one DONE, where SQL Server sends a
            // result and a DONE per statement.
            using var rdr = cmd.ExecuteReader();
            long count;
            if (rdr.FieldCount == 0)
            {
                while (rdr.NextResult())
                {
                }
                count = Math.Max(rdr.RecordsAffected, 0);
            }
            else
            {
                var rows = new List<object[]>();
                while (rdr.Read())
                {
                    var row = new object[rdr.FieldCount];
                    rdr.GetValues(row);
                    rows.Add(row);
                }
                WriteRows(rdr, rows, w);
                count = rows.Count;
            }
            if (rpc)
            {
                w.Done(0xFF, 0x11, count);
                w.U8(0x79); // RETURNSTATUS 0
                w.I32(0);
                w.Done(0xFE, 0, 0);
            }
            else
            {
                w.Done(0xFD, 0x10, count);
            }
        }

        enum Kind { Int, BigInt, Float, Text, Blob }

        /// <summary>COLMETADATA + ROW tokens. A column's type follows its values (SQLite types each value), or its
        /// declared type when all are NULL: int → INTN(4) (INTN(8) past int range), real → FLTN(8),
        /// blob → varbinary(max), everything else → nvarchar(max).</summary>
        static void WriteRows(SqliteDataReader rdr, List<object[]> rows, TdsWriter w)
        {
            int n = rdr.FieldCount;
            var kinds = new Kind[n];
            for (int c = 0; c < n; c++)
            {
                var vals = rows.Select(row => row[c]).Where(v => v != DBNull.Value).ToList();
                if (vals.Count == 0)
                {
                    string decl = "";
                    try { decl = rdr.GetDataTypeName(c).ToUpperInvariant(); } catch (InvalidOperationException) { }
                    // With only NULLs, a declared type containing INT becomes INTN(4) even for
                    // bigint, and any other type without BLOB, real included, becomes
                    // nvarchar(max), where SQL Server reports the declared type.
                    kinds[c] = decl.Contains("INT") ? Kind.Int : decl.Contains("BLOB") ? Kind.Blob : Kind.Text;
                }
                else if (vals.All(v => v is long))
                {
                    kinds[c] = vals.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? Kind.Int : Kind.BigInt;
                }
                else if (vals.All(v => v is long || v is double))
                {
                    kinds[c] = Kind.Float;
                }
                else
                {
                    kinds[c] = vals.All(v => v is byte[]) ? Kind.Blob : Kind.Text;
                }
            }
            w.U8(0x81);
            w.U16(n);
            for (int c = 0; c < n; c++)
            {
                w.I32(0);       // user type
                w.U16(0x0001);  // nullable
                switch (kinds[c])
                {
                    case Kind.Int: w.U8(0x26); w.U8(4); break;
                    case Kind.BigInt: w.U8(0x26); w.U8(8); break;
                    case Kind.Float: w.U8(0x6D); w.U8(8); break;
                    case Kind.Blob: w.U8(0xA5); w.U16(0xFFFF); break;
                    default: w.U8(0xE7); w.U16(0xFFFF); w.Raw(Collation); break;
                }
                w.BVarChar(rdr.GetName(c));
            }
            foreach (var row in rows)
            {
                w.U8(0xD1);
                for (int c = 0; c < n; c++)
                {
                    object v = row[c];
                    bool isNull = v == DBNull.Value;
                    switch (kinds[c])
                    {
                        case Kind.Int: if (isNull) w.U8(0); else { w.U8(4); w.I32((int)(long)v); } break;
                        case Kind.BigInt: if (isNull) w.U8(0); else { w.U8(8); w.I64((long)v); } break;
                        case Kind.Float: if (isNull) w.U8(0); else { w.U8(8); w.Raw(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
                        case Kind.Blob: w.Plp(isNull ? null : (byte[])v); break;
                        // A blob value in a column that also holds other kinds is sent as Base64
                        // text in this nvarchar(max) column.
                        default: w.Plp(isNull ? null : Encoding.Unicode.GetBytes(v is byte[] b ? Convert.ToBase64String(b) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))); break;
                    }
                }
            }
        }
    }
}
