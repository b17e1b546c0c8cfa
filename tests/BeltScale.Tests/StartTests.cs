/*
 * Drives the application end to end through its entry point, the monitor window, the data layer
 * and a separate process. The first test runs the real start on a thread of its own. The monitor
 * test uses the one window that Ui keeps for the run. The data test writes a row and removes it
 * again, so the table is left as it was found.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BeltScale.Model;
using BeltScale.Operation;
using Xunit;

namespace BeltScale.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_without_a_stored_code_opens_registration_which_refuses_a_wrong_code()
        {
            // An empty call forces Ui's static setup first: the database file is deleted, the
            // instruments are started and the shared UI thread is ready.
            Ui.Run(() => { });
            // Main is private and static, so it is called through reflection on an STA thread that
            // runs its own message loop; being a background thread, it cannot keep the test
            // process alive.
            MethodInfo main = typeof(FrmMain).Assembly.GetType("BeltScale.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Thread thread = new Thread(() => main.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            FrmHardDiskInfo form = null;
            // Polls 100 times at 100 ms, so the registration window has about ten seconds to
            // appear.
            for (int i = 0; i < 100 && form == null; i++, Thread.Sleep(100))
                form = Application.OpenForms.OfType<FrmHardDiskInfo>().FirstOrDefault();
            Assert.NotNull(form);
            Assert.Equal(HardDiskInfo.AtapiDevice.GetHddInfo(0).SerialNumber, Ui.Find<TextBox>(form, "txt_serial_number").Text);

            Button register = Ui.Find<Button>(form, "btn_register");
            // Passing the form sends the click to the thread that owns it, which is Main's thread
            // and not Ui's.
            Assert.Equal(new[] { "请输入注册码！" }, Ui.Answer(() => register.PerformClick(), on: form));
            Ui.Find<TextBox>(form, "txt_register_code").Invoke(new Action(() => Ui.Find<TextBox>(form, "txt_register_code").Text = "H000-W000-Y000-B000"));
            Assert.Equal(new[] { "注册码错误，请重新输入！" }, Ui.Answer(() => register.PerformClick(), on: form));
            // The refused code must leave the stored registration code empty.
            using (DataTable row = new Select().select_RegisterInfo())
                Assert.Equal("", row.Rows[0]["registration_code"].ToString());

            // Closing the registration window lets Main return, so the thread must end within ten
            // seconds.
            form.Invoke(new Action(form.Close));
            Assert.True(thread.Join(10000));
        }

        [Fact]
        public void Monitor_loads_the_seeded_settings_and_lays_out_three_scales()
        {
            FrmMain main = Ui.Main;
            Assert.Equal(3, Model_Class.G_Scale_Num);
            Assert.Equal(new[] { 1, 2, 3 }, Model_Class.comm.Select(c => c.scale_type));
            Assert.Equal("欢迎使用示例企业产品", Ui.Run(() => main.Text));
            PictureBox[] states = (PictureBox[])Ui.Field(main, "picstate");
            Assert.Equal(3, states.Length);
            ImageList images = (ImageList)Ui.Field(main, "imageList1");
            // The image list belongs to the monitor, so its pixels are read on the UI thread; each
            // image is sampled at (8, 8).
            Color[] colours = Ui.Run(() => Enumerable.Range(0, 3).Select(i => ((Bitmap)images.Images[i]).GetPixel(8, 8)).ToArray());
            Assert.True(colours[0].G > 150 && colours[0].R < 50, "green");
            Assert.True(colours[1].R > 150 && colours[1].G < 50, "red");
            Assert.True(colours[2].R == colours[2].G && colours[2].G == colours[2].B, "gray");
        }

        [Fact]
        public void Data_layer_binds_parameters_in_order_and_finds_a_now_row_by_date_literal()
        {
            Ui.Run(() => { });
            // The row this test later finds has scale_number 10 for an argument of 9.
            new Insert().insert_tbRealTimeData(9, "早班");
            // The #yyyy-MM-dd# form is the Access date literal that the .mdb database expects.
            using (DataTable table = new Select().select_serch_string("select * from tbRealTimeData where nowtime>=#" + DateTime.Now.ToString("yyyy-MM-dd") + "# and scale_number=10"))
            {
                Assert.Equal(1, table.Rows.Count);
                Assert.Equal("早班", table.Rows[0]["Class"].ToString());
                Assert.True(Math.Abs((Convert.ToDateTime(table.Rows[0]["nowtime"].ToString()) - DateTime.Now).TotalMinutes) < 1);
            }
            // The delete reports one affected row, which leaves the table as it was found.
            Assert.Equal(1, new Delete().delete_sql("delete from tbRealTimeData where scale_number=10"));
        }

        [Fact]
        public void Exit_ends_the_process()
        {
            // Runs the test assembly under mono as its own process with the argument exit, so that
            // ending that process cannot end this run; it has 60 seconds to stop with code 0.
            Process child = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BeltScale.Tests.exe") + "\" exit") { UseShellExecute = false });
            Assert.True(child.WaitForExit(60000));
            Assert.Equal(0, child.ExitCode);
        }
    }
}
