/*
 * Runs an update and returns the row count. The password form uses a count of zero to detect a
 * wrong old password.
 */
using System.Data;
using System.Data.OleDb;

namespace BeltScale.Operation
{
    class Update
    {
        /// <summary>
        /// 返回受影响的行数
        /// </summary>
        public int update_sql(string sql, params OleDbParameter[] parameters)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
        }
    }
}
