/*
 * Drives login, logout, user management and password change as a user would: it fills fields,
 * presses buttons and answers each message box. Every test shares the one monitor window, the
 * static login state in Model_Class and the database. Tests that log in also log out in finally,
 * so the next test starts with level -1.
 */
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BeltScale.Model;
using Xunit;

namespace BeltScale.Tests
{
    public class UserTests
    {
        /// <summary>
        /// Menu items are fields of the monitor, named by the Chinese label followed by
        /// ToolStripMenuItem.
        /// </summary>
        static ToolStripItem Item(string name)
        {
            return (ToolStripItem)Ui.Field(Ui.Main, name + "ToolStripMenuItem");
        }

        /// <summary>
        /// Fills the named controls (name, text, name, text, ...), presses the button and
        /// answers its messages.
        /// </summary>
        static string[] Press(Form form, string button, DialogResult answer, params string[] texts)
        {
            Ui.Run(() =>
            {
                // Texts come in name/value pairs, so an odd count would read past the end of the
                // array.
                for (int i = 0; i < texts.Length; i += 2)
                    Ui.Find<Control>(form, texts[i]).Text = texts[i + 1];
            });
            // Without a target control, the click runs on the shared UI thread, which owns these
            // forms.
            return Ui.Answer(() => Ui.Find<Button>(form, button).PerformClick(), answer);
        }

        /// <summary>
        /// 用户登录 through the monitor's menu; the login window is closed afterwards.
        /// </summary>
        static string[] Login(string name, string password)
        {
            FrmLogin form = Ui.Open<FrmLogin>("用户登录");
            string[] messages = Press(form, "btn_login", DialogResult.OK, "txt_user_name", name, "txt_password", password);
            // A login that succeeds closes the form itself, while a refused login leaves it open.
            Assert.Equal(messages.Length == 0, form.IsDisposed);
            Ui.Run(() => form.Close());
            return messages;
        }

        static void Logout()
        {
            Ui.Run(() => Item("用户退出").PerformClick());
        }

        /// <summary>
        /// The restricted menus the monitor shows once a scan has seen the level.
        /// </summary>
        static string Menus()
        {
            // The one-second pause gives the monitor time to apply the new level.
            Thread.Sleep(1000);
            // Available reflects what the code set even when the menu is not on screen, which
            // Visible would not.
            return Ui.Run(() => string.Join(",", new[] { "密码修改", "用户管理", "参数设置", "数据查询" }.Where(n => Item(n).Available)));
        }

        static string[] Add(FrmAdmin form, string name, string password, string level)
        {
            return Press(form, "btn_add", DialogResult.OK, "txt_user_name", name, "txt_password", password, "txt_real_name", "实名" + name, "cmb_level", level);
        }

        static string Users(FrmAdmin form)
        {
            // Shows the first three columns of each row, as in 张三's row "czy2,张三,1"; the asserts
            // show 操作员 stored as 0 and 管理员 as 1.
            return Ui.Run(() => string.Join(";", ((DataTable)Ui.Find<DataGridView>(form, "dgv_user").DataSource).Rows.Cast<DataRow>().Select(r => r[0] + "," + r[1] + "," + r[2])));
        }

        [Fact]
        public void Administrator_login_shows_every_menu_and_logout_hides_them()
        {
            try
            {
                Assert.Empty(Login("admin", "admin"));
                Assert.Equal("admin 管理员 1", Model_Class.str_username + " " + Model_Class.str_realname + " " + Model_Class.str_userlevel);
                Assert.Equal("密码修改,用户管理,参数设置,数据查询", Menus());
            }
            finally
            {
                // Logging out in finally keeps later tests from inheriting the administrator
                // level.
                Logout();
            }
            Assert.Equal(-1, Model_Class.str_userlevel);
            Assert.Equal("", Menus());
        }

        [Fact]
        public void Login_refuses_an_empty_field_and_a_wrong_pair()
        {
            Assert.Equal(new[] { "请输入用户名和密码！" }, Login("admin", ""));
            Assert.Equal(new[] { "请输入用户名和密码！" }, Login("", "admin"));
            Assert.Equal(new[] { "用户名或密码错误！" }, Login("admin", "nimda"));
            Assert.Equal(-1, Model_Class.str_userlevel);
        }

        [Fact]
        public void Operator_added_in_user_management_sees_only_password_change_and_queries()
        {
            try
            {
                Login("admin", "admin");
                FrmAdmin form = Ui.Open<FrmAdmin>("用户管理");
                Assert.Equal(new[] { "添加成功！" }, Add(form, "czy1", "c1", "操作员"));
                Assert.Contains("czy1,实名czy1,0", Users(form));
                Ui.Run(() => form.Close());
                Logout();
                Assert.Empty(Login("czy1", "c1"));
                Assert.Equal("密码修改,数据查询", Menus());
            }
            finally
            {
                Logout();
            }
        }

