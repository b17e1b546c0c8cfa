/*
 * Lets the user edit the company name and system name held in Model.Model_Class. On load, the two
 * text boxes are filled from those static values. On save, the form rejects empty input, writes
 * both names to tbSystemPar through Operation.Update, and updates Model_Class only if the update
 * reports affected rows.
 */
using System;
using System.Windows.Forms;

namespace BeltScale
{
    public class FrmSystemSet : Form
    {
        private Button btnXG;

        internal TextBox txt_system_name;

        internal Label Label26;

        internal TextBox txt_company_name;

        internal Label label1;

        internal Label Label19;
        private BeltScale.Operation.Update update = new BeltScale.Operation.Update();


        private System.ComponentModel.IContainer components = null;

        public FrmSystemSet()
        {
            InitializeComponent();
        }

        private void FrmSystemSet_Load(object sender, EventArgs e)
        {
            txt_company_name.Text = Model.Model_Class.company_name;
            txt_system_name.Text = Model.Model_Class.str_sysname;
        }

        private void btnXG_Click(object sender, EventArgs e)
        {
            // The company name is checked first, so when both boxes are empty only the company
            // prompt appears; text made only of spaces passes both checks.
            if (txt_company_name.Text == "")
            {
                MessageBox.Show("请输入公司名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (txt_system_name.Text == "")
            {
                MessageBox.Show("请输入系统名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Each single quote is doubled so it stays inside its SQL literal, e.g. O'Neil
                // becomes O''Neil. With no WHERE clause, every row of tbSystemPar gets both
                // columns.
                string sql = "update tbSystemPar set company_name='" + txt_company_name.Text.Replace("'", "''") + "',system_name='" + txt_system_name.Text.Replace("'", "''") + "'";
                if (update.update_sql(sql) > 0)
                {
                    MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // This runs only after a successful update, so a failed save leaves
                    // Model_Class with the old names.
                    Model.Model_Class.company_name = txt_company_name.Text;
                    Model.Model_Class.str_sysname = txt_system_name.Text;
                }
                else
                {
                    MessageBox.Show("保存失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSystemSet));
            btnXG = new System.Windows.Forms.Button();
            txt_system_name = new System.Windows.Forms.TextBox();
            Label26 = new System.Windows.Forms.Label();
            txt_company_name = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            Label19 = new System.Windows.Forms.Label();
            SuspendLayout();
            btnXG.Location = new System.Drawing.Point(225, 162);
            btnXG.Margin = new System.Windows.Forms.Padding(2);
            btnXG.Name = "btnXG";
            btnXG.Size = new System.Drawing.Size(72, 26);
            btnXG.TabIndex = 76;
            btnXG.Text = "保存";
            btnXG.UseVisualStyleBackColor = true;
            btnXG.Click += new System.EventHandler(btnXG_Click);
            txt_system_name.Font = new System.Drawing.Font("楷体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            txt_system_name.Location = new System.Drawing.Point(182, 103);
            txt_system_name.Name = "txt_system_name";
            txt_system_name.Size = new System.Drawing.Size(250, 26);
            txt_system_name.TabIndex = 78;
            Label26.AutoSize = true;
            Label26.Font = new System.Drawing.Font("楷体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            Label26.Location = new System.Drawing.Point(91, 106);
            Label26.Name = "Label26";
            Label26.Size = new System.Drawing.Size(85, 16);
            Label26.TabIndex = 77;
            Label26.Text = "系统名称:";
            Label26.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            txt_company_name.Font = new System.Drawing.Font("楷体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            txt_company_name.Location = new System.Drawing.Point(182, 34);
            txt_company_name.Name = "txt_company_name";
            txt_company_name.Size = new System.Drawing.Size(250, 26);
            txt_company_name.TabIndex = 80;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("楷体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            label1.Location = new System.Drawing.Point(91, 37);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(85, 16);
            label1.TabIndex = 79;
            label1.Text = "公司名称:";
            label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            Label19.AutoSize = true;
            Label19.Font = new System.Drawing.Font("楷体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            Label19.ForeColor = System.Drawing.Color.Red;
            Label19.Location = new System.Drawing.Point(130, 225);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(263, 16);
            Label19.TabIndex = 81;
            Label19.Text = "注：名称修改后需重启程序才生效";
            AutoScaleDimensions = new System.Drawing.SizeF(9f, 16f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(523, 273);
            Controls.Add(Label19);
            Controls.Add(txt_company_name);
            Controls.Add(label1);
            Controls.Add(txt_system_name);
            Controls.Add(Label26);
            Controls.Add(btnXG);
            Font = new System.Drawing.Font("楷体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSystemSet";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "名称设置";
            Load += new System.EventHandler(FrmSystemSet_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
