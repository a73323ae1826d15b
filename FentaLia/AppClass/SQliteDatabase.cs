/*
 * Keeps a local SQLite store of Category and Knowledge rows for the current user and synchronises
 * it with a server database reached through the Database helper held in dbSQL. The constructor
 * takes an opened sqlite-net connection from the platform IDatabaseConn service, opens a second
 * async connection on the same file and creates both tables, so it must finish before any other
 * call. The single-row lookups and writes take the static collisionLock, while the Query and
 * Search methods that build observable lists for display do not. DataSynchronization downloads
 * server rows newer than the local cutoff, uploads local rows newer than the server cutoff, then
 * clears old flagged server rows. Every filter keys on Global.UserName, and scope type 2 also on
 * Global.JobNum.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Data;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Xamarin.Forms;
using FentaLia.Interfaces;
using FentaLia.Models;
using SQLite;

namespace FentaLia.AppClass
{
    /// <summary>
    /// sqlite数据库类  
    /// </summary>
    public class SQliteDatabase
    {
        /// <summary>
        /// Static, so every instance of this class serialises its locked sqlite-net calls on one
        /// monitor. Monitor locks are re-entrant, which lets the download loops hold it while
        /// calling GetCategoryLocalUniqueID and similar helpers that lock it again on the same
        /// thread.
        /// </summary>
        private static object collisionLock = new object();

        /// <summary>
        /// Synchronous connection from the platform service; used by every method except the two
        /// async query methods.
        /// </summary>
        private SQLiteConnection sqliteConn;

        /// <summary>
        /// Second connection on the same database file, used only by QueryCategorysAsync and
        /// QueryKnowledgesAsync. storeDateTimeAsTicks affects DateTime-typed columns only, while
        /// the create and update times handled here are formatted strings.
        /// </summary>
        private SQLiteAsyncConnection sqliteAsyncConn;

        /// <summary>
        /// Scratch SQL text shared by the synchronisation methods; each assignment is consumed
        /// before the next one, so no step may rely on a value left by an earlier step.
        /// EditCategoryData, EditKnowledgeData, UpdateSynCategoryData and UpdateKnowledgeData
        /// declare a local strSQL that hides this field.
        /// </summary>
        private string strSQL;

        /// <summary>
        /// Cutoff time text from the most recent last-time lookup; an empty value means no cutoff,
        /// and the following query then takes every row matching the condition.
        /// </summary>
        private string strLastTime;

        #region//初始化实例变量
        /// <summary>
        /// Server-side helper: DataView reads, scalar string reads, command execution and the
        /// open/close pair around each upload loop.
        /// </summary>
        private Database dbSQL = new Database();

        /// <summary>
        /// 数据库路径
        /// </summary>
        public string DatabasePath { get; set; }
        #endregion

        #region//构造函数-初始化数据库
        /// <summary>
        /// 构造函数
        /// </summary>
        public SQliteDatabase()
        {
            try
            {
                // The platform service decides where the file lives and supplies the already
                // opened connection.
                sqliteConn = DependencyService.Get<IDatabaseConn>().DbConntection();
                // Reusing the path keeps both connections on one file, so rows written
                // synchronously are visible to the async queries.
                sqliteAsyncConn = new SQLiteAsyncConnection(sqliteConn.DatabasePath, storeDateTimeAsTicks: true);

                DatabasePath = sqliteConn.DatabasePath;
                // sqlite-net creates each table when it is missing, so every other method can
                // assume both tables exist once the constructor returns.
                sqliteConn.CreateTable<Category>();
                sqliteConn.CreateTable<Knowledge>();
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception carrying only the original message; the
                // original exception type and stack are not kept.
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region//获取知识点内的图片数据
        /// <summary>
        /// 获取知识点内的图片数据
        /// 从数据库中提取显示或保存
        /// </summary>
        /// <param name="strSQL">sql查询</param>
        /// <returns></returns>
        public byte[] GetKnowleagePic(string strSQL)
        {
            lock (collisionLock)
            {
                // Takes the Pic bytes of the first row the caller's query returns, so the query
                // should select exactly the knowledge row whose picture is wanted.
                var knowledagePic = sqliteConn.Query<Knowledge>(strSQL);
                return knowledagePic[0].Pic;
            }
        }
        #endregion

        #region//查询符合条件的记录数量
        /// <summary>
        /// 查询符合条件的记录数量,Lambda表达式
        /// </summary>
        /// <typeparam name="T">Category | Knowledge</typeparam>
        /// <param name="where">条件表达式</param>
        /// <returns>查询记录数量</returns>
        public int IsFindRsCount<T>(Func<T, bool> where) where T : class, new()
        {
            int count;

            lock (collisionLock)
            {
                // The predicate is a Func rather than an expression, so the Enumerable Where is
                // chosen: every row of the table is read and the test runs in memory before
                // counting.
                count = (from s in sqliteConn.Table<T>().Where(@where) select s).Count();
            }

            return count;
        }

        /// <summary>
        /// 查询符合条件的记录数量,Sql语句
        /// </summary>
        /// <param name="strSQL">查询条件</param>
        /// <returns>查询记录数量</returns>
        public int IsFindRsCount(string strSQL)
        {
            int count;

            lock (collisionLock)
            {
                // ExecuteScalar returns the first column of the first row, so the statement should
                // be a count query such as select count(*) with its condition.
                count = sqliteConn.ExecuteScalar<int>(strSQL);
            }

            return count;
        }
        #endregion

        #region//通过SQL命令增删改数据表及修改数据
        /// <summary>
        /// 通过SQL命令增删改数据表及修改数据
        /// </summary>
        /// <param name="strSQL">SQL命令</param>
        public void ExecuteSQL(string strSQL)
        {
            lock (collisionLock)
            {
                // The statement runs as written, DDL or DML alike; no escaping is added here.
                sqliteConn.Execute(strSQL);
            }
        }
        #endregion

        #region//通过唯一ID删除数据
        /// <summary>
        /// 通过唯一ID删除数据
        /// </summary>
        /// <typeparam name="T">Category | Knowledge</typeparam>
        /// <param name="ID">数据表ID字段</param>
        public void DeleteData<T>(int ID)
        {
            lock (collisionLock)
            {
                // sqlite-net deletes the row of table T whose primary key equals ID.
                sqliteConn.Delete<T>(ID);
            }
        }
        #endregion

        #region//查询Category表同步ID方法
        /// <summary>
        /// 查询Category表记录的uniqueID
        /// </summary>
        /// <param name="strSQL">SQL命令</param>
        /// <returns>返回uniqueID值</returns>
        public string GetCategoryLocalUniqueID(string strSQL)
        {
            string categorUniqueID = "";

            lock (collisionLock)
            {
                // Returns an empty string when the query finds nothing and the first row's
                // UniqueID otherwise; the download loop reads the empty string as not stored
                // locally.
                var categories = sqliteConn.Query<Category>(strSQL);

                if (categories.Count == 0)
                {
                    return categorUniqueID;
                }
                else
                {
                    categorUniqueID = categories[0].UniqueID.ToString();
                }
            }

            return categorUniqueID;
        }
        #endregion

        #region//查询Knowledge表同步ID方法
        /// <summary>
        /// 查询Knowledge表记录的uniqueID
        /// </summary>
        /// <param name="strSQL">SQL命令</param>
        /// <returns>返回uniqueID值</returns>
        public string GetKnowledgeLocalUniqueID(string strSQL)
        {
            string knowledgeUniqueID = "";
            lock (collisionLock)
            {
                // Same contract as GetCategoryLocalUniqueID, read through the Knowledge mapping.
                var knowledages = sqliteConn.Query<Knowledge>(strSQL);
                if (knowledages.Count == 0)
                {
                    return knowledgeUniqueID;
                }
                else
                {
                    knowledgeUniqueID = knowledages[0].UniqueID.ToString();
                }
            }
            return knowledgeUniqueID;
        }
        #endregion

        #region//查询Category表下载最后时间方法
        /// <summary>
        /// 查询Category表下载的最后时间
        /// </summary>
        /// <param name="strSQL">SQL命令</param>
        /// <returns>返回下载最后时间值</returns>
        private string GetCategoryLocalLastTime(string strSQL)
        {
            lock (collisionLock)
            {
                // The caller passes a max(update_time) query aliased as update_time; an aggregate
                // without GROUP BY always returns exactly one row, so index 0 exists even for an
                // empty table, and its value is NULL in that case.
                var categories = sqliteConn.Query<Category>(strSQL);

                // A NULL maximum becomes an empty string, which the download step treats as no
                // earlier download and so fetches every matching server row.
                if ((categories[0].UpdateTime) == null)
                {
                    return "";
                }
                else
                {
                    return categories[0].UpdateTime.ToString();
                }
            }
        }
        #endregion

        #region//查询Knowledge表下载最后时间方法
        /// <summary>
        /// 查询Knowledge表下载的最后时间
        /// </summary>
        /// <param name="strSQL">SQL命令</param>
        /// <returns>返回下载最后时间值</returns>
        private string GetKnowledgeLocalLastTime(string strSQL)
        {
            lock (collisionLock)
            {
                // Same single-row aggregate handling as GetCategoryLocalLastTime.
                var knowledages = sqliteConn.Query<Knowledge>(strSQL);

                if (knowledages[0].UpdateTime == null)
                {
                    return "";
                }
                else
                {
                    return knowledages[0].UpdateTime.ToString();
                }
            }
        }
        #endregion

        #region//增加、更新Category数据表数据
        /// <summary>
        /// 增加Category数据表数据
        /// </summary>
        /// <param name="categInstance">Category对象实例</param>
        public void NewCategoryData(Category categInstance)
        {
            lock (collisionLock)
            {
                // Inserts the object as given, including whatever SynFlag and UpdateTime the
                // caller set; the upload step later selects local rows by that UpdateTime.
                sqliteConn.Insert(categInstance);
            }
        }

        /// <summary>
        /// 更新Category数据表数据
        /// </summary>
        /// <param name="categInstance">Category对象实例</param>
        public void EditCategoryData(Category categInstance)
        {
            //查询数据表待修改的对象
            string strSQL = "select * from category where unique_id=? and user_name=?";
            // The placeholders are positional: type 1 binds unique_id and user_name, any other
            // type also binds job_num and fixes type_id to 2. With Global.TypeID 3, for example,
            // the query still filters on type_id=2.
            if (Global.TypeID == 1)
            {
                strSQL += " and type_id=1";
            }
            else
            {
                strSQL = strSQL + " and job_num=? and type_id=2";
            }
            // The argument count must match the placeholders chosen above: two arguments for type
            // 1, three otherwise.
            Category editData = (Global.TypeID == 1
                ? sqliteConn.Query<Category>(strSQL, categInstance.UniqueID, Global.UserName)
                : sqliteConn.Query<Category>(strSQL, categInstance.UniqueID, Global.UserName, Global.JobNum)).FirstOrDefault();

            //修改数据表赋值参数
            editData.Name = categInstance.Name;
            // Only Name and UpdateTime are copied; every other column keeps its stored value, and
            // the located row's primary key tells Update which row to write.
            editData.UpdateTime = categInstance.UpdateTime;

            // Only the write is under collisionLock; the lookup above runs outside it.
            lock (collisionLock)
            {
                //更新数据库
                sqliteConn.Update(editData);
            }
        }
        #endregion

        #region//增加、更新Knowledge数据表数据
        /// <summary>
        /// 增加Knowledge数据表数据
        /// </summary>
        /// <param name="knowlInstance">Knowledge对象实例</param>
        public void NewKnowledgeData(Knowledge knowlInstance)
        {
            lock (collisionLock)
            {
                // Same as NewCategoryData for the knowledge table.
                sqliteConn.Insert(knowlInstance);
            }
        }

        /// <summary>
        /// 更新Knowledge数据表数据
        /// </summary>
        /// <param name="knowlInstance">Knowledge对象实例</param>
        /// <param name="UpdateFlag">知识点图片是否修改判断</param>
        /// <param name="PicPath">知识点图片路径</param>
        public void EditKnowledgeData(Knowledge knowlInstance, bool UpdateFlag, string PicPath)
        {
            //查询数据表待修改的对象
            string strSQL = "select * from knowledge where unique_id=? and user_name=?";
            // Same positional-placeholder scheme as EditCategoryData: two arguments for type 1,
            // three otherwise.
            if (Global.TypeID == 1)
            {
                strSQL += " and type_id=1";
            }
            else
            {
                strSQL = strSQL + " and job_num=? and type_id=2";
            }
            Knowledge editData = (Global.TypeID == 1
                ? sqliteConn.Query<Knowledge>(strSQL, knowlInstance.UniqueID, Global.UserName)
                : sqliteConn.Query<Knowledge>(strSQL, knowlInstance.UniqueID, Global.UserName, Global.JobNum)).FirstOrDefault();

            //修改数据表赋值参数
            editData.Name = knowlInstance.Name;

            editData.DataDesc = knowlInstance.DataDesc;

            // UpdateFlag false leaves Pic and ExtName untouched. True with a null or empty PicPath
            // clears the picture and sets ExtName to empty; true with a path copies Pic and
            // ExtName from knowlInstance, and the path text itself is never stored.
            if (UpdateFlag)
            {
                if (PicPath == null || PicPath == "")
                {
                    editData.Pic = null;
                    editData.ExtName = "";
                }
                else
                {
                    editData.Pic = knowlInstance.Pic;
                    editData.ExtName = knowlInstance.ExtName;
                }
            }

            // The search codes and the category link are copied whatever UpdateFlag is.
            editData.NamePYCode = knowlInstance.NamePYCode;

            editData.DescPYCode = knowlInstance.DescPYCode;

            editData.CategoryUniqueID = knowlInstance.CategoryUniqueID;

            // UpdateTime comes from the caller; the upload step sends only local rows whose
            // update_time is later than the server's latest, so this value decides whether the
            // edit is uploaded.
            editData.UpdateTime = knowlInstance.UpdateTime;

            lock (collisionLock)
            {
                //更新数据库
                sqliteConn.Update(editData);
            }
        }
        #endregion

        #region//关联删除Category数据表数据方法
        /// <summary>
        /// 通过SQLite.NetSQL语句删除数据
        /// </summary>
        /// <param name="SQL">SQL命令</param>
        public void DeleteCategoryData(string SQL)
        {
            lock (collisionLock)
            {
                // Runs the given statement under the lock, exactly as ExecuteSQL does; it removes
                // only what the statement itself names.
                sqliteConn.Execute(SQL);
            }
        }
        #endregion

        #region//返回SQLite数据库路径
        /// <summary>
        /// 返回sqlite数据库路径
        /// </summary>
        /// <returns>返回数据库文件路径</returns>
        public string GetDBPath()
        {
            // Reads the path from the live connection; the DatabasePath property starts with the
            // same value but has a public setter.
            return sqliteConn.DatabasePath;
        }
        #endregion

        #region//数据同步
        /// <summary>
        /// 数据同步
        /// </summary>
        public void DataSynchronization()
        {
            // Quotes in the user name and job number are doubled before being pasted into
            // condition strings; for example ab'c becomes ab''c, which SQL reads back as ab'c.
            string userName = SqlText(Global.UserName);
            string jobNum = SqlText(Global.JobNum);

            //下载数据分平台或考试组，分别处理                                
            DownLoadCategoryData("user_name='" + userName + "' and type_id=1");
            // Each table is synchronised under two conditions: type 1 rows keyed by user name
            // alone, type 2 rows keyed by user name and job number. The same condition text is
            // used against both the local and the server tables, so the columns it names must
            // exist in both schemas. All four downloads finish before any upload starts.
            DownLoadCategoryData("user_name='" + userName + "' and job_num='" + jobNum + "' and type_id=2");

            DownLoadKnowledgeData("user_name='" + userName + "' and type_id=1");
            DownLoadKnowledgeData("user_name='" + userName + "' and job_num='" + jobNum + "' and type_id=2");

            //分割上传数据，平台数据由管理员上传，考试组数据由擅长员上传
            if (Global.CurrentUserGrade == "1")     //等级为1表明是管理员用户
            {
                // Type 1 rows are uploaded only when Global.CurrentUserGrade is the string "1";
                // any other grade, null included, skips them.
                UploadCategoryData("user_name='" + userName + "' and type_id=1");
            }
            // Type 2 rows are uploaded whatever the grade.
            UploadCategoryData("user_name='" + userName + "' and job_num='" + jobNum + "' and type_id=2");

            if (Global.CurrentUserGrade == "1")
            {
                UploadKnowledgeData("user_name='" + userName + "' and type_id=1");
            }
            // An exception from any earlier step propagates out of DataSynchronization, so the
            // cleanup call after the uploads is then never reached.
            UploadKnowledgeData("user_name='" + userName + "' and job_num='" + jobNum + "' and type_id=2");

            //清除两个月前数据操作标志为删除的数据
            ClearOperFlagBeforeMonth();
        }

        #region//下载Category数据方法
        /// <summary>  
        /// 下载Category类数据
        /// </summary>  
        private void DownLoadCategoryData(string condition)
        {
            // Steps: local cutoff, server rows newer than it, then per row an insert, delete or
            // update on the local table.
            try
            {
                //查询本地下载最后时间
                strSQL = "select max(update_time) as update_time from category where syn_flag=1 and " + condition;
                // Only rows with syn_flag=1 count toward the cutoff; the loop below always writes
                // SynFlag 1, so the cutoff is the newest update_time already brought down from the
                // server.
                strLastTime = GetCategoryLocalLastTime(strSQL);

                if (strLastTime == "")
                {
                    strSQL = "select * from category where " + condition;
                }
                else
                {
                    // update_time is compared as text. Rows written by this loop store it as
                    // yyyy-MM-dd HH:mm:ss, whose fixed-width fields make text order equal time
                    // order, so 10:05:00 sorts after 09:59:59. The comparison is strict, so rows
                    // stamped exactly at the cutoff are not fetched again.
                    strSQL = "select * from category where update_time>'" + strLastTime + "' and " + condition;
                }

                Category cateInstance;
                //下载数据
                DataView dv = dbSQL.GetDataViewSql(strSQL);

                // An empty result returns before the lock is taken.
                if (dv.Count == 0)
                {
                    return;
                }
                else
                {
                    // The whole batch is applied under one hold of collisionLock, so no other
                    // locked call on any instance interleaves with it.
                    lock (collisionLock)
                    {
                        for (int i = 0; i < dv.Count; i++)
                        {
                            DataRowView dv_row = dv[i];
                            // Every server value goes through ToString and is parsed again: a
                            // DBNull in serial_num, use_time or type_id becomes an empty string
                            // and int.Parse throws. Times are read with DateTime.Parse in the
                            // current culture and rewritten as yyyy-MM-dd HH:mm:ss so later text
                            // comparisons work.
                            cateInstance = new Category
                            {
                                UniqueID = dv_row["unique_id"].ToString(),
                                Name = dv_row["name"].ToString(),
                                SerialNum = int.Parse(dv_row["serial_num"].ToString()),
                                UserName = dv_row["user_name"].ToString(),
                                JobNum = dv_row["job_num"].ToString(),
                                UseTime = int.Parse(dv_row["use_time"].ToString()),
                                TypeID = int.Parse(dv_row["type_id"].ToString()),
                                CreateTime = DateTime.Parse(dv_row["create_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"),
                                UpdateTime = DateTime.Parse(dv_row["update_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"),
                                SynFlag = 1
                            };
                            // oper_flag is read from the server row but never stored locally; the
                            // value 1 selects the delete handling below.
                            int oper_flag = int.Parse(dv_row["oper_flag"].ToString());

                            //不存在本地数据库的数据，并且操作标识不是删除，则新增数据
                            strSQL = "select unique_id from category where unique_id='" + SqlText(dv_row["unique_id"].ToString()) +
                                        "' and " + condition;

                            // Cases: absent locally and oper_flag not 1 inserts; absent and
                            // oper_flag 1 does nothing; present and oper_flag 1 deletes; present
                            // otherwise updates in place. A server row flagged 1 that was never
                            // downloaded is therefore simply skipped.
                            if (GetCategoryLocalUniqueID(strSQL) == "")
                            {
                                if (oper_flag != 1)
                                {
                                    sqliteConn.Insert(cateInstance);
                                }
                            }
                            //存在本地数据库的数据，并且操作标识是删除，则删除数据
                            else if (oper_flag == 1)
                            {
                                // The delete repeats the sync condition, so only the copy
                                // belonging to this user and scope is removed.
                                strSQL = "delete from category where unique_id='" + SqlText(dv_row["unique_id"].ToString()) +
                                    "' and " + condition;

                                sqliteConn.Execute(strSQL);
                            }
                            //存在本地数据库记录，则更新数据
                            else
                            {
                                // Passes the same condition so the helper finds the row the
                                // existence check just found.
                                UpdateSynCategoryData(cateInstance, Global.UserName, condition);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure, parse errors included, in a plain Exception with the same
                // message; rows handled before the failure stay applied because each was written
                // by its own call.
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region//修改下载的Category数据方法
        /// <summary>  
        /// 修改下载的Category类数据 
        /// </summary>  
        private void UpdateSynCategoryData(Category categoryInstance, string userName, string condition)
        {
            //查询数据表待修改的对象
            string strSQL = "select * from category where unique_id='" + SqlText(categoryInstance.UniqueID) +
                    "' and " + condition;
            // Runs under the caller's collisionLock and takes no lock of its own, so it belongs
            // inside the locked download loop.
            Category editData = sqliteConn.Query<Category>(strSQL).FirstOrDefault();

            //修改数据表赋值参数
            editData.UniqueID = categoryInstance.UniqueID;
            // Every column is replaced by the server copy while editData keeps its local primary
            // key, so Update overwrites exactly the row that was found.
            editData.Name = categoryInstance.Name;
            editData.SerialNum = categoryInstance.SerialNum;
            editData.UserName = categoryInstance.UserName;
            editData.JobNum = categoryInstance.JobNum;
            editData.UseTime = categoryInstance.UseTime;
            editData.TypeID = categoryInstance.TypeID;
            editData.CreateTime = categoryInstance.CreateTime;
            editData.UpdateTime = categoryInstance.UpdateTime;
            // SynFlag comes from the downloaded object, which the loop always sets to 1, so the
            // row keeps counting toward the local cutoff.
            editData.SynFlag = categoryInstance.SynFlag;

            //写入SQLite数据库
            sqliteConn.Update(editData);
        }
        #endregion

        #region//下载Knowledge数据方法
        /// <summary>  
        /// 下载Knowledge类数据
        /// </summary>  
        private void DownLoadKnowledgeData(string condition)
        {
            // Same cutoff, fetch and per-row insert, delete or update scheme as
            // DownLoadCategoryData, with more columns and a decrypted description.
            try
            {
                //查询本地下载最后时间
                strSQL = "select max(update_time) as update_time from knowledge where syn_flag=1 and " + condition;
                strLastTime = GetKnowledgeLocalLastTime(strSQL);

                if (strLastTime == "")
                {
                    strSQL = "select * from knowledge where " + condition;
                }
                else
                {
                    // Strict text comparison on update_time, as in the category download.
                    strSQL = "select * from knowledge where update_time>'" + strLastTime + "' and " + condition;
                }

                Knowledge knowlInstance;

                //下载数据
                DataView dv = dbSQL.GetDataViewSql(strSQL);
                if (dv.Count == 0)
                {
                    return;
                }
                else
                {
                    lock (collisionLock)
                    {
                        for (int i = 0; i < dv.Count; i++)
                        {
                            DataRowView dv_row = dv[i];
                            // data_desc is passed through EncryptAES.Decrypt before storage,
                            // mirroring the EncryptAES.Encrypt call in UploadKnowledgeData.
                            knowlInstance = new Knowledge
                            {
                                UniqueID = dv_row["unique_id"].ToString(),
                                Name = dv_row["name"].ToString(),
                                DataDesc = EncryptAES.Decrypt(dv_row["data_desc"].ToString()),
                                CategoryUniqueID = dv_row["category_unique_id"].ToString()
                            };
                            // A DBNull column becomes an empty string under ToString, so a missing
                            // picture skips the cast and Pic keeps its default; a present value
                            // must be a byte array for the cast to succeed.
                            if (dv_row["pic"].ToString() != "")
                            {                                                       //datarow[columnindex]返回类型为object
                                knowlInstance.Pic = (byte[])dv_row["pic"];
                            }
                            // ExtName is set only when the server column has text; otherwise it
                            // keeps the Knowledge default.
                            if (dv_row["ext_name"].ToString() != "")
                            {
                                knowlInstance.ExtName = dv_row["ext_name"].ToString();
                            }
                            // Numeric columns are parsed from text, so a DBNull in any of them
                            // makes int.Parse throw and the whole download stops at this row.
                            knowlInstance.CommonFlag = int.Parse(dv_row["common_flag"].ToString());
                            knowlInstance.NamePYCode = dv_row["name_py_code"].ToString();
                            knowlInstance.DescPYCode = dv_row["desc_py_code"].ToString();
                            knowlInstance.SerialNum = int.Parse(dv_row["serial_num"].ToString());
                            knowlInstance.CommonSerialNum = int.Parse(dv_row["common_serial_num"].ToString());
                            knowlInstance.CategorySerialNum = int.Parse(dv_row["category_serial_num"].ToString());
                            knowlInstance.UserName = dv_row["user_name"].ToString();
                            knowlInstance.JobNum = dv_row["job_num"].ToString();
                            knowlInstance.UseTime = int.Parse(dv_row["use_time"].ToString());
                            knowlInstance.TypeID = int.Parse(dv_row["type_id"].ToString());
                            knowlInstance.CommonJobNum = dv_row["common_job_num"].ToString();
                            knowlInstance.CreateTime = DateTime.Parse(dv_row["create_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            knowlInstance.UpdateTime = DateTime.Parse(dv_row["update_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            // Marks the row as coming from the server, so its update_time enters
                            // the next local cutoff.
                            knowlInstance.SynFlag = 1;

                            // Read as in the category download; 1 selects deletion and the value
                            // is not stored.
                            int oper_flag = int.Parse(dv_row["oper_flag"].ToString());

                            //不存在本地数据库的数据，并且操作标识不是删除，则新增数据
                            strSQL = "select unique_id from knowledge where unique_id='" + SqlText(dv_row["unique_id"].ToString()) +
                                        "' and " + condition;

                            // Same four cases as the category download: insert if absent and not
                            // flagged 1, skip if absent and flagged 1, delete if present and
                            // flagged 1, update otherwise.
                            if (GetKnowledgeLocalUniqueID(strSQL) == "")
                            {
                                if (oper_flag != 1)
                                {
                                    //写入SQLite数据库
                                    sqliteConn.Insert(knowlInstance);
                                }
                            }
                            //存在本地数据库的数据，并且操作标识是删除，则删除数据
                            else if (oper_flag == 1)
                            {
                                strSQL = "delete from knowledge where unique_id='" + SqlText(dv_row["unique_id"].ToString()) +
                                            "' and " + condition;
                                // Runs directly on sqliteConn inside the lock already held by this
                                // loop.
                                sqliteConn.Execute(strSQL);
                            }
                            //存在本地数据库记录，则更新数据
                            else
                            {
                                // Overwrites the local copy with the server copy;
                                // UpdateKnowledgeData holds the one exception for the description.
                                UpdateKnowledgeData(knowlInstance, condition);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region//修改下载的Knowledge数据方法
        /// <summary>  
        /// 修改下载的Knowledge类数据 
        /// </summary>  
        private void UpdateKnowledgeData(Knowledge knowledgeInstance, string condition)
        {
            //查询数据表待修改的对象
            string strSQL = "select * from knowledge where unique_id='" + SqlText(knowledgeInstance.UniqueID) +
                            "' and " + condition;
            // Lookup by unique_id plus the sync condition, inside the caller's lock, like
            // UpdateSynCategoryData.
            Knowledge editData = sqliteConn.Query<Knowledge>(strSQL).FirstOrDefault();

            //修改数据表赋值参数
            editData.UniqueID = knowledgeInstance.UniqueID;
            editData.Name = knowledgeInstance.Name;

            //非删除状态，修改知识点描述内容
            if (knowledgeInstance.DataDesc != "err-01")
            {
                // The description is copied unless the incoming text equals the literal "err-01";
                // in that case the local description is kept while every other column is still
                // replaced.
                editData.DataDesc = knowledgeInstance.DataDesc;
            }

            editData.CategoryUniqueID = knowledgeInstance.CategoryUniqueID;
            editData.ExtName = knowledgeInstance.ExtName;
            editData.CommonFlag = knowledgeInstance.CommonFlag;
            // Pic and ExtName are copied even when the server row had none, so the local values
            // then take whatever knowlInstance holds by default.
            editData.Pic = knowledgeInstance.Pic;
            editData.NamePYCode = knowledgeInstance.NamePYCode;
            editData.DescPYCode = knowledgeInstance.DescPYCode;
            editData.SerialNum = knowledgeInstance.SerialNum;
            editData.CommonSerialNum = knowledgeInstance.CommonSerialNum;
            editData.CategorySerialNum = knowledgeInstance.CategorySerialNum;
            editData.UserName = knowledgeInstance.UserName;
            editData.JobNum = knowledgeInstance.JobNum;
            editData.UseTime = knowledgeInstance.UseTime;
            editData.TypeID = knowledgeInstance.TypeID;
            editData.CommonJobNum = knowledgeInstance.CommonJobNum;
            editData.CreateTime = knowledgeInstance.CreateTime;
            editData.UpdateTime = knowledgeInstance.UpdateTime;
            // SynFlag is forced to 1 here instead of being taken from the argument, which gives
            // the same result for downloaded objects.
            editData.SynFlag = 1;

            //写入SQLite数据库
            sqliteConn.Update(editData);
        }
        #endregion

        #region//特定数据返回方法
        /// <summary>  
        /// 特定数据返回字符串  
        /// </summary>  
        private string GetServerLastTime(string strSQL)
        {
            // Both wrappers call GetReturnStr on the server helper and differ only in the flag
            // they pass; callers treat an empty result as no cutoff or no matching row.
            return dbSQL.GetReturnStr(strSQL, true);
        }

        /// <summary>  
        /// 特定数据返回字符串  
        /// </summary>  
        private string GetServerUniqueID(string strSQL)
        {
            // Used with a select unique_id query; an empty result means the server lacks the row
            // and the upload inserts it.
            return dbSQL.GetReturnStr(strSQL, false);
        }
        #endregion

        #region//上传数据方法

        #region//上传Category数据方法
        /// <summary>  
        /// 上传Category类数据 
        /// </summary>  
        private void UploadCategoryData(string condition)
        {
            // Mirror of the download: the server's latest update_time among oper_flag=0 rows
            // becomes the cutoff, and local rows newer than it are inserted or updated on the
            // server.
            try
            {
                //查询服务器端上传最后时间
                strSQL = "select CONVERT(varchar(100), max(update_time), 120) from category where oper_flag=0 and " + condition;
                // SQL Server CONVERT style 120 yields yyyy-mm-dd hh:mi:ss, the same layout the
                // downloaded local rows use, so the cutoff compares as text against local
                // update_time.
                strLastTime = GetServerLastTime(strSQL);

                // No cutoff means the server has no qualifying row for this condition, and every
                // local row matching it is uploaded.
                if (strLastTime == "")
                {
                    strSQL = "select * from category where " + condition;
                }
                else
                {
                    strSQL = "select * from category where update_time>'" + strLastTime + "' and " + condition;
                }

                // Local candidates are read outside collisionLock.
                List<Category> localCategData = sqliteConn.Query<Category>(strSQL);
                // When nothing is newer locally, the method returns before the upload connection
                // is opened.
                if (localCategData.Count == 0)
                {
                    return;
                }
                // The upload connection stays open for the whole loop and is closed in finally,
                // whether the loop completes or throws.
                dbSQL.OpenUploadConn();
                foreach (var item in localCategData)
                {
                    //查询服务器上记录
                    strSQL = "select unique_id from category where unique_id='" + SqlText(item.UniqueID) + "' and " + condition;

                    //新增数据
                    if (GetServerUniqueID(strSQL) == "")
                    {
                        // Insert path: every value is bound as a SqlParameter rather than pasted
                        // into the text, so quotes in values need no escaping here.
                        StringBuilder strSQL1 = new StringBuilder();
                        strSQL1.Append("insert into category(unique_id,name,serial_num,user_name,job_num,use_time,type_id,create_time,update_time)");
                        strSQL1.Append("Values(@unique_id,@name,@serial_num,@user_name,@job_num,@use_time,@type_id,@create_time,@update_time)");
                        SqlParameter[] para = new SqlParameter[9];
                        // String parameter sizes follow the value: UniqueID, UserName and JobNum
                        // use their character Length.
                        para[0] = new SqlParameter("@unique_id", SqlDbType.VarChar, item.UniqueID.Length);
                        // Name is sized in Encoding.Default bytes, which exceeds Length when
                        // characters take several bytes; for example, a two-character name at
                        // three bytes per character gets size 6.
                        para[1] = new SqlParameter("@name", SqlDbType.VarChar, Encoding.Default.GetByteCount(item.Name));
                        // Int parameters get size 4, the byte width of a SQL int.
                        para[2] = new SqlParameter("@serial_num", SqlDbType.Int, 4);
                        para[3] = new SqlParameter("@user_name", SqlDbType.VarChar, item.UserName.Length);
                        para[4] = new SqlParameter("@job_num", SqlDbType.VarChar, item.JobNum.Length);
                        para[5] = new SqlParameter("@use_time", SqlDbType.Int, 4);
                        para[6] = new SqlParameter("@type_id", SqlDbType.Int, 4);
                        // Times are bound as varchar text taken from the local string properties.
                        para[7] = new SqlParameter("@create_time", SqlDbType.VarChar, item.CreateTime.ToString().Length);
                        para[8] = new SqlParameter("@update_time", SqlDbType.VarChar, item.UpdateTime.ToString().Length);
                        // Values are assigned after all parameters exist; SqlClient binds by
                        // parameter name, so the array order need not follow the column order.
                        para[0].Value = item.UniqueID;
                        para[1].Value = item.Name;
                        para[2].Value = item.SerialNum;
                        para[3].Value = item.UserName;
                        para[4].Value = item.JobNum;
                        para[5].Value = item.UseTime;
                        para[6].Value = item.TypeID;
                        para[7].Value = item.CreateTime;
                        para[8].Value = item.UpdateTime;
                        dbSQL.RunCommand(strSQL1.ToString(), para, false);
                    }
                    //修改数据
                    else
                    {
                        StringBuilder strSQL1 = new StringBuilder();
                        strSQL1.Append("update category set name=@name,serial_num=@serial_num,");
                        strSQL1.Append("use_time=@use_time,type_id=@type_id,create_time=@create_time,update_time=@update_time");
                        // The update matches on unique_id plus the sync condition; user_name and
                        // job_num appear only there and not in the SET list, so they are never
                        // changed on the server.
                        strSQL1.Append(" where unique_id=@unique_id and " + condition);
                        // Seven parameters: the six SET values plus @unique_id for the WHERE
                        // clause.
                        SqlParameter[] para = new SqlParameter[7];
                        para[0] = new SqlParameter("@name", SqlDbType.VarChar, Encoding.Default.GetByteCount(item.Name));
                        para[1] = new SqlParameter("@serial_num", SqlDbType.Int, 4);
                        para[2] = new SqlParameter("@use_time", SqlDbType.Int, 4);
                        para[3] = new SqlParameter("@type_id", SqlDbType.Int, 4);
                        para[4] = new SqlParameter("@create_time", SqlDbType.VarChar, item.CreateTime.ToString().Length);
                        para[5] = new SqlParameter("@update_time", SqlDbType.VarChar, item.UpdateTime.ToString().Length);
                        para[6] = new SqlParameter("@unique_id", SqlDbType.VarChar, item.UniqueID.Length);
                        para[0].Value = item.Name;
                        para[1].Value = item.SerialNum;
                        para[2].Value = item.UseTime;
                        para[3].Value = item.TypeID;
                        para[4].Value = item.CreateTime;
                        para[5].Value = item.UpdateTime;
                        para[6].Value = item.UniqueID;
                        // Runs once per local row; a failure here aborts the remaining rows, while
                        // rows already sent stay on the server.
                        dbSQL.RunCommand(strSQL1.ToString(), para, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures surface as a plain Exception with the message only, and the finally
                // block still closes the upload connection.
                throw new Exception(ex.Message);
            }
            finally
            {
                //关闭与上传数据库连接
                dbSQL.CloseUploadConn();
            }
        }
        #endregion

        #region//上传Knowledge数据方法
        /// <summary>  
        /// 上传类数据 
        /// </summary>  
        private void UploadKnowledgeData(string condition)
        {
            // Same cutoff and insert-or-update scheme as UploadCategoryData, applied to knowledge
            // rows with an encrypted description.
            try
            {
                //查询服务器端上传最后时间
                strSQL = "select CONVERT(varchar(100), max(update_time), 120) from knowledge where oper_flag=0 and " + condition;
                // Server cutoff as text in the yyyy-mm-dd hh:mi:ss layout, or an empty string when
                // the server has no qualifying row.
                strLastTime = GetServerLastTime(strSQL);

                if (strLastTime == "")
                {
                    strSQL = "select * from knowledge where " + condition;
                }
                else
                {
                    strSQL = "select * from knowledge where update_time>'" + strLastTime + "' and " + condition;
                }

                // Local candidates, read outside collisionLock.
                List<Knowledge> localKnowlData = sqliteConn.Query<Knowledge>(strSQL);
                if (localKnowlData.Count == 0)
                {
                    return;
                }
                dbSQL.OpenUploadConn();
                foreach (var item in localKnowlData)
                {
                    //查询服务器上记录
                    strSQL = "select unique_id from knowledge where unique_id='" + SqlText(item.UniqueID) + "' and " + condition;

                    //新增
                    if (GetServerUniqueID(strSQL) == "")
                    {
                        //透明加密,查询解密
                        StringBuilder strSQL1 = new StringBuilder();
                        strSQL1.Append("insert into knowledge(unique_id,name,data_desc,category_unique_id,pic,ext_name,common_flag,");
                        strSQL1.Append("name_py_code,desc_py_code,serial_num,common_serial_num,category_serial_num,user_name,job_num,");
                        strSQL1.Append("use_time,type_id,common_job_num,create_time,update_time)");
                        strSQL1.Append("Values(@unique_id,@name,@data_desc,@category_unique_id,@pic,@ext_name,@common_flag,");
                        strSQL1.Append("@name_py_code,@desc_py_code,@serial_num,@common_serial_num,@category_serial_num,@user_name,@job_num,");
                        strSQL1.Append("@use_time,@type_id,@common_job_num,@create_time,@update_time)");
                        SqlParameter[] para = new SqlParameter[19];
                        para[0] = new SqlParameter("@unique_id", SqlDbType.VarChar, item.UniqueID.Length);
                        para[1] = new SqlParameter("@name", SqlDbType.VarChar, Encoding.Default.GetByteCount(item.Name));
                        // The description is encrypted before binding and its parameter is sized
                        // on the encrypted text, the form the download later decrypts.
                        string encryptedtext = EncryptAES.Encrypt(item.DataDesc);
                        para[2] = new SqlParameter("@data_desc", SqlDbType.VarChar, Encoding.Default.GetByteCount(encryptedtext));
                        para[3] = new SqlParameter("@category_unique_id", SqlDbType.VarChar, item.CategoryUniqueID.Length);
                        //赋图片类型的值
                        if (item.Pic == null)
                        {
                            // A null picture is bound as DBNull with no size; a present picture's
                            // size is its byte count.
                            para[4] = new SqlParameter("@pic", SqlDbType.Image);
                            para[4].Value = System.DBNull.Value;
                        }
                        else
                        {
                            para[4] = new SqlParameter("@pic", SqlDbType.Image, item.Pic.Length);
                            para[4].Value = item.Pic;
                        }

                        // ExtName and CommonJobNum follow the same rule: null becomes DBNull,
                        // otherwise the text with its character length as size.
                        if (item.ExtName == null)
                        {
                            para[5] = new SqlParameter("@ext_name", SqlDbType.VarChar);
                            para[5].Value = System.DBNull.Value;
                        }
                        else
                        {
                            para[5] = new SqlParameter("@ext_name", SqlDbType.VarChar, item.ExtName.Length);
                            para[5].Value = item.ExtName;
                        }
                        para[6] = new SqlParameter("@common_flag", SqlDbType.Int, 4);
                        para[7] = new SqlParameter("@name_py_code", SqlDbType.VarChar, item.NamePYCode.Length);
                        para[8] = new SqlParameter("@desc_py_code", SqlDbType.VarChar, item.DescPYCode.Length);
                        para[9] = new SqlParameter("@serial_num", SqlDbType.Int, 4);
                        para[10] = new SqlParameter("@common_serial_num", SqlDbType.Int, 4);
                        para[11] = new SqlParameter("@category_serial_num", SqlDbType.Int, 4);
                        para[12] = new SqlParameter("@user_name", SqlDbType.VarChar, item.UserName.Length);
                        para[13] = new SqlParameter("@job_num", SqlDbType.VarChar, item.JobNum.Length);
                        para[14] = new SqlParameter("@use_time", SqlDbType.Int, 4);
                        para[15] = new SqlParameter("@type_id", SqlDbType.Int, 4);
                        //赋Null值
                        if (item.CommonJobNum == null)
                        {
                            para[16] = new SqlParameter("@common_job_num", SqlDbType.VarChar);
                            para[16].Value = System.DBNull.Value;
                        }
                        else
                        {
                            para[16] = new SqlParameter("@common_job_num", SqlDbType.VarChar, item.CommonJobNum.Length);
                            para[16].Value = item.CommonJobNum;
                        }
                        para[17] = new SqlParameter("@create_time", SqlDbType.VarChar, item.UpdateTime.ToString().Length);
                        para[18] = new SqlParameter("@update_time", SqlDbType.VarChar, item.UpdateTime.ToString().Length);
                        // The nullable parameters already received their values above; the rest
                        // are filled here and matched to the command text by name.
                        para[0].Value = item.UniqueID;
                        para[1].Value = item.Name;
                        para[2].Value = encryptedtext;
                        para[3].Value = item.CategoryUniqueID;
                        para[6].Value = item.CommonFlag;
                        para[7].Value = item.NamePYCode;
                        para[8].Value = item.DescPYCode;
                        para[9].Value = item.SerialNum;
                        para[10].Value = item.CommonSerialNum;
                        para[11].Value = item.CategorySerialNum;
                        para[12].Value = item.UserName;
                        para[13].Value = item.JobNum;
                        para[14].Value = item.UseTime;
                        para[15].Value = item.TypeID;
                        para[17].Value = item.CreateTime;
                        para[18].Value = item.UpdateTime;
                        dbSQL.RunCommand(strSQL1.ToString(), para, false);
                    }
                    //修改
                    else
                    {
                        //透明加密,查询解密
                        StringBuilder strSQL1 = new StringBuilder();
                        strSQL1.Append("update knowledge set name=@name,data_desc=@data_desc,category_unique_id=@category_unique_id,");
                        strSQL1.Append("pic=@pic,ext_name=@ext_name,common_flag=@common_flag,name_py_code=@name_py_code,");
                        strSQL1.Append("desc_py_code=@desc_py_code,serial_num=@serial_num,common_serial_num=@common_serial_num,");
                        strSQL1.Append("category_serial_num=@category_serial_num,use_time=@use_time,type_id=@type_id,");
                        strSQL1.Append("common_job_num=@common_job_num,create_time=@create_time,update_time=@update_time");
                        // As in the category update, user_name and job_num stay in the WHERE
                        // through the condition and are not overwritten.
                        strSQL1.Append(" where unique_id=@unique_id and " + condition);
                        SqlParameter[] para = new SqlParameter[17];
                        para[0] = new SqlParameter("@name", SqlDbType.VarChar, Encoding.Default.GetByteCount(item.Name));
                        // Encrypted once per row and bound as data_desc, as in the insert branch.
                        string encryptedtext = EncryptAES.Encrypt(item.DataDesc);
                        para[1] = new SqlParameter("@data_desc", SqlDbType.VarChar, Encoding.Default.GetByteCount(encryptedtext));
                        para[2] = new SqlParameter("@category_unique_id", SqlDbType.VarChar, item.CategoryUniqueID.Length);
                        //赋图片类型的值
                        if (item.Pic == null)
                        {
                            para[3] = new SqlParameter("@pic", SqlDbType.Image);
                            para[3].Value = System.DBNull.Value;
                        }
                        else
                        {
                            para[3] = new SqlParameter("@pic", SqlDbType.Image, item.Pic.Length);
                            para[3].Value = item.Pic;
                        }
                        if (item.ExtName == null)
                        {
                            para[4] = new SqlParameter("@ext_name", SqlDbType.VarChar);
                            para[4].Value = System.DBNull.Value;
                        }
                        else
                        {
                            para[4] = new SqlParameter("@ext_name", SqlDbType.VarChar, item.ExtName.Length);
                            para[4].Value = item.ExtName;
                        }
                        para[5] = new SqlParameter("@common_flag", SqlDbType.Int, 4);
                        para[6] = new SqlParameter("@name_py_code", SqlDbType.VarChar, item.NamePYCode.Length);
                        para[7] = new SqlParameter("@desc_py_code", SqlDbType.VarChar, item.DescPYCode.Length);
                        para[8] = new SqlParameter("@serial_num", SqlDbType.Int, 4);
                        para[9] = new SqlParameter("@common_serial_num", SqlDbType.Int, 4);
                        para[10] = new SqlParameter("@category_serial_num", SqlDbType.Int, 4);
                        para[11] = new SqlParameter("@use_time", SqlDbType.Int, 4);
                        para[12] = new SqlParameter("@type_id", SqlDbType.Int, 4);
                        //赋Null值
                        if (item.CommonJobNum == null)
                        {
                            para[13] = new SqlParameter("@common_job_num", SqlDbType.VarChar);
                            para[13].Value = System.DBNull.Value;
                        }
                        else
                        {
                            para[13] = new SqlParameter("@common_job_num", SqlDbType.VarChar, item.CommonJobNum.Length);
                            para[13].Value = item.CommonJobNum;
                        }

                        para[14] = new SqlParameter("@create_time", SqlDbType.VarChar, item.UpdateTime.ToString().Length);
                        para[15] = new SqlParameter("@update_time", SqlDbType.VarChar, item.UpdateTime.ToString().Length);
                        // @unique_id sits last only in the array; binding is by name, so its
                        // position does not matter.
                        para[16] = new SqlParameter("@unique_id", SqlDbType.VarChar, item.UniqueID.Length);
                        para[0].Value = item.Name;
                        para[1].Value = encryptedtext;
                        para[2].Value = item.CategoryUniqueID;
                        para[5].Value = item.CommonFlag;
                        para[6].Value = item.NamePYCode;
                        para[7].Value = item.DescPYCode;
                        para[8].Value = item.SerialNum;
                        para[9].Value = item.CommonSerialNum;
                        para[10].Value = item.CategorySerialNum;
                        para[11].Value = item.UseTime;
                        para[12].Value = item.TypeID;
                        para[14].Value = item.CreateTime;
                        para[15].Value = item.UpdateTime;
                        para[16].Value = item.UniqueID;
                        // Sends this row's update before the next row's server lookup.
                        dbSQL.RunCommand(strSQL1.ToString(), para, false);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                //关闭与上传数据库连接
                dbSQL.CloseUploadConn();
            }
        }
        #endregion

        #region//清理月前数据方法
        /// <summary>  
        /// 清理两个月前数据方法 
        /// </summary>  
        private void ClearOperFlagBeforeMonth()
        {
            string date;

            DateTime dt = DateTime.Now;
            // The cutoff is two calendar months before the current local time; AddMonths clamps
            // the day, so a day that does not exist in the target month becomes that month's last
            // day.
            dt = dt.AddMonths(-2);
            // Formatted as yyyy-MM-dd HH:mm:ss for the update_time comparison in the statements
            // below.
            date = dt.ToString("yyyy-MM-dd HH:mm:ss");

            //清理分类表数据
            strSQL = "delete from category where user_name='" + SqlText(Global.UserName) + "' and update_time<'" + date +
                "' and oper_flag=1";
            // Runs through dbSQL, the server helper, not sqliteConn: it removes this user's server
            // category rows with oper_flag=1 older than the cutoff, across all types and job
            // numbers.
            dbSQL.RunCommand(strSQL);

            //清理知识点表数据
            strSQL = "delete from knowledge where user_name='" + SqlText(Global.UserName) + "' and update_time<'" + date +
                "' and oper_flag=1";
            // Same rule for the knowledge table; category rows are cleared first.
            dbSQL.RunCommand(strSQL);
        }

        /// <summary>
        /// 将字符串转为SQL字符串字面量内容（单引号加倍）
        /// </summary>
        private static string SqlText(string value)
        {
            // Null stays null; otherwise each single quote is doubled so the value can sit inside
            // quotes in SQL text. Other characters are left as they are.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #endregion

        #endregion

        #region//返回查询数据集合方法
        /// <summary>
        /// 同步方法，返回分类数据集合
        /// </summary>
        /// <param name="typeID">平台-1，考试-2</param>
        /// <returns>返回分类数据类型集合</returns>
        public ObservableCollection<Categ> QueryCategorys(int typeID)
        {
            // Builds a lazy sqlite-net TableQuery; the filter and ordering below are translated to
            // SQL and run only at ToList.
            var categories = sqliteConn.Table<Category>();

            // Type 1 filters by user name only; any other typeID also requires the current job
            // number. typeID itself is compared, so passing 3 returns rows with type_id 3.
            if (typeID == 1)
            {
                categories = categories.Where(k => k.UserName == Global.UserName && k.TypeID == typeID);
            }
            else
            {
                categories = categories.Where(k => k.UserName == Global.UserName && k.JobNum == Global.JobNum && k.TypeID == typeID);
            }

            // Rows are ordered by ID ascending and projected to Categ carrying only ID, UniqueID
            // and Name.
            ObservableCollection<Categ> listView = new ObservableCollection<Categ>(
                        from x in categories.OrderBy(k => k.ID).ToList()
                        select new Categ()
                        {
                            ID = x.ID,
                            UniqueID = x.UniqueID,
                            Name = x.Name,
                        });

            return listView;
        }

        /// <summary>
        /// 异步方法，返回分类数据集合
        /// </summary>
        /// <param name="typeID">平台-1，考试-2</param>
        /// <returns>返回分类数据类型集合</returns>
        public async Task<ObservableCollection<Categ>> QueryCategorysAsync(int typeID)
        {
            // Same filters and projection as QueryCategorys, executed through the async
            // connection.
            var categories = sqliteAsyncConn.Table<Category>();

            if (typeID == 1)
            {
                categories = categories.Where(k => k.UserName == Global.UserName && k.TypeID == typeID);
            }
            else
            {
                categories = categories.Where(k => k.UserName == Global.UserName && k.JobNum == Global.JobNum && k.TypeID == typeID);
            }

            // The query is awaited in full before the in-memory projection below.
            var categ = await categories.OrderBy(k => k.ID).ToListAsync();

            ObservableCollection<Categ> listView = new ObservableCollection<Categ>(
                        from x in categ
                        select new Categ()
                        {
                            ID = x.ID,
                            UniqueID = x.UniqueID,
                            Name = x.Name,
                        });

            return listView;
        }

        /// <summary>
        /// 查询Knowledges是否有值查询，有值则返回Knowledges
        /// </summary>
        /// <param name="typeID">平台-1，考试-2</param>
        /// <param name="sort">排序</param>
        /// <param name="startPos">起始位置</param>
        /// <param name="takeCount">一次读取的行数</param>
        /// <param name="categUniqueID">分类UI</param>
        /// <returns>知识点内容标题摘要集合</returns>
        public ObservableCollection<Knowl> QueryKnowledges(int typeID, int sort, int startPos, int takeCount, string categUniqueID = null)
        {
            // Filters, ordering and paging are composed onto one TableQuery and executed once at
            // ToList.
            var knowledges = sqliteConn.Table<Knowledge>();

            if (typeID == 1)
            {
                // A null categUniqueID lists all of the user's rows for the type, and a value
                // restricts them to that category. Type 1 ignores the job number; other types also
                // require Global.JobNum.
                if (categUniqueID == null)
                {
                    knowledges = knowledges.Where(k => k.UserName == Global.UserName && k.TypeID == typeID);
                }
                else
                {
                    knowledges = knowledges.Where(k => k.CategoryUniqueID == categUniqueID && k.UserName == Global.UserName && k.TypeID == typeID);
                }
            }
            else
            {
                if (categUniqueID == null)
                {
                    knowledges = knowledges.Where(k => k.UserName == Global.UserName && k.JobNum == Global.JobNum && k.TypeID == typeID);
                }
                else
                {
                    knowledges = knowledges.Where(k => k.CategoryUniqueID == categUniqueID && k.UserName == Global.UserName && k.JobNum == Global.JobNum && k.TypeID == typeID);
                }
            }

            // sort selects a single sort key; values outside 1 to 5 add no ordering, leaving the
            // row order to SQLite.
            switch (sort)
            {
                //按照本地排序"本地顺序",
                case 1:
                    knowledges = knowledges.OrderBy(k => k.ID);
                    break;

                //按照最近排序"最近使用时间",
                case 2:
                    // Case 2 sorts by ID descending, so the highest ID comes first.
                    knowledges = knowledges.OrderByDescending(k => k.ID);
                    break;

                //按照使用次数排序"使用次数",
                case 3:
                    // Case 3 sorts UseTime ascending, smallest value first.
                    knowledges = knowledges.OrderBy(k => k.UseTime);
                    break;

                //按照服务器端排序"服务器顺序",
                case 4:
                    knowledges = knowledges.OrderBy(k => k.SerialNum);
                    break;

                //按照服务器分类排序"服务器分类顺序"
                case 5:
                    knowledges = knowledges.OrderBy(k => k.CategorySerialNum);
                    break;
            }

            // Global.WholeTakeCount is a sentinel meaning no paging; any other takeCount skips
            // startPos rows of the ordered result and takes takeCount. For example, startPos 20
            // and takeCount 10 return the 21st to 30th rows.
            if (takeCount != Global.WholeTakeCount)
            {
                // Skip and Take come after the ordering, so pages follow the chosen sort; with a
                // sort outside 1 to 5 the page boundaries follow SQLite's own order.
                knowledges = knowledges.Skip(startPos).Take(takeCount);
            }

            // The projection copies DataDesc and Pic, so each item carries the full description
            // and picture bytes.
            ObservableCollection<Knowl> listView = new ObservableCollection<Knowl>(
                        (from x in knowledges.ToList()
                         select new Knowl()
                         {
                             ID = x.ID,
                             Name = x.Name,
                             UniqueID = x.UniqueID,
                             DataDesc = x.DataDesc,
                             Pic = x.Pic,
                             ExtName = x.ExtName,
                             CategoryUniqueID = x.CategoryUniqueID,
                             TypeID = x.TypeID
                         }).ToList());

            return listView;
        }

        /// <summary>
        /// 查询内容典非空异步查询
        /// </summary>
        /// <param name="typeID">平台-1，考试-2</param>
        /// <param name="sort">排序</param>
        /// <param name="startPos">起始位置</param>
        /// <param name="takeCount">一次读取的行数</param>
        /// <param name="categUniqueID">分类Id</param>
        /// <returns></returns>
        public async Task<ObservableCollection<Knowl>> QueryKnowledgesAsync(int typeID, int sort, int startPos, int takeCount, string categUniqueID = null)
        {
            // Same filters, sort cases and paging as QueryKnowledges, run on the async connection.
            var knowledges = sqliteAsyncConn.Table<Knowledge>();

            if (typeID == 1)
            {
                if (categUniqueID == null)
                {
                    knowledges = knowledges.Where(k => k.UserName == Global.UserName && k.TypeID == typeID);
                }
                else
                {
                    knowledges = knowledges.Where(k => k.CategoryUniqueID == categUniqueID && k.UserName == Global.UserName && k.TypeID == typeID);
                }
            }
            else
            {
                if (categUniqueID == null)
                {
                    knowledges = knowledges.Where(k => k.UserName == Global.UserName && k.JobNum == Global.JobNum && k.TypeID == typeID);
                }
                else
                {
                    knowledges = knowledges.Where(k => k.CategoryUniqueID == categUniqueID && k.UserName == Global.UserName && k.JobNum == Global.JobNum && k.TypeID == typeID);
                }
            }

            switch (sort)
            {
                //按照本地排序"本地顺序",
                case 1:
                    knowledges = knowledges.OrderBy(k => k.ID);
                    break;

                //按照最近排序"最近使用时间",
                case 2:
                    knowledges = knowledges.OrderByDescending(k => k.ID);
                    break;

                //按照使用次数排序"使用次数",
                case 3:
                    knowledges = knowledges.OrderBy(k => k.UseTime);
                    break;

                //按照服务器端排序"服务器顺序",
                case 4:
                    knowledges = knowledges.OrderBy(k => k.SerialNum);
                    break;

                //按照服务器分类排序"服务器分类顺序"
                case 5:
                    knowledges = knowledges.OrderBy(k => k.CategorySerialNum);
                    break;
            }

            if (takeCount != Global.WholeTakeCount)
            {
                knowledges = knowledges.Skip(startPos).Take(takeCount);
            }

            // The whole page is awaited before projection into Knowl.
            var knowl = await knowledges.ToListAsync();

            ObservableCollection<Knowl> listView = new ObservableCollection<Knowl>(
                        (from x in knowl
                         select new Knowl()
                         {
                             ID = x.ID,
                             Name = x.Name,
                             UniqueID = x.UniqueID,
                             DataDesc = x.DataDesc,
                             Pic = x.Pic,
                             ExtName = x.ExtName,
                             CategoryUniqueID = x.CategoryUniqueID,
                             TypeID = x.TypeID
                         }).ToList());

            return listView;
        }

        /// <summary>
        /// 查询并且返回知识库
        /// </summary>
        /// <param name="keywordName">知识点名称关键字</param>
        /// <param name="typeID">分类Id</param>
        /// <param name="sort">排序</param>
        /// <returns></returns>
        public ObservableCollection<Knowl> SearchKnowledges(string keywordName, int typeID, int sort)
        {
            // Keyword search with the same type scoping and sort cases as QueryKnowledges but no
            // paging: every match is returned.
            var knowledges = sqliteConn.Table<Knowledge>();

            if (typeID == 1)
            {
                // A row matches when keywordName occurs in any of Name, NamePYCode, DataDesc or
                // DescPYCode; sqlite-net turns each Contains into a LIKE test.
                knowledges = knowledges.Where(k => (k.Name.Contains(keywordName) || k.NamePYCode.Contains(keywordName) || k.DataDesc.Contains(keywordName) || k.DescPYCode.Contains(keywordName)) && k.UserName == Global.UserName && k.TypeID == typeID);
            }
            else
            {
                // Other typeIDs add the job number, and the typeID passed in is compared directly.
                knowledges = knowledges.Where(k => (k.Name.Contains(keywordName) || k.NamePYCode.Contains(keywordName) || k.DataDesc.Contains(keywordName) || k.DescPYCode.Contains(keywordName)) && k.UserName == Global.UserName && k.JobNum == Global.JobNum && k.TypeID == typeID);
            }

            switch (sort)
            {
                //按照本地排序"本地顺序",
                case 1:
                    knowledges = knowledges.OrderBy(k => k.ID);
                    break;

                //按照最近排序"最近使用时间",
                case 2:
                    knowledges = knowledges.OrderByDescending(k => k.ID);
                    break;

                //按照使用次数排序"使用次数",
                case 3:
                    knowledges = knowledges.OrderBy(k => k.UseTime);
                    break;

                //按照服务器端排序"服务器顺序",
                case 4:
                    knowledges = knowledges.OrderBy(k => k.SerialNum);
                    break;

                //按照服务器分类排序"服务器分类顺序"
                case 5:
                    knowledges = knowledges.OrderBy(k => k.CategorySerialNum);
                    break;
            }

            // Results are projected into Knowl exactly as in the paged queries.
            ObservableCollection<Knowl> listView = new ObservableCollection<Knowl>(
                        (from x in knowledges.ToList()
                         select new Knowl()
                         {
                             ID = x.ID,
                             Name = x.Name,
                             UniqueID = x.UniqueID,
                             DataDesc = x.DataDesc,
                             Pic = x.Pic,
                             ExtName = x.ExtName,
                             CategoryUniqueID = x.CategoryUniqueID,
                             TypeID = x.TypeID
                         }).ToList());

            return listView;
        }
        #endregion
    }
}
