/*
 * One scale's communication settings: port or path, baud rate, address, in-use flag, instrument
 * type and coefficient.
 */
namespace BeltScale.Model
{
    /// <summary>
    /// 单台秤的通信设置
    /// </summary>
    class Comm
    {
        public int scale_number;
        public string scale_name;
        public string scale_comm;//串口名，云端仪表为路径段
        public int scale_baudrate;
        public string scale_address;
        public string scale_whetheruse;//是/否
        public int scale_type;//1中精度，2高精度，3云端
        public decimal scale_coefficient;
    }
}
