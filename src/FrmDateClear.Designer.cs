namespace BeltScale
{
    partial class FrmDateClear
    {
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cmbscalenumber;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button Button1;
        internal System.Windows.Forms.RadioButton RadioButton1;
        internal System.Windows.Forms.RadioButton RadioButton2;
        internal System.Windows.Forms.RadioButton RadioButton3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox txt_scale_comm;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_scale_address;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_scale_name;
        internal System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_scale_use;
        internal System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_info;
        private System.Windows.Forms.GroupBox gbtype;
        internal System.Windows.Forms.RadioButton rdb_second;
        internal System.Windows.Forms.RadioButton rdb_first;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDateClear));
            this.Label2 = new System.Windows.Forms.Label();
            this.cmbscalenumber = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Button1 = new System.Windows.Forms.Button();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.RadioButton2 = new System.Windows.Forms.RadioButton();
            this.RadioButton3 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txt_scale_comm = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_scale_address = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_scale_name = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_scale_use = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_info = new System.Windows.Forms.Label();
            this.gbtype = new System.Windows.Forms.GroupBox();
            this.rdb_second = new System.Windows.Forms.RadioButton();
            this.rdb_first = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.gbtype.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label2.ForeColor = System.Drawing.Color.Red;
            this.Label2.Location = new System.Drawing.Point(127, 30);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(331, 16);
            this.Label2.TabIndex = 10;
            this.Label2.Text = "警告：数据清空后无法恢复，请谨慎操作！";
            // 
            // cmbscalenumber
            // 
            this.cmbscalenumber.FormattingEnabled = true;
            this.cmbscalenumber.Location = new System.Drawing.Point(291, 65);
            this.cmbscalenumber.Name = "cmbscalenumber";
            this.cmbscalenumber.Size = new System.Drawing.Size(79, 24);
            this.cmbscalenumber.TabIndex = 12;
            this.cmbscalenumber.Tag = "";
            this.cmbscalenumber.SelectedIndexChanged += new System.EventHandler(this.cmbscalenumber_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(214, 69);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(72, 16);
            this.Label1.TabIndex = 11;
            this.Label1.Text = "选择秤号";
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(246, 381);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(93, 33);
            this.Button1.TabIndex = 13;
            this.Button1.Text = "清空数据";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // RadioButton1
            // 
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Checked = true;
            this.RadioButton1.Location = new System.Drawing.Point(88, 226);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(138, 20);
            this.RadioButton1.TabIndex = 14;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "仅清空电脑数据";
            this.RadioButton1.UseVisualStyleBackColor = true;
            this.RadioButton1.CheckedChanged += new System.EventHandler(this.RadioButton1_CheckedChanged);
            // 
            // RadioButton2
            // 
            this.RadioButton2.AutoSize = true;
            this.RadioButton2.Location = new System.Drawing.Point(358, 226);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new System.Drawing.Size(138, 20);
            this.RadioButton2.TabIndex = 15;
            this.RadioButton2.Text = "仅清空仪表数据";
            this.RadioButton2.UseVisualStyleBackColor = true;
            this.RadioButton2.CheckedChanged += new System.EventHandler(this.RadioButton2_CheckedChanged);
            // 
            // RadioButton3
            // 
            this.RadioButton3.AutoSize = true;
            this.RadioButton3.Location = new System.Drawing.Point(88, 268);
            this.RadioButton3.Name = "RadioButton3";
            this.RadioButton3.Size = new System.Drawing.Size(170, 20);
            this.RadioButton3.TabIndex = 16;
            this.RadioButton3.Text = "清空电脑及仪表数据";
            this.RadioButton3.UseVisualStyleBackColor = true;
            this.RadioButton3.CheckedChanged += new System.EventHandler(this.RadioButton3_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Location = new System.Drawing.Point(500, 424);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(132, 72);
            this.panel1.TabIndex = 17;
            this.panel1.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(33, 44);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(75, 20);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "副累计";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(33, 9);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(75, 20);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "主累计";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // txt_scale_comm
            // 
            this.txt_scale_comm.Enabled = false;
            this.txt_scale_comm.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_scale_comm.Location = new System.Drawing.Point(133, 143);
            this.txt_scale_comm.Name = "txt_scale_comm";
            this.txt_scale_comm.Size = new System.Drawing.Size(100, 26);
            this.txt_scale_comm.TabIndex = 33;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(63, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 16);
            this.label6.TabIndex = 32;
            this.label6.Text = "端口号:";
            // 
            // txt_scale_address
            // 
            this.txt_scale_address.Enabled = false;
            this.txt_scale_address.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_scale_address.Location = new System.Drawing.Point(320, 143);
            this.txt_scale_address.Name = "txt_scale_address";
            this.txt_scale_address.Size = new System.Drawing.Size(201, 26);
            this.txt_scale_address.TabIndex = 31;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(250, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 16);
            this.label5.TabIndex = 30;
            this.label5.Text = "秤地址:";
            // 
            // txt_scale_name
            // 
            this.txt_scale_name.Enabled = false;
            this.txt_scale_name.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_scale_name.Location = new System.Drawing.Point(133, 105);
            this.txt_scale_name.Name = "txt_scale_name";
            this.txt_scale_name.Size = new System.Drawing.Size(388, 26);
            this.txt_scale_name.TabIndex = 29;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(63, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 16);
            this.label4.TabIndex = 28;
            this.label4.Text = "秤名称:";
            // 
            // txt_scale_use
            // 
            this.txt_scale_use.Enabled = false;
            this.txt_scale_use.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_scale_use.Location = new System.Drawing.Point(133, 181);
            this.txt_scale_use.Name = "txt_scale_use";
            this.txt_scale_use.Size = new System.Drawing.Size(100, 26);
            this.txt_scale_use.TabIndex = 35;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(49, 186);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 34;
            this.label7.Text = "是否使用:";
            // 
            // lbl_info
            // 
            this.lbl_info.AutoSize = true;
            this.lbl_info.ForeColor = System.Drawing.Color.Red;
            this.lbl_info.Location = new System.Drawing.Point(335, 272);
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.Size = new System.Drawing.Size(176, 16);
            this.lbl_info.TabIndex = 36;
            this.lbl_info.Text = "数据清空中，请稍后...";
            this.lbl_info.Visible = false;
            // 
            // gbtype
            // 
            this.gbtype.Controls.Add(this.rdb_second);
            this.gbtype.Controls.Add(this.rdb_first);
            this.gbtype.Location = new System.Drawing.Point(52, 308);
            this.gbtype.Name = "gbtype";
            this.gbtype.Size = new System.Drawing.Size(469, 57);
            this.gbtype.TabIndex = 37;
            this.gbtype.TabStop = false;
            this.gbtype.Text = "仪表数据清空类型";
            // 
            // rdb_second
            // 
            this.rdb_second.AutoSize = true;
            this.rdb_second.Location = new System.Drawing.Point(268, 25);
            this.rdb_second.Name = "rdb_second";
            this.rdb_second.Size = new System.Drawing.Size(106, 20);
            this.rdb_second.TabIndex = 16;
            this.rdb_second.Text = "清空副累重";
            this.rdb_second.UseVisualStyleBackColor = true;
            // 
            // rdb_first
            // 
            this.rdb_first.AutoSize = true;
            this.rdb_first.Checked = true;
            this.rdb_first.Location = new System.Drawing.Point(68, 25);
            this.rdb_first.Name = "rdb_first";
            this.rdb_first.Size = new System.Drawing.Size(106, 20);
            this.rdb_first.TabIndex = 15;
            this.rdb_first.TabStop = true;
            this.rdb_first.Text = "清空主累重";
            this.rdb_first.UseVisualStyleBackColor = true;
            // 
            // FrmDateClear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(570, 427);
            this.Controls.Add(this.gbtype);
            this.Controls.Add(this.lbl_info);
            this.Controls.Add(this.txt_scale_use);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_scale_comm);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_scale_address);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_scale_name);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.RadioButton3);
            this.Controls.Add(this.RadioButton2);
            this.Controls.Add(this.RadioButton1);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.cmbscalenumber);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label2);
            this.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDateClear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "清空数据";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDateClear_FormClosing);
            this.Load += new System.EventHandler(this.FrmDateClear_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbtype.ResumeLayout(false);
            this.gbtype.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
