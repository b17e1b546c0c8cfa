namespace BeltScale
{
    partial class FrmMima
    {
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_old_password;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_new_password;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_confirm_password;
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
            this.txt_old_password = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_new_password = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_confirm_password = new System.Windows.Forms.TextBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 40);
            this.label1.Name = "label1";
            this.label1.Text = "原密码:";
            // 
            // txt_old_password
            // 
            this.txt_old_password.Location = new System.Drawing.Point(140, 35);
            this.txt_old_password.Name = "txt_old_password";
            this.txt_old_password.PasswordChar = '*';
            this.txt_old_password.Size = new System.Drawing.Size(170, 26);
            this.txt_old_password.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 85);
            this.label2.Name = "label2";
            this.label2.Text = "新密码:";
            // 
            // txt_new_password
            // 
            this.txt_new_password.Location = new System.Drawing.Point(140, 80);
            this.txt_new_password.Name = "txt_new_password";
            this.txt_new_password.PasswordChar = '*';
            this.txt_new_password.Size = new System.Drawing.Size(170, 26);
            this.txt_new_password.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 130);
            this.label3.Name = "label3";
            this.label3.Text = "确认密码:";
            // 
            // txt_confirm_password
            // 
            this.txt_confirm_password.Location = new System.Drawing.Point(140, 125);
            this.txt_confirm_password.Name = "txt_confirm_password";
            this.txt_confirm_password.PasswordChar = '*';
            this.txt_confirm_password.Size = new System.Drawing.Size(170, 26);
            this.txt_confirm_password.TabIndex = 2;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(135, 175);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(93, 33);
            this.btn_save.TabIndex = 3;
            this.btn_save.Text = "修改";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // FrmMima
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(370, 235);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.txt_confirm_password);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_new_password);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_old_password);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMima";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "密码修改";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
