/*
 * Hourly production query over HourOutput rows, naming scales through tbComm.
 */
namespace BeltScale
{//时产量查询
    public class FrmHourCrop : FrmCrop
    {
        /// <summary>
        /// Results are ordered by day, scale, then hour.
        /// </summary>
        public FrmHourCrop() : base("hour", "时产量", "yyyy-MM-dd", "yyyy-MM-dd", "日期,秤编号,秤名称,小时,时产量",
            "select h.daytime as rs_date, h.scale_number as rs_code, c.scale_name as rs_name, h.hour as rs_hour, h.hour_output as rs_crop from HourOutput as h, tbComm as c where h.scale_number=c.scale_number and h.daytime between ? and ? and h.scale_number between ? and ? order by h.daytime, h.scale_number, h.hour")
        {
        }
    }
}
