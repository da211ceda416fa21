/*
 * Runs SQL against an Access database through OLE DB, using one connection per thread. Each helper
 * gets the connection from the Connection property, which builds the connection string from two
 * configured entries and opens or reopens the cached connection. The helper then runs its command
 * and closes that same connection before returning. Non-query commands swallow errors and report
 * 0, while scalar and table queries close the connection and rethrow. Parameters are attached in
 * the order given, so their order must match the ? markers in the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Security.Cryptography;
using System.Configuration;
using ValteLin.Common;
using System.Web;

namespace ValteLin.AccessService
{
    /// <summary>
    /// The connection field is ThreadStatic, so each thread keeps its own connection and starts
    /// with null. Every helper except GetReader closes that connection itself, so the next call on
    /// the thread reopens it through Connection.
    /// </summary>
    public static class AccessHelper
    {
        /// <summary>
        /// 连接对象
        /// </summary>
        [ThreadStatic]
        private static OleDbConnection connection;

        /// <summary>
        /// 连接对象
        /// </summary>
        public static OleDbConnection Connection
        {
            get
            {
                // Rebuilt on every read by joining the ConnString prefix, the physical path that
                // Server.MapPath gives for the dbPath entry, and a trailing semicolon.
                // HttpContext.Current must be non-null, so this works only while a web request is
                // being handled.
                string cstr = ConfigurationManager.ConnectionStrings["ConnString"].ConnectionString +
                    HttpContext.Current.Server.MapPath(ConfigurationManager.ConnectionStrings["dbPath"].ConnectionString) + ";";

                // There are three cases. With no connection on this thread, it is created and
                // opened. A closed one, the usual state since helpers close after each call, is
                // reopened. A broken one is closed and then opened. An already open connection is
                // returned as is, and cstr is used only when the connection is first created.
                if (connection == null)
                {
                    connection = new OleDbConnection(cstr);
                    connection.Open();
                }
                else
                {
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    else if (connection.State == ConnectionState.Broken)
                    {
                        connection.Close();
                        connection.Open();
                    }
                }
                return connection;
            }
        }

        /// <summary>
        /// 创建查询参数
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="value">参数值</param>
        /// <returns>参数</returns>
        public static OleDbParameter CreateParameter(string name, string value)
        {
            // A null value becomes an empty string, so a lookup with a null argument matches an
            // empty column rather than binding DBNull. The name is informational only, because OLE
            // DB binds parameters by position to the ? markers.
            return new OleDbParameter(name, value ?? string.Empty);
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>执行结果</returns>
        public static int ExecuteCommand(string sql)
        {
            // Returns the affected-row count. Any exception, including one from opening the
            // connection, is caught, the connection is closed and 0 is returned. Callers therefore
            // cannot tell a failed statement from one that matched no rows.
            try
            {
                OleDbCommand myCommand = new OleDbCommand(sql, Connection);
                int result = myCommand.ExecuteNonQuery();
                connection.Close();
                return result;
            }
            catch
            {
                if (connection != null) connection.Close();
                return 0;
            }
        }

        /// <summary>
        /// 执行带参数的SQL语句
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>执行结果</returns>
        public static int ExecuteCommand(string sql, params OleDbParameter[] parameters)
        {
            try
            {
                OleDbCommand myCommand = new OleDbCommand(sql, Connection);
                // Parameters bind in array order to the ? markers. For example, values(?,?) given
                // a name and then a password fills the first marker with the name.
                myCommand.Parameters.AddRange(parameters);
                int result = myCommand.ExecuteNonQuery();
                connection.Close();
                return result;
            }
            catch
            {
                if (connection != null) connection.Close();
                return 0;
            }
        }

        /// <summary>
        /// 获得一个整型值
        /// </summary>
        /// <param name="sql">SQL语句</param>
        public static int GetScalar(string sql)
        {
            // ExecuteScalar yields the first column of the first row. A missing row or a DBNull
            // converts to an empty string and gives 0. Otherwise the text must parse as an
            // integer: "42" gives 42, while "3.5" throws FormatException, which is rethrown after
            // the connection is closed.
            try
            {
                OleDbCommand myCommand = new OleDbCommand(sql, Connection);
                string result = Convert.ToString(myCommand.ExecuteScalar());
                if (result == "" || result == null)
                {
                    connection.Close();
                    return 0;
                }
                int result1 = Convert.ToInt32(result);
                connection.Close();
                return result1;
            }
            catch
            {
                if (connection != null) connection.Close();
                throw;
            }
        }

        /// <summary>
        /// 用带参数的SQL语句获得一个整型值
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数</param>
        public static int GetScalar(string sql, params OleDbParameter[] parameters)
        {
            try
            {
                OleDbCommand myCommand = new OleDbCommand(sql, Connection);
                // Uses the same conversion as the parameterless overload. Callers that use select
                // * depend on the first column of a matched row being a positive number, since 0
                // also means no row.
                myCommand.Parameters.AddRange(parameters);
                string result = Convert.ToString(myCommand.ExecuteScalar());
                if (result == "" || result == null)
                {
                    connection.Close();
                    return 0;
                }
                int result1 = Convert.ToInt32(result);
                connection.Close();
                return result1;
            }
            catch
            {
                if (connection != null) connection.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行数据集
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>执行结果</returns>
        public static DataTable GetDataSet(string sql)
        {
            try
            {
                // Fill runs on the already open connection and leaves it open, so the explicit
                // Close afterwards is what releases it. Only the first result table is returned,
                // and a query matching nothing gives a table with no rows.
                DataSet result = new DataSet();

                OleDbCommand myCommand = new OleDbCommand(sql, Connection);
                OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand);

                adapter.Fill(result);
                connection.Close();
                return result.Tables[0];
            }
            catch
            {
                if (connection != null) connection.Close();
                throw;
            }
        }

        /// <summary>
        /// 用带参数的SQL语句执行数据集
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>执行结果</returns>
        public static DataTable GetDataSet(string sql, params OleDbParameter[] parameters)
        {
            try
            {
                DataSet result = new DataSet();

                OleDbCommand myCommand = new OleDbCommand(sql, Connection);
                // Parameters are added before the adapter wraps the command, so Fill runs the
                // parameterized query.
                myCommand.Parameters.AddRange(parameters);
                OleDbDataAdapter adapter = new OleDbDataAdapter(myCommand);

                adapter.Fill(result);
                connection.Close();
                return result.Tables[0];
            }
            catch
            {
                if (connection != null) connection.Close();
                throw;
            }
        }

        /// <summary>
        /// 返回一个只读Reader
        /// </summary>
        /// <param name="sql">SQL</param>
        /// <returns>reader</returns>
        public static OleDbDataReader GetReader(string sql)
        {
            // The connection stays open after this returns. CloseConnection makes closing the
            // returned reader also close this thread's connection, so the caller owns the reader
            // and must close it.
            OleDbCommand myCommand = new OleDbCommand(sql, Connection);
            OleDbDataReader result = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            return result;
        }
    }
}
