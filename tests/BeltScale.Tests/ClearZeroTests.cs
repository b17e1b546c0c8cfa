/*
 * Drives the data-clear form and the instrument-zero form on the UI thread through the Ui helpers.
 * Each test checks the message texts collected by Ui.Answer, the rows left in the shared database,
 * and the tbLog entries. Log checks count rows before and after and expect exactly one more, so
 * earlier runs do not matter. Tests that delete real-time rows or change Model_Class.comm restore
 * them at the end, so later tests see the same setup.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BeltScale.Model;
using BeltScale.Operation;
using Xunit;

namespace BeltScale.Tests
{
    public class ClearZeroTests
    {
        /// <summary>
        /// Row count of any query, read through MonitorTests.Rows.
        /// </summary>
        private static int Count(string sql)
        {
            return MonitorTests.Rows(sql).Rows.Count;
        }

        private static int Logged(int scale, string text)
        {
            // The scale number is written into the SQL as a quoted literal, and the operation text
            // must match the logged text exactly.
            return Count("select * from tbLog where scale_number='" + scale + "' and operation_log='" + text + "'");
        }

        /// <summary>
        /// Closing the form restarts the monitor's polling: the test stops it in the same step.
        /// </summary>
        private static void Close(Form form)
        {
            Ui.Run(() =>
            {
                form.Close();
                Model_Class.SendFlag = 1;
            });
        }

        /// <summary>
        /// Opens the clear form on a scale with one of its choices ticked.
        /// </summary>
        private static string[] Clear(int scale, string choice, bool secondary = false)
        {
            Ui.Quiet();
            // Combo items start at scale 1, so scale 3 selects index 2.
            FrmDateClear form = Ui.Show<FrmDateClear>();
            try
            {
                return Ui.Answer(() =>
                {
                    Ui.Find<ComboBox>(form, "cmbscalenumber").SelectedIndex = scale - 1;
                    Ui.Find<RadioButton>(form, choice).Checked = true;
                    Ui.Find<RadioButton>(form, secondary ? "rdb_second" : "rdb_first").Checked = true;
                    // Ui.Answer returns every message text shown during the click, confirmation
                    // first. The finally block closes the form even when an assert fails.
                    Ui.Find<Button>(form, "Button1").PerformClick();
                });
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void Clear_pc_data_deletes_the_scale_rows_and_logs_it()
        {
            Ui.Quiet();
            // Seeds one class row and one hour row for scale 3 so the clear has rows to delete.
            new Insert().insert_sql("insert into ClassOutput(daytime,scale_number,classes,class_output) values('2001-01-01',3,'早班',1)");
            new Insert().insert_sql("insert into HourOutput(daytime,scale_number,hour,hour_output) values('2001-01-01',3,1,1)");
            int logged = Logged(3, "清空电脑数据成功");
            Assert.Equal(new[] { "数据清空后无法恢复，确定要清空数据？", "数据清空成功！" }, Clear(3, "RadioButton1"));
            // The sum is zero only if all three tables have lost every scale 3 row.
            Assert.Equal(0, Count("select * from tbRealTimeData where scale_number=3") + Count("select * from ClassOutput where scale_number=3") + Count("select * from HourOutput where scale_number=3"));
            Assert.Equal(logged + 1, Logged(3, "清空电脑数据成功"));
            // Puts back the deleted real-time row; the argument is scale minus one, 2 for scale 3.
            new Insert().insert_tbRealTimeData(2, "");
        }

        [Theory]
        [InlineData(1, false, "RadioButton2")]
        [InlineData(2, false, "RadioButton2")]
        [InlineData(3, false, "RadioButton2")]
        [InlineData(1, true, "RadioButton2")]
        [InlineData(3, true, "RadioButton2")]
        [InlineData(1, false, "RadioButton3")]
        public void Clear_instrument_total_is_read_back_and_logged(int scale, bool secondary, string choice)
        {
            // The instrument choice logs the instrument message, and RadioButton3 logs the
            // computer message.
            string log = choice == "RadioButton2" ? "清空仪表数据成功" : "清空电脑数据成功";
            int logged = Logged(scale, log);
            Assert.Equal(new[] { "数据清空后无法恢复，确定要清空数据？", "数据清空成功！" }, Clear(scale, choice, secondary));
            Assert.Equal(logged + 1, Logged(scale, log));
            // RadioButton3 removes the scale's real-time row, so it is re-added at index scale-1.
            if (choice == "RadioButton3")
                new Insert().insert_tbRealTimeData(scale - 1, "");
        }

        [Fact]
        public void Clear_is_refused_without_a_scale_for_a_scale_out_of_use_and_for_a_type2_secondary_total()
        {
            Ui.Quiet();
            FrmDateClear form = Ui.Show<FrmDateClear>();
            ComboBox scale = Ui.Find<ComboBox>(form, "cmbscalenumber");
            Func<string[]> click = () => Ui.Answer(() => Ui.Find<Button>(form, "Button1").PerformClick());
            try
            {
                // Index 1 is scale 2, which gets the type 2 refusal for a secondary total after
                // confirming.
                Ui.Run(() => { scale.SelectedIndex = 1; Ui.Find<RadioButton>(form, "RadioButton2").Checked = true; Ui.Find<RadioButton>(form, "rdb_second").Checked = true; });
                Assert.Equal(new[] { "数据清空后无法恢复，确定要清空数据？", "高精度仪表仅能清空主累重！" }, click());
                // Marks scale 2 out of use in the shared settings; the finally block restores "是".
                Model_Class.comm[1].scale_whetheruse = "否";
                // Selecting scale 1 and then scale 2 again raises a new selection change for scale
                // 2 after the flag is altered.
                Ui.Run(() => { scale.SelectedIndex = 0; scale.SelectedIndex = 1; });
                Assert.Equal(new[] { "数据清空后无法恢复，确定要清空数据？", "未使用仪表仅能清空电脑数据！" }, click());
                Ui.Run(() => { scale.SelectedIndex = -1; scale.Text = ""; });
                // With no scale, the prompt comes without a confirmation.
                Assert.Equal(new[] { "请选择或输入秤号！" }, click());
                Ui.Run(() => scale.Text = "abc");
                // Non-numeric text passes the empty check but fails, also with no confirmation.
                Assert.Equal(new[] { "数据清空失败！" }, click());
            }
            finally
            {
                Model_Class.comm[1].scale_whetheruse = "是";
                Close(form);
            }
        }

        /// <summary>
        /// A total that is not cleared is read back; a control register reply that fails its CRC
        /// sends no write.
        /// </summary>
        [Theory]
        [InlineData(false, "清零失败，请重试！")]
        [InlineData(true, null)]
        public void Clear_whose_read_back_fails_leaves_the_data_in_place(bool noise, string message)
        {
            Ui.Quiet();
            string port = Model_Class.comm[0].scale_comm;
            // Copies 500.0's bytes with each pair swapped: i^1 sends value[0] to total[1] and
            // value[1] to total[0]. The read-back total is therefore nonzero.
            byte[] total = new byte[8];
            byte[] value = BitConverter.GetBytes(500.0);
            for (int i = 0; i < 8; i++)
                total[i ^ 1] = value[i];
            byte[] control = FakeMeter.Reply(1, new byte[2]);
            if (noise)
                control[6] ^= 0xFF;
            using (FakeMeter meter = new FakeMeter(control, null, FakeMeter.Reply(1, total)))
            {
                try
                {
                    Model_Class.comm[0].scale_comm = FakeMeter.Port;
                    int rows = Count("select * from tbRealTimeData where scale_number=1");
                    // With the bad reply, only the confirmation is shown, and the null entry is
                    // filtered out.
                    Assert.Equal(new[] { "数据清空后无法恢复，确定要清空数据？", message }.Where(m => m != null), Clear(1, "RadioButton3"));
                    // In both cases the scale 1 real-time rows stay as they were.
                    Assert.Equal(rows, Count("select * from tbRealTimeData where scale_number=1"));
                    // One request stops at the bad control reply; three are made when the
                    // read-back is reached.
                    Assert.Equal(noise ? 1 : 3, meter.Requests);
                }
                finally
                {
                    Model_Class.comm[0].scale_comm = port;
                }
            }
        }

        /// <summary>
        /// Opens the zero form on a scale, for the given clicks.
        /// </summary>
        private static void Zero(int scale, Action<FrmInstrumentZero, Func<string, string[]>> use)
        {
            Ui.Quiet();
            FrmInstrumentZero form = Ui.Show<FrmInstrumentZero>();
            try
            {
                // The scale is chosen before any click, as index scale-1.
                Ui.Run(() => Ui.Find<ComboBox>(form, "cmbscalenumber").SelectedIndex = scale - 1);
                use(form, button => Ui.Answer(() => Ui.Find<Button>(form, button).PerformClick()));
            }
            finally
            {
                // Disables timer1 before closing so the form's timer does not keep ticking into
                // later tests.
                Ui.Run(() => ((Timer)Ui.Field(form, "timer1")).Enabled = false);
                Close(form);
            }
        }

        private static string Label(Form form, string name)
        {
            return Ui.Run(() => Ui.Find<Label>(form, name).Text);
        }

        [Fact]
        public void Zero_is_refused_while_the_belt_is_not_known_to_run()
        {
            Zero(1, (form, click) =>
            {
                // Start is refused before a refresh has shown the belt running.
                Assert.Equal(new[] { "请确保皮带在运行状态下校零！" }, click("btn_start"));
                Ui.Run(() => Ui.Find<ComboBox>(form, "cmbscalenumber").Text = "abc");
                Assert.Equal(new[] { "请选择或输入秤号！" }, click("btn_refresh"));
            });
        }

        [Theory]
        [InlineData(1, 20)]
        [InlineData(3, 50)]
        public void Zero_reads_the_state_starts_and_polls_until_done(int scale, int seconds)
        {
            int logged = Logged(scale, "远程校零成功！");
            Zero(scale, (form, click) =>
            {
                // A successful refresh shows no message and fills the state labels.
                Assert.Empty(click("btn_refresh"));
                Assert.Equal("运行", Label(form, "lbl_run_stop"));
                // Only scale 1 shows remote and auto labels. Scale 3 is checked only for its
                // running state and gets a longer wait, 50 seconds against 20.
                if (scale == 1)
                    Assert.Equal("远程 自动", Label(form, "lbl_remote_local") + " " + Label(form, "lbl_manu_auto"));
                Assert.Empty(click("btn_start"));
                Assert.Equal("校零成功！", Ui.WaitMessage(seconds));
            });
            Assert.Equal(logged + 1, Logged(scale, "远程校零成功！"));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(3)]
        public void Zero_is_cancelled_and_logged(int scale)
        {
            int logged = Logged(scale, "中止远程校零成功！");
            Zero(scale, (form, click) =>
            {
                click("btn_refresh");
                click("btn_start");
                // Calls the private state method, the meter one for scale 1 and the cloud one
                // otherwise, with the scale as a byte. It reads 1 after start and 0 after stop.
                Assert.Equal(1, Ui.Call(form, scale == 1 ? "State_Meter_Data" : "State_Cloud_Data", (byte)scale));
                Assert.Equal(new[] { "校零取消成功！" }, click("btn_stop"));
                Assert.Equal(0, Ui.Call(form, scale == 1 ? "State_Meter_Data" : "State_Cloud_Data", (byte)scale));
            });
            // The cancel writes exactly one log row for the scale.
            Assert.Equal(logged + 1, Logged(scale, "中止远程校零成功！"));
        }
    }
}
