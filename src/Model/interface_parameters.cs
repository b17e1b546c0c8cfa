/*
 * Main window layout for a number of scales: grid rows and columns, window size, margins and
 * spacing.
 */
namespace BeltScale.Model
{
    /// <summary>
    /// 主界面布局参数
    /// </summary>
    class interface_parameters
    {
        public int rows_count;
        public int columns_count;
        public int interface_width;
        public int interface_height;
        public int margin_left;
        public int margin_top;
        public int spacing_width;
        public int spacing_height;
    }
}
