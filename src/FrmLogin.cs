/*
 * Checks that both boxes are filled, looks up a tbUser row matching the name and password, and on
 * a match copies the user's name, real name and level into the static Model_Class fields before
 * closing. With no match the form stays open for another try.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using BeltScale.Model;
using BeltScale.Operation;

namespace BeltScale
{//用户登录
    public partial class FrmLogin : Form
    {
        Select select = new Select();//查询处理

        public FrmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 登录：用户名和密码都对时记下用户和级别，FrmMain下次扫描时按级别显示菜单
        /// </summary>
        private void btn_login_Click(object sender, EventArgs e)
        {
            if (txt_user_name.Text == "" || txt_password.Text == "")
            {
                MessageBox.Show("请输入用户名和密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The two values bind to the ? marks by position, so the name must come before the
            // password.
            DataTable dt = select.select_serch_string("select * from tbUser where user_name=? and user_password=?", new OleDbParameter("@user_name", txt_user_name.Text), new OleDbParameter("@user_password", txt_password.Text));
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("用户名或密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Model_Class.str_username = dt.Rows[0]["user_name"].ToString();
            Model_Class.str_realname = dt.Rows[0]["real_name"].ToString();
            // A user_level that is null or not a number makes Convert.ToInt32 throw, so the form
            // would neither close nor record the user.
            Model_Class.str_userlevel = Convert.ToInt32(dt.Rows[0]["user_level"]);
            Close();
        }
    }
}
