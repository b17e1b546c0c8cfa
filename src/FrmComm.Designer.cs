namespace BeltScale
{
    partial class FrmComm
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbscalenumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_scale_name;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_scale_comm;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_scale_baudrate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_scale_address;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_scale_use;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_scale_type;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_scale_coefficient;
        private System.Windows.Forms.Button btn_save;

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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbscalenumber = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_scale_name = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_scale_comm = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_scale_baudrate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_scale_address = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_scale_use = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_scale_type = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_scale_coefficient = new System.Windows.Forms.TextBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 34);
            this.label1.Name = "label1";
            this.label1.Text = "秤号:";
            // 
            // cmbscalenumber
            // 
            this.cmbscalenumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbscalenumber.Location = new System.Drawing.Point(130, 30);
            this.cmbscalenumber.Name = "cmbscalenumber";
            this.cmbscalenumber.Size = new System.Drawing.Size(140, 26);
            this.cmbscalenumber.TabIndex = 0;
            this.cmbscalenumber.SelectedIndexChanged += new System.EventHandler(this.cmbscalenumber_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 79);
            this.label2.Name = "label2";
            this.label2.Text = "秤名称:";
            // 
            // txt_scale_name
            // 
            this.txt_scale_name.Location = new System.Drawing.Point(130, 75);
            this.txt_scale_name.Name = "txt_scale_name";
            this.txt_scale_name.Size = new System.Drawing.Size(400, 26);
            this.txt_scale_name.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 124);
            this.label3.Name = "label3";
            this.label3.Text = "端口号:";
            // 
            // txt_scale_comm
            // 
            this.txt_scale_comm.Location = new System.Drawing.Point(130, 120);
            this.txt_scale_comm.Name = "txt_scale_comm";
            this.txt_scale_comm.Size = new System.Drawing.Size(140, 26);
            this.txt_scale_comm.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(300, 124);
            this.label4.Name = "label4";
            this.label4.Text = "波特率:";
            // 
            // txt_scale_baudrate
            // 
            this.txt_scale_baudrate.Location = new System.Drawing.Point(390, 120);
            this.txt_scale_baudrate.Name = "txt_scale_baudrate";
            this.txt_scale_baudrate.Size = new System.Drawing.Size(140, 26);
            this.txt_scale_baudrate.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(40, 169);
            this.label5.Name = "label5";
            this.label5.Text = "秤地址:";
            // 
            // txt_scale_address
            // 
            this.txt_scale_address.Location = new System.Drawing.Point(130, 165);
            this.txt_scale_address.Name = "txt_scale_address";
            this.txt_scale_address.Size = new System.Drawing.Size(140, 26);
            this.txt_scale_address.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(300, 169);
            this.label6.Name = "label6";
            this.label6.Text = "是否使用:";
            // 
            // cmb_scale_use
            // 
            this.cmb_scale_use.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_scale_use.Items.AddRange(new object[] { "是", "否" });
            this.cmb_scale_use.Location = new System.Drawing.Point(390, 165);
            this.cmb_scale_use.Name = "cmb_scale_use";
            this.cmb_scale_use.Size = new System.Drawing.Size(140, 26);
            this.cmb_scale_use.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(40, 214);
            this.label7.Name = "label7";
            this.label7.Text = "仪表类型:";
            // 
            // cmb_scale_type
            // 
            this.cmb_scale_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_scale_type.Items.AddRange(new object[] { "1", "2", "3" });
            this.cmb_scale_type.Location = new System.Drawing.Point(130, 210);
            this.cmb_scale_type.Name = "cmb_scale_type";
            this.cmb_scale_type.Size = new System.Drawing.Size(140, 26);
            this.cmb_scale_type.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(300, 214);
            this.label8.Name = "label8";
            this.label8.Text = "系数:";
            // 
            // txt_scale_coefficient
            // 
            this.txt_scale_coefficient.Location = new System.Drawing.Point(390, 210);
            this.txt_scale_coefficient.Name = "txt_scale_coefficient";
            this.txt_scale_coefficient.Size = new System.Drawing.Size(140, 26);
            this.txt_scale_coefficient.TabIndex = 7;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(430, 260);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(100, 32);
            this.btn_save.TabIndex = 8;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // FrmComm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(580, 320);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbscalenumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_scale_name);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_scale_comm);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_scale_baudrate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_scale_address);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmb_scale_use);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmb_scale_type);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_scale_coefficient);
            this.Controls.Add(this.btn_save);
            this.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmComm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通信设置";
            this.Load += new System.EventHandler(this.FrmComm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
