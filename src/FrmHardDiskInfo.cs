/*
 * Registration form: shows the serial number that AtapiDevice reports for drive index 0. It stores
 * the entered code in tbRegister only if it equals Model_Class.G_RegisterInfo, then closes.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using BeltScale.Model;
using BeltScale.Operation;
using HardDiskInfo;

namespace BeltScale
{//软件注册
    public partial class FrmHardDiskInfo : Form
    {
        Update update = new Update();//更新处理

        public FrmHardDiskInfo()
        {
            InitializeComponent();
        }

        private void FrmHardDiskInfo_Load(object sender, EventArgs e)
        {
            //显示硬盘序列号
            txt_serial_number.Text = AtapiDevice.GetHddInfo(0).SerialNumber;
        }

        /// <summary>
        /// 注册：注册码与Program算出的Model_Class.G_RegisterInfo相同时保存，下次启动生效
        /// </summary>
        private void btn_register_Click(object sender, EventArgs e)
        {
            if (txt_register_code.Text == "")
            {
                MessageBox.Show("请输入注册码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The comparison is exact and case-sensitive, so extra spaces or different letter case
            // are rejected.
            if (txt_register_code.Text != Model_Class.G_RegisterInfo)
            {
                MessageBox.Show("注册码错误，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // With no where clause, the statement writes the code into every row of tbRegister.
            update.update_sql("update tbRegister set registration_code=?", new OleDbParameter("@registration_code", txt_register_code.Text));
            MessageBox.Show("注册成功，请重新启动程序！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }
    }
}
