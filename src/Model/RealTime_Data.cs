namespace BeltScale.Model
{
    /// <summary>
    /// 单台秤的实时数据
    /// </summary>
    class RealTime_Data
    {
        public decimal SumWeight;//累计量
        public decimal Q;//瞬时流量
        public decimal V;//速度
        public decimal OldCrop;//班产量基数
        public decimal OldHourCrop;//时产量基数
        public decimal Old_SumWeight;
        public decimal Old_HourWeight;
        public decimal RunTime;//运行时间，秒
        public int CommStatus;//0正常，1故障，2停用
    }
}
