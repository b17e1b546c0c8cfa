/*
 * Manages the accounts in tbUser through a read-only grid and four input fields. Loading fills the
 * grid, and clicking a row copies that user into the inputs. Add, change and delete each need a
 * user name and send a statement with ? placeholders through the Select, Insert, Update or Delete
 * helper. Every write passes its affected-row count to Show_Result, which reloads the grid only
 * when some row was affected. The level is stored as the combo index, 0 or 1.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using BeltScale.Operation;

namespace BeltScale
{//用户管理
    public partial class FrmAdmin : Form
    {
        Select select = new Select();//查询处理
        Insert insert = new Insert();//插入处理
        Update update = new Update();//更新处理
        Delete delete = new Delete();//删除处理

        public FrmAdmin()
        {
            InitializeComponent();
        }

        private void FrmAdmin_Load(object sender, EventArgs e)
        {
            // Picking index 0 before loading means a user typed in without first clicking a row
            // gets the first level, not an empty selection.
            cmb_level.SelectedIndex = 0;
            Read_User();
        }

        /// <summary>
        /// 用户列表，密码列隐藏
        /// </summary>
        private void Read_User()
        {
            // The Chinese aliases become the grid headers, and dgv_user_CellClick reads cells by
            // these same names, so renaming an alias breaks that handler. The password keeps its
            // raw column name so it can be hidden here and still read on click.
            dgv_user.DataSource = select.select_serch_string("select user_name as 用户名,real_name as 真实姓名,user_level as 级别,user_password from tbUser order by user_name");
            dgv_user.Columns["user_password"].Visible = false;
        }

        /// <summary>
        /// 点击的行填入输入框（只在点击时，列表刷新不会换掉正在编辑的用户）
        /// </summary>
        private void dgv_user_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1, and indexing Rows with it would throw.
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = dgv_user.Rows[e.RowIndex];
            txt_user_name.Text = row.Cells["用户名"].Value.ToString();
            txt_password.Text = row.Cells["user_password"].Value.ToString();
            txt_real_name.Text = row.Cells["真实姓名"].Value.ToString();
            // The stored level is used directly as the item index: 0 selects the first entry, 1
            // the second. A value outside 0..1 makes the setter throw.
            cmb_level.SelectedIndex = Convert.ToInt32(row.Cells["级别"].Value);
        }

        /// <summary>
        /// 添加、修改、删除都要用户名
        /// </summary>
        private bool Check_Name()
        {
            if (txt_user_name.Text != "")
                return true;
            MessageBox.Show("请输入用户名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        /// <summary>
        /// 添加和修改共用的参数，顺序为密码、真实姓名、级别（0操作员，1管理员）、用户名
        /// </summary>
        private OleDbParameter[] User_Parameters()
        {
            // OleDb binds ? placeholders by position, not by name. The insert and update
            // statements both list their columns in this order, with user_name last, where the
            // update uses it in its WHERE clause.
            return new OleDbParameter[]
            {
                new OleDbParameter("@user_password", txt_password.Text),
                new OleDbParameter("@real_name", txt_real_name.Text),
                new OleDbParameter("@user_level", cmb_level.SelectedIndex),
                new OleDbParameter("@user_name", txt_user_name.Text)
            };
        }

        /// <summary>
        /// 没有行受影响时用户不存在；否则刷新列表并提示
        /// </summary>
        private void Show_Result(int rows, string message)
        {
            // For change and delete, zero means no row matched the typed user name.
            if (rows == 0)
            {
                MessageBox.Show("用户不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Read_User();
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            if (!Check_Name())
                return;
            // Any matching row means the name is taken. This stops a second row with the same
            // user_name, which the update and delete statements would otherwise both hit.
            if (select.select_serch_string("select * from tbUser where user_name=?", new OleDbParameter("@user_name", txt_user_name.Text)).Rows.Count > 0)
            {
                MessageBox.Show("用户名已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Show_Result(insert.insert_sql("insert into tbUser(user_password,real_name,user_level,user_name) values(?,?,?,?)", User_Parameters()), "添加成功！");
        }

        private void btn_change_Click(object sender, EventArgs e)
        {
            // Rows are found by user_name, so the name itself cannot be edited here. Typing a
            // different name targets another user, or no user at all.
            if (Check_Name())
                Show_Result(update.update_sql("update tbUser set user_password=?,real_name=?,user_level=? where user_name=?", User_Parameters()), "修改成功！");
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (!Check_Name())
                return;
            // Pressing Cancel stops here, before any statement is sent.
            if (DialogResult.Cancel == MessageBox.Show("删除后无法恢复，确定要删除该用户？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                return;
            Show_Result(delete.delete_sql("delete from tbUser where user_name=?", new OleDbParameter("@user_name", txt_user_name.Text)), "删除成功！");
        }
    }
}
