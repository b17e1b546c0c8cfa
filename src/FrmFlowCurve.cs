using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BeltScale.Model;

namespace BeltScale
{//流量曲线查询
    public partial class FrmFlowCurve : Form
    {
        //所选日期的记录：时间与流量(t/h)
        List<KeyValuePair<TimeSpan, double>> points = new List<KeyValuePair<TimeSpan, double>>();

        /// <summary>
        /// Reads one day's flow log for a scale and plots flow against time of day. The query
        /// handler parses the text file into the shared points list and invalidates the picture
        /// box. The Paint handler then redraws the axes, grid and curve from that list, so it keeps
        /// showing the same data until the next query. An empty list still draws the axes, scaled
        /// from 0 to 1.
        /// </summary>
        public FrmFlowCurve()
        {
            InitializeComponent();
        }

        private void FrmFlowCurve_Load(object sender, EventArgs e)
        {
            Model_Class.Fill_Scale_Number(cmbscalenumber);
        }
        /// <summary>
        /// 查询：读取Write_Log写下的当日文件，一行内为 #HH:mm:ss#,#流量#, 的记录
        /// </summary>
        private void btn_query_Click(object sender, EventArgs e)
        {
            if ("" == cmbscalenumber.Text)
            {
                MessageBox.Show("请选择或输入秤号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DateTime date = dtp_date.Value;
            // The path is log_file_path, year and month folders, then the day followed directly by
            // the scale text, e.g. day 07 and scale 2 give 072.txt.
            string path = Model_Class.log_file_path + date.ToString("yyyy") + "\\" + date.ToString("MM") + "\\" + date.ToString("dd") + cmbscalenumber.Text + ".txt";
            // Cleared first, so a missing file leaves an empty plot rather than the previous day's
            // curve.
            points.Clear();
            if (File.Exists(path))
            {
                string[] fields = File.ReadAllText(path).Split(new char[] { '#' });
                for (int i = 1; i + 2 < fields.Length; i += 4)
                {
                    points.Add(new KeyValuePair<TimeSpan, double>(TimeSpan.Parse(fields[i]), Convert.ToDouble(fields[i + 2])));
                }
            }
            pic_curve.Invalidate();
            if (points.Count == 0)
                MessageBox.Show("该日期没有流量记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 画坐标轴（横轴0-24时，纵轴0到取整的最大流量）和流量曲线
        /// </summary>
        private void pic_curve_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(70, 40, pic_curve.Width - 160, pic_curve.Height - 80);
            double max = points.Count > 0 ? points.Max(p => p.Value) : 0;
            // The axis top rounds the peak up at its leading digit: a peak of 347 gives step 100
            // and top 400, and 12.5 gives step 10 and top 20.
            double step = Math.Pow(10, Math.Floor(Math.Log10(max > 0 ? max : 1)));
            double top = Math.Ceiling(max > 0 ? max / step : 1) * step;
            for (int h = 0; h <= 24; h += 2)
            {
                // Hour h sits at Left + Width·h/24, so the lines fall every 2 hours from 0 to 24.
                float x = r.Left + r.Width * h / 24f;
                g.DrawLine(Pens.LightGray, x, r.Top, x, r.Bottom);
                g.DrawString(h.ToString(), Font, Brushes.Black, x - 8, r.Bottom + 6);
            }
            for (int i = 0; i <= 10; i++)
            {
                float y = r.Bottom - r.Height * i / 10f;
                g.DrawLine(Pens.LightGray, r.Left, y, r.Right, y);
                g.DrawString((top * i / 10).ToString("0.##"), Font, Brushes.Black, 5, y - 8);
            }
            g.DrawLine(Pens.Black, r.Left, r.Bottom, r.Right, r.Bottom);
            g.DrawLine(Pens.Black, r.Left, r.Top, r.Left, r.Bottom);
            g.DrawString("流量(t/h)", Font, Brushes.Black, 5, 10);
            g.DrawString("时间(h)", Font, Brushes.Black, r.Right + 20, r.Bottom - 8);
            // Time is mapped over the 24-hour width and flow over top, e.g. a 06:00 record lies a
            // quarter of the way across.
            PointF[] pts = points.Select(p => new PointF(r.Left + (float)(r.Width * p.Key.TotalHours / 24), r.Bottom - (float)(r.Height * p.Value / top))).ToArray();
            // DrawLines needs at least two points; the markers below still show a single record.
            if (pts.Length > 1)
                g.DrawLines(Pens.Blue, pts);
            foreach (PointF p in pts)
                g.FillRectangle(Brushes.Blue, p.X - 1.5f, p.Y - 1.5f, 3, 3);
        }
    }
}
