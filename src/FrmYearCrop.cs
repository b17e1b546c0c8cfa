/*
 * Opens the shared crop form in year mode, with a year format and no fourth value.
 */
namespace BeltScale
{//年产量查询
    public class FrmYearCrop : FrmCrop
    {
        /// <summary>
        /// Filters only on belongyear, but groups by year, month and scale, so each row is one
        /// month's total.
        /// </summary>
        public FrmYearCrop() : base("year", "年产量", "yyyy", "", "年份,月份,秤编号,秤名称,月产量",
            "select o.belongyear as rs_year, o.belongmonth as rs_month, o.scale_number as rs_code, c.scale_name as rs_name, round(sum(o.class_output),3) as rs_crop from ClassOutput as o, tbComm as c where o.scale_number=c.scale_number and o.belongyear between ? and ? and o.scale_number between ? and ? group by o.belongyear, o.belongmonth, o.scale_number, c.scale_name order by o.belongyear, o.belongmonth, o.scale_number")
        {
        }
    }
}
