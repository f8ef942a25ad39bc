/*
 * DBHelp runs SQL against either SQL Server (SqlClient) or an OLE DB source such as Access. The
 * constructor picks the provider from the DBType value in config.ini, which is read through the
 * Win32 GetPrivateProfileString call, and records the choice in dbFlag. Most query methods open a
 * fresh connection from connStr for each call and dispose it when done. The getReader overloads
 * instead use the instance's stored connection, so checkConn must succeed before them and
 * closeConn must run after the reader is used. Overloads that take no parameter type branch on
 * dbFlag. Static helpers cover Base64 conversion and reading ini keys.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Text;

namespace DBDLL
{
    /// <summary>
    /// 数据库操作类
    /// </summary>
    public class DBHelp
    {

        /// <summary>
        /// Used both to build the stored connection in the constructor and to open a new connection
        /// in each per-call method.
        /// </summary>
        string connStr;     //连接字符串
        /// <summary>
        /// Only "SQL" (any case) or an empty value gives 1. Any other value gives 2, and every
        /// branch on dbFlag treats "not 1" as OLE DB.
        /// </summary>
        int dbFlag;         //数据库标记 1：MS SQL   2：Access
        /// <summary>
        /// Created only when dbFlag is 1. It is shared by checkConn, closeConn and the SqlParameter
        /// overload of getReader.
        /// </summary>
        SqlConnection Conn = null;
        /// <summary>
        /// Created only when dbFlag is 2. It is the OLE DB counterpart of Conn for the same three
        /// methods.
        /// </summary>
        OleDbConnection Conn1 = null;

        //声明函数：GetPrivateProfileString
        [DllImport("kernel32")]    
        //读取值
        private static extern int GetPrivateProfileString(string section, string key, 
                    string def, StringBuilder retVal, int size, string filePath);   
        /// <summary>
        /// Static and computed once per application domain, so the ini file is looked up beside the
        /// running application, not in the current working directory.
        /// </summary>
        public static string configfile = AppDomain.CurrentDomain.BaseDirectory + "config.ini";  


        /// <summary>
        /// 构造函数，传入数据库连接字符串
        /// </summary>
        /// 
        /// <param name="ConnStr">数据库连接字符串</param>
        public DBHelp(string ConnStr)
        {
            // Stored before the try, so the per-call methods still have the string even if
            // building the stored connection below throws.
            connStr = ConnStr;
            try
            {
                // A missing key comes back as "" because the lookup passes "" as its default. So a
                // config without DBType selects SQL Server.
                string dbType = DBHelp.GetAppSettingsKeyValue("DBType");        // 数据库类型
                // For example, "sql" or "Sql" gives 1, and "Access" or "OLEDB" gives 2.
                if (dbType == "" || dbType.ToUpper() == "SQL")
                {
                    dbFlag = 1;
                }
                else
                {
                    dbFlag = 2;
                }

                if (dbFlag == 1)
                {
                    // The connection constructors reject a malformed connection string by
                    // throwing. The empty catch then leaves Conn or Conn1 null, and checkConn
                    // reports false.
                    Conn = new SqlConnection(connStr);
                }
                else
                {
                    Conn1 = new OleDbConnection(connStr);
                }                
            }
            catch
            {

            }
        }

        /// <summary>
        /// 连接数据库
        /// </summary>
        /// 
        /// <returns>
        /// true:连接成功
        /// false:连接失败
        /// </returns>
        public bool checkConn()
        {
            // Any exception, including one from a connection that was never created, is reported
            // as false. On success the connection is left open, for getReader, until closeConn.
            try
            {
                //关闭已经打开的数据库连接
                if (dbFlag == 1)
                {
                    // Closing first means a second checkConn call resets the stored connection, so
                    // any reader still open on it from getReader must be finished before calling
                    // again.
                    if (Conn.State == ConnectionState.Open)
                    {
                        Conn.Close();
                    }
                    Conn.Open();
                }
                else
                {
                    if (Conn1.State == ConnectionState.Open)
                    {
                        Conn1.Close();
                    }
                    Conn1.Open();
                }

                return true;
            }
            catch
            {
                return false;
            }


        }


        /// <summary>
        /// 关闭连接
        /// </summary>
        public void closeConn()
        {
            // The null check covers a constructor that failed to create the connection, so
            // closeConn can always be called.
            if (dbFlag == 1)
            {
                if (Conn != null && Conn.State != ConnectionState.Closed)
                {
                    Conn.Close();
                }
            }
            else
            {
                if (Conn1 != null && Conn1.State != ConnectionState.Closed)
                {
                    Conn1.Close();
                }
            }
        }


        /// <summary>
        /// 获取reader对象
        /// </summary>
        /// 
        /// <param name="sql">查询Sql</param>
        /// <param name="type">Sql命令类型</param>
        /// <param name="pars">Sql查询参数</param>
        /// 
        /// <returns>Reader对象</returns>
        public SqlDataReader getReader(string sql, CommandType type, params SqlParameter[] pars)
        {
            // Runs on the stored connection, which must already be open via checkConn. Closing the
            // returned reader does not close that connection; closeConn does.
            SqlCommand comm = new SqlCommand(sql, this.Conn);
            comm.CommandType = type;
            // Called with no parameters, pars is an empty array and nothing is added. An explicit
            // null array makes AddRange throw.
            comm.Parameters.AddRange(pars);
            return comm.ExecuteReader();
        }

        /// <summary>
        /// 获取reader对象
        /// </summary>
        /// 
        /// <param name="sql">sql</param>
        /// <param name="type">命令类型</param>
        /// <param name="pars">Sql参数</param>
        /// 
        /// <returns>Reader对象</returns>
        public OleDbDataReader getReader(string sql, CommandType type, params OleDbParameter[] pars)
        {
            // OLE DB binds text-command parameters by position, not name, so the order of pars
            // must match the order of the ? placeholders in sql.
            OleDbCommand comm = new OleDbCommand(sql, this.Conn1);
            comm.CommandType = type;
            comm.Parameters.AddRange(pars);
            return comm.ExecuteReader();
        }

        /// <summary>
        /// Update,Insert,Delete操作(使用Sql数据库)
        /// </summary>
        /// 
        /// <param name="sql">Sql</param>
        /// <param name="type">命令类型</param>
        /// <param name="pars">参数</param>
        /// 
        /// <returns>受影响的行数</returns>
        public int ExecuteNoneQuery(string sql, CommandType type, params SqlParameter[] pars)
        {
            int result = 0;
            // Has no catch, so open and execute errors reach the caller. The using block still
            // disposes the connection when that happens.
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                SqlCommand comm = new SqlCommand(sql, conn);
                comm.CommandType = type;

                // Unlike GetScalar and the overloads that take a connection, an explicit null pars
                // is allowed here.
                if (pars != null)
                {
                    comm.Parameters.AddRange(pars);
                }

                result = comm.ExecuteNonQuery();
                conn.Close();
                return result;
            }
        }

        /// <summary>
        /// Same as the SqlParameter GetScalar, but it accepts a null pars. It returns the first
        /// column of the first row, null when no row comes back, and DBNull.Value when that field
        /// is NULL.
        /// </summary>
        public object GetProcFrist(string sql, CommandType type, params SqlParameter[] pars)
        {
            object result = null;
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                SqlCommand comm = new SqlCommand(sql, conn);
                comm.CommandType = type;

                if (pars != null)
                {
                    comm.Parameters.AddRange(pars);
                }

                result = comm.ExecuteScalar();
                conn.Close();
                return result;
            }
        }

        /// <summary>
        /// Update,Insert,Delete(使用Access数据库)
        /// </summary>
        /// 
        /// <param name="sql">Sql</param>
        /// <param name="type">命令类型</param>
        /// <param name="pars">参数</param>
        /// 
        /// <returns>受影响的行数，失败返回0</returns>
        public int ExecuteNoneQuery(string sql, CommandType type, params OleDbParameter[] pars)
        {
            // Every error is swallowed, so a result of 0 means either that no rows changed or that
            // the statement failed.
            int result = 0;
            try
            {
                using (OleDbConnection conn = new OleDbConnection(connStr))
                {
                    conn.Open();
                    OleDbCommand comm = new OleDbCommand(sql, conn);
                    comm.CommandType = type;

                    if (pars != null)
                    {
                        comm.Parameters.AddRange(pars);
                    }

                    result = comm.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch
            {
                
            }



            return result;
        }

        /// <summary>
        /// 判断数据库是否可连接
        /// </summary>
        /// <returns>
        /// true :可用
        /// false:不可用
        /// </returns>
        public bool IsDBConn()
        {
            try
            {
                // The OLE DB branch returns from inside, so the SQL Server block below runs only
                // when dbFlag is 1.
                if (dbFlag != 1)
                {
                    using (OleDbConnection conn = new OleDbConnection(connStr))
                    {
                        conn.Open();
                        // Success requires the carinfo table to exist. A reachable database
                        // without it still gives false. The query's row count is ignored, and only
                        // the absence of an exception counts.
                        OleDbCommand comm = new OleDbCommand("select top 1  * from carinfo ", conn);
                        comm.ExecuteNonQuery();
                        conn.Close();
                        return true;
                    }
                }
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    SqlCommand comm = new SqlCommand("select top 1  * from carinfo ", conn);
                    comm.ExecuteNonQuery();
                    conn.Close();
                    return true;
                }
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// 执行Sql语句
        /// </summary>
        /// 
        /// <param name="sql">Sql语句</param>
        /// 
        /// <returns>受影响的行数，失败返回0</returns>
        public int ExeNonQuery( string sql)
        {
            // Stays 0 on failure, so a failed statement cannot be told apart from one that changed
            // no rows.
            int result = 0;
            try
            {
                if (dbFlag == 1)
                {
                    using (SqlConnection conn = new SqlConnection(connStr))
                    {
                        conn.Open();
                        // With no CommandType set, the text runs as plain SQL text and no
                        // parameters can be bound.
                        SqlCommand comm = new SqlCommand(sql, conn);

                        result = comm.ExecuteNonQuery();
                        conn.Close();
                        return result;
                    }
                }
                else
                {
                    using (OleDbConnection conn = new OleDbConnection(connStr))
                    {
                        conn.Open();
                        OleDbCommand comm = new OleDbCommand(sql, conn);

                        result = comm.ExecuteNonQuery();
                        conn.Close();
                        return result;
                    }
                }
            }
            catch
            { 
                return result;
            }
        }

        /// <summary>
        /// Update,Insert,Delete操作(使用Sql数据库,使用已经打开的数据库连接)
        /// </summary>
        /// 
        /// <param name="sql">Sql</param>
        /// <param name="conn">数据库连接</param>
        /// <param name="type">命令类型</param>
        /// <param name="pars">参数</param>
        /// 
        /// <returns>受影响的行数</returns>
        public int ExecuteNoneQuery(string sql, SqlConnection conn, CommandType type, params SqlParameter[] pars)
        {
            // The caller owns conn. It must already be open, and this method neither opens nor
            // closes it, so several statements can share one connection.
            SqlCommand comm = new SqlCommand(sql, conn);
            comm.CommandType = type;
            // An explicit null pars throws here, because there is no null check as in the per-call
            // overloads.
            comm.Parameters.AddRange(pars);
            return comm.ExecuteNonQuery();
        }

        /// <summary>
        /// Update,Insert,Delete操作(使用Access数据库,使用已经打开的数据库连接)
        /// </summary>
        /// 
        /// <param name="sql">Sql</param>
        /// <param name="conn">数据库连接</param>
        /// <param name="type">命令类型</param>
        /// <param name="pars">参数</param>
        /// 
        /// <returns>受影响的行数</returns>
        public int ExecuteNoneQuery(string sql, OleDbConnection conn, CommandType type, params OleDbParameter[] pars)
        {
            // Same contract as the SQL overload above: caller-owned open connection and positional
            // OLE DB parameters.
            OleDbCommand comm = new OleDbCommand(sql, conn);
            comm.CommandType = type;
            comm.Parameters.AddRange(pars);
            return comm.ExecuteNonQuery();
        }


        /// <summary>
        /// 执行sql(返回第一条查询结果)
        /// </summary>
        /// 
        /// <param name="sql">sql</param>
        /// <param name="type">指令类型</param>
        /// <param name="pars">参数</param>
        /// 
        /// <returns>查询对象</returns>
        public object GetScalar(string sql, CommandType type, params SqlParameter[] pars)
        {
            // Exceptions propagate to the caller. The result follows ExecuteScalar: null for no
            // rows, DBNull.Value for a NULL field.
            object result = null;
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                SqlCommand comm = new SqlCommand(sql, conn);
                comm.CommandType = type;
                comm.Parameters.AddRange(pars);

                result = comm.ExecuteScalar();
                conn.Close();
                return result;
            }
        }

        /// <summary>
        /// 执行sql(返回第一条查询结果)
        /// </summary>
        /// 
        /// <param name="sql">sql</param>
        /// <param name="type">指令类型</param>
        /// <param name="pars">参数</param>
        /// 
        /// <returns>查询对象</returns>
        public object GetScalar(string sql, CommandType type, params OleDbParameter[] pars)
        {
            // OLE DB twin of the method above, with the same null and DBNull results and no error
            // handling.
            object result = null;
            using (OleDbConnection conn = new OleDbConnection(connStr))
            {
                conn.Open();
                OleDbCommand comm = new OleDbCommand(sql, conn);
                comm.CommandType = type;
                comm.Parameters.AddRange(pars);

                result = comm.ExecuteScalar();

                conn.Close();
                return result;
            }
        }

        /// <summary>
        /// 查询第一行第一个字段
        /// </summary>
        /// 
        /// <param name="sql">sql语句</param>
        /// 
        /// <returns>
        /// 第一行第一个字段 。null：操作失败
        /// </returns>
        public object GetFrist(string sql)
        {
            try
            {
                object result = null;
                // Provider choice follows dbFlag, and sql always runs as plain text with no
                // parameters.
                if (dbFlag == 1)
                {
                    using (SqlConnection conn = new SqlConnection(connStr))
                    {
                        conn.Open();
                        SqlCommand comm = new SqlCommand(sql, conn);
                        result = comm.ExecuteScalar();

                        conn.Close();
                        return result;
                    }
                }
                else
                {
                    using (OleDbConnection conn = new OleDbConnection(connStr))
                    {
                        conn.Open();
                        OleDbCommand comm = new OleDbCommand(sql, conn);
                        result = comm.ExecuteScalar();

                        conn.Close();
                        return result;
                    }
                }
            }
            catch 
            {
                // null is returned both for an error and for a query that yields no rows, so
                // callers cannot tell the two apart.
                return null;
            }
            
        }

        /// <summary>
        /// 返回查询结果集对应的离线DataSet
        /// </summary>
        /// <param name="sql">sql</param>
        /// 
        /// <returns>
        /// NULL：操作失败。成功则返回查询结果
        /// </returns>
        public DataSet GetDataSet(string sql)
        {
            try
            {
                //将查询结果构造成数据表，返回一个数据集
                if (dbFlag == 1)
                {
                    using (SqlConnection conn = new SqlConnection(connStr))
                    {
                        conn.Open();
                        // Fill loads every row into memory and adds one DataTable per result set,
                        // so the DataSet stays usable after the connection closes.
                        DataSet data = new DataSet();
                        SqlCommand comm = new SqlCommand(sql, conn);
                        SqlDataAdapter da = new SqlDataAdapter(comm);
                        da.Fill(data);
                        conn.Close();
                        return data;
                    }
                }
                else
                {
                    using (OleDbConnection conn = new OleDbConnection(connStr))
                    {
                        conn.Open();
                        DataSet data = new DataSet();
                        OleDbCommand comm = new OleDbCommand(sql, conn);
                        OleDbDataAdapter da = new OleDbDataAdapter(comm);
                        da.Fill(data);
                        conn.Close();
                        return data;
                    }
                }
            }
            catch 
            {
                // Callers must test for null before using Tables.
                return null;
            }
        }
        /// <summary>
        /// 插入日志
        /// </summary>
        /// 
        /// <param name="Operator">操作人员</param>
        /// <param name="eventStr">日志内容</param>
        /// 
        /// <returns>
        /// True:插入成功 False:插入失败
        /// </returns>
        public bool InsertLog(string Operator, string eventStr)
        {
            // On the Access path the called overload swallows errors and returns 0, so a result of
            // 0 is taken as the row not being inserted.
            try
            {
                // On SQL Server the row count is discarded. The called overload throws on failure,
                // so reaching the return below means the insert ran.
                if (dbFlag == 1)
                {
                    ExecuteNoneQuery("insert into LogTable(Operator,LogEvent) values(@Operator,@LogEvent)", CommandType.Text,
                        new SqlParameter("@Operator", Operator ?? ""),
                        new SqlParameter("@LogEvent", eventStr ?? ""));
                }
                else
                {
                    // The OLE DB text command uses ? placeholders, so values bind by order and the
                    // names are ignored. Operator must stay first to match the column list.
                    return ExecuteNoneQuery("insert into LogTable(Operator,LogEvent) values(?,?)", CommandType.Text,
                        new OleDbParameter("@Operator", Operator ?? ""),
                        new OleDbParameter("@LogEvent", eventStr ?? "")) > 0;
                }
                // Reached only on the SQL Server path. The OLE DB path has already returned
                // whether the count was above 0.
                return true;
            }
            catch
            {
                return false;
            }

        }


        public string getSkinPath()
        {
            // Builds a fixed skin file path under the base directory and does not check that the
            // file exists.
            return AppDomain.CurrentDomain.BaseDirectory + "skin\\MacOS.ssk";
        }
        
        /// <summary>
        /// 将指定字符串用Base64方法加密
        /// </summary>
        /// <param name="str">明文</param>
        /// <returns>密文</returns>
        public static string EncodeBase64(string str)
        {
            // Encoding.Default depends on the runtime and system settings, so DecodeBase64
            // round-trips the text only under the same encoding. A null str throws here, outside
            // the try.
            byte[] bt = Encoding.Default.GetBytes(str);
            try
            {
                return Convert.ToBase64String(bt);
            }
            catch
            {
                return str;
            }
        }

        /// <summary>
        /// 将字符串用Base64解密
        /// </summary>
        /// <param name="str">密文</param>
        /// <returns>明文</returns>
        public static string DecodeBase64(string str)
        {
            // This runs outside the try, so input that is not valid Base64 throws FormatException
            // to the caller. The try covers only the byte-to-text step.
            byte[] bt = Convert.FromBase64String(str);
            try
            {
                return Encoding.Default.GetString(bt);
            }
            catch
            {
                return str;
            }
        }

        /// <summary>
        /// 获取配置文件中的键值
        /// </summary>
        /// 
        /// <param name="key">键值</param>
        /// 
        /// <returns> 配置文件中的键值 </returns>
        public static string GetAppSettingsKeyValue(string key)
        {
            try
            {
                
                // Values longer than the 2000-character buffer come back cut off to fit.
                StringBuilder temp = new StringBuilder(2000); 
                //读取指定的Ini文件中指定的element的值。
                GetPrivateProfileString("appSettings", key, "", temp, 2000, configfile);    
                return temp.ToString();
            }
            catch
            {
                return "";
            }
        }
    }
}
