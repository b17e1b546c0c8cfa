/*
 * Shared form for production queries and exports; each derived form passes a report type, a title,
 * a picker format, column headers and a SQL statement with four positional parameters. A query
 * binds the two picker bounds and a scale-number range, then shows the result in the grid. It then
 * renames the columns and hides any whose flag is not ticked in the tbReportSet row for that
 * report type. Export writes the visible columns, as formatted cell text, to an Excel sheet in the
 * 报表 folder under the startup path.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BeltScale.Model;
using BeltScale.Operation;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace BeltScale
{//产量查询：时、班、日、月、年产量查询共用
    public partial class FrmCrop : Form
    {
        Select select = new Select();

        private string rs_type;//tbReportSet的报表类型
        private string title;//报表名称
        private string[] headers;//列标题，按查询列的顺序
        private string sql;//查询语句：起止日期、起止秤号四个参数
        private string first_column_format;//第一列（日期、月份或年份）的显示格式

        /// <summary>
        /// 查询列以tbReportSet的列命名（rs_date、rs_code…），报表设置勾选的列才显示
        /// </summary>
        protected FrmCrop(string rs_type, string title, string picker_format, string first_column_format, string headers, string sql)
        {
            InitializeComponent();
            this.rs_type = rs_type;
            this.title = title;
            // Headers are matched to grid columns by position, so the list needs at least as many
            // entries as the query returns columns.
            this.headers = headers.Split(',');
            this.sql = sql;
            Text = title + "查询";
            DateTimeStar.CustomFormat = DateTimeEnd.CustomFormat = picker_format;
            this.first_column_format = first_column_format;
            // 可选年份从起始年份到今年
            DateTimeStar.MinDate = DateTimeEnd.MinDate = new DateTime(Model_Class.Begin_Year, 1, 1);
            DateTimeStar.MaxDate = DateTimeEnd.MaxDate = new DateTime(DateTime.Now.Year, 12, 31);
            // Index 0 is 全部 and index i is scale i; btn_query_Click relies on this when it turns
            // the index into a scale range.
            cmb_scale.Items.Add("全部");
            for (int i = 1; i <= Model_Class.G_Scale_Num; i++)
                cmb_scale.Items.Add(i.ToString());
            cmb_scale.SelectedIndex = 0;
        }
        /// <summary>
        /// 日期按'yyyy-MM-dd'文本比较，月份按年*100+月、年份按年的数值比较
        /// </summary>
        private object Bound(DateTimePicker picker)
        {
            // With yyyy-MM-dd the text is 10 characters and is passed as text. With a format such
            // as yyyy-MM, text like 2023-05 becomes the int 202305, and yyyy text such as 2023
            // becomes 2023.
            string text = picker.Value.ToString(picker.CustomFormat);
            return text.Length == 10 ? (object)text : Convert.ToInt32(text.Replace("-", ""));
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void btn_query_Click(object sender, EventArgs e)
        {
            int scale = cmb_scale.SelectedIndex;//0为全部
            // Parameters follow the placeholder order start, end, min, max. For 全部 the range is 1
            // to G_Scale_Num; otherwise both bounds are the chosen scale, e.g. index 3 gives
            // between 3 and 3.
            DataTable table = select.select_serch_string(sql, new OleDbParameter("@star", Bound(DateTimeStar)), new OleDbParameter("@end", Bound(DateTimeEnd)),
                new OleDbParameter("@scale_min", scale == 0 ? 1 : scale), new OleDbParameter("@scale_max", scale == 0 ? Model_Class.G_Scale_Num : scale));
            dgv_crop.DataSource = table;
            // The query's column aliases are tbReportSet column names, so each grid column's Name
            // selects its flag in the first settings row. This needs a row for rs_type, and only
            // the text True shows a column.
            using (DataTable dt = select.select_serch_string("select * from tbReportSet where rs_type=?", new OleDbParameter("@rs_type", rs_type)))
            {
                for (int i = 0; i < dgv_crop.Columns.Count; i++)
                {
                    dgv_crop.Columns[i].HeaderText = headers[i];
                    dgv_crop.Columns[i].Visible = dt.Rows[0][dgv_crop.Columns[i].Name].ToString() == "True";
                }
            }
            // The format takes effect only when the first column holds formattable values such as
            // dates.
            dgv_crop.Columns[0].DefaultCellStyle.Format = first_column_format;
            if (table.Rows.Count == 0)
                MessageBox.Show("没有查询到数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 导出显示的列和行，每次导出重写当天的文件
        /// </summary>
        private void btn_export_Click(object sender, EventArgs e)
        {
            // Columns are taken in column-index order, and hidden report columns never reach the
            // sheet.
            DataGridViewColumn[] columns = dgv_crop.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToArray();
            if (columns.Length == 0)
            {
                MessageBox.Show("没有可导出的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Directory.CreateDirectory(Application.StartupPath + "\\报表");
            FileInfo file = new FileInfo(Application.StartupPath + "\\报表\\" + title + DateTime.Now.ToString("yyyy-MM-dd") + ".xlsx");
            // Delete does nothing if the file is missing. Removing the file first makes the
            // package start an empty workbook instead of loading that day's earlier export.
            file.Delete();
            using (ExcelPackage excelPackage = new ExcelPackage(file))
            {
                ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets.Add(title);
                excelWorksheet.Cells.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                excelWorksheet.Cells.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                excelWorksheet.Cells.Style.Font.Name = "楷体";
                excelWorksheet.Cells.Style.Font.Size = 12f;
                excelWorksheet.DefaultRowHeight = 20.0;
                // Row 1 is a merged title across all exported columns, row 2 holds the headers,
                // and grid row r lands on sheet row r + 3.
                excelWorksheet.Cells[1, 1, 1, columns.Length].Merge = true;
                excelWorksheet.Cells[1, 1].Style.Font.Bold = true;
                excelWorksheet.Cells[1, 1].Style.Font.Size = 18f;
                excelWorksheet.Cells[1, 1].Value = DateTimeStar.Text + "--" + DateTimeEnd.Text + title + "报表";
                excelWorksheet.Row(1).Height = 36.0;
                excelWorksheet.Row(2).Style.Font.Bold = true;
                excelWorksheet.Row(2).Height = 25.0;
                for (int i = 0; i < columns.Length; i++)
                {
                    excelWorksheet.Cells[2, i + 1].Value = columns[i].HeaderText;
                    excelWorksheet.Column(i + 1).Width = 16;
                    // FormattedValue keeps the grid's display text, including the first-column
                    // format.
                    for (int r = 0; r < dgv_crop.Rows.Count; r++)
                        excelWorksheet.Cells[r + 3, i + 1].Value = dgv_crop.Rows[r].Cells[columns[i].Index].FormattedValue.ToString();
                }
                // The border spans the header row through the last data row, e.g. 5 grid rows give
                // sheet rows 2 to 7.
                Border border = excelWorksheet.Cells[2, 1, dgv_crop.Rows.Count + 2, columns.Length].Style.Border;
                border.Left.Style = border.Top.Style = border.Right.Style = border.Bottom.Style = ExcelBorderStyle.Thin;
                excelPackage.Save();
            }
            MessageBox.Show("报表已导出到" + file.FullName + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
