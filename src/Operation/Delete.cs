/*
 * Runs a delete through SQLHelper with positional parameters and returns the count of rows
 * removed.
 */
using System.Data;
using System.Data.OleDb;

namespace BeltScale.Operation
{
    class Delete
    {
        public int delete_sql(string sql, params OleDbParameter[] parameters)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
        }
    }
}
