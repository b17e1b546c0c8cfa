namespace BeltScale
{
    partial class FrmHardDiskInfo
    {
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_serial_number;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_register_code;
        private System.Windows.Forms.Button btn_register;
        internal System.Windows.Forms.Label Label19;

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
            this.txt_serial_number = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_register_code = new System.Windows.Forms.TextBox();
            this.btn_register = new System.Windows.Forms.Button();
            this.Label19 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "硬盘序列号:";
            // 
            // txt_serial_number
            // 
            this.txt_serial_number.Location = new System.Drawing.Point(162, 35);
            this.txt_serial_number.Name = "txt_serial_number";
            this.txt_serial_number.ReadOnly = true;
            this.txt_serial_number.Size = new System.Drawing.Size(260, 26);
            this.txt_serial_number.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(92, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "注册码:";
            // 
            // txt_register_code
            // 
            this.txt_register_code.Location = new System.Drawing.Point(162, 85);
            this.txt_register_code.Name = "txt_register_code";
            this.txt_register_code.Size = new System.Drawing.Size(260, 26);
            this.txt_register_code.TabIndex = 3;
            // 
            // btn_register
            // 
            this.btn_register.Location = new System.Drawing.Point(200, 135);
            this.btn_register.Name = "btn_register";
            this.btn_register.Size = new System.Drawing.Size(93, 33);
            this.btn_register.TabIndex = 4;
            this.btn_register.Text = "注册";
            this.btn_register.UseVisualStyleBackColor = true;
            this.btn_register.Click += new System.EventHandler(this.btn_register_Click);
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.ForeColor = System.Drawing.Color.Red;
            this.Label19.Location = new System.Drawing.Point(60, 190);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(360, 16);
            this.Label19.TabIndex = 5;
            this.Label19.Text = "注：软件未注册，请将硬盘序列号发给供应商获取注册码";
            // 
            // FrmHardDiskInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(490, 230);
            this.Controls.Add(this.Label19);
            this.Controls.Add(this.btn_register);
            this.Controls.Add(this.txt_register_code);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_serial_number);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHardDiskInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件注册";
            this.Load += new System.EventHandler(this.FrmHardDiskInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
