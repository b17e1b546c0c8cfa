namespace BeltScale
{
    partial class FrmClasses
    {
        private System.Windows.Forms.DataGridView dgv_classes;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_begin_hour;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_begin_minute;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_end_hour;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_end_minute;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_belong;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Label lbl_note;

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
            this.dgv_classes = new System.Windows.Forms.DataGridView();
            this.col_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_begin_hour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_begin_minute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_end_hour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_end_minute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_belong = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btn_save = new System.Windows.Forms.Button();
            this.lbl_note = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_classes)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_classes
            // 
            this.dgv_classes.BackgroundColor = System.Drawing.Color.White;
            this.dgv_classes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_name, this.col_begin_hour, this.col_begin_minute, this.col_end_hour, this.col_end_minute, this.col_belong });
            this.dgv_classes.Location = new System.Drawing.Point(20, 20);
            this.dgv_classes.Name = "dgv_classes";
            this.dgv_classes.Size = new System.Drawing.Size(640, 170);
            this.dgv_classes.TabIndex = 0;
            // 
            // col_name
            // 
            this.col_name.HeaderText = "班次名称";
            this.col_name.Name = "col_name";
            this.col_name.Width = 120;
            // 
            // col_begin_hour
            // 
            this.col_begin_hour.HeaderText = "开始时";
            this.col_begin_hour.Name = "col_begin_hour";
            this.col_begin_hour.Width = 80;
            // 
            // col_begin_minute
            // 
            this.col_begin_minute.HeaderText = "开始分";
            this.col_begin_minute.Name = "col_begin_minute";
            this.col_begin_minute.Width = 80;
            // 
            // col_end_hour
            // 
            this.col_end_hour.HeaderText = "结束时";
            this.col_end_hour.Name = "col_end_hour";
            this.col_end_hour.Width = 80;
            // 
            // col_end_minute
            // 
            this.col_end_minute.HeaderText = "结束分";
            this.col_end_minute.Name = "col_end_minute";
            this.col_end_minute.Width = 80;
            // 
            // col_belong
            // 
            this.col_belong.HeaderText = "归属";
            this.col_belong.Items.AddRange(new object[] { "今日产量", "昨日产量", "明日产量" });
            this.col_belong.Name = "col_belong";
            this.col_belong.Width = 130;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(560, 205);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(100, 32);
            this.btn_save.TabIndex = 1;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // lbl_note
            // 
            this.lbl_note.AutoSize = true;
            this.lbl_note.ForeColor = System.Drawing.Color.Red;
            this.lbl_note.Location = new System.Drawing.Point(20, 213);
            this.lbl_note.Name = "lbl_note";
            this.lbl_note.Text = "注：班次最多四个，修改后需重启程序才生效";
            // 
            // FrmClasses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(680, 255);
            this.Controls.Add(this.lbl_note);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.dgv_classes);
            this.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmClasses";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "班次设置";
            this.Load += new System.EventHandler(this.FrmClasses_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_classes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
