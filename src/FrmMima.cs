/*
 * Changes the logged-in user's password using one parameterized update. The user comes from
 * Model_Class.str_username, which the login form sets. The form rejects an empty new password and
 * a confirmation that differs, and otherwise relies on the update's row count to tell whether the
 * old password matched.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using BeltScale.Model;
using BeltScale.Operation;

namespace BeltScale
{//密码修改
    public partial class FrmMima : Form
    {
        Update update = new Update();//更新处理

        public FrmMima()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 修改当前登录用户的密码；原密码不对时没有行被更新
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // Only the new password is checked for being empty; an empty old password still goes
            // to the update and matches only a stored empty password.
            if (txt_new_password.Text == "")
            {
                MessageBox.Show("请输入新密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (txt_new_password.Text != txt_confirm_password.Text)
            {
                MessageBox.Show("两次输入的新密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Bind order is new password, user name, old password, matching the three ? marks left
            // to right; swapping them would update the wrong column or match nothing.
            if (update.update_sql("update tbUser set user_password=? where user_name=? and user_password=?", new OleDbParameter("@new_password", txt_new_password.Text), new OleDbParameter("@user_name", Model_Class.str_username), new OleDbParameter("@old_password", txt_old_password.Text)) == 0)
            {
                MessageBox.Show("原密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("密码修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }
    }
}
