/*
 * Exercises FrmMain's live monitoring of the scales over serial links and the database. Scan tests
 * set Model_Class.SendFlag to 0, poll the day's log file until the expected entries appear, then
 * compare Model_Class.rt_data with the text boxes, status icons and stored rows. Other tests plant
 * private fields with Set and call private methods (Judge_Classes, Judge_Month,
 * Read_tbRealTimeData, Recive_AllData) through Ui.Call, restoring changed state in finally blocks.
 * FakeMeter answers requests on a socat pseudo-terminal pair, so malformed replies can be fed to
 * the receive path.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BeltScale.Model;
using BeltScale.Operation;
using Xunit;

namespace BeltScale.Tests
{
    public class MonitorTests
    {
        /// <summary>
        /// Every test reads and changes private fields of this one shared form, so a test left
        /// unrestored affects later ones.
        /// </summary>
        private readonly FrmMain main = Ui.Main;

        /// <summary>
        /// Runs raw SQL through the application's Select class and returns the result table.
        /// </summary>
        public static DataTable Rows(string sql)
        {
            return new Select().select_serch_string(sql);
        }

        public static void Set(object target, string name, object value)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with
            // NullReferenceException.
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>
        /// The colour of a status icon, to tell green, red and gray apart.
        /// </summary>
        private Color Icon(Image image)
        {
            // Throws InvalidCastException if the image is not a Bitmap; the colour of this one
            // pixel stands for the whole icon.
            return Ui.Run(() => ((Bitmap)image).GetPixel(8, 8));
        }

        private Color State(int v)
        {
            // picstate holds one PictureBox per scale, indexed from 0 while scale numbers start at
            // 1.
            return Icon(((PictureBox[])Ui.Field(main, "picstate"))[v].Image);
        }

        private Color Image(int i)
        {
            // The status picture is compared with image 0, 1 or 2 of this list to tell which state
            // it shows.
            return Icon(((ImageList)Ui.Field(main, "imageList1")).Images[i]);
        }

        private string Box(string array, int v)
        {
            // array names a private TextBox[] field of FrmMain holding one box per scale index.
            return Ui.Run(() => ((TextBox[])Ui.Field(main, array))[v].Text);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void Scan_shows_and_stores_each_instrument_type(int v)
        {
            Ui.Quiet();
            DateTime now = DateTime.Now;
            // Log file is year/month/ddN.txt with N the scale number v + 1; for index 0 on the 5th
            // the name is "051.txt".
            string log = Path.Combine(Model_Class.log_file_path, now.ToString("yyyy"), now.ToString("MM"), now.ToString("dd") + (v + 1) + ".txt");
            // Counts log entries carrying flow 120.00, the flow the scale's reply is expected to
            // give; 0 while no log exists yet.
            Func<int> entries = () => File.Exists(log) ? Regex.Matches(File.ReadAllText(log), "#120.00#").Count : 0;
            int before = entries();
            Model_Class.SendFlag = 0;
            // Polls every 100 ms for up to 300 rounds (30 s) until two new entries have been
            // logged.
            for (int i = 0; i < 300 && entries() < before + 2; i++)
                Thread.Sleep(100);
            Ui.Quiet();
            Assert.Equal(before + 2, entries());

            RealTime_Data data = Model_Class.rt_data[v];
            Assert.True(data.SumWeight > 0m);
            // The total box uses two decimals for index 1 and three otherwise: 12.3456 shows as
            // "12.35" or "12.346".
            Assert.Equal(data.SumWeight.ToString(v == 1 ? "0.00" : "0.000"), Box("txtsumweight", v));
            Assert.Equal("120.00", Box("txtQ", v));
            Assert.Equal("1.60", Box("txtV", v));
            Assert.Equal(Image(0), State(v));
            Assert.Equal(0, data.CommStatus);
            DataRow saved = Rows("select * from tbRealTimeData where scale_number=" + (v + 1)).Rows[0];
            // The stored sumweight is text with two decimals whatever the screen format.
            Assert.Equal(data.SumWeight.ToString("0.00"), saved["sumweight"]);
            Assert.Equal("120.00", saved["Q"]);
            Assert.True(DateTime.Now - (DateTime)saved["nowtime"] < TimeSpan.FromSeconds(15));

            // Str_Today and Now_Class are the production day and shift FrmMain worked out;
            // ClassOutput rows are keyed on these, not on the calendar date.
            string today = (string)Ui.Field(main, "Str_Today"), shift = (string)Ui.Field(main, "Now_Class");
            // The # marks enclose a date literal in this SQL dialect.
            DataRow[] rows = Rows("select * from ClassOutput where daytime=#" + today + "# and classes='" + shift + "' and scale_number=" + (v + 1)).Select();
            Assert.Single(rows);
            Assert.Equal((double)data.SumWeight, (double)rows[0]["sumweight"], 3);
            // class_output must equal the total minus Old_SumWeight, the shift's starting total.
            Assert.Equal((double)(data.SumWeight - data.Old_SumWeight), (double)rows[0]["class_output"], 3);
            Assert.True(data.RunTime >= 6m);
            Assert.Equal((double)data.RunTime, (double)rows[0]["runtime"], 3);
            // RunTime is in seconds and shown in minutes; Convert.ToInt32 rounds halves to even,
            // so 90 s gives "2" and 150 s also gives "2".
            Assert.Equal(Convert.ToInt32(data.RunTime / 60m).ToString(), Box("txtRunTime", v));
            // Hour rows are keyed on the calendar date and current hour.
            rows = Rows("select * from HourOutput where daytime=#" + now.ToString("yyyy-MM-dd") + "# and hour=" + DateTime.Now.Hour + " and scale_number=" + (v + 1)).Select();
            Assert.Single(rows);
            Assert.Equal((double)data.SumWeight, (double)rows[0]["sumweight"], 3);
        }

        [Fact]
        public void Scan_shows_a_disabled_scale_gray_and_a_stopped_link_red_from_the_second_failure()
        {
            Ui.Quiet();
            string port = Model_Class.comm[0].scale_comm;
            // The same array object FrmMain updates, so the loops below see each new failure
            // count.
            int[] failures = (int[])Ui.Field(main, "Comm_StatusJS");
            try
            {
                // A path with no device behind it, so every open of scale 1's link fails.
                Model_Class.comm[0].scale_comm = "/tmp/ttyBSnone";
                // Scale 2 is switched off with 否 and switched back on with 是 in finally.
                Model_Class.comm[1].scale_whetheruse = "否";
                Model_Class.SendFlag = 0;
                for (int i = 0; i < 300 && failures[0] < 1; i++)
                    Thread.Sleep(100);
                // After one failure the icon must not yet be image 1.
                Assert.NotEqual(Image(1), State(0));
                for (int i = 0; i < 300 && failures[0] < 2; i++)
                    Thread.Sleep(100);
                Ui.Quiet();
                // From the second failure scale 1 shows image 1 with CommStatus 1, while the
                // disabled scale shows image 2 with CommStatus 2.
                Assert.Equal(Image(1), State(0));
                Assert.Equal(1, Model_Class.rt_data[0].CommStatus);
                Assert.Equal(Image(2), State(1));
                Assert.Equal(2, Model_Class.rt_data[1].CommStatus);
            }
            finally
            {
                Ui.Quiet();
                Model_Class.comm[0].scale_comm = port;
                Model_Class.comm[1].scale_whetheruse = "是";
            }
        }

        [Fact]
        public void Shift_and_production_date_follow_a_shift_crossing_midnight()
        {
            Ui.Quiet();
            // The reference to FrmMain's own array, so replacing element 0 changes the shift it
            // sees.
            Classes[] classes = (Classes[])Ui.Field(main, "classes");
            Classes first = classes[0];
            // Kept for restoring; ClassNum is set to 1 below so Judge_Classes looks only at the
            // planted shift.
            int count = (int)Ui.Field(main, "ClassNum");
            DateTime now = DateTime.Now, today = now.Date;
            // Plants one shift from hour begin to end:endMinute with the given belong rule, clears
            // Now_Class so a stale value cannot pass, runs Judge_Classes and returns the
            // production day followed by the shift start DT1.
            Func<int, int, int, string, string> judge = (begin, end, endMinute, belong) =>
            {
                classes[0] = new Classes { classname = "跨夜班", beginhour = begin, endhour = end, endminute = endMinute, belong = belong };
                Set(main, "Now_Class", "");
                Ui.Call(main, "Judge_Classes");
                Assert.Equal("跨夜班", Ui.Field(main, "Now_Class"));
                return (string)Ui.Field(main, "Str_Today") + " " + ((DateTime)Ui.Field(main, "DT1")).ToString("yyyy-MM-dd HH:mm");
            };
            try
            {
                Set(main, "ClassNum", 1);
                // Before midnight: the shift began this evening (the hour now), ends tomorrow.
                if (now.Hour > 0)
                {
                    // Skipped at hour 0, where now.Hour - 1 would be -1; at 20:xx the shift runs
                    // 20:00 to 19:00 and began today at 20:00, and with 明日产量 its production day is
                    // tomorrow.
                    string start = today.AddHours(now.Hour).ToString("yyyy-MM-dd HH:mm");
                    Assert.Equal(today.AddDays(1).ToString("yyyy-MM-dd") + " " + start, judge(now.Hour, now.Hour - 1, 0, "明日产量"));
                    Assert.Equal(today.ToString("yyyy-MM-dd") + " " + start, judge(now.Hour, now.Hour - 1, 0, "今日产量"));
                }
                // After midnight: the shift began yesterday evening and ends within this hour.
                if (now.Hour < 23)
                {
                    // Skipped at hour 23, where now.Hour + 1 would be 24; at 03:xx the shift runs
                    // 04:00 to 03:59, so it began today - 20 h, yesterday 04:00.
                    string start = today.AddHours(now.Hour - 23).ToString("yyyy-MM-dd HH:mm");
                    Assert.Equal(today.ToString("yyyy-MM-dd") + " " + start, judge(now.Hour + 1, now.Hour, 59, "明日产量"));
                    // With 今日产量 the production day is the day the shift began, yesterday.
                    Assert.Equal(today.AddDays(-1).ToString("yyyy-MM-dd") + " " + start, judge(now.Hour + 1, now.Hour, 59, "今日产量"));
                }
            }
            finally
            {
                // Judge_Classes runs again after restoring so Now_Class, Str_Today and DT1 follow
                // the real shifts.
                classes[0] = first;
                Set(main, "ClassNum", count);
                Ui.Call(main, "Judge_Classes");
            }
        }

        [Fact]
        public void Production_month_follows_the_month_begin_day()
        {
            Ui.Quiet();
            // Kept so the real production month can be recomputed in finally.
            object day = Ui.Field(main, "Str_Today");
            // Plants a production date and belong rule, runs Judge_Month and returns year-month
            // with the month unpadded, such as "2024-3".
            Func<string, string, string> month = (date, belong) =>
            {
                Set(main, "Str_Today", date);
                Set(main, "MonthBelong", belong);
                Ui.Call(main, "Judge_Month");
                return Ui.Field(main, "Now_Year") + "-" + Ui.Field(main, "Now_Month");
            };
            try
            {
                // With month start day 26 and 当月产量, 03-27 stays in March and 01-10 falls back to
                // December of the year before; with 下月产量, 12-27 moves on to January of the next
                // year and 03-10 stays in March.
                Set(main, "MonthBeginDay", 26);
                Assert.Equal("2024-3", month("2024-03-27", "当月产量"));
                Assert.Equal("2023-12", month("2024-01-10", "当月产量"));
                Assert.Equal("2025-1", month("2024-12-27", "下月产量"));
                Assert.Equal("2024-3", month("2024-03-10", "下月产量"));
            }
            finally
            {
                // Restores start day 1 and recomputes the month from the real production day.
                Set(main, "MonthBeginDay", 1);
                month((string)day, "当月产量");
            }
        }

        [Fact]
        public void Restore_at_start_takes_a_save_older_than_the_shift_start_as_the_new_baseline()
        {
            Ui.Quiet();
            // DT1 is the start of the current shift.
            DateTime start = (DateTime)Ui.Field(main, "DT1");
            // Writes scale n's saved row: time, total, both baselines and a run time of 600 s.
            Action<int, DateTime, string, string> save = (n, time, sum, old) => new Update().update_sql("update tbRealTimeData set nowtime='" + time.ToString("yyyy-MM-dd HH:mm:ss") + "',sumweight='" + sum + "',sumweight_old='" + old + "',sumweight_hour_old='" + old + "',runtime='600' where scale_number=" + n);
            // Saved a minute before the shift began: the saved total 500 becomes the new baseline
            // and run time resets to 0, so shift and hour output show 0.000.
            save(1, start.AddMinutes(-1), "500", "400");
            // Saved within the shift: baseline 550 and 600 s are kept, so shift output is 600 -
            // 550 = 50.000 and run time 600 / 60 = 10 minutes.
            save(2, DateTime.Now, "600", "550");
            Ui.Call(main, "Read_tbRealTimeData");
            Assert.Equal(500m, Model_Class.rt_data[0].Old_SumWeight);
            Assert.Equal(0m, Model_Class.rt_data[0].RunTime);
            Assert.Equal("0.000", Box("txtClassCrop", 0));
            Assert.Equal("0.000", Box("txtHourCrop", 0));
            Assert.Equal(550m, Model_Class.rt_data[1].Old_SumWeight);
            Assert.Equal(600m, Model_Class.rt_data[1].RunTime);
            Assert.Equal("50.000", Box("txtClassCrop", 1));
            Assert.Equal("10", Box("txtRunTime", 1));
        }

        [Fact]
        public void A_reply_from_another_address_or_with_a_bad_crc_is_a_failure()
        {
            Ui.Quiet();
            string port = Model_Class.comm[0].scale_comm;
            // wrong comes from address 9; bad comes from address 1, and flipping bit 0 of byte
            // 124, the CRC's high byte in a 3 + 120 + 2 = 125 byte frame, breaks its check.
            byte[] wrong = FakeMeter.Reply(9, new byte[120]), bad = FakeMeter.Reply(1, new byte[120]);
            bad[124] ^= 1;
            // The fake meter answers the first request with wrong and the second with bad.
            using (new FakeMeter(wrong, bad))
            {
                try
                {
                    Model_Class.comm[0].scale_comm = FakeMeter.Port;
                    // Each failure kind is expected as its own return code: 2 for the foreign
                    // address, 3 for the CRC mismatch.
                    Assert.Equal(2, Ui.Call(main, "Recive_AllData", 0));
                    Assert.Equal(3, Ui.Call(main, "Recive_AllData", 0));
                }
                finally
                {
                    Model_Class.comm[0].scale_comm = port;
                }
            }
        }
    }

    /// <summary>
    /// A meter of the test's own on a socat pty pair: it answers the n-th request frame with the
    /// n-th given reply (null: no answer).
    /// </summary>
    sealed class FakeMeter : IDisposable
    {
        /// <summary>
        /// socat links Port for the application side and Port + ".meter" for this side.
        /// </summary>
        public const string Port = "/tmp/ttyBSfake";
        private readonly Process socat;
        private readonly FileStream meter;
        public int Requests;

        public FakeMeter(params byte[][] replies)
        {
            // Removing old links keeps the wait below from seeing a stale .meter link.
            Unlink();
            // Two raw ptys without echo, joined to each other.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + Port + ".meter") { UseShellExecute = false });
            // Waits up to 5 s for socat to create the link; if it never appears, opening the
            // stream throws.
            for (int i = 0; i < 50 && !File.Exists(Port + ".meter"); i++)
                Thread.Sleep(100);
            // A buffer size of 1 leaves FileStream unbuffered, so each reply reaches the pty at
            // once.
            meter = new FileStream(Port + ".meter", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            new Thread(() =>
            {
                byte[] request = new byte[8];
                // When Dispose closes the stream under a pending Read, the exception just ends
                // this thread.
                try
                {
                    foreach (byte[] reply in replies)
                    {
                        // Read may return fewer bytes than asked, so it loops until all 8 request
                        // bytes are in.
                        for (int got = 0; got < 8; got += meter.Read(request, got, 8 - got)) ;
                        Requests++;
                        // A null reply consumes and counts the request but sends nothing back.
                        if (reply != null)
                            meter.Write(reply, 0, reply.Length);
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// A function-3 reply frame with its Modbus CRC.
        /// </summary>
        public static byte[] Reply(byte address, byte[] data)
        {
            // Address, function 3, byte count, the data and two zero bytes for the CRC; the count
            // is cast to byte, so lengths above 255 wrap.
            byte[] frame = new byte[] { address, 3, (byte)data.Length }.Concat(data).Concat(new byte[2]).ToArray();
            // CRC-16 as used by Modbus: start 0xFFFF, reflected polynomial 0xA001, over every byte
            // except the last two.
            int crc = 0xFFFF;
            for (int i = 0; i < frame.Length - 2; i++)
            {
                crc ^= frame[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1;
            }
            // Low byte first: CRC 0x1234 is sent as 0x34 then 0x12.
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }

        public void Dispose()
        {
            // socat is stopped and awaited before the stream and links are removed.
            socat.Kill();
            socat.WaitForExit();
            meter.Dispose();
            Unlink();
        }

        private static void Unlink()
        {
            File.Delete(Port);
            File.Delete(Port + ".meter");
        }
    }
}
