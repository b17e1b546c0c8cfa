/*
 * Runs every statement on its own connection, opened from the BeltScale connection string and
 * closed when the call ends. No connection or transaction spans two calls. PrepareCommand opens
 * the connection and attaches the parameters, and the two public methods differ only in whether
 * they count rows or fill a table.
 */
using System.Configuration;
using System.Data;
using System.Data.OleDb;

namespace BeltScale.Operation
{
    /// <summary>
    /// 数据库访问：连接字符串取自App.config的BeltScale项
    /// </summary>
    class SQLHelper
    {
        /// <summary>
        /// A static initializer runs on the class's first use. If the BeltScale entry is missing,
        /// the indexer returns null, and the resulting exception surfaces as a
        /// TypeInitializationException on every later call.
        /// </summary>
        public static string connectionString = ConfigurationManager.ConnectionStrings["BeltScale"].ConnectionString;

        /// <summary>
        /// 执行增删改语句，返回受影响的行数；? 参数按位置绑定
        /// </summary>
        public static int ExecuteNonQuery(CommandType cmdType, string cmdText, OleDbParameter[] cmdParms)
        {
            // The usings dispose the command first and then the connection. An exception from Open
            // still disposes the connection.
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            using (OleDbCommand cmd = PrepareCommand(conn, cmdType, cmdText, cmdParms))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询语句，返回结果表
        /// </summary>
        public static DataTable ExecuteDataTable(CommandType cmdType, string cmdText, OleDbParameter[] cmdParms)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            using (OleDbCommand cmd = PrepareCommand(conn, cmdType, cmdText, cmdParms))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(cmd))
            {
                DataTable table = new DataTable();
                // Fill uses the already opened connection and leaves it open; the outer using
                // closes it.
                adapter.Fill(table);
                return table;
            }
        }

        private static OleDbCommand PrepareCommand(OleDbConnection conn, CommandType cmdType, string cmdText, OleDbParameter[] cmdParms)
        {
            conn.Open();
            OleDbCommand cmd = new OleDbCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            // Callers pass params arrays, so an empty array is the usual no-parameter case; empty
            // and null both add nothing.
            if (cmdParms != null)
                cmd.Parameters.AddRange(cmdParms);
            return cmd;
        }
    }
}
