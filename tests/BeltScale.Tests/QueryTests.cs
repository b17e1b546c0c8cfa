/*
 * Checks the hour, shift, day, month and year report forms and their Excel export against rows
 * planted for scale 2. xUnit builds a new instance per test, so the constructor plants totals
 * before each test and Dispose restores rt_data, deletes the extra shift row and closes the report
 * forms afterwards. Query fills a form's date range and scale, clicks query, and returns messages,
 * grid rows and visible headers; Sum recomputes the expected totals straight from ClassOutput so
 * each report's sums can be compared.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BeltScale.Model;
using BeltScale.Operation;
using OfficeOpenXml;
using Xunit;

namespace BeltScale.Tests
{
    /// <summary>
    /// Each test first lets FrmMain's Update_Output write scale 2's current hour and shift from
    /// totals 1000 → 1001 → 1003 → 1005.5 (5.5 t, three 60 s intervals running), and adds one
    /// more shift row of its own for the same day (2.25 t, 120 s); both are undone afterwards.
    /// </summary>
    public class QueryTests : IDisposable
    {
        /// <summary>
        /// Scale 2's real-time record (index 1), put back in Dispose.
        /// </summary>
        private readonly RealTime_Data saved;
        /// <summary>
        /// FrmMain's production day, shift and month after the planted updates, used to find the
        /// rows they wrote.
        /// </summary>
        private readonly string today, shift;
        private readonly int month, year;

        public QueryTests()
        {
            Ui.Quiet();
            saved = Model_Class.rt_data[1];
            // All baselines are 1000, so each total minus 1000 is the output: the last total
            // 1005.5 gives 5.5 for both hour and shift.
            Model_Class.rt_data[1] = new RealTime_Data { OldCrop = 1000, OldHourCrop = 1000, Old_SumWeight = 1000, Old_HourWeight = 1000, V = 1 };
            // Each Update_Output call then counts 60 s of running; three calls give 180 s, shown
            // as 3 minutes.
            typeof(FrmMain).GetField("G_time_interval", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Ui.Main, 60m);
            foreach (decimal total in new[] { 1001m, 1003m, 1005.5m })
            {
                Model_Class.rt_data[1].SumWeight = total;
                Ui.Call(Ui.Main, "Update_Output", 1);
            }
            today = (string)Ui.Field(Ui.Main, "Str_Today");
            shift = (string)Ui.Field(Ui.Main, "Now_Class");
            month = (int)Ui.Field(Ui.Main, "Now_Month");
            year = (int)Ui.Field(Ui.Main, "Now_Year");
            // A distinct shift name lets Dispose delete exactly this row.
            new Insert().insert_sql("insert into ClassOutput(daytime,scale_number,classes,class_output,belongmonth,belongyear,runtime,inserttime) values('" + today + "',2,'测试班',2.25," + month + "," + year + ",120,now())");
        }

        public void Dispose()
        {
            Model_Class.rt_data[1] = saved;
            new Delete().delete_sql("delete from ClassOutput where classes='测试班'");
            // Closes every report form the test opened, each derived from FrmCrop.
            foreach (Form form in Ui.Run(() => Application.OpenForms.OfType<FrmCrop>().ToArray()))
                Ui.Run(form.Close);
            // Lets FrmMain repaint where the form was, before the run may end and abort the UI thread.
            System.Threading.Thread.Sleep(500);
            Ui.Run(Application.DoEvents);
        }

        /// <summary>
        /// Sets the range and scale 2, clicks 查询; returns the messages, the rows and the headers shown.
        /// </summary>
        private static string[] Query(FrmCrop form, DateTime star, DateTime end, out DataRow[] rows, out string[] shown)
        {
            DataGridView grid = Ui.Find<DataGridView>(form, "dgv_crop");
            string[] messages = Ui.Answer(() =>
            {
                Ui.Find<DateTimePicker>(form, "DateTimeStar").Value = star;
                Ui.Find<DateTimePicker>(form, "DateTimeEnd").Value = end;
                // Index 2 of the scale list; the check below expects rs_code 2 on every returned
                // row.
                Ui.Find<ComboBox>(form, "cmb_scale").SelectedIndex = 2;
                Ui.Find<Button>(form, "btn_query").PerformClick();
            });
            rows = Ui.Run(() => ((DataTable)grid.DataSource).Rows.Cast<DataRow>().ToArray());
            Assert.All(rows, r => Assert.Equal("2", r["rs_code"].ToString()));
            // Only visible columns count, so a column hidden by the report settings drops out of
            // the headers.
            shown = Ui.Run(() => grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray());
            return messages;
        }

        /// <summary>
        /// Output and run time (minutes) of scale 2's shift rows that match, summed from the table itself.
        /// </summary>
        private static double[] Sum(Func<DataRow, bool> which)
        {
            // All of scale 2's shift rows are loaded and filtered in memory by which.
            DataRow[] rows = new Select().select_serch_string("select * from ClassOutput where scale_number=2").Rows.Cast<DataRow>().Where(which).ToArray();
            // At least the Update_Output shift row and the planted row must match.
            Assert.True(rows.Length >= 2);
            // Run time seconds are summed, then turned into minutes rounding halves away from
            // zero: 180 + 120 = 300 s gives 5, 90 s gives 2.
            return new[] { Math.Round(rows.Sum(r => Convert.ToDouble(r["class_output"])), 3), Math.Round(rows.Sum(r => Convert.ToDouble(r["runtime"])) / 60, MidpointRounding.AwayFromZero) };
        }

        private bool Today(DataRow row)
        {
            // Report rows carry rs_date and ClassOutput rows carry daytime; both are compared as
            // yyyy-MM-dd with the production day.
            return Convert.ToDateTime(row[row.Table.Columns.Contains("rs_date") ? "rs_date" : "daytime"]).ToString("yyyy-MM-dd") == today;
        }

        [Fact]
        public void Hour_report_shows_the_hour_output_and_says_when_nothing_is_found()
        {
            FrmHourCrop form = Ui.Show<FrmHourCrop>();
            Assert.Empty(Query(form, DateTime.Now, DateTime.Now, out DataRow[] rows, out string[] shown));
            Assert.Equal(new[] { "日期", "秤编号", "秤名称", "小时", "时产量" }, shown);
            // The row for the current calendar hour holds 1005.5 - 1000 = 5.5.
            DataRow row = rows.Single(r => r["rs_hour"].ToString() == DateTime.Now.Hour.ToString());
            Assert.Equal("2#皮带秤", row["rs_name"]);
            Assert.Equal(5.5, Convert.ToDouble(row["rs_crop"]));
            DateTime first = new DateTime(Model_Class.Begin_Year, 1, 1);
            // No hour rows are expected for 1 January of Model_Class.Begin_Year, so the query
            // gives one message and no rows.
            Assert.Equal(new[] { "没有查询到数据！" }, Query(form, first, first, out rows, out shown));
            Assert.Empty(rows);
        }

        [Fact]
        public void Shift_report_follows_the_report_settings_and_exports_them_again_and_again()
        {
            FrmClassCrop form = Ui.Show<FrmClassCrop>();
            DateTime day = DateTime.Parse(today);
            Query(form, day, day, out DataRow[] rows, out string[] shown);
            Assert.Equal(new[] { "日期", "秤编号", "秤名称", "班次", "班产量", "运行时间(分)" }, shown);
            DataRow row = rows.Single(r => r["rs_class"].ToString() == shift);
            // The Update_Output shift row: 5.5 output and 180 s shown as 3 minutes; the planted
            // row has another shift name, so Single finds one.
            Assert.Equal(new[] { 5.5, 3 }, new[] { Convert.ToDouble(row["rs_crop"]), Convert.ToDouble(row["rs_runtime"]) });

            // Clearing rs_runtime for the shift report hides its run time column; finally sets it
            // back.
            new Update().update_sql("update tbReportSet set rs_runtime=False where rs_type='class'");
            try
            {
                Query(form, day, day, out rows, out shown);
                Assert.Equal(new[] { "日期", "秤编号", "秤名称", "班次", "班产量" }, shown);
                Button export = Ui.Find<Button>(form, "btn_export");
                Ui.Answer(() => export.PerformClick());
                // The second click exports again, and its one message carries the file path.
                string message = Ui.Answer(() => export.PerformClick()).Single();
                Assert.StartsWith("报表已导出到", message);
                // Drops the six-character prefix checked above and the last character, leaving the
                // file path.
                using (ExcelPackage package = new ExcelPackage(new FileInfo(message.Substring(6, message.Length - 7))))
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets.Single();
                    Assert.Equal(today + "--" + today + "班产量报表", sheet.Cells[1, 1].Text);
                    // Reads header cells 1 to 6 up to the first empty one, so the hidden run time
                    // column must be absent from the sheet too.
                    Assert.Equal(shown, Enumerable.Range(1, 6).Select(c => sheet.Cells[2, c].Text).TakeWhile(t => t != ""));
                    // Data starts at row 3; the row whose shift column matches the current shift
                    // is picked.
                    int r = Enumerable.Range(3, rows.Length).Single(i => sheet.Cells[i, 4].Text == shift);
                    Assert.Equal(new[] { today, "2", "2#皮带秤", shift, "5.5" }, Enumerable.Range(1, 5).Select(c => sheet.Cells[r, c].Text));
                    // The row after the last data row must be empty, so no extra rows were
                    // written.
                    Assert.Equal("", sheet.Cells[rows.Length + 3, 1].Text);
                }
            }
            finally
            {
                new Update().update_sql("update tbReportSet set rs_runtime=True where rs_type='class'");
            }
        }

        [Fact]
        public void Export_before_a_query_says_so_and_writes_no_file()
        {
            FrmDayCrop form = Ui.Show<FrmDayCrop>();
            FileInfo file = new FileInfo(Path.Combine(Application.StartupPath, "报表", "日产量" + DateTime.Now.ToString("yyyy-MM-dd") + ".xlsx"));
            // Deleted first so a missing file afterwards proves the refused export wrote nothing.
            file.Delete();
            Assert.Equal(new[] { "没有可导出的数据！" }, Ui.Answer(() => Ui.Find<Button>(form, "btn_export").PerformClick()));
            // FileInfo caches Exists, so it is refreshed before the check.
            file.Refresh();
            Assert.False(file.Exists);
        }

        [Fact]
        public void Scratch_export_of_FrmTest_makes_its_folder_and_rewrites_the_day_workbook()
        {
            // Removing the folder checks that the export creates it.
            string folder = Path.Combine(Application.StartupPath, "报表");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            FrmTest form = Ui.Show<FrmTest>();
            Button export = (Button)Ui.Field(form, "button1");
            // Two exports in a row: the second must rewrite the workbook the first wrote, leaving
            // a single sheet.
            Ui.Run(() => { export.PerformClick(); export.PerformClick(); form.Close(); });
            using (ExcelPackage package = new ExcelPackage(new FileInfo(Path.Combine(folder, "班产量" + DateTime.Now.ToString("yyyy-MM-dd") + ".xlsx"))))
                Assert.Equal("班产量", package.Workbook.Worksheets.Single().Name);
        }

        [Fact]
        public void Day_report_sums_the_shifts_of_the_day()
        {
            DateTime day = DateTime.Parse(today);
            Query(Ui.Show<FrmDayCrop>(), day, day, out DataRow[] rows, out string[] shown);
            Assert.Equal(new[] { "日期", "秤编号", "秤名称", "日产量", "运行时间(分)" }, shown);
            DataRow row = rows.Single(Today);
            Assert.Equal(Sum(Today), new[] { Convert.ToDouble(row["rs_crop"]), Convert.ToDouble(row["rs_runtime"]) });
        }

        [Fact]
        public void Month_report_sums_the_shifts_of_the_production_month()
        {
            FrmMonthCrop form = Ui.Show<FrmMonthCrop>();
            // The month report is keyed on belongyear and belongmonth, so Sum filters on those
            // columns, not on dates.
            DateTime first = new DateTime(year, month, 1);
            Query(form, first, first, out DataRow[] rows, out string[] shown);
            Assert.Equal(new[] { "月份", "秤编号", "秤名称", "月产量", "运行时间(分)" }, shown);
            DataRow row = rows.Single();
            Assert.Equal(Sum(r => r["belongyear"].ToString() == year.ToString() && r["belongmonth"].ToString() == month.ToString()), new[] { Convert.ToDouble(row["rs_crop"]), Convert.ToDouble(row["rs_runtime"]) });
            // The month column is shown as yyyy-MM.
            Assert.Equal(first.ToString("yyyy-MM"), Ui.Run(() => Ui.Find<DataGridView>(form, "dgv_crop").Rows[0].Cells[0].FormattedValue));
        }

        [Fact]
        public void Year_report_sums_each_month_of_the_year()
        {
            DateTime first = new DateTime(year, 1, 1);
            Query(Ui.Show<FrmYearCrop>(), first, first, out DataRow[] rows, out string[] shown);
            Assert.Equal(new[] { "年份", "月份", "秤编号", "秤名称", "月产量" }, shown);
            DataRow row = rows.Single(r => r["rs_month"].ToString() == month.ToString());
            // Only output is compared, since the year report shows no run time column.
            Assert.Equal(Sum(r => r["belongyear"].ToString() == year.ToString() && r["belongmonth"].ToString() == month.ToString())[0], Convert.ToDouble(row["rs_crop"]));
        }
    }
}
