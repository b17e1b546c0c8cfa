/*
 * Holds program-wide static state shared across forms (scale count, logged-in user details, system
 * and cloud paths, and the arrays of real-time data and communication objects), plus two helpers.
 * One helper fills a combo box with scale numbers; the other appends a timestamped entry to a
 * per-day, per-scale text log grouped into year and month folders.
 */
using System;
using System.Linq;

namespace BeltScale.Model
{
    /// <summary>
    /// 实时数据集合model.
    /// </summary>
    class Model_Class
    {

        /// <summary>
        /// Upper bound for the scale-number list; a value of zero or less adds no items.
        /// </summary>
        public static int G_Scale_Num;
        public static string str_username = "";

        public static string str_realname = "";

        public static int str_userlevel = -1;

        public static int menu_refresh = 0;

        public static string company_name = "";

        public static string str_sysname = "";

        public static string log_file_path = null;


        public static int SendFlag = 0;

        public static  int Begin_Year = 2021;

        public static string G_RegisterInfo = null;

        public static string Cloud_real_Path = "";

        public static string Cloud_write_Path = "";

        public static string Cloud_state_Path = "";

        public static RealTime_Data[] rt_data = null;

        public static Comm[] comm = null;

        /// <summary>
        /// 秤号下拉框：1到G_Scale_Num，选中第一台
        /// </summary>
        public static void Fill_Scale_Number(System.Windows.Forms.ComboBox cmb)
        {
            for (int i = 1; i <= G_Scale_Num; i++)
            {
                cmb.Items.Add(i);
            }
            // Guard needed because setting SelectedIndex to 0 on an empty combo box throws
            // ArgumentOutOfRangeException.
            if (cmb.Items.Count > 0)
                cmb.SelectedIndex = 0;
        }

        public static void Write_Log(string file_path, int scale_number, Object write_content)
        {
            System.IO.FileStream liushu = null;


            // The year is appended with no separator, so the caller's path must already end in a
            // backslash to get base\yyyy\MM.
            file_path += System.DateTime.Now.ToString("yyyy") + "\\" + System.DateTime.Now.ToString("MM");
            if (!System.IO.Directory.Exists(file_path))
            {
                System.IO.Directory.CreateDirectory(file_path);
            }

            // File name is day plus scale number, e.g. day 07 and scale 3 give "073.txt"; days 1
            // and 11 can therefore collide for scales 11 and 1.
            if (System.IO.File.Exists(file_path + "\\" + System.DateTime.Now.ToString("dd") + scale_number.ToString() + ".txt"))
            {
                liushu = new System.IO.FileStream(file_path + "\\" + System.DateTime.Now.ToString("dd") + scale_number.ToString() + ".txt", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            }
            else
            {
                liushu = new System.IO.FileStream(file_path + "\\" + System.DateTime.Now.ToString("dd") + scale_number.ToString() + ".txt", System.IO.FileMode.Create, System.IO.FileAccess.Write);
            }
            System.IO.StreamWriter myWriter = new System.IO.StreamWriter(liushu);



            string write_time = System.DateTime.Now.ToString("HH:mm:ss");


            // Writes no newline, so entries accumulate on one line as #HH:mm:ss#,#content#, pairs.
            myWriter.Write("#" + write_time + "#,#" + write_content + "#,");




            // Closing the writer flushes buffered text before the stream is closed.
            myWriter.Close();

            liushu.Close();
        }



    }
}
