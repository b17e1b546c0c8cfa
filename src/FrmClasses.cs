/*
 * Edits the shift table tbClasses through a grid. Loading copies each stored shift into the grid
 * as strings. Saving first checks every filled row, then replaces the whole table by deleting all
 * shifts and inserting the grid rows in grid order. Because all checks run before the delete, a
 * rejected row leaves the table as it was.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using BeltScale.Operation;

namespace BeltScale
{//班次设置
    public partial class FrmClasses : Form
    {
        Select select = new Select();
        Delete delete = new Delete();//删除处理
        Insert insert = new Insert();//插入处理

        public FrmClasses()
        {
            InitializeComponent();
        }

        private void FrmClasses_Load(object sender, EventArgs e)
        {
            // The using block disposes the table once its values have been copied into grid rows
            // as strings.
            using (DataTable dt = select.select_classes())
            {
                // The argument order must match the designer's column order: name, begin hour,
                // begin minute, end hour, end minute, belong.
                foreach (DataRow row in dt.Rows)
                    dgv_classes.Rows.Add(row["c_name"].ToString(), row["c_begin_hour"].ToString(), row["c_begin_minute"].ToString(), row["c_end_hour"].ToString(), row["c_end_minute"].ToString(), row["c_belong"].ToString());
            }
        }
        /// <summary>
        /// 保存：删除全部班次，再按表格顺序插入；FrmMain启动时读取
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // The grid's trailing new-row placeholder is left out; counted, it would push four
            // shifts past the limit and fail the empty-name check.
            DataGridViewRow[] rows = dgv_classes.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
            // FrmMain holds at most four shifts.
            if (rows.Length > 4)
            {
                MessageBox.Show("班次最多设置四个！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            foreach (DataGridViewRow row in rows)
            {
                // Convert.ToString turns an untouched null cell into "", so empty and unset cells
                // are both rejected.
                if (Convert.ToString(row.Cells[0].Value) == "" || Convert.ToString(row.Cells[5].Value) == "")
                {
                    MessageBox.Show("请输入班次名称并选择归属！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Cells 1 and 3 are hours, 2 and 4 minutes.
                for (int c = 1; c <= 4; c++)
                {
                    int value;
                    // Odd columns (1 and 3) allow hours up to 23 and even columns (2 and 4)
                    // minutes up to 59. For example, c=2 with "60" is rejected.
                    if (!int.TryParse(Convert.ToString(row.Cells[c].Value), out value) || value < 0 || value > (c % 2 == 1 ? 23 : 59))
                    {
                        MessageBox.Show("小时应为0～23，分钟应为0～59！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            try
            {
                // Clearing the table first makes rows removed from the grid disappear from
                // tbClasses as well.
                delete.delete_sql("delete from tbClasses");
                foreach (DataGridViewRow row in rows)
                {
                    // Parameters are passed in column order to match the positional ?
                    // placeholders. The hour and minute cells passed the integer check above.
                    insert.insert_sql("insert into tbClasses(c_name,c_begin_hour,c_begin_minute,c_end_hour,c_end_minute,c_belong) values(?,?,?,?,?,?)",
                        new OleDbParameter("@c_name", Convert.ToString(row.Cells[0].Value)),
                        new OleDbParameter("@c_begin_hour", Convert.ToInt32(row.Cells[1].Value)),
                        new OleDbParameter("@c_begin_minute", Convert.ToInt32(row.Cells[2].Value)),
                        new OleDbParameter("@c_end_hour", Convert.ToInt32(row.Cells[3].Value)),
                        new OleDbParameter("@c_end_minute", Convert.ToInt32(row.Cells[4].Value)),
                        new OleDbParameter("@c_belong", Convert.ToString(row.Cells[5].Value)));
                }
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
                // Any exception thrown by the delete or by one of the inserts ends up here.
                MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
