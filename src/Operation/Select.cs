/*
 * Wraps fixed queries as DataTables, all routed through select_serch_string to
 * SQLHelper.ExecuteDataTable. Each call reads the database afresh on a new connection, and nothing
 * is cached between calls. A query that matches nothing returns an empty table, not null.
 */
using System.Data;
using System.Data.OleDb;

namespace BeltScale.Operation
{
    class Select
    {
        /// <summary>
        /// 注册信息，只有一行
        /// </summary>
        public DataTable select_RegisterInfo()
        {
            return select_serch_string("select * from tbRegister");
        }

        public DataTable select_system_par()
        {
            return select_serch_string("select * from tbSystemPar");
        }

        /// <summary>
        /// 按秤数取界面布局
        /// </summary>
        public DataTable select_interface_par(int scale_number)
        {
            // Matches tbInterfacePar on its scale_count column; a count with no stored layout
            // yields an empty table.
            return select_serch_string("select * from tbInterfacePar where scale_count=?", new OleDbParameter("@scale_count", scale_number));
        }

        public DataTable select_classes()
        {
            return select_serch_string("select * from tbClasses");
        }

        public DataTable select_month_begin_time()
        {
            return select_serch_string("select * from tbMonthBeginTime");
        }

        /// <summary>
        /// 前scale_number台秤的通信设置，按秤号排列
        /// </summary>
        public DataTable select_tbComm(int scale_number)
        {
            // Uses <=, so an argument of 4 returns every row numbered up to 4, in ascending scale
            // order.
            return select_serch_string("select * from tbComm where scale_number<=? order by scale_number", new OleDbParameter("@scale_number", scale_number));
        }

        public DataTable select_RealTimeData()
        {
            return select_serch_string("select * from tbRealTimeData");
        }

        public DataTable select_reportset()
        {
            return select_serch_string("select * from tbReportSet");
        }

        /// <summary>
        /// Parameters bind by position to the ? marks, so callers must pass them in the order the
        /// marks appear in the SQL.
        /// </summary>
        public DataTable select_serch_string(string sql, params OleDbParameter[] parameters)
        {
            return SQLHelper.ExecuteDataTable(CommandType.Text, sql, parameters);
        }
    }
}
