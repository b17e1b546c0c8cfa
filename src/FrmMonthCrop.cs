/*
 * Opens the shared crop form in month mode, with the month key, format and column headings.
 */
namespace BeltScale
{//月产量查询
    public class FrmMonthCrop : FrmCrop
    {
        /// <summary>
        /// The month key is year*100+month, so year Y month 3 gives Y*100+3. Runtime is summed,
        /// divided by 60 and rounded.
        /// </summary>
        public FrmMonthCrop() : base("month", "月产量", "yyyy-MM", "0000-00", "月份,秤编号,秤名称,月产量,运行时间(分)",
            "select o.belongyear*100+o.belongmonth as rs_date, o.scale_number as rs_code, c.scale_name as rs_name, round(sum(o.class_output),3) as rs_crop, round(sum(o.runtime)/60) as rs_runtime from ClassOutput as o, tbComm as c where o.scale_number=c.scale_number and o.belongyear*100+o.belongmonth between ? and ? and o.scale_number between ? and ? group by o.belongyear, o.belongmonth, o.scale_number, c.scale_name order by o.belongyear, o.belongmonth, o.scale_number")
        {
        }
    }
}
