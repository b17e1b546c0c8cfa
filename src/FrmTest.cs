/*
 * Builds an Excel workbook with EPPlus when button1 is clicked. The sheet has a merged title
 * naming the two picker values, a bold header row from tRowName with widths from tWidth, two data
 * rows fixed in code, and thin borders. The picked dates appear only in the title.
 */
using System;
using System.Windows.Forms;

namespace BeltScale
{
    public class FrmTest : Form
    {
        private Button button1;

        internal DateTimePicker DateTimeEnd;

        internal Label Label1;

        internal DateTimePicker DateTimeStar;

        internal Label Label7;
        /// <summary>
        /// This counts columns, not rows. It limits the header loop and the merged title, so it
        /// must stay at most 9, the last index of tRowName and tWidth.
        /// </summary>
        private int tRows = 6;
        /// <summary>
        /// Entry i labels sheet column i, so entry 0 is never read, and neither are entries 7 to 9
        /// while tRows is 6.
        /// </summary>
        private string[] tRowName = new string[]
        {
        "",
        "日期",
        "秤编号",
        "秤名称",
        "班次",
        "班产量",
        "运行时间",
        "",
        "",
        ""
        };
        private int[] tWidth = new int[]
        {
        12,
        16,
        10,
        20,
        10,
        16,
        12,
        12,
        12,
        12
        };

        private System.ComponentModel.IContainer components = null;

        public FrmTest()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The file name uses today's date, not the chosen range, so a second run on the same
            // day replaces that day's workbook.
            System.IO.Directory.CreateDirectory(Application.StartupPath + "\\报表");
            System.IO.FileInfo file = new System.IO.FileInfo(Application.StartupPath + "\\报表\\班产量" + DateTime.Now.ToString("yyyy-MM-dd") + ".xlsx");
            // Deleting the old file makes ExcelPackage start from an empty workbook, so the
            // worksheet added below cannot clash with a sheet of the same name.
            file.Delete();
            using (OfficeOpenXml.ExcelPackage excelPackage = new OfficeOpenXml.ExcelPackage(file))
            {
                OfficeOpenXml.ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets.Add("班产量");
                excelWorksheet.Cells.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                excelWorksheet.Cells.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
                excelWorksheet.Cells.Style.Font.Name = "楷体";
                excelWorksheet.Cells.Style.Font.Size = 12f;
                excelWorksheet.Cells[1, 1, 1, tRows].Merge = true;
                excelWorksheet.Cells[1, 1].Style.Font.Bold = true;
                excelWorksheet.Cells[1, 1].Style.Font.Size = 18f;
                excelWorksheet.Cells[1, 1].Value = DateTimeStar.Text + "--" + DateTimeEnd.Text + "班产量报表";
                excelWorksheet.Row(1).Height = 36.0;
                excelWorksheet.Row(2).Style.Font.Bold = true;
                excelWorksheet.Row(2).Height = 25.0;
                for (int i = 1; i <= tRows; i++)
                {
                    // For i = 1, cell A2 gets tRowName[1] and column A gets width tWidth[1] = 16.
                    excelWorksheet.Cells[2, i].Value = tRowName[i];
                    excelWorksheet.Column(i).Width = tWidth[i];
                }
                excelWorksheet.Row(3).Height = 20.0;
                // These values are written as strings, so Excel stores the date, output and run
                // time as text.
                excelWorksheet.Cells[3, 1].Value = "2021-09-15";
                excelWorksheet.Cells[3, 2].Value = "1";
                excelWorksheet.Cells[3, 3].Value = "产量监控1";
                excelWorksheet.Cells[3, 4].Value = "晚班";
                excelWorksheet.Cells[3, 5].Value = "69853.623";
                excelWorksheet.Cells[3, 6].Value = "23";
                excelWorksheet.Row(4).Height = 20.0;
                excelWorksheet.Cells[4, 1].Value = "2021-09-15";
                excelWorksheet.Cells[4, 2].Value = "1";
                excelWorksheet.Cells[4, 3].Value = "产量监控1";
                excelWorksheet.Cells[4, 4].Value = "晚班";
                excelWorksheet.Cells[4, 5].Value = "69853.623";
                excelWorksheet.Cells[4, 6].Value = "23";
                // The border range is fixed at rows 2 to 4 and columns 1 to 6 and does not follow
                // tRows.
                excelWorksheet.Cells[2, 1, 4, 6].Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                excelWorksheet.Cells[2, 1, 4, 6].Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                excelWorksheet.Cells[2, 1, 4, 6].Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                excelWorksheet.Cells[2, 1, 4, 6].Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                excelPackage.Save();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            button1 = new System.Windows.Forms.Button();
            DateTimeEnd = new System.Windows.Forms.DateTimePicker();
            Label1 = new System.Windows.Forms.Label();
            DateTimeStar = new System.Windows.Forms.DateTimePicker();
            Label7 = new System.Windows.Forms.Label();
            SuspendLayout();
            button1.Location = new System.Drawing.Point(268, 175);
            button1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(100, 31);
            button1.TabIndex = 41;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            DateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            DateTimeEnd.Location = new System.Drawing.Point(402, 57);
            DateTimeEnd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            DateTimeEnd.Name = "DateTimeEnd";
            DateTimeEnd.Size = new System.Drawing.Size(160, 26);
            DateTimeEnd.TabIndex = 75;
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(362, 64);
            Label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(24, 16);
            Label1.TabIndex = 74;
            Label1.Text = "至";
            DateTimeStar.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            DateTimeStar.Location = new System.Drawing.Point(189, 57);
            DateTimeStar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            DateTimeStar.Name = "DateTimeStar";
            DateTimeStar.Size = new System.Drawing.Size(164, 26);
            DateTimeStar.TabIndex = 73;
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(89, 64);
            Label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(72, 16);
            Label7.TabIndex = 72;
            Label7.Text = "选择日期";
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(674, 310);
            Controls.Add(DateTimeEnd);
            Controls.Add(Label1);
            Controls.Add(DateTimeStar);
            Controls.Add(Label7);
            Controls.Add(button1);
            Font = new System.Drawing.Font("楷体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Name = "FrmTest";
            Text = "FrmTest";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
