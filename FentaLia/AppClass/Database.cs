/*
 * Runs SQL text against the server named by Global.SynServerConn through one connection and one
 * command, held as fields and reused by every method. Each query method opens the connection,
 * executes and closes it in finally. The string query and the parameterised command take bl =
 * false to leave opening and closing to the caller, who brackets a series of such calls with
 * OpenUploadConn and CloseUploadConn. Every failure is rethrown as a plain Exception holding only
 * the original message, so the SqlException type and stack are not passed on.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace FentaLia.AppClass
{
    class Database
    {
        /// <summary>
        /// Shared by all methods; whether it is open or closed decides whether OpenConn connects
        /// and whether CloseConn closes.
        /// </summary>
        SqlConnection dbConn = new SqlConnection();
        SqlCommand dbComm = new SqlCommand();

        public Database()
        {

        }

        private void OpenConn()
        {//连接数据库
            try
            {
                // Only a closed connection gets its string set and is opened, so calling this
                // while it is already open does nothing.
                if (dbConn.State == ConnectionState.Closed)
                {
                    dbConn.ConnectionString = Global.SynServerConn;
                    dbConn.Open();
                }
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        private void CloseConn()
        {
            // A connection that is closed or in another state is left alone; an open one is both
            // closed and disposed.
            if (dbConn.State == ConnectionState.Open)
            {
                dbConn.Close();
                dbConn.Dispose();
            }
        }
        /// <summary>
        /// 打开连接
        /// </summary>
        public void OpenUploadConn()
        {
            OpenConn();
        }
        /// <summary>
        /// 关闭连接
        /// </summary>
        public void CloseUploadConn()
        {
            CloseConn();
        }
        /// <summary>
        /// 返回string
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="bl"></param>
        /// <returns></returns>
        public string GetReturnStr(string strSQL, bool bl = true)
        {
            try
            {
                // With bl false the caller must already have opened the connection, for example
                // through OpenUploadConn, and it stays open afterwards.
                if (bl)
                {
                    OpenConn();
                }
                dbComm.Connection = dbConn;
                dbComm.CommandText = strSQL;
                object result = dbComm.ExecuteScalar();
                // ExecuteScalar gives the first column of the first row, or null when there are no
                // rows, and that case yields an empty string; a database NULL also ends up empty
                // because DBNull converts to empty text.
                if (object.Equals(result, null))
                {
                    return string.Empty;
                }
                else
                {
                    return result.ToString();
                }
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
            finally
            {
                dbComm.Dispose();
                if (bl)
                {
                    CloseConn();
                }
            }
        }
        /// <summary>
        /// 返回DataView
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public DataView GetDataViewSql(string strSQL)
        {
            try
            {
                OpenConn();
                SqlDataAdapter da = new SqlDataAdapter(strSQL, dbConn);
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Only the first result set is returned; a statement that produces none makes
                // Tables[0] throw, which is rethrown below.
                return ds.Tables[0].DefaultView;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
            finally
            {
                CloseConn();
            }
        }
        /// <summary>
        /// 返回DataRow
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public DataRow GetDataRow(string strSQL)
        {
            try
            {
                OpenConn();
                SqlDataAdapter da = new SqlDataAdapter(strSQL, dbConn);
                DataSet ds = new DataSet();
                da.Fill(ds);
                // An empty result gives null rather than an exception, so callers must check for
                // null; with several rows only the first is returned.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return null;
                }
                else
                {
                    return ds.Tables[0].Rows[0];
                }
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
            finally
            {
                CloseConn();
            }
        }
        /// <summary>
        /// 打开连接执行sql命令
        /// </summary>
        /// <param name="strSQL"></param>
        public void RunCommand(string strSQL, SqlParameter[] prams, bool bl = true)
        {
            try
            {
                if (bl)
                {
                    OpenConn();
                }
                dbComm.Connection = dbConn;
                dbComm.CommandText = strSQL;
                // A null array or null entries are skipped, so the statement runs with whatever
                // parameters remain.
                if (prams != null)
                {
                    foreach (SqlParameter param in prams)
                    {
                        if (param != null)
                        {
                            dbComm.Parameters.Add(param);
                        }
                    }
                }
                dbComm.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
            finally
            {
                // Clears the added parameters, also after a failure, so the shared command can take
                // a new set on the next call.
                dbComm.Parameters.Clear();
                dbComm.Dispose();
                if (bl)
                {
                    CloseConn();
                }
            }
        }
        /// <summary>
        /// 打开连接执行命令
        /// </summary>
        /// <param name="strSql"></param>
        public void RunCommand(string strSql)
        {
            try
            {
                // Unlike the overload above, this one always opens and closes the connection
                // itself and adds no parameters.
                OpenConn();
                dbComm.Connection = dbConn;
                dbComm.CommandText = strSql;
                dbComm.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
            finally
            {
                dbComm.Dispose();
                CloseConn();
            }
        }
    }
}