        [Fact]
        public void User_management_changes_the_selected_user_and_deletes_after_ok()
        {
            // The form is opened directly, which skips both the menu and the login.
            FrmAdmin form = Ui.Show<FrmAdmin>();
            Add(form, "czy2", "c2", "操作员");
            DataGridView grid = Ui.Find<DataGridView>(form, "dgv_user");
            // Calls the private click handler with czy2's row index, which is how a user's click
            // selects that row.
            Ui.Call(form, "dgv_user_CellClick", grid, new DataGridViewCellEventArgs(0, Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == "czy2").Index)));
            Assert.Equal("czy2 c2 实名czy2 操作员", Ui.Run(() => string.Join(" ", new[] { "txt_user_name", "txt_password", "txt_real_name", "cmb_level" }.Select(n => Ui.Find<Control>(form, n).Text))));
            // Press sets only the named fields, so the user name and password left by the
            // selection are kept.
            Assert.Equal(new[] { "修改成功！" }, Press(form, "btn_change", DialogResult.OK, "txt_real_name", "张三", "cmb_level", "管理员"));
            Assert.Contains("czy2,张三,1", Users(form));
            // Cancel on the confirmation must leave the user in place.
            Assert.Equal(new[] { "删除后无法恢复，确定要删除该用户？" }, Press(form, "btn_delete", DialogResult.Cancel));
            Assert.Contains("czy2,", Users(form));
            Assert.Equal(new[] { "删除后无法恢复，确定要删除该用户？", "删除成功！" }, Press(form, "btn_delete", DialogResult.OK));
            Assert.DoesNotContain("czy2,", Users(form));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void User_management_refuses_an_empty_name_a_taken_one_and_an_unknown_one()
        {
            FrmAdmin form = Ui.Show<FrmAdmin>();
            Assert.Equal(new[] { "请输入用户名！" }, Add(form, "", "x", "管理员"));
            Assert.Equal(new[] { "用户名已存在！" }, Add(form, "admin", "x", "操作员"));
            Assert.Equal(new[] { "用户不存在！" }, Press(form, "btn_change", DialogResult.OK, "txt_user_name", "nobody"));
            // The refused add of a taken name must leave the admin row unchanged.
            Assert.Contains("admin,管理员,1", Users(form));
            Ui.Run(() => form.Close());
            // admin/admin still works, which shows that the refused add did not overwrite the
            // password.
            Assert.Empty(Login("admin", "admin"));
            Logout();
        }

        [Fact]
        public void Password_changed_in_mima_is_the_one_login_then_accepts()
        {
            // The user is made before the try, so that the logout in finally only ever follows a
            // login.
            Add(Ui.Show<FrmAdmin>(), "czy3", "old", "操作员");
            try
            {
                Login("czy3", "old");
                FrmMima form = Ui.Open<FrmMima>("密码修改");
                Assert.Equal(new[] { "密码修改成功！" }, Press(form, "btn_save", DialogResult.OK, "txt_old_password", "old", "txt_new_password", "new", "txt_confirm_password", "new"));
                Assert.True(form.IsDisposed);
                Logout();
                Assert.Equal(new[] { "用户名或密码错误！" }, Login("czy3", "old"));
                Assert.Empty(Login("czy3", "new"));
            }
            finally
            {
                Logout();
            }
        }

        [Fact]
        public void Password_change_refuses_a_wrong_old_password_an_empty_new_one_and_a_mismatch()
        {
            try
            {
                Login("admin", "admin");
                FrmMima form = Ui.Open<FrmMima>("密码修改");
                // Fields keep their text between presses: the next press keeps old password
                // "admin", and the one after keeps the new password "a1" and matches it, so only
                // the old password is wrong.
                Assert.Equal(new[] { "请输入新密码！" }, Press(form, "btn_save", DialogResult.OK, "txt_old_password", "admin", "txt_new_password", "", "txt_confirm_password", ""));
                Assert.Equal(new[] { "两次输入的新密码不一致！" }, Press(form, "btn_save", DialogResult.OK, "txt_new_password", "a1", "txt_confirm_password", "a2"));
                Assert.Equal(new[] { "原密码错误！" }, Press(form, "btn_save", DialogResult.OK, "txt_old_password", "nimda", "txt_confirm_password", "a1"));
                Ui.Run(() => form.Close());
                Logout();
                // The refused changes must leave admin's password as it was.
                Assert.Empty(Login("admin", "admin"));
            }
            finally
            {
                Logout();
            }
        }
    }
}
