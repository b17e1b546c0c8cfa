/*
 * Runs INSERT statements through SQLHelper.ExecuteNonQuery over OleDb and returns the affected row
 * count, either for caller-supplied SQL or to seed a zeroed tbRealTimeData row for one scale.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
namespace BeltScale.Operation
{
    class Insert
    {

        public int insert_sql(string sql, params OleDbParameter[] parameters)
        {

            return SQLHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        public int insert_tbRealTimeData(int i,string nowclass)
        {


          

            string insert_tbRealTimeData;
            // OleDb binds ? placeholders by position, not name, so the parameter array order must
            // match.
            insert_tbRealTimeData = "insert into tbRealTimeData(scale_number,nowtime,sumweight,Q,V,Class,sumweight_old,sumweight_hour_old,comm_status,runtime) values(?,now(),'0','0','0',?,'0','0','1','0')";
            OleDbParameter[] parameters = new OleDbParameter[]
            {
                new OleDbParameter("@scale_number", (i + 1).ToString()),
                new OleDbParameter("@Class", nowclass ?? "")
            };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, insert_tbRealTimeData, parameters);

        }


    }
}
