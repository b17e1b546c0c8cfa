/*
 * Daily production query: sums class output and runtime per day and scale from ClassOutput, naming
 * scales through tbComm.
 */
namespace BeltScale
{//日产量查询
    public class FrmDayCrop : FrmCrop
    {
        /// <summary>
        /// Runtime is summed, divided by 60 and rounded to match the minutes header.
        /// </summary>
        public FrmDayCrop() : base("day", "日产量", "yyyy-MM-dd", "yyyy-MM-dd", "日期,秤编号,秤名称,日产量,运行时间(分)",
            "select o.daytime as rs_date, o.scale_number as rs_code, c.scale_name as rs_name, round(sum(o.class_output),3) as rs_crop, round(sum(o.runtime)/60) as rs_runtime from ClassOutput as o, tbComm as c where o.scale_number=c.scale_number and o.daytime between ? and ? and o.scale_number between ? and ? group by o.daytime, o.scale_number, c.scale_name order by o.daytime, o.scale_number")
        {
        }
    }
}
