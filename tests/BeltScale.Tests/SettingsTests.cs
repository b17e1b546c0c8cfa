/*
 * Checks the settings forms opened through Ui.Open by their menu captions: shifts, communication,
 * report columns and system names. Tests feed invalid input where the form checks it and expect
 * exactly one refusal message, then save a valid change and confirm it in the database and in
 * Model_Class or FrmMain. Each finally block saves the original values back through the same form,
 * so later tests find the settings they started with.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BeltScale.Model;
using BeltScale.Operation;
using Xunit;

namespace BeltScale.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Clicks the named save button and returns the messages the click raised.
        /// </summary>
        private static string[] Save(Form form, string button)
        {
            return Ui.Answer(() => Ui.Find<Button>(form, button).PerformClick());
        }

        /// <summary>
        /// Replaces every grid row; each object[] gives cell values in column order.
        /// </summary>
        private static void Fill(DataGridView grid, params object[][] rows)
        {
            Ui.Run(() => { grid.Rows.Clear(); foreach (object[] row in rows) grid.Rows.Add(row); });
        }

        [Fact]
        public void Shift_saved_in_FrmClasses_is_the_one_Judge_Classes_picks_and_bad_rows_are_refused()
        {
            FrmClasses form = Ui.Open<FrmClasses>("班次设置");
            DataGridView grid = Ui.Find<DataGridView>(form, "dgv_classes");
            // Cell values of every real row, leaving out the grid's new-row line, kept to be saved
            // back in finally.
            object[][] seeded = Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToArray());
            Assert.NotEmpty(seeded);
            try
            {
                Fill(grid, new object[] { "", "0", "0", "23", "59", "今日产量" });
                Assert.Equal(new[] { "请输入班次名称并选择归属！" }, Save(form, "btn_save"));
                // Hour 24 is out of range here, and minute 60 in the next row.
                Fill(grid, new object[] { "全天", "24", "0", "23", "59", "今日产量" });
                Assert.Equal(new[] { "小时应为0～23，分钟应为0～59！" }, Save(form, "btn_save"));
                Fill(grid, new object[] { "全天", "0", "0", "23", "60", "今日产量" });
                Assert.Equal(new[] { "小时应为0～23，分钟应为0～59！" }, Save(form, "btn_save"));
                // Five rows, one over the limit of four.
                Fill(grid, Enumerable.Repeat(new object[] { "班", "0", "0", "1", "0", "今日产量" }, 5).ToArray());
                Assert.Equal(new[] { "班次最多设置四个！" }, Save(form, "btn_save"));
                // The refused saves left the table with the seeded row count.
                Assert.Equal(seeded.Length, new Select().select_classes().Rows.Count);

                // One shift from 00:00 to 23:59 covers every hour, so Judge_Classes must pick it
                // whatever the time.
                Fill(grid, new object[] { "全天", "0", "0", "23", "59", "今日产量" });
                Assert.Equal(new[] { "保存成功！" }, Save(form, "btn_save"));
                // ReadClassesInfo reloads the shifts from the table before Judge_Classes chooses
                // among them.
                Ui.Call(Ui.Main, "ReadClassesInfo");
                Ui.Call(Ui.Main, "Judge_Classes");
                Assert.Equal("全天", Ui.Field(Ui.Main, "Now_Class"));
            }
            finally
            {
                Fill(grid, seeded);
                Assert.Equal(new[] { "保存成功！" }, Save(form, "btn_save"));
                Ui.Call(Ui.Main, "ReadClassesInfo");
                Ui.Call(Ui.Main, "Judge_Classes");
                Ui.Run(form.Close);
            }
        }

        [Fact]
        public void FrmComm_save_changes_the_row_and_Model_Class_comm_and_refuses_a_bad_baud_rate()
        {
            FrmComm form = Ui.Open<FrmComm>("通信设置");
            // comm[2] is scale 3; holding the reference lets Assert.Same show that a refused save
            // leaves the object in place.
            Comm before = Model_Class.comm[2];
            // Selecting index 2 loads scale 3's fields into the boxes.
            Ui.Run(() => Ui.Find<ComboBox>(form, "cmbscalenumber").SelectedIndex = 2);
            Assert.Equal(before.scale_name, Ui.Run(() => Ui.Find<TextBox>(form, "txt_scale_name").Text));
            try
            {
                Ui.Run(() => Ui.Find<TextBox>(form, "txt_scale_baudrate").Text = "九六");
                Assert.Equal(new[] { "波特率和系数须为数字！" }, Save(form, "btn_save"));
                Assert.Same(before, Model_Class.comm[2]);

                Ui.Run(() => { Ui.Find<TextBox>(form, "txt_scale_baudrate").Text = "19200"; Ui.Find<TextBox>(form, "txt_scale_coefficient").Text = "1.5"; Ui.Find<ComboBox>(form, "cmb_scale_use").SelectedItem = "否"; });
                Assert.Equal(new[] { "保存成功！" }, Save(form, "btn_save"));
                Comm after = Model_Class.comm[2];
                // A successful save puts a new object in comm[2] with the parsed values, while
                // number, name and type stay as they were.
                Assert.Equal(new object[] { 3, before.scale_name, 19200, 1.5m, "否", 3 }, new object[] { after.scale_number, after.scale_name, after.scale_baudrate, after.scale_coefficient, after.scale_whetheruse, after.scale_type });
                DataRow row = new Select().select_tbComm(3).Rows[2];
                Assert.Equal(new[] { "19200", "1.5", "否" }, new[] { row["scale_baudrate"].ToString(), row["scale_coefficient"].ToString(), row["scale_whetheruse"].ToString() });
            }
            finally
            {
                Ui.Run(() => { Ui.Find<TextBox>(form, "txt_scale_baudrate").Text = before.scale_baudrate.ToString(); Ui.Find<TextBox>(form, "txt_scale_coefficient").Text = before.scale_coefficient.ToString(); Ui.Find<ComboBox>(form, "cmb_scale_use").SelectedItem = before.scale_whetheruse; });
                Assert.Equal(new[] { "保存成功！" }, Save(form, "btn_save"));
                Ui.Run(form.Close);
            }
        }

        [Fact]
        public void Report_settings_open_from_the_menu_and_an_untick_survives_a_reopen()
        {
            FrmReportSet form = Ui.Open<FrmReportSet>("报表设置");
            // Expects the box ticked at start, which holds only if earlier runs restored it.
            Assert.True(Ui.Run(() => Ui.Find<CheckBox>(form, "cb_d_runtime").Checked));
            Ui.Run(() => Ui.Find<CheckBox>(form, "cb_d_runtime").Checked = false);
            Assert.Equal(new[] { "保存成功" }, Save(form, "btn_save"));
            Ui.Run(form.Close);
            // Reopening reads the saved settings afresh, so the untick must have been stored.
            form = Ui.Open<FrmReportSet>("报表设置");
            try
            {
                Assert.False(Ui.Run(() => Ui.Find<CheckBox>(form, "cb_d_runtime").Checked));
                Assert.True(Ui.Run(() => Ui.Find<CheckBox>(form, "cb_d_crop").Checked));
            }
            finally
            {
                Ui.Run(() => Ui.Find<CheckBox>(form, "cb_d_runtime").Checked = true);
                Assert.Equal(new[] { "保存成功" }, Save(form, "btn_save"));
                Ui.Run(form.Close);
            }
        }

        [Fact]
        public void FrmSystemSet_saves_the_names_and_refuses_empty_ones()
        {
            FrmSystemSet form = Ui.Open<FrmSystemSet>("名称设置");
            // The current company name is kept for restoring in finally.
            string company = Model_Class.company_name;
            TextBox companyBox = Ui.Find<TextBox>(form, "txt_company_name"), systemBox = Ui.Find<TextBox>(form, "txt_system_name");
            Assert.Equal(company, Ui.Run(() => companyBox.Text));
            try
            {
                Ui.Run(() => companyBox.Text = "");
                Assert.Equal(new[] { "请输入公司名称!" }, Save(form, "btnXG"));
                Ui.Run(() => { companyBox.Text = "测试企业"; systemBox.Text = ""; });
                // With the company name filled, an empty system name is refused on its own.
                Assert.Equal(new[] { "请输入系统名称!" }, Save(form, "btnXG"));
                // The system name is set to its current value so only the company name changes.
                Ui.Run(() => systemBox.Text = Model_Class.str_sysname);
                Assert.Equal(new[] { "保存成功!" }, Save(form, "btnXG"));
                Assert.Equal("测试企业", Model_Class.company_name);
                // The saved name must reach both Model_Class and the stored row.
                Assert.Equal("测试企业", new Select().select_system_par().Rows[0]["company_name"].ToString());
            }
            finally
            {
                Ui.Run(() => companyBox.Text = company);
                Assert.Equal(new[] { "保存成功!" }, Save(form, "btnXG"));
                Ui.Run(form.Close);
            }
        }
    }
}
