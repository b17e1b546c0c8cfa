/*
 * Runs the main monitoring window for a set of belt scales. On load it reads system, layout,
 * shift, month-start and communication settings from the database, builds one display unit per
 * scale and restores each scale's running baselines. It then starts a background thread that keeps
 * marshalling Scan_Once onto the UI thread. Each time Scan_Cycle seconds have passed, a scan reads
 * every enabled scale, over Modbus RTU serial frames or an HTTP JSON endpoint depending on
 * scale_type, and shows the values. Update_Output keeps the per-shift and per-hour output rows
 * current, calling Judge_Classes and Judge_Month before every write. State is shared through
 * Model_Class (rt_data, comm, user level) and through this form's fields, and the menu opens
 * settings and query forms whose visibility follows the user level.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using BeltScale.Model;
using BeltScale.Operation;

namespace BeltScale
{
    /// <summary>
    /// The field groups below are filled in a fixed order by FrmMain_Load, because each loading
    /// step reads arrays or values that the previous step created.
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// Start time of the current shift, set by Judge_Classes. When a shift crosses midnight and
        /// now is in its after-midnight part, this is the previous calendar day's start time.
        /// Read_tbRealTimeData compares it with the saved row time.
        /// </summary>
        private DateTime DT1;
        /// <summary>
        /// Time stamp of the last saved real-time row for a scale; it is read only at startup.
        /// </summary>
        private DateTime DT2;
        /// <summary>
        /// Top of the current hour at startup. A saved row older than this belongs to an earlier
        /// hour, so its hourly baseline is not reused.
        /// </summary>
        private DateTime DTH1;
        private DateTime DTH2;
        /// <summary>
        /// Day of Str_Today, and the month and year that output is booked to as chosen by
        /// Judge_Month; these are written into each new ClassOutput row.
        /// </summary>
        private int Now_Day;
        private int Now_Month;
        private int Now_Year;
        /// <summary>
        /// Time of the last polling sweep. Scan_Once polls again only after Scan_Cycle seconds have
        /// passed since this moment.
        /// </summary>
        private DateTime oldtime;
        /// <summary>
        /// Scratch results of Update_Output. They are recomputed on every call for one scale, so
        /// sharing them across scales is harmless.
        /// </summary>
        private decimal ClassOutput;
        private decimal HourOutput;
        /// <summary>
        /// Seconds actually elapsed between two sweeps, which is at least Scan_Cycle. Update_Output
        /// adds it to a scale's RunTime while its speed is above zero.
        /// </summary>
        private decimal G_time_interval;
        /// <summary>
        /// Output registers of CRC. Callers read both bytes right after calling it, so no other CRC
        /// call may run in between.
        /// </summary>
        private byte CRC16Lo;
        private byte CRC16Hi;
        public MenuStrip menuStrip1;
        private ToolStripMenuItem 系统设置ToolStripMenuItem;
        private ToolStripMenuItem 用户登录ToolStripMenuItem;
        private ToolStripMenuItem 密码修改ToolStripMenuItem;
        private ToolStripMenuItem 用户管理ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 用户退出ToolStripMenuItem;
        private ToolStripMenuItem 参数设置ToolStripMenuItem;
        private ToolStripMenuItem 班次设置ToolStripMenuItem;
        private ToolStripMenuItem 通信设置ToolStripMenuItem;
        private ToolStripMenuItem 清空数据ToolStripMenuItem;
        private ToolStripMenuItem 数据查询ToolStripMenuItem;
        private ToolStripMenuItem 班产量查询ToolStripMenuItem;
        private ToolStripMenuItem 日产量查询ToolStripMenuItem;
        private ToolStripMenuItem 月产量查询ToolStripMenuItem;
        private ToolStripMenuItem 年产量查询ToolStripMenuItem;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Label lbl_sys_name;
        private ImageList imageList1;
        private Button button1;
        private ToolStripMenuItem 时产量查询ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem 流量曲线查询ToolStripMenuItem;
        private ToolStripMenuItem 名称设置ToolStripMenuItem;
        private ToolStripMenuItem 远程校零ToolStripMenuItem;
        private ToolStripMenuItem 报表设置ToolStripMenuItem;
        /// <summary>
        /// Grid layout (rows, columns, form size, margins, spacing) read by ReadInterfaceParameter
        /// and used by Interface_Set and Create_Grid.
        /// </summary>
        private interface_parameters infa_par = new interface_parameters();
        private Select select = new Select();
        private Insert insert = new Insert();
        private Panel Panel_Main = new Panel();
        private Label lbl_now_class = new Label();
        private Thread G_ThreadLC = null;
        private Color colorBack = Color.FromArgb(0, 125, 160);
        /// <summary>
        /// Scale count from the system table. It sizes rt_data, comm, Comm_StatusJS and every
        /// control array, and it selects the layout in CreateGroupBox.
        /// </summary>
        private int Scale_Number = 1;
        /// <summary>
        /// Only four shift slots exist; ReadClassesInfo fills them in table order.
        /// </summary>
        private Classes[] classes = new Classes[4];
        /// <summary>
        /// Defaults that stay in force when the month-begin table has no row.
        /// </summary>
        private int MonthBeginDay = 1;
        private string MonthBelong = "当月产量";
        /// <summary>
        /// Number of shift rows actually loaded; Judge_Classes scans only this many slots.
        /// </summary>
        private int ClassNum = 3;
        /// <summary>
        /// Production day (yyyy-MM-dd) that the current shift's output is booked under. Depending
        /// on the shift's belong setting it can be the calendar day before or after today.
        /// </summary>
        private string Str_Today = "";
        private string Now_Class = "";
        /// <summary>
        /// Polling period in seconds; 6 until ReadInterfaceParameter replaces it.
        /// </summary>
        private int Scan_Cycle = 6;
        /// <summary>
        /// Consecutive failed reads per scale. A success resets it to 0, and at 2 or more the
        /// status icon turns to image 1.
        /// </summary>
        private int[] Comm_StatusJS = null;
        private string yburl = "";
        /// <summary>
        /// Last user level applied to the menu. Scan_Once compares it with
        /// Model_Class.str_userlevel to see whether the menu needs refreshing.
        /// </summary>
        private int old_userlevel = -1;
        /// <summary>
        /// All control arrays are indexed by scale number minus one and filled by the
        /// CreateScaleUnit methods. The readers write values into the text boxes by the same index.
        /// </summary>
        private Label[] lblscalename = null;
        private Label[] lblsumweight = null;
        private TextBox[] txtsumweight = null;
        private Label[] lbltxtQ = null;
        private TextBox[] txtQ = null;
        private Label[] lbltxtV = null;
        private TextBox[] txtV = null;
        private Label[] lblstate = null;
        private PictureBox[] picstate = null;
        private Label[] lblHourCrop = null;
        private TextBox[] txtHourCrop = null;
        private Label[] lblClassCrop = null;
        private TextBox[] txtClassCrop = null;
        private Label[] lblRunTime = null;
        private TextBox[] txtRunTime = null;
        private IContainer components = null;
        /// <summary>
        /// Static lock taken around the polling body in Scan_Once.
        /// </summary>
        private static object obj = new object();

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads row 0 of the system and layout tables, so an empty table throws here. It allocates
        /// Model_Class.rt_data and Comm_StatusJS for Scale_Number scales, which is why it must run
        /// before Read_tbComm, InitialInterface and Read_tbRealTimeData.
        /// </summary>
        private void ReadInterfaceParameter()
        {
            using (DataTable system = select.select_system_par())
            {
                // Values pass through ToString before Convert, so a DBNull becomes an empty string
                // and Convert.ToInt32 throws FormatException.
                Scale_Number = Convert.ToInt32(system.Rows[0]["scale_number"].ToString());
                Model_Class.G_Scale_Num = Scale_Number;
                // Allocated but left empty; Read_tbRealTimeData creates one RealTime_Data per
                // slot.
                Model_Class.rt_data = new RealTime_Data[Scale_Number];
                Comm_StatusJS = new int[Scale_Number];
                Model_Class.company_name = system.Rows[0]["company_name"].ToString();
                Model_Class.str_sysname = system.Rows[0]["system_name"].ToString();
                Scan_Cycle = Convert.ToInt32(system.Rows[0]["scan_cycle"].ToString());
                Model_Class.Begin_Year = Convert.ToInt32(system.Rows[0]["begin_year"].ToString());
                Model_Class.Cloud_real_Path = system.Rows[0]["cloud_real_path"].ToString();
                Model_Class.Cloud_write_Path = system.Rows[0]["cloud_write_path"].ToString();
                Model_Class.Cloud_state_Path = system.Rows[0]["cloud_state_path"].ToString();
            }
            // The layout row is looked up by the scale count just read, so this block must follow
            // the one above.
            using (DataTable layout = select.select_interface_par(Scale_Number))
            {
                infa_par.rows_count = Convert.ToInt32(layout.Rows[0]["rows_count"].ToString());
                infa_par.columns_count = Convert.ToInt32(layout.Rows[0]["columns_count"].ToString());
                infa_par.interface_width = Convert.ToInt32(layout.Rows[0]["interface_width"].ToString());
                infa_par.interface_height = Convert.ToInt32(layout.Rows[0]["interface_height"].ToString());
                infa_par.margin_left = Convert.ToInt32(layout.Rows[0]["margin_left"].ToString());
                infa_par.margin_top = Convert.ToInt32(layout.Rows[0]["margin_top"].ToString());
                infa_par.spacing_width = Convert.ToInt32(layout.Rows[0]["spacing_width"].ToString());
                infa_par.spacing_height = Convert.ToInt32(layout.Rows[0]["spacing_height"].ToString());
            }
        }

        /// <summary>
        /// Copies each shift row into classes in table order, and Judge_Classes takes the first
        /// shift whose window contains the current time. The array has four slots, so a fifth row
        /// throws IndexOutOfRangeException.
        /// </summary>
        private void ReadClassesInfo()
        {
            using (DataTable table = select.select_classes())
            {
                ClassNum = table.Rows.Count;
                for (int i = 0; i < ClassNum; i++)
                {
                    classes[i] = new Classes();
                    classes[i].classname = table.Rows[i]["c_name"].ToString();
                    classes[i].beginhour = Convert.ToInt32(table.Rows[i]["c_begin_hour"].ToString());
                    classes[i].beginminute = Convert.ToInt32(table.Rows[i]["c_begin_minute"].ToString());
                    classes[i].endhour = Convert.ToInt32(table.Rows[i]["c_end_hour"].ToString());
                    classes[i].endminute = Convert.ToInt32(table.Rows[i]["c_end_minute"].ToString());
                    classes[i].belong = table.Rows[i]["c_belong"].ToString();
                }
            }
        }

        /// <summary>
        /// If the table is empty, the defaults (day 1, 当月产量) remain.
        /// </summary>
        private void Read_tbMonthBeginTime()
        {
            using (DataTable table = select.select_month_begin_time())
            {
                if (table.Rows.Count > 0)
                {
                    MonthBeginDay = Convert.ToInt32(table.Rows[0]["beginday"].ToString());
                    MonthBelong = table.Rows[0]["belong"].ToString();
                }
            }
        }

        /// <summary>
        /// Builds one Comm per scale by row position, so row i of the result configures scale i+1.
        /// A result with fewer than Scale_Number rows throws IndexOutOfRangeException.
        /// </summary>
        private void Read_tbComm()
        {
            Model_Class.comm = new Comm[Scale_Number];
            using (DataTable table = select.select_tbComm(Scale_Number))
            {
                for (int i = 0; i < Scale_Number; i++)
                {
                    Model_Class.comm[i] = new Comm();
                    Model_Class.comm[i].scale_number = Convert.ToInt32(table.Rows[i]["scale_number"].ToString());
                    Model_Class.comm[i].scale_name = table.Rows[i]["scale_name"].ToString();
                    Model_Class.comm[i].scale_comm = table.Rows[i]["scale_comm"].ToString();
                    Model_Class.comm[i].scale_baudrate = Convert.ToInt32(table.Rows[i]["scale_baudrate"].ToString());
                    Model_Class.comm[i].scale_address = table.Rows[i]["scale_address"].ToString();
                    // Compared with "是" in Scan_Once; any other value marks the scale as not
                    // polled.
                    Model_Class.comm[i].scale_whetheruse = table.Rows[i]["scale_whetheruse"].ToString();
                    // Selects the reader in Scan_Once: 1 reads all registers in one frame, 2 uses
                    // two serial frames, 3 uses HTTP JSON. Any other value is never polled.
                    Model_Class.comm[i].scale_type = Convert.ToInt32(table.Rows[i]["scale_type"].ToString());
                    // Multiplier applied to total weight and flow, but not to speed.
                    Model_Class.comm[i].scale_coefficient = Convert.ToDecimal(table.Rows[i]["scale_coefficient"].ToString());
                }
            }
        }

        /// <summary>
        /// Finds the shift containing the current time and sets Now_Class, the shift label, DT1 and
        /// Str_Today. Output code calls it before every write, so a shift change is picked up on
        /// the next poll.
        /// </summary>
        private void Judge_Classes()
        {
            // Round-trips through a string to drop fractional seconds, so the comparisons below
            // work on whole seconds.
            DateTime now = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            string day = now.ToString("yyyy-MM-dd");
            // Str_Today is assigned for every shift examined, not only the matching one. Because
            // the loop returns at the first match, the matching shift's value is the one left; if
            // no shift matches, the last shift examined decides it.
            for (int r = 0; r < ClassNum; r++)
            {
                DateTime begin = Convert.ToDateTime(day + " " + classes[r].beginhour.ToString("00") + ":" + classes[r].beginminute.ToString("00") + ":00");
                // The end time carries second 59, so the whole end minute is included; for
                // example, a shift ending at 15:59 runs until 15:59:59.
                DateTime end = Convert.ToDateTime(day + " " + classes[r].endhour.ToString("00") + ":" + classes[r].endminute.ToString("00") + ":59");
                // A begin hour greater than the end hour is treated as crossing midnight, for
                // example 22:00 to 06:00. Equal hours are handled as a same-day shift.
                if (classes[r].beginhour > classes[r].endhour)
                {
                    // Before-midnight part: the window is today's begin time to 23:59:59. At 23:30
                    // with belong 明日产量, output is booked to tomorrow.
                    if (now >= begin)
                    {
                        end = Convert.ToDateTime(day + " 23:59:59");
                        if (classes[r].belong == "明日产量")
                            Str_Today = now.AddDays(1d).ToString("yyyy-MM-dd");
                        else if (classes[r].belong == "今日产量")
                            Str_Today = day;
                    }
                    else
                    {
                        // After-midnight part: the window is 00:00:00 to today's end time. At
                        // 02:00 with belong 明日产量, the day is today, since the shift began
                        // yesterday and is booked one day later.
                        begin = Convert.ToDateTime(day + " 00:00:00");
                        if (classes[r].belong == "明日产量")
                            Str_Today = day;
                        else if (classes[r].belong == "今日产量")
                            Str_Today = now.AddDays(-1d).ToString("yyyy-MM-dd");
                    }
                }
                else
                {
                    // For a same-day shift, belong shifts the booking day by 0, -1 or +1; any
                    // other text leaves Str_Today unchanged.
                    if (classes[r].belong == "今日产量")
                        Str_Today = day;
                    else if (classes[r].belong == "昨日产量")
                        Str_Today = now.AddDays(-1d).ToString("yyyy-MM-dd");
                    else if (classes[r].belong == "明日产量")
                        Str_Today = now.AddDays(1d).ToString("yyyy-MM-dd");
                }
                if (now >= begin && now <= end)
                {
                    Now_Class = classes[r].classname;
                    lbl_now_class.Text = "当前班次:" + Now_Class;
                    // Rebuilt from today's date. For a 22:00 to 06:00 shift at 02:00, this gives
                    // today 22:00, which is later than end (06:00:59), so the next line moves it
                    // back to yesterday 22:00.
                    DT1 = Convert.ToDateTime(day + " " + classes[r].beginhour.ToString("00") + ":" + classes[r].beginminute.ToString("00") + ":00");
                    if (DT1 > end)
                        DT1 = DT1.AddDays(-1d);
                    return;
                }
            }
        }

        /// <summary>
        /// Derives the production month and year from Str_Today and the month-begin settings. It
        /// must run after Judge_Classes, because Convert.ToDateTime throws FormatException on the
        /// initial empty Str_Today.
        /// </summary>
        private void Judge_Month()
        {
            DateTime today = Convert.ToDateTime(Str_Today);
            Now_Day = today.Day;
            DateTime belongTo;
            // With begin day 26 and 当月产量, day 27 stays in its own month and day 10 goes to the
            // previous month. With the other setting, day 27 goes to the next month and day 10
            // stays in its own month.
            if (MonthBelong == "当月产量")
                belongTo = Now_Day >= MonthBeginDay ? today : today.AddMonths(-1);
            else
                belongTo = Now_Day >= MonthBeginDay ? today.AddMonths(1) : today;
            Now_Month = belongTo.Month;
            Now_Year = belongTo.Year;
        }

        /// <summary>
        /// The order is fixed: the form is sized first because Setup_Panel centres the panel using
        /// Width and Height, and the arrays must exist before the unit builders store controls in
        /// them.
        /// </summary>
        private void InitialInterface()
        {
            Interface_Set();
            InitializeArray(Scale_Number);
            CreateGroupBox(Scale_Number);
        }

        /// <summary>
        /// Applies the stored window size, colour, title and centred position, and sets the flow
        /// log folder under the program directory.
        /// </summary>
        private void Interface_Set()
        {
            Width = infa_par.interface_width;
            Height = infa_par.interface_height;
            BackColor = colorBack;
            Text = "欢迎使用" + Model_Class.company_name + "产品";
            // With more than 8 scales the title font shrinks from 36 to 30; FrmMain_Resize uses
            // the same threshold when placing the title.
            if (Scale_Number > 8)
                lbl_sys_name.Font = new Font("仿宋", 30f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            lbl_sys_name.Text = Model_Class.str_sysname;
            lbl_sys_name.Left = (infa_par.interface_width - lbl_sys_name.Width) / 2;
            // The designer sets StartPosition to Manual, so this centred Location on the primary
            // screen is used as given.
            Location = new Point((Screen.PrimaryScreen.Bounds.Width - Width) / 2, (Screen.PrimaryScreen.Bounds.Height - Height) / 2);
            // Folder that Model_Class.Write_Log receives with every flow value.
            Model_Class.log_file_path = Application.StartupPath + "/flow/";
        }

        /// <summary>
        /// Restores each scale's total, shift baseline, hour baseline and run time from
        /// tbRealTimeData, and fills the matching text boxes. It needs DT1 from Judge_Classes and
        /// the controls from InitialInterface, which is why FrmMain_Load calls it last.
        /// </summary>
        private void Read_tbRealTimeData()
        {
            using (DataTable table = select.select_RealTimeData())
            {
                for (int i = 0; i < Scale_Number; i++)
                {
                    Model_Class.rt_data[i] = new RealTime_Data();
                    // Picks the saved row for scale i+1, matching scale_number as a quoted string.
                    DataRow[] rows = table.Select("scale_number='" + (i + 1).ToString() + "'");
                    if (rows.Length != 0)
                    {
                        Model_Class.rt_data[i].SumWeight = Convert.ToDecimal(rows[0]["sumweight"].ToString());
                        txtsumweight[i].Text = Model_Class.rt_data[i].SumWeight.ToString("0.000");
                        DT2 = Convert.ToDateTime(rows[0]["nowtime"].ToString());
                        // If the saved row is older than the current shift start (for example
                        // saved 05:50, shift began 06:00), the baseline becomes the saved total
                        // and run time restarts at 0, so shift output shows 0.000.
                        if (DT1 > DT2)
                        {
                            Model_Class.rt_data[i].OldCrop = Convert.ToDecimal(rows[0]["sumweight"].ToString());
                            Model_Class.rt_data[i].RunTime = 0m;
                        }
                        else
                        {
                            // Otherwise the saved row belongs to this shift, so the stored
                            // baseline and run time carry on.
                            Model_Class.rt_data[i].OldCrop = Convert.ToDecimal(rows[0]["sumweight_old"].ToString());
                            Model_Class.rt_data[i].RunTime = Convert.ToDecimal(rows[0]["runtime"].ToString());
                        }
                        Model_Class.rt_data[i].Old_SumWeight = Model_Class.rt_data[i].OldCrop;
                        txtClassCrop[i].Text = (Model_Class.rt_data[i].SumWeight - Model_Class.rt_data[i].Old_SumWeight).ToString("0.000");
                        // Run time is kept in seconds and shown as whole minutes; for example, 150
                        // seconds displays as 3.
                        txtRunTime[i].Text = (Model_Class.rt_data[i].RunTime / 60m).ToString("0");
                        DTH1 = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH") + ":00:00");
                        DTH2 = Convert.ToDateTime(Convert.ToDateTime(rows[0]["nowtime"]).ToString());
                        // The same rule applied per hour: a row saved before the top of the
                        // current hour takes its total as the new hourly baseline.
                        if (DTH1 > DTH2)
                            Model_Class.rt_data[i].OldHourCrop = Convert.ToDecimal(rows[0]["sumweight"].ToString());
                        else
                            Model_Class.rt_data[i].OldHourCrop = Convert.ToDecimal(rows[0]["sumweight_hour_old"].ToString());
                        Model_Class.rt_data[i].Old_HourWeight = Model_Class.rt_data[i].OldHourCrop;
                        txtHourCrop[i].Text = (Model_Class.rt_data[i].SumWeight - Model_Class.rt_data[i].Old_HourWeight).ToString("0.000");
                    }
                    else if (Model_Class.comm[i].scale_whetheruse == "是")
                    {
                        insert.insert_tbRealTimeData(i, Now_Class);
                    }
                }
            }
        }

        /// <summary>
        /// Allocates one slot per scale in each control array; the CreateScaleUnit methods fill the
        /// slots.
        /// </summary>
        private void InitializeArray(int scale_number)
        {
            lblscalename = new Label[scale_number];
            lblsumweight = new Label[scale_number];
            txtsumweight = new TextBox[scale_number];
            lbltxtQ = new Label[scale_number];
            txtQ = new TextBox[scale_number];
            lbltxtV = new Label[scale_number];
            txtV = new TextBox[scale_number];
            lblstate = new Label[scale_number];
            picstate = new PictureBox[scale_number];
            lblHourCrop = new Label[scale_number];
            txtHourCrop = new TextBox[scale_number];
            lblClassCrop = new Label[scale_number];
            txtClassCrop = new TextBox[scale_number];
            lblRunTime = new Label[scale_number];
            txtRunTime = new TextBox[scale_number];
        }

        /// <summary>
        /// Chooses a layout by scale count. Counts 13 to 15 reuse the 9 to 12 unit content, and for
        /// a count outside 1 to 15 no unit is built, so the control arrays keep null entries.
        /// </summary>
        private void CreateGroupBox(int scale_number)
        {
            if (scale_number == 1)
                CreateScaleUnit1();
            if (scale_number == 2)
                CreateScaleUnit2();
            if (scale_number == 3 || scale_number == 4)
                CreateScaleUnit34();
            if (scale_number >= 5 && scale_number <= 8)
                CreateScaleUnit58();
            if (scale_number >= 9 && scale_number <= 12)
                CreateScaleUnit912();
            if (scale_number >= 13 && scale_number <= 15)
                CreateScaleUnit1315();
        }

        /// <summary>
        /// Bold face used for every dynamic label, text box and width measurement, so measured
        /// widths match what is drawn.
        /// </summary>
        private static Font Kai_Font(float size)
        {
            return new Font("楷体", size, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
        }

        /// <summary>
        /// Sizes the panel and centres it in the current form size, then adds the current-shift
        /// label at the top-left margin. Now_Class is still empty here; Judge_Classes updates the
        /// label later.
        /// </summary>
        private void Setup_Panel(int width, int height, float classFontSize)
        {
            Panel_Main.Size = new Size(width, height);
            Panel_Main.Location = new Point((Width - Panel_Main.Width) / 2, (Height - Panel_Main.Height) / 2);
            Controls.Add(Panel_Main);
            lbl_now_class.AutoSize = true;
            lbl_now_class.Location = new Point(infa_par.margin_left, 10);
            lbl_now_class.Font = Kai_Font(classFontSize);
            lbl_now_class.ForeColor = Color.Blue;
            lbl_now_class.Text = "当前班次:" + Now_Class;
            Panel_Main.Controls.Add(lbl_now_class);
        }

        /// <summary>
        /// Creates an auto-sized label and adds it to parent. The caption texts are padded with
        /// spaces so that the unit text lands to the right of the text box placed over the gap.
        /// </summary>
        private Label Add_Label(Control parent, string text, float size, Color color, int x, int y)
        {
            Label label = new Label();
            label.Font = Kai_Font(size);
            label.ForeColor = color;
            label.Location = new Point(x, y);
            label.AutoSize = true;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleCenter;
            parent.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Creates a black value box with lime text that starts at "0.00".
        /// </summary>
        private TextBox Add_TextBox(Control parent, float size, int x, int y, int width, int height)
        {
            TextBox box = new TextBox();
            box.BackColor = Color.Black;
            box.Font = Kai_Font(size);
            box.ForeColor = Color.Lime;
            box.Location = new Point(x, y);
            box.Size = new Size(width, height);
            box.Text = "0.00";
            parent.Controls.Add(box);
            // The padded label runs underneath this box; BringToFront keeps the box drawn on top.
            box.BringToFront();
            return box;
        }

        /// <summary>
        /// Status icon that starts with image 2 (key "gray.png") until the first poll sets it.
        /// </summary>
        private PictureBox Add_State(Control parent, int x, int y)
        {
            PictureBox picture = new PictureBox();
            picture.Image = imageList1.Images[2];
            picture.Location = new Point(x, y);
            picture.Size = new Size(32, 32);
            picture.SizeMode = PictureBoxSizeMode.AutoSize;
            parent.Controls.Add(picture);
            return picture;
        }

        /// <summary>
        /// Places one group box per scale in a rows_count by columns_count grid, then calls fill to
        /// add that scale's controls. Grid cells beyond Scale_Number are skipped.
        /// </summary>
        private void Create_Grid(int groupWidth, int groupHeight, int rowStep, Action<GroupBox, int> fill)
        {
            for (int row = 0; row < infa_par.rows_count; row++)
            {
                for (int column = 0; column < infa_par.columns_count; column++)
                {
                    // Cells are numbered row by row; with 4 columns and 6 scales, row 1 column 1
                    // is index 5 and the cells for 6 and 7 are skipped.
                    int index = infa_par.columns_count * row + column;
                    if (index < Scale_Number)
                    {
                        int x = infa_par.margin_left + column * (groupWidth + infa_par.spacing_width);
                        // rowStep can exceed groupHeight; the 3 to 4 scale layout uses 320-high
                        // boxes on a 350 step, leaving 30 pixels plus spacing_height between rows.
                        int y = infa_par.margin_top + row * (rowStep + infa_par.spacing_height);
                        GroupBox group = new GroupBox();
                        group.Size = new Size(groupWidth, groupHeight);
                        group.Location = new Point(x, y);
                        Panel_Main.Controls.Add(group);
                        fill(group, index);
                    }
                }
            }
        }

        /// <summary>
        /// Single-scale layout: one fixed 900×500 box with two columns of fields, ignoring the grid
        /// counts.
        /// </summary>
        private void CreateScaleUnit1()
        {
            Setup_Panel(1008, 560, 20f);
            GroupBox group = new GroupBox();
            group.Size = new Size(900, 500);
            group.Location = new Point(infa_par.margin_left, infa_par.margin_top);
            Panel_Main.Controls.Add(group);
            string name = Model_Class.comm[0].scale_name;
            int nameWidth = str_width_height(name, 24)[0];
            // Centres the name in the 900-wide box; a name measuring 200 pixels starts at x = 350.
            lblscalename[0] = Add_Label(group, name, 24f, Color.Blue, (900 - nameWidth) / 2, 50);
            lblsumweight[0] = Add_Label(group, "累计重量:              t", 20f, Color.White, 30, 130);
            txtsumweight[0] = Add_TextBox(group, 20f, 176, 125, 179, 38);
            lbltxtQ[0] = Add_Label(group, "瞬时流量:              t/h", 20f, Color.White, 30, 210);
            txtQ[0] = Add_TextBox(group, 20f, 180, 205, 179, 38);
            lbltxtV[0] = Add_Label(group, "运行速度:              m/s", 20f, Color.White, 30, 290);
            txtV[0] = Add_TextBox(group, 20f, 180, 285, 179, 38);
            lblstate[0] = Add_Label(group, "通信状态:", 20f, Color.White, 30, 380);
            picstate[0] = Add_State(group, 180, 378);
            lblHourCrop[0] = Add_Label(group, "时 产 量:              t", 20f, Color.White, 460, 130);
            txtHourCrop[0] = Add_TextBox(group, 20f, 610, 125, 179, 38);
            lblClassCrop[0] = Add_Label(group, "班 产 量:              t", 20f, Color.White, 460, 210);
            txtClassCrop[0] = Add_TextBox(group, 20f, 610, 205, 179, 38);
            lblRunTime[0] = Add_Label(group, "运行时间:              min", 20f, Color.White, 460, 290);
            txtRunTime[0] = Add_TextBox(group, 20f, 610, 285, 179, 38);
        }

        /// <summary>
        /// Two-scale layout: boxes placed side by side in one row, ignoring rows_count and
        /// columns_count.
        /// </summary>
        private void CreateScaleUnit2()
        {
            Setup_Panel(1424, 730, 20f);
            for (int index = 0; index < Scale_Number; index++)
            {
                GroupBox group = new GroupBox();
                group.Size = new Size(540, 670);
                group.Location = new Point(infa_par.margin_left + index * (540 + infa_par.spacing_width), infa_par.margin_top);
                Panel_Main.Controls.Add(group);
                string name = Model_Class.comm[index].scale_name;
                int nameWidth = str_width_height(name, 20)[0];
                lblscalename[index] = Add_Label(group, name, 20f, Color.Blue, (540 - nameWidth) / 2, 35);
                lblsumweight[index] = Add_Label(group, "累计重量:              t", 20f, Color.White, 75, 100);
                txtsumweight[index] = Add_TextBox(group, 20f, 220, 95, 179, 38);
                lbltxtQ[index] = Add_Label(group, "瞬时流量:              t/h", 20f, Color.White, 75, 180);
                txtQ[index] = Add_TextBox(group, 20f, 220, 175, 179, 38);
                lbltxtV[index] = Add_Label(group, "运行速度:              m/s", 20f, Color.White, 75, 260);
                txtV[index] = Add_TextBox(group, 20f, 220, 255, 179, 38);
                lblstate[index] = Add_Label(group, "通信状态", 20f, Color.White, 75, 340);
                picstate[index] = Add_State(group, 220, 340);
                lblHourCrop[index] = Add_Label(group, "时 产 量:              t", 20f, Color.White, 75, 420);
                txtHourCrop[index] = Add_TextBox(group, 20f, 220, 415, 179, 38);
                lblClassCrop[index] = Add_Label(group, "班 产 量:              t", 20f, Color.White, 75, 500);
                txtClassCrop[index] = Add_TextBox(group, 20f, 220, 495, 179, 38);
                lblRunTime[index] = Add_Label(group, "运行时间:              min", 20f, Color.White, 75, 580);
                txtRunTime[index] = Add_TextBox(group, 20f, 220, 575, 179, 38);
            }
        }

        /// <summary>
        /// Three or four scales: 650×320 boxes on the grid, each holding two columns of fields.
        /// </summary>
        private void CreateScaleUnit34()
        {
            Setup_Panel(1424, 730, 15.75f);
            Create_Grid(650, 320, 350, Fill_Unit34);
        }

        /// <summary>
        /// Left column holds total, flow, speed and status; right column holds hour output, shift
        /// output and run time.
        /// </summary>
        private void Fill_Unit34(GroupBox group, int index)
        {
            string name = Model_Class.comm[index].scale_name;
            int nameWidth = str_width_height(name, 15)[0];
            lblscalename[index] = Add_Label(group, name, 15f, Color.Blue, (650 - nameWidth) / 2, 30);
            lblsumweight[index] = Add_Label(group, "累计重量               t", 14.25f, Color.White, 15, 90);
            txtsumweight[index] = Add_TextBox(group, 14.25f, 110, 85, 150, 29);
            lbltxtQ[index] = Add_Label(group, "瞬时流量               t/h", 14.25f, Color.White, 15, 145);
            txtQ[index] = Add_TextBox(group, 14.25f, 110, 140, 150, 29);
            lbltxtV[index] = Add_Label(group, "运行速度               m/s", 14.25f, Color.White, 15, 200);
            txtV[index] = Add_TextBox(group, 14.25f, 110, 195, 150, 29);
            lblstate[index] = Add_Label(group, "通信状态", 14.25f, Color.White, 15, 255);
            picstate[index] = Add_State(group, 115, 248);
            lblHourCrop[index] = Add_Label(group, "时 产 量               t", 14.25f, Color.White, 340, 90);
            txtHourCrop[index] = Add_TextBox(group, 14.25f, 435, 85, 150, 29);
            lblClassCrop[index] = Add_Label(group, "班 产 量               t", 14.25f, Color.White, 340, 145);
            txtClassCrop[index] = Add_TextBox(group, 14.25f, 435, 140, 150, 29);
            lblRunTime[index] = Add_Label(group, "运行时间               min", 14.25f, Color.White, 340, 200);
            txtRunTime[index] = Add_TextBox(group, 14.25f, 435, 195, 150, 29);
        }

        /// <summary>
        /// Five to eight scales: narrower 360×340 boxes on the grid with all fields in one column.
        /// </summary>
        private void CreateScaleUnit58()
        {
            Setup_Panel(1584, 750, 15.75f);
            Create_Grid(360, 340, 340, Fill_Unit58);
        }

        private void Fill_Unit58(GroupBox group, int index)
        {
            string name = Model_Class.comm[index].scale_name;
            int nameWidth = str_width_height(name, 15)[0];
            lblscalename[index] = Add_Label(group, name, 15f, Color.Blue, (360 - nameWidth) / 2, 20);
            lblsumweight[index] = Add_Label(group, "累计重量                  t", 14.25f, Color.White, 20, 60);
            txtsumweight[index] = Add_TextBox(group, 14.25f, 115, 55, 180, 29);
            lbltxtQ[index] = Add_Label(group, "瞬时流量                  t/h", 14.25f, Color.White, 20, 100);
            txtQ[index] = Add_TextBox(group, 14.25f, 115, 95, 180, 29);
            lbltxtV[index] = Add_Label(group, "运行速度                  m/s", 14.25f, Color.White, 20, 140);
            txtV[index] = Add_TextBox(group, 14.25f, 115, 135, 180, 29);
            lblstate[index] = Add_Label(group, "通信状态", 14.25f, Color.White, 20, 180);
            picstate[index] = Add_State(group, 115, 175);
            lblHourCrop[index] = Add_Label(group, "时 产 量                  t", 14.25f, Color.White, 20, 220);
            txtHourCrop[index] = Add_TextBox(group, 14.25f, 115, 215, 180, 29);
            lblClassCrop[index] = Add_Label(group, "班 产 量                  t", 14.25f, Color.White, 20, 260);
            txtClassCrop[index] = Add_TextBox(group, 14.25f, 115, 255, 180, 29);
            lblRunTime[index] = Add_Label(group, "运行时间                  min", 14.25f, Color.White, 20, 300);
            txtRunTime[index] = Add_TextBox(group, 14.25f, 115, 295, 180, 29);
        }

        /// <summary>
        /// Nine to twelve scales: 360×290 boxes, filled by Fill_Unit912.
        /// </summary>
        private void CreateScaleUnit912()
        {
            Setup_Panel(1904, 930, 15.75f);
            Create_Grid(360, 290, 290, Fill_Unit912);
        }

        /// <summary>
        /// Identical to CreateScaleUnit912; the counts 13 to 15 rely on the layout row for their
        /// rows and columns.
        /// </summary>
        private void CreateScaleUnit1315()
        {
            Setup_Panel(1904, 930, 15.75f);
            Create_Grid(360, 290, 290, Fill_Unit912);
        }

        /// <summary>
        /// Single-column unit with tighter 35-pixel spacing so that taller grids fit.
        /// </summary>
        private void Fill_Unit912(GroupBox group, int index)
        {
            string name = Model_Class.comm[index].scale_name;
            int nameWidth = str_width_height(name, 15)[0];
            lblscalename[index] = Add_Label(group, name, 15f, Color.Blue, (360 - nameWidth) / 2, 12);
            lblsumweight[index] = Add_Label(group, "累计重量                   t", 14.25f, Color.White, 15, 45);
            txtsumweight[index] = Add_TextBox(group, 14.25f, 120, 40, 180, 29);
            lbltxtQ[index] = Add_Label(group, "瞬时流量                   t/h", 14.25f, Color.White, 15, 80);
            txtQ[index] = Add_TextBox(group, 14.25f, 120, 75, 180, 29);
            lbltxtV[index] = Add_Label(group, "运行速度                   m/s", 14.25f, Color.White, 15, 115);
            txtV[index] = Add_TextBox(group, 14.25f, 120, 110, 180, 29);
            lblstate[index] = Add_Label(group, "通信状态", 14.25f, Color.White, 15, 150);
            picstate[index] = Add_State(group, 120, 145);
            lblHourCrop[index] = Add_Label(group, "时 产 量                   t", 14.25f, Color.White, 15, 185);
            txtHourCrop[index] = Add_TextBox(group, 14.25f, 120, 180, 180, 29);
            lblClassCrop[index] = Add_Label(group, "班 产 量                   t", 14.25f, Color.White, 15, 220);
            txtClassCrop[index] = Add_TextBox(group, 14.25f, 120, 215, 180, 29);
            lblRunTime[index] = Add_Label(group, "运行时间                   min", 14.25f, Color.White, 15, 255);
            txtRunTime[index] = Add_TextBox(group, 14.25f, 120, 250, 180, 29);
        }

        /// <summary>
        /// Measures str in the bold Kai font at fontsize and returns {width, height}, truncated to
        /// whole pixels. A Graphics object is created and disposed on every call.
        /// </summary>
        private int[] str_width_height(string str, int fontsize)
        {
            int[] result = new int[2];
            Graphics graphics = CreateGraphics();
            SizeF size = graphics.MeasureString(str, Kai_Font(fontsize));
            graphics.Dispose();
            result[0] = (int)size.Width;
            result[1] = (int)size.Height;
            return result;
        }

        /// <summary>
        /// The load order is fixed: settings, then shifts, then month-begin, then comm; next the
        /// controls, then the current shift and month, then the saved totals; only after all of
        /// that does the polling thread start.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            ReadInterfaceParameter();
            ReadClassesInfo();
            Read_tbMonthBeginTime();
            Read_tbComm();
            InitialInterface();
            Judge_Classes();
            Judge_Month();
            Read_tbRealTimeData();
            G_ThreadLC = new Thread(new ThreadStart(ReciveData));
            // A background thread does not keep the process alive once the form is gone.
            G_ThreadLC.IsBackground = true;
            G_ThreadLC.Start();
        }

        /// <summary>
        /// Endless loop on the worker thread. All real work runs on the UI thread through Invoke,
        /// so serial, HTTP and control access stay on one thread.
        /// </summary>
        private void ReciveData()
        {
            // Sets the last sweep Scan_Cycle seconds in the past so the first Scan_Once polls at
            // once.
            oldtime = DateTime.Now.AddSeconds(-Scan_Cycle);
            while (true)
            {
                // Invoke blocks this thread until Scan_Once returns, so only one scan is ever
                // pending.
                Invoke(new EventHandler(Scan_Once));
            }
        }

        /// <summary>
        /// Runs on the UI thread every time the worker calls Invoke. It refreshes the menu when the
        /// user level changes and, when SendFlag is 0 and Scan_Cycle seconds have passed, reads
        /// every scale in order.
        /// </summary>
        private void Scan_Once(object sender, EventArgs e)
        {
            // Login and logout only change Model_Class.str_userlevel; the menu follows on the next
            // call here.
            if (Model_Class.str_userlevel != old_userlevel)
            {
                update_menuStrip();
                old_userlevel = Model_Class.str_userlevel;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            lock (obj)
            {
                // Polling is skipped entirely while Model_Class.SendFlag is not 0.
                if (Model_Class.SendFlag == 0)
                {
                    TimeSpan elapsed = DateTime.Now - oldtime;
                    if (elapsed.TotalSeconds >= Scan_Cycle)
                    {
                        G_time_interval = Convert.ToDecimal(elapsed.TotalSeconds);
                        // Reset before the sweep, so the next period is measured from the start of
                        // this sweep rather than its end.
                        oldtime = DateTime.Now;
                        for (int v = 0; v < Scale_Number; v++)
                        {
                            if (Model_Class.comm[v].scale_whetheruse == "是")
                            {
                                if (Model_Class.comm[v].scale_type == 1)
                                {
                                    // Type 1: one large frame carries total, flow and speed;
                                    // Recive_AllData also updates the output tables.
                                    Update_CommStatus(v, Recive_AllData(v) == 0);
                                }
                                if (Model_Class.comm[v].scale_type == 2)
                                {
                                    // Type 2: the speed and flow read is skipped when the total
                                    // read fails, because && stops at the first false. Outputs are
                                    // updated only when both reads succeed.
                                    bool ok = Recive_SumWeight(v) == 0 && Recive_VQ(v) == 0;
                                    if (ok)
                                        Processing_Data(v);
                                    Update_CommStatus(v, ok);
                                }
                                if (Model_Class.comm[v].scale_type == 3)
                                {
                                    // Type 3: reads the cloud endpoint; Recive_CloudData updates
                                    // the outputs itself.
                                    Update_CommStatus(v, Recive_CloudData(v) == 0);
                                }
                            }
                            else
                            {
                                // Disabled scales show the gray icon and status 2, and their
                                // failure count is left unchanged.
                                picstate[v].Image = imageList1.Images[2];
                                Model_Class.rt_data[v].CommStatus = 2;
                            }
                            Application.DoEvents();
                            Thread.Sleep(50);
                        }
                    }
                }
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling quotes, so A'B becomes A''B;
        /// null becomes an empty string.
        /// </summary>
        private static string Sql_Text(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Records one read result for scale v. A success resets the failure count, shows the green
        /// icon (image 0), sets status 0 and saves the live values to tbRealTimeData. A failure
        /// only increments the count.
        /// </summary>
        private void Update_CommStatus(int v, bool ok)
        {
            if (ok)
            {
                Comm_StatusJS[v] = 0;
                picstate[v].Image = imageList1.Images[0];
                Model_Class.rt_data[v].CommStatus = 0;
                // Saves the current total, flow, speed, shift, both baselines and run time, so
                // Read_tbRealTimeData can resume from them after a restart.
                string sql = "update tbRealTimeData set nowtime=now(),sumweight='" + Model_Class.rt_data[v].SumWeight.ToString("0.00") + "',Q='" + Model_Class.rt_data[v].Q.ToString("0.00") + "',V='" + Model_Class.rt_data[v].V.ToString("0.00") + "',Class='" + Sql_Text(Now_Class) + "',sumweight_old='" + Model_Class.rt_data[v].Old_SumWeight.ToString() + "',sumweight_hour_old='" + Model_Class.rt_data[v].Old_HourWeight.ToString() + "',comm_status='1',runtime='" + Model_Class.rt_data[v].RunTime.ToString() + "' where  scale_number=" + (v + 1).ToString();
                SQLHelper.ExecuteNonQuery(CommandType.Text, sql, null);
            }
            else
            {
                Comm_StatusJS[v] += 1;
            }
            Application.DoEvents();
            Thread.Sleep(50);
            // A single failure leaves the previous icon; the second consecutive failure switches
            // to image 1 and status 1.
            if (Comm_StatusJS[v] >= 2)
            {
                picstate[v].Image = imageList1.Images[1];
                Model_Class.rt_data[v].CommStatus = 1;
            }
            Application.DoEvents();
            Thread.Sleep(50);
        }

        /// <summary>
        /// Reads one scale from the HTTP endpoint and returns 0 on success, 254 when the reported
        /// status is not ONLINE, and 255 on any exception, including one thrown inside
        /// Update_Output.
        /// </summary>
        private int Recive_CloudData(int index)
        {
            // For cloud scales, the comm and address fields hold the two path segments appended to
            // Cloud_real_Path.
            yburl = Model_Class.Cloud_real_Path + Model_Class.comm[index].scale_comm + "/" + Model_Class.comm[index].scale_address;
            try
            {
                string response = HttpGet(yburl);
                JObject json = JObject.Parse(response);
                // Walks the first seven entries of data.list and matches them by name; a list
                // shorter than seven throws and returns 255.
                for (int t = 0; t < 7; t++)
                {
                    JToken item = json["data"]["list"][t];
                    if (item["name"].ToString() == "累积量")
                        Model_Class.rt_data[index].SumWeight = Convert.ToDecimal(item["value"]) * Model_Class.comm[index].scale_coefficient;
                    if (item["name"].ToString() == "流量")
                        Model_Class.rt_data[index].Q = Convert.ToDecimal(item["value"]) * Model_Class.comm[index].scale_coefficient;
                    if (item["name"].ToString() == "速度")
                        Model_Class.rt_data[index].V = Convert.ToDecimal(item["value"]);
                }
                // Checked after the values are stored, so on 254 rt_data already holds the new
                // readings while the display and output tables are left untouched.
                if (json["status"].ToString() != "ONLINE")
                    return 254;
                txtQ[index].Text = Model_Class.rt_data[index].Q.ToString("0.00");
                txtV[index].Text = Model_Class.rt_data[index].V.ToString("0.00");
                txtsumweight[index].Text = Model_Class.rt_data[index].SumWeight.ToString("0.000");
                Model_Class.Write_Log(Model_Class.log_file_path, index + 1, txtQ[index].Text);
                Update_Output(index);
                return 0;
            }
            catch (Exception)
            {
                return 255;
            }
        }

        /// <summary>
        /// Blocking GET that returns the response body decoded as UTF-8; network or HTTP errors
        /// surface as exceptions to the caller.
        /// </summary>
        public static string HttpGet(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Accept = "text/html, application/xhtml+xml, */*";
            request.ContentType = "application/json";
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Application.DoEvents();
            Thread.Sleep(50);
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Modbus RTU read of the total weight. It returns 0 on success, 1 on a 2-second timeout, 2
        /// on a wrong slave address, 3 on a CRC mismatch, and 255 on any exception, such as a port
        /// that cannot open or an address that does not fit in a byte.
        /// </summary>
        private int Recive_SumWeight(int index)
        {
            byte[] request = new byte[8];
            byte[] reply = new byte[14];
            byte[] value = new byte[4];
            SerialPort port = new SerialPort();
            port.BaudRate = Model_Class.comm[index].scale_baudrate;
            port.PortName = Model_Class.comm[index].scale_comm;
            try
            {
                if (!port.IsOpen)
                    port.Open();
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
                request[0] = Convert.ToByte(Model_Class.comm[index].scale_address);
                // Function 3 (read holding registers), starting at register 74, reading 4
                // registers.
                request[1] = 3;
                request[2] = 0;
                request[3] = 74;
                request[4] = 0;
                request[5] = 4;
                // CRC covers bytes 0 to 5 inclusive and is sent low byte first.
                CRC(request, 0, 5);
                request[6] = CRC16Lo;
                request[7] = CRC16Hi;
                Application.DoEvents();
                Thread.Sleep(200);
                port.Write(request, 0, 8);
                Application.DoEvents();
                Thread.Sleep(200);
                long start = Environment.TickCount;
                // A full reply is 13 bytes: address, function and byte count, then 8 data bytes,
                // then 2 CRC bytes. The 2000 ms limit counts from after the 200 ms pause.
                while (port.BytesToRead < 13)
                {
                    if (Environment.TickCount - start > 2000L)
                        return 1;
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                port.Read(reply, 0, 13);
                // The CRC over bytes 0 to 10 is computed only when the reply comes from the
                // expected address.
                if (reply[0] == Convert.ToByte(Model_Class.comm[index].scale_address))
                    CRC(reply, 0, 10);
                else
                    return 2;
                if (CRC16Lo == reply[11] && CRC16Hi == reply[12])
                {
                    // Swaps the bytes inside each of the first two registers; on a little-endian
                    // host the float takes its low 16 bits from the first register.
                    value[0] = reply[4];
                    value[1] = reply[3];
                    value[2] = reply[6];
                    value[3] = reply[5];
                    // Total = coefficient × (float from registers 0 to 1 plus register 2 × 0.001).
                    // For example, float 1200.5 with register 2 equal to 250 and coefficient 1
                    // gives 1200.75.
                    Model_Class.rt_data[index].SumWeight = Model_Class.comm[index].scale_coefficient * Convert.ToDecimal(BitConverter.ToSingle(value, 0) + (reply[7] * 256 + reply[8]) * 0.001);
                    txtsumweight[index].Text = Model_Class.rt_data[index].SumWeight.ToString("0.00");
                    return 0;
                }
                return 3;
            }
            catch
            {
                return 255;
            }
            finally
            {
                // The port is closed after every read, so each poll opens it again.
                if (port.IsOpen)
                {
                    port.Dispose();
                    port.Close();
                    Application.DoEvents();
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Modbus read of 12 registers from address 0 for flow and speed, giving a 29-byte reply (3
        /// header + 24 data + 2 CRC). Its return codes match Recive_SumWeight.
        /// </summary>
        private int Recive_VQ(int index)
        {
            byte[] request = new byte[8];
            byte[] reply = new byte[30];
            byte[] speed = new byte[4];
            byte[] flow = new byte[4];
            SerialPort port = new SerialPort();
            port.BaudRate = Model_Class.comm[index].scale_baudrate;
            port.PortName = Model_Class.comm[index].scale_comm;
            try
            {
                if (!port.IsOpen)
                    port.Open();
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
                request[0] = Convert.ToByte(Model_Class.comm[index].scale_address);
                request[1] = 3;
                request[2] = 0;
                request[3] = 0;
                request[4] = 0;
                request[5] = 12;
                CRC(request, 0, 5);
                request[6] = CRC16Lo;
                request[7] = CRC16Hi;
                Application.DoEvents();
                Thread.Sleep(200);
                port.Write(request, 0, 8);
                Application.DoEvents();
                Thread.Sleep(200);
                long start = Environment.TickCount;
                while (port.BytesToRead < 29)
                {
                    if (Environment.TickCount - start > 2000L)
                        return 1;
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                port.Read(reply, 0, 29);
                if (reply[0] == Convert.ToByte(Model_Class.comm[index].scale_address))
                    CRC(reply, 0, 26);
                else
                    return 2;
                if (CRC16Lo == reply[27] && CRC16Hi == reply[28])
                {
                    // Flow comes from registers 0 to 1 (reply bytes 3 to 6) and speed from
                    // registers 10 to 11 (bytes 23 to 26), each word byte-swapped.
                    flow[0] = reply[4];
                    flow[1] = reply[3];
                    flow[2] = reply[6];
                    flow[3] = reply[5];
                    speed[0] = reply[24];
                    speed[1] = reply[23];
                    speed[2] = reply[26];
                    speed[3] = reply[25];
                    // The coefficient scales flow only; speed is stored as read.
                    Model_Class.rt_data[index].Q = Model_Class.comm[index].scale_coefficient * Convert.ToDecimal(BitConverter.ToSingle(flow, 0));
                    Model_Class.rt_data[index].V = Convert.ToDecimal(BitConverter.ToSingle(speed, 0));
                    txtQ[index].Text = Model_Class.rt_data[index].Q.ToString("0.00");
                    txtV[index].Text = Model_Class.rt_data[index].V.ToString("0.00");
                    Model_Class.Write_Log(Model_Class.log_file_path, index + 1, txtQ[index].Text);
                    return 0;
                }
                return 3;
            }
            catch (Exception)
            {
                return 255;
            }
            finally
            {
                if (port.IsOpen)
                {
                    port.Dispose();
                    port.Close();
                }
            }
        }

        /// <summary>
        /// Used only on the type 2 path. An exception from Update_Output here shows a message box
        /// instead of counting as a communication failure.
        /// </summary>
        private void Processing_Data(int index)
        {
            try
            {
                Update_Output(index);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes shift output and hour output for one scale from its current total and
        /// baselines, writes them as an UPDATE or an INSERT, and refreshes the text boxes. A
        /// missing row for the current shift or hour marks a boundary, and the baseline moves at
        /// that point.
        /// </summary>
        private void Update_Output(int index)
        {
            Judge_Classes();
            Judge_Month();
            // Clamped at 0 so that a total that dropped below the baseline shows no negative
            // output.
            ClassOutput = Model_Class.rt_data[index].SumWeight - Model_Class.rt_data[index].Old_SumWeight;
            if (ClassOutput < 0m)
                ClassOutput = 0m;
            string scaleNumber = (index + 1).ToString();
            // Rows are keyed by production day (a #-delimited date literal), shift name and scale
            // number.
            string sql = "select * from ClassOutput where daytime=#" + Str_Today + "# and classes='" + Sql_Text(Now_Class) + "' and scale_number=" + scaleNumber;
            using (DataTable table = select.select_serch_string(sql))
            {
                if (table.Rows.Count > 0)
                {
                    // Run time grows only while the belt is moving, by the measured sweep interval
                    // in seconds.
                    if (Model_Class.rt_data[index].V > 0m)
                        Model_Class.rt_data[index].RunTime += G_time_interval;
                    sql = "update ClassOutput set class_output='" + ClassOutput.ToString() + "',sumweight='" + Model_Class.rt_data[index].SumWeight.ToString() + "',runtime='" + Model_Class.rt_data[index].RunTime.ToString() + "' where daytime=#" + Str_Today + "# and classes='" + Sql_Text(Now_Class) + "' and scale_number=" + scaleNumber;
                    // OldCrop follows the latest total, so it holds the final total of the shift
                    // when the next shift starts.
                    Model_Class.rt_data[index].OldCrop = Model_Class.rt_data[index].SumWeight;
                }
                else
                {
                    // First poll of a new shift: the last total seen in the previous shift becomes
                    // the baseline. For example, with a previous last total of 1000.0 and a
                    // current total of 1002.5, 2.5 is inserted. This recomputed value is not
                    // clamped.
                    Model_Class.rt_data[index].Old_SumWeight = Model_Class.rt_data[index].OldCrop;
                    ClassOutput = Model_Class.rt_data[index].SumWeight - Model_Class.rt_data[index].Old_SumWeight;
                    if (Model_Class.rt_data[index].V > 0m)
                        Model_Class.rt_data[index].RunTime = G_time_interval;
                    else
                        Model_Class.rt_data[index].RunTime = 0m;
                    // Both sumweight and vice_sumweight start with the current total, and
                    // belongday, belongmonth and belongyear come from Judge_Month.
                    sql = "insert into ClassOutput(daytime,scale_number,classes,class_output,sumweight,vice_sumweight,belongday,belongmonth,belongyear,runtime,inserttime) values('" + Str_Today + "'," + scaleNumber + ",'" + Sql_Text(Now_Class) + "','" + ClassOutput.ToString() + "','" + Model_Class.rt_data[index].SumWeight.ToString() + "','" + Model_Class.rt_data[index].SumWeight.ToString() + "','" + Now_Day.ToString() + "','" + Now_Month.ToString() + "','" + Now_Year.ToString() + "','" + Model_Class.rt_data[index].RunTime.ToString() + "',now())";
                }
                SQLHelper.ExecuteNonQuery(CommandType.Text, sql, null);
                // Convert.ToInt32 rounds ties to even: 150 seconds gives 2.5, which becomes 2, and
                // 210 seconds gives 3.5, which becomes 4.
                txtRunTime[index].Text = Convert.ToInt32(Model_Class.rt_data[index].RunTime / 60m).ToString();
            }
            txtClassCrop[index].Text = ClassOutput.ToString("0.000");
            // Hour output uses the same baseline scheme, with Old_HourWeight and OldHourCrop.
            HourOutput = Model_Class.rt_data[index].SumWeight - Model_Class.rt_data[index].Old_HourWeight;
            if (HourOutput < 0m)
                HourOutput = 0m;
            // Hour rows are keyed by calendar date and clock hour, not by Str_Today, so they do
            // not follow the shift's booking day.
            string day = DateTime.Now.ToString("yyyy-MM-dd");
            int hour = DateTime.Now.Hour;
            sql = "select * from HourOutput where daytime=#" + day + "# and hour = " + hour.ToString() + " and scale_number=" + scaleNumber;
            using (DataTable table = select.select_serch_string(sql))
            {
                if (table.Rows.Count > 0)
                {
                    sql = "update HourOutput set hour_output='" + HourOutput.ToString() + "',sumweight='" + Model_Class.rt_data[index].SumWeight.ToString() + "' where daytime=#" + day + "# and hour=" + hour.ToString() + " and scale_number=" + scaleNumber;
                    Model_Class.rt_data[index].OldHourCrop = Model_Class.rt_data[index].SumWeight;
                }
                else
                {
                    // First poll in a new hour: the last total of the previous hour becomes the
                    // hourly baseline.
                    Model_Class.rt_data[index].Old_HourWeight = Model_Class.rt_data[index].OldHourCrop;
                    HourOutput = Model_Class.rt_data[index].SumWeight - Model_Class.rt_data[index].Old_HourWeight;
                    // A positional INSERT, so the value order must match the HourOutput column
                    // order.
                    sql = "insert into HourOutput values('" + day + "'," + scaleNumber + ",'" + hour.ToString() + "','" + HourOutput.ToString() + "','" + Model_Class.rt_data[index].SumWeight.ToString() + "','" + Model_Class.rt_data[index].SumWeight.ToString() + "', now())";
                }
                SQLHelper.ExecuteNonQuery(CommandType.Text, sql, null);
            }
            txtHourCrop[index].Text = HourOutput.ToString("0.000");
        }

        /// <summary>
        /// One Modbus read of 60 registers (a 125-byte reply) that yields total, flow and speed
        /// together, then updates the outputs. Its return codes match Recive_SumWeight, and an
        /// exception in Update_Output also returns 255.
        /// </summary>
        private int Recive_AllData(int index)
        {
            byte[] request = new byte[8];
            byte[] reply = new byte[125];
            byte[] flow = new byte[4];
            byte[] speed = new byte[4];
            byte[] total = new byte[8];
            SerialPort port = new SerialPort();
            port.BaudRate = Model_Class.comm[index].scale_baudrate;
            port.PortName = Model_Class.comm[index].scale_comm;
            try
            {
                if (!port.IsOpen)
                    port.Open();
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
                request[0] = Convert.ToByte(Model_Class.comm[index].scale_address);
                request[1] = 3;
                request[2] = 0;
                request[3] = 0;
                request[4] = 0;
                request[5] = 60;
                CRC(request, 0, 5);
                request[6] = CRC16Lo;
                request[7] = CRC16Hi;
                Application.DoEvents();
                Thread.Sleep(200);
                port.Write(request, 0, 8);
                Application.DoEvents();
                Thread.Sleep(200);
                long start = Environment.TickCount;
                while (port.BytesToRead < 125)
                {
                    if (Environment.TickCount - start > 2000L)
                        return 1;
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                port.Read(reply, 0, 125);
                if (reply[0] == Convert.ToByte(Model_Class.comm[index].scale_address))
                    CRC(reply, 0, 122);
                else
                    return 2;
                if (CRC16Lo == reply[123] && CRC16Hi == reply[124])
                {
                    // The total is a double spread over registers 6 to 9 (reply bytes 15 to 22),
                    // with each register byte-swapped and the lowest word first on a little-endian
                    // host.
                    total[0] = reply[16];
                    total[1] = reply[15];
                    total[2] = reply[18];
                    total[3] = reply[17];
                    total[4] = reply[20];
                    total[5] = reply[19];
                    total[6] = reply[22];
                    total[7] = reply[21];
                    flow[0] = reply[4];
                    flow[1] = reply[3];
                    flow[2] = reply[6];
                    flow[3] = reply[5];
                    // Speed comes from registers 28 to 29 (reply bytes 59 to 62).
                    speed[0] = reply[60];
                    speed[1] = reply[59];
                    speed[2] = reply[62];
                    speed[3] = reply[61];
                    Model_Class.rt_data[index].SumWeight = Convert.ToDecimal(BitConverter.ToDouble(total, 0)) * Model_Class.comm[index].scale_coefficient;
                    Model_Class.rt_data[index].Q = Convert.ToDecimal(BitConverter.ToSingle(flow, 0)) * Model_Class.comm[index].scale_coefficient;
                    Model_Class.rt_data[index].V = Convert.ToDecimal(BitConverter.ToSingle(speed, 0));
                    txtQ[index].Text = Model_Class.rt_data[index].Q.ToString("0.00");
                    txtV[index].Text = Model_Class.rt_data[index].V.ToString("0.00");
                    txtsumweight[index].Text = Model_Class.rt_data[index].SumWeight.ToString("0.000");
                    Model_Class.Write_Log(Model_Class.log_file_path, index + 1, txtQ[index].Text);
                    Update_Output(index);
                    return 0;
                }
                return 3;
            }
            catch
            {
                return 255;
            }
            finally
            {
                if (port.IsOpen)
                {
                    port.Dispose();
                    port.Close();
                }
            }
        }

        /// <summary>
        /// Modbus CRC-16 over data[start..end], with end inclusive. It starts from 0xFFFF, shifts
        /// right one bit at a time, and XORs with 0xA001 when a 1 bit is shifted out. The result is
        /// left in CRC16Lo and CRC16Hi.
        /// </summary>
        private void CRC(byte[] data, int start, int end)
        {
            CRC16Lo = 255;
            CRC16Hi = 255;
            byte polyLo = 1;
            byte polyHi = 160;
            for (int r = start; r <= end; r++)
            {
                CRC16Lo = Convert.ToByte(CRC16Lo ^ data[r]);
                for (int bit = 0; bit <= 7; bit++)
                {
                    byte hi = CRC16Hi;
                    byte lo = CRC16Lo;
                    // The 16-bit value is kept as two bytes, so the right shift is done on each
                    // byte separately.
                    CRC16Hi = Convert.ToByte(CRC16Hi / 2);
                    CRC16Lo = Convert.ToByte(CRC16Lo / 2);
                    // Carries the bit that drops out of the high byte into the top bit of the low
                    // byte.
                    if ((hi & 1) == 1)
                        CRC16Lo = Convert.ToByte(CRC16Lo | 128);
                    // Tests the bit shifted out of the whole 16-bit value, which is bit 0 of the
                    // old low byte.
                    if ((lo & 1) == 1)
                    {
                        CRC16Hi = Convert.ToByte(CRC16Hi ^ polyHi);
                        CRC16Lo = Convert.ToByte(CRC16Lo ^ polyLo);
                    }
                }
            }
        }

        /// <summary>
        /// Level 1 shows all four menu groups, level 0 hides user management and settings, and
        /// level -1 hides all four. Any other value leaves visibility as it is.
        /// </summary>
        private void update_menuStrip()
        {
            if (Model_Class.str_userlevel == 1)
            {
                密码修改ToolStripMenuItem.Visible = true;
                用户管理ToolStripMenuItem.Visible = true;
                参数设置ToolStripMenuItem.Visible = true;
                数据查询ToolStripMenuItem.Visible = true;
            }
            if (Model_Class.str_userlevel == 0)
            {
                密码修改ToolStripMenuItem.Visible = true;
                用户管理ToolStripMenuItem.Visible = false;
                参数设置ToolStripMenuItem.Visible = false;
                数据查询ToolStripMenuItem.Visible = true;
            }
            if (Model_Class.str_userlevel == -1)
            {
                密码修改ToolStripMenuItem.Visible = false;
                用户管理ToolStripMenuItem.Visible = false;
                参数设置ToolStripMenuItem.Visible = false;
                数据查询ToolStripMenuItem.Visible = false;
            }
        }

        private void 用户管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmAdmin().Show();
        }

        /// <summary>
        /// Only the shared level changes here; Scan_Once hides the menus on its next call.
        /// </summary>
        private void 用户退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Model_Class.str_userlevel = -1;
        }

        private void 班次设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmClasses().Show();
        }

        private void 通信设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmComm().Show();
        }

        /// <summary>
        /// Opened modally and disposed when closed, unlike most of the other forms, which are
        /// opened modelessly.
        /// </summary>
        private void 清空数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FrmDateClear form = new FrmDateClear()) form.ShowDialog();
        }

        private void 班产量查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmClassCrop().Show();
        }

        private void 日产量查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmDayCrop().Show();
        }

        /// <summary>
        /// The designer sets this button to Visible = false, so this handler runs only if the
        /// button is made visible.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string path = "D:/log/2021/08/251.txt";
            if (File.Exists(path))
            {
                using (StreamReader reader = new StreamReader(path))
                {
                    string line = reader.ReadLine();
                    string[] fields = line.Split(new char[] { '#' });
                }
            }
        }

        private void 名称设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmSystemSet().Show();
        }

        /// <summary>
        /// Ends the whole process, including the polling thread and any open modeless forms.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Environment.Exit(0);
        }

        private void 远程校零ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FrmInstrumentZero form = new FrmInstrumentZero()) form.ShowDialog();
        }

        private void 报表设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmReportSet().Show();
        }

        /// <summary>
        /// Keeps the title and the scale panel centred on resize; the title sits higher, at 30
        /// instead of 60, with more than 8 scales to match its smaller font.
        /// </summary>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            int top = 60;
            if (Scale_Number > 8)
                top = 30;
            lbl_sys_name.Location = new Point((Width - lbl_sys_name.Width) / 2, top);
            Panel_Main.Location = new Point((Width - Panel_Main.Width) / 2, (Height - Panel_Main.Height) / 2);
        }

        private void 流量曲线查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmFlowCurve().Show();
        }

        private void 时产量查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmHourCrop().Show();
        }

        private void 月产量查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmMonthCrop().Show();
        }

        private void 年产量查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmYearCrop().Show();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which exits the process.
            Close();
        }

        private void 用户登录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmLogin().Show();
        }

        private void 密码修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmMima().Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The image list order (0 green, 1 red, 2 gray) is the index order that
        /// the status code relies on; the settings, query and password menus start hidden until
        /// update_menuStrip shows them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            menuStrip1 = new MenuStrip();
            系统设置ToolStripMenuItem = new ToolStripMenuItem();
            用户登录ToolStripMenuItem = new ToolStripMenuItem();
            密码修改ToolStripMenuItem = new ToolStripMenuItem();
            用户管理ToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            用户退出ToolStripMenuItem = new ToolStripMenuItem();
            参数设置ToolStripMenuItem = new ToolStripMenuItem();
            名称设置ToolStripMenuItem = new ToolStripMenuItem();
            班次设置ToolStripMenuItem = new ToolStripMenuItem();
            通信设置ToolStripMenuItem = new ToolStripMenuItem();
            清空数据ToolStripMenuItem = new ToolStripMenuItem();
            远程校零ToolStripMenuItem = new ToolStripMenuItem();
            报表设置ToolStripMenuItem = new ToolStripMenuItem();
            数据查询ToolStripMenuItem = new ToolStripMenuItem();
            时产量查询ToolStripMenuItem = new ToolStripMenuItem();
            班产量查询ToolStripMenuItem = new ToolStripMenuItem();
            日产量查询ToolStripMenuItem = new ToolStripMenuItem();
            月产量查询ToolStripMenuItem = new ToolStripMenuItem();
            年产量查询ToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            流量曲线查询ToolStripMenuItem = new ToolStripMenuItem();
            退出ToolStripMenuItem = new ToolStripMenuItem();
            lbl_sys_name = new Label();
            imageList1 = new ImageList(components);
            button1 = new Button();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = Color.SteelBlue;
            menuStrip1.Font = new Font("楷体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            menuStrip1.Items.AddRange(new ToolStripItem[] { 系统设置ToolStripMenuItem, 参数设置ToolStripMenuItem, 数据查询ToolStripMenuItem, 退出ToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(1108, 27);
            menuStrip1.TabIndex = 1;
            menuStrip1.Text = "menuStrip1";
            // 
            // 系统设置ToolStripMenuItem
            // 
            系统设置ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { 用户登录ToolStripMenuItem, 密码修改ToolStripMenuItem, 用户管理ToolStripMenuItem, toolStripMenuItem1, 用户退出ToolStripMenuItem });
            系统设置ToolStripMenuItem.ForeColor = Color.Black;
            系统设置ToolStripMenuItem.Name = "系统设置ToolStripMenuItem";
            系统设置ToolStripMenuItem.Size = new Size(101, 23);
            系统设置ToolStripMenuItem.Text = "系统设置";
            // 
            // 用户登录ToolStripMenuItem
            // 
            用户登录ToolStripMenuItem.Name = "用户登录ToolStripMenuItem";
            用户登录ToolStripMenuItem.Size = new Size(158, 24);
            用户登录ToolStripMenuItem.Text = "用户登录";
            用户登录ToolStripMenuItem.Click += new EventHandler(用户登录ToolStripMenuItem_Click);
            // 
            // 密码修改ToolStripMenuItem
            // 
            密码修改ToolStripMenuItem.Name = "密码修改ToolStripMenuItem";
            密码修改ToolStripMenuItem.Size = new Size(158, 24);
            密码修改ToolStripMenuItem.Text = "密码修改";
            密码修改ToolStripMenuItem.Visible = false;
            密码修改ToolStripMenuItem.Click += new EventHandler(密码修改ToolStripMenuItem_Click);
            // 
            // 用户管理ToolStripMenuItem
            // 
            用户管理ToolStripMenuItem.Name = "用户管理ToolStripMenuItem";
            用户管理ToolStripMenuItem.Size = new Size(158, 24);
            用户管理ToolStripMenuItem.Text = "用户管理";
            用户管理ToolStripMenuItem.Visible = false;
            用户管理ToolStripMenuItem.Click += new EventHandler(用户管理ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(155, 6);
            // 
            // 用户退出ToolStripMenuItem
            // 
            用户退出ToolStripMenuItem.Name = "用户退出ToolStripMenuItem";
            用户退出ToolStripMenuItem.Size = new Size(158, 24);
            用户退出ToolStripMenuItem.Text = "用户退出";
            用户退出ToolStripMenuItem.Click += new EventHandler(用户退出ToolStripMenuItem_Click);
            // 
            // 参数设置ToolStripMenuItem
            // 
            参数设置ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { 名称设置ToolStripMenuItem, 班次设置ToolStripMenuItem, 通信设置ToolStripMenuItem, 清空数据ToolStripMenuItem, 远程校零ToolStripMenuItem, 报表设置ToolStripMenuItem });
            参数设置ToolStripMenuItem.ForeColor = Color.Black;
            参数设置ToolStripMenuItem.Name = "参数设置ToolStripMenuItem";
            参数设置ToolStripMenuItem.Size = new Size(101, 23);
            参数设置ToolStripMenuItem.Text = "参数设置";
            参数设置ToolStripMenuItem.Visible = false;
            // 
            // 名称设置ToolStripMenuItem
            // 
            名称设置ToolStripMenuItem.Name = "名称设置ToolStripMenuItem";
            名称设置ToolStripMenuItem.Size = new Size(158, 24);
            名称设置ToolStripMenuItem.Text = "名称设置";
            名称设置ToolStripMenuItem.Click += new EventHandler(名称设置ToolStripMenuItem_Click);
            // 
            // 班次设置ToolStripMenuItem
            // 
            班次设置ToolStripMenuItem.Name = "班次设置ToolStripMenuItem";
            班次设置ToolStripMenuItem.Size = new Size(158, 24);
            班次设置ToolStripMenuItem.Text = "班次设置";
            班次设置ToolStripMenuItem.Click += new EventHandler(班次设置ToolStripMenuItem_Click);
            // 
            // 通信设置ToolStripMenuItem
            // 
            通信设置ToolStripMenuItem.Name = "通信设置ToolStripMenuItem";
            通信设置ToolStripMenuItem.Size = new Size(158, 24);
            通信设置ToolStripMenuItem.Text = "通信设置";
            通信设置ToolStripMenuItem.Click += new EventHandler(通信设置ToolStripMenuItem_Click);
            // 
            // 清空数据ToolStripMenuItem
            // 
            清空数据ToolStripMenuItem.Name = "清空数据ToolStripMenuItem";
            清空数据ToolStripMenuItem.Size = new Size(158, 24);
            清空数据ToolStripMenuItem.Text = "清空数据";
            清空数据ToolStripMenuItem.Click += new EventHandler(清空数据ToolStripMenuItem_Click);
            // 
            // 远程校零ToolStripMenuItem
            // 
            远程校零ToolStripMenuItem.Name = "远程校零ToolStripMenuItem";
            远程校零ToolStripMenuItem.Size = new Size(158, 24);
            远程校零ToolStripMenuItem.Text = "远程校零";
            远程校零ToolStripMenuItem.Click += new EventHandler(远程校零ToolStripMenuItem_Click);
            // 
            // 报表设置ToolStripMenuItem
            // 
            报表设置ToolStripMenuItem.Name = "报表设置ToolStripMenuItem";
            报表设置ToolStripMenuItem.Size = new Size(158, 24);
            报表设置ToolStripMenuItem.Text = "报表设置";
            报表设置ToolStripMenuItem.Click += new EventHandler(报表设置ToolStripMenuItem_Click);
            // 
            // 数据查询ToolStripMenuItem
            // 
            数据查询ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { 时产量查询ToolStripMenuItem, 班产量查询ToolStripMenuItem, 日产量查询ToolStripMenuItem, 月产量查询ToolStripMenuItem, 年产量查询ToolStripMenuItem, toolStripMenuItem2, 流量曲线查询ToolStripMenuItem });
            数据查询ToolStripMenuItem.ForeColor = Color.Black;
            数据查询ToolStripMenuItem.Name = "数据查询ToolStripMenuItem";
            数据查询ToolStripMenuItem.Size = new Size(101, 23);
            数据查询ToolStripMenuItem.Text = "数据查询";
            数据查询ToolStripMenuItem.Visible = false;
            // 
            // 时产量查询ToolStripMenuItem
            // 
            时产量查询ToolStripMenuItem.Name = "时产量查询ToolStripMenuItem";
            时产量查询ToolStripMenuItem.Size = new Size(198, 24);
            时产量查询ToolStripMenuItem.Text = "时产量查询";
            时产量查询ToolStripMenuItem.Click += new EventHandler(时产量查询ToolStripMenuItem_Click);
            // 
            // 班产量查询ToolStripMenuItem
            // 
            班产量查询ToolStripMenuItem.Name = "班产量查询ToolStripMenuItem";
            班产量查询ToolStripMenuItem.Size = new Size(198, 24);
            班产量查询ToolStripMenuItem.Text = "班产量查询";
            班产量查询ToolStripMenuItem.Click += new EventHandler(班产量查询ToolStripMenuItem_Click);
            // 
            // 日产量查询ToolStripMenuItem
            // 
            日产量查询ToolStripMenuItem.Name = "日产量查询ToolStripMenuItem";
            日产量查询ToolStripMenuItem.Size = new Size(198, 24);
            日产量查询ToolStripMenuItem.Text = "日产量查询";
            日产量查询ToolStripMenuItem.Click += new EventHandler(日产量查询ToolStripMenuItem_Click);
            // 
            // 月产量查询ToolStripMenuItem
            // 
            月产量查询ToolStripMenuItem.Name = "月产量查询ToolStripMenuItem";
            月产量查询ToolStripMenuItem.Size = new Size(198, 24);
            月产量查询ToolStripMenuItem.Text = "月产量查询";
            月产量查询ToolStripMenuItem.Click += new EventHandler(月产量查询ToolStripMenuItem_Click);
            // 
            // 年产量查询ToolStripMenuItem
            // 
            年产量查询ToolStripMenuItem.Name = "年产量查询ToolStripMenuItem";
            年产量查询ToolStripMenuItem.Size = new Size(198, 24);
            年产量查询ToolStripMenuItem.Text = "年产量查询";
            年产量查询ToolStripMenuItem.Click += new EventHandler(年产量查询ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(195, 6);
            // 
            // 流量曲线查询ToolStripMenuItem
            // 
            流量曲线查询ToolStripMenuItem.Name = "流量曲线查询ToolStripMenuItem";
            流量曲线查询ToolStripMenuItem.Size = new Size(198, 24);
            流量曲线查询ToolStripMenuItem.Text = "流量曲线查询";
            流量曲线查询ToolStripMenuItem.Click += new EventHandler(流量曲线查询ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            退出ToolStripMenuItem.Size = new Size(61, 23);
            退出ToolStripMenuItem.Text = "退出";
            退出ToolStripMenuItem.Click += new EventHandler(退出ToolStripMenuItem_Click);
            // 
            // lbl_sys_name
            // 
            lbl_sys_name.AutoEllipsis = true;
            lbl_sys_name.Font = new Font("仿宋", 36f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            lbl_sys_name.Location = new Point(164, 29);
            lbl_sys_name.Name = "lbl_sys_name";
            lbl_sys_name.Size = new Size(681, 56);
            lbl_sys_name.TabIndex = 30;
            lbl_sys_name.Text = "皮带秤在线监测系统";
            lbl_sys_name.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "green.ico");
            imageList1.Images.SetKeyName(1, "red.ico");
            imageList1.Images.SetKeyName(2, "gray.png");
            // 
            // button1
            // 
            button1.Location = new Point(833, 52);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 40;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Visible = false;
            button1.Click += new EventHandler(button1_Click);
            // 
            // FrmMain
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Highlight;
            ClientSize = new Size(1108, 729);
            Controls.Add(button1);
            Controls.Add(lbl_sys_name);
            Controls.Add(menuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmMain";
            StartPosition = FormStartPosition.Manual;
            Text = "欢迎使用示例企业产品";
            FormClosing += new FormClosingEventHandler(FrmMain_FormClosing);
            Load += new EventHandler(FrmMain_Load);
            Resize += new EventHandler(FrmMain_Resize);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
