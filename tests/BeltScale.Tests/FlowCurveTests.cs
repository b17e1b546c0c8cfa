/*
 * Checks that the flow curve form reads back flow values just logged for scale 9, with times
 * inside the logging window, and that a day with no log raises one message and empties the points.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BeltScale.Model;
using Xunit;

namespace BeltScale.Tests
{
    public class FlowCurveTests
    {
        /// <summary>
        /// Sets the date, types scale 9 and clicks query, returning the messages the click raised;
        /// an empty result means data was found.
        /// </summary>
        private static string[] Query(FrmFlowCurve form, DateTime date)
        {
            Ui.Run(() =>
            {
                Ui.Find<DateTimePicker>(form, "dtp_date").Value = date;
                Ui.Find<ComboBox>(form, "cmbscalenumber").Text = "9";
            });
            return Ui.Answer(() => Ui.Find<Button>(form, "btn_query").PerformClick());
        }

        [Fact]
        public void Query_reads_the_flow_log_written_today_and_a_missing_day_gives_a_message()
        {
            Assert.NotNull(Ui.Main);
            DateTime now = DateTime.Now;
            // Deleting today's scale-9 log first leaves only the three values written below.
            File.Delete(Model_Class.log_file_path + now.ToString("yyyy") + "\\" + now.ToString("MM") + "\\" + now.ToString("dd") + "9.txt");
            // Floored to whole seconds: 10:00:00.7 becomes 10:00:00, so a point stamped without
            // the fraction in that same second is not below the range.
            TimeSpan before = TimeSpan.FromSeconds(Math.Floor(now.TimeOfDay.TotalSeconds));
            foreach (string flow in new[] { "12.50", "30.00", "7.25" })
                Model_Class.Write_Log(Model_Class.log_file_path, 9, flow);
            TimeSpan after = DateTime.Now.TimeOfDay;

            FrmFlowCurve form = Ui.Show<FrmFlowCurve>();
            Assert.Empty(Query(form, DateTime.Today));
            // Fetched once; the later Assert.Empty passes only if the form clears this same list
            // instead of assigning a new one.
            var points = (List<KeyValuePair<TimeSpan, double>>)Ui.Field(form, "points");
            Assert.Equal(new[] { 12.5, 30, 7.25 }, points.Select(p => p.Value));
            Assert.All(points, p => Assert.InRange(p.Key, before, after));

            Assert.Equal(new[] { "该日期没有流量记录！" }, Query(form, new DateTime(2001, 1, 1)));
            Assert.Empty(points);
            Ui.Run(form.Close);
        }
    }
}
