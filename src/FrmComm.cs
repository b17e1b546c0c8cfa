/*
 * Lets the user pick a scale, shows its communication settings from the in-memory Model_Class.comm
 * array, and writes edited settings back to the tbComm table. The combo box index is used directly
 * as the array index, and the scale number is that index plus one, so the combo order must match
 * the array order. A save first converts the text fields, then updates the row for that scale
 * number. Only when at least one row is affected does it replace the array entry, so the array
 * changes only after the database has accepted the update.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using BeltScale.Model;
using BeltScale.Operation;

namespace BeltScale
{//通信设置
    public partial class FrmComm : Form
    {
        Update update = new Update();

        public FrmComm()
        {
            InitializeComponent();
        }

        private void FrmComm_Load(object sender, EventArgs e)
        {
            Model_Class.Fill_Scale_Number(cmbscalenumber);
        }
        /// <summary>
        /// 显示所选秤的通信设置
        /// </summary>
        private void cmbscalenumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Needs a selected entry: the index goes straight into Model_Class.comm, so combo
            // entry 0 shows the settings saved as scale_number 1.
            Comm comm = Model_Class.comm[cmbscalenumber.SelectedIndex];
            txt_scale_name.Text = comm.scale_name;
            txt_scale_comm.Text = comm.scale_comm;
            txt_scale_baudrate.Text = comm.scale_baudrate.ToString();
            txt_scale_address.Text = comm.scale_address;
            cmb_scale_use.SelectedItem = comm.scale_whetheruse;
            // scale_type is an int, so it is turned into text to match the string items of the
            // combo box.
            cmb_scale_type.SelectedItem = comm.scale_type.ToString();
            txt_scale_coefficient.Text = comm.scale_coefficient.ToString();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            Comm comm = new Comm();
            try
            {
                // The number is the combo index plus one, e.g. the third entry (index 2) updates
                // the row with scale_number 3.
                comm.scale_number = cmbscalenumber.SelectedIndex + 1;
                comm.scale_name = txt_scale_name.Text;
                comm.scale_comm = txt_scale_comm.Text;
                // Convert.ToInt32 and Convert.ToDecimal throw on empty or non-numeric text (baud
                // rate, type or coefficient). The catch below then shows a message and abandons
                // the save before the database is touched.
                comm.scale_baudrate = Convert.ToInt32(txt_scale_baudrate.Text);
                comm.scale_address = txt_scale_address.Text;
                comm.scale_whetheruse = cmb_scale_use.Text;
                comm.scale_type = Convert.ToInt32(cmb_scale_type.Text);
                comm.scale_coefficient = Convert.ToDecimal(txt_scale_coefficient.Text);
            }
            catch
            {
                MessageBox.Show("波特率和系数须为数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // OleDb binds ? placeholders by position, not by name, so the parameters below must
            // follow this column order, with scale_number last for the where clause.
            string sql = "update tbComm set scale_name=?,scale_comm=?,scale_baudrate=?,scale_address=?,scale_whetheruse=?,scale_type=?,scale_coefficient=? where scale_number=?";
            if (update.update_sql(sql, new OleDbParameter("@scale_name", comm.scale_name), new OleDbParameter("@scale_comm", comm.scale_comm),
                new OleDbParameter("@scale_baudrate", comm.scale_baudrate), new OleDbParameter("@scale_address", comm.scale_address),
                new OleDbParameter("@scale_whetheruse", comm.scale_whetheruse), new OleDbParameter("@scale_type", comm.scale_type),
                new OleDbParameter("@scale_coefficient", comm.scale_coefficient), new OleDbParameter("@scale_number", comm.scale_number)) > 0)
            {
                // FrmMain reads Model_Class.comm on every scan, so the next scan uses the new settings.
                Model_Class.comm[comm.scale_number - 1] = comm;
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // A zero row count, e.g. when no tbComm row has that scale number, leaves
                // Model_Class.comm unchanged.
                MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
