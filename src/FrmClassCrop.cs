/*
 * Defines the shift-output query by giving the FrmCrop base a key, a title, two date formats, grid
 * headers and the SQL it runs.
 */
namespace BeltScale
{//班产量查询
    public class FrmClassCrop : FrmCrop
    {
        /// <summary>
        /// The six aliased columns line up in order with the six headers. The four ? are, in order,
        /// the date range and then the scale-number range. runtime is divided by 60 and rounded, so
        /// 130 shows as 2.
        /// </summary>
        public FrmClassCrop() : base("class", "班产量", "yyyy-MM-dd", "yyyy-MM-dd", "日期,秤编号,秤名称,班次,班产量,运行时间(分)",
            "select o.daytime as rs_date, o.scale_number as rs_code, c.scale_name as rs_name, o.classes as rs_class, o.class_output as rs_crop, round(o.runtime/60) as rs_runtime from ClassOutput as o, tbComm as c where o.scale_number=c.scale_number and o.daytime between ? and ? and o.scale_number between ? and ? order by o.daytime, o.scale_number, o.inserttime")
        {
        }
    }
}
