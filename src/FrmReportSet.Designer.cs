namespace BeltScale
{
    partial class FrmReportSet
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReportSet));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_h_crop = new System.Windows.Forms.CheckBox();
            this.cb_h_name = new System.Windows.Forms.CheckBox();
            this.cb_h_code = new System.Windows.Forms.CheckBox();
            this.cb_h_hour = new System.Windows.Forms.CheckBox();
            this.cb_h_date = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cb_c_runtime = new System.Windows.Forms.CheckBox();
            this.cb_c_crop = new System.Windows.Forms.CheckBox();
            this.cb_c_name = new System.Windows.Forms.CheckBox();
            this.cb_c_code = new System.Windows.Forms.CheckBox();
            this.cb_c_class = new System.Windows.Forms.CheckBox();
            this.cb_c_date = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cb_d_runtime = new System.Windows.Forms.CheckBox();
            this.cb_d_crop = new System.Windows.Forms.CheckBox();
            this.cb_d_name = new System.Windows.Forms.CheckBox();
            this.cb_d_code = new System.Windows.Forms.CheckBox();
            this.cb_d_date = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cb_m_runtime = new System.Windows.Forms.CheckBox();
            this.cb_m_crop = new System.Windows.Forms.CheckBox();
            this.cb_m_name = new System.Windows.Forms.CheckBox();
            this.cb_m_code = new System.Windows.Forms.CheckBox();
            this.cb_m_date = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cb_y_crop = new System.Windows.Forms.CheckBox();
            this.cb_y_name = new System.Windows.Forms.CheckBox();
            this.cb_y_code = new System.Windows.Forms.CheckBox();
            this.cb_y_month = new System.Windows.Forms.CheckBox();
            this.cb_y_year = new System.Windows.Forms.CheckBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_h_crop);
            this.groupBox1.Controls.Add(this.cb_h_name);
            this.groupBox1.Controls.Add(this.cb_h_code);
            this.groupBox1.Controls.Add(this.cb_h_hour);
            this.groupBox1.Controls.Add(this.cb_h_date);
            this.groupBox1.Location = new System.Drawing.Point(12, 54);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(146, 251);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "时产量";
            // 
            // cb_h_crop
            // 
            this.cb_h_crop.AutoSize = true;
            this.cb_h_crop.Location = new System.Drawing.Point(28, 207);
            this.cb_h_crop.Name = "cb_h_crop";
            this.cb_h_crop.Size = new System.Drawing.Size(75, 20);
            this.cb_h_crop.TabIndex = 4;
            this.cb_h_crop.Text = "时产量";
            this.cb_h_crop.UseVisualStyleBackColor = true;
            // 
            // cb_h_name
            // 
            this.cb_h_name.AutoSize = true;
            this.cb_h_name.Location = new System.Drawing.Point(28, 121);
            this.cb_h_name.Name = "cb_h_name";
            this.cb_h_name.Size = new System.Drawing.Size(75, 20);
            this.cb_h_name.TabIndex = 3;
            this.cb_h_name.Text = "秤名称";
            this.cb_h_name.UseVisualStyleBackColor = true;
            // 
            // cb_h_code
            // 
            this.cb_h_code.AutoSize = true;
            this.cb_h_code.Location = new System.Drawing.Point(28, 78);
            this.cb_h_code.Name = "cb_h_code";
            this.cb_h_code.Size = new System.Drawing.Size(75, 20);
            this.cb_h_code.TabIndex = 2;
            this.cb_h_code.Text = "秤编号";
            this.cb_h_code.UseVisualStyleBackColor = true;
            // 
            // cb_h_hour
            // 
            this.cb_h_hour.AutoSize = true;
            this.cb_h_hour.Location = new System.Drawing.Point(28, 164);
            this.cb_h_hour.Name = "cb_h_hour";
            this.cb_h_hour.Size = new System.Drawing.Size(43, 20);
            this.cb_h_hour.TabIndex = 1;
            this.cb_h_hour.Text = "时";
            this.cb_h_hour.UseVisualStyleBackColor = true;
            // 
            // cb_h_date
            // 
            this.cb_h_date.AutoSize = true;
            this.cb_h_date.Location = new System.Drawing.Point(28, 35);
            this.cb_h_date.Name = "cb_h_date";
            this.cb_h_date.Size = new System.Drawing.Size(59, 20);
            this.cb_h_date.TabIndex = 0;
            this.cb_h_date.Text = "日期";
            this.cb_h_date.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cb_c_runtime);
            this.groupBox2.Controls.Add(this.cb_c_crop);
            this.groupBox2.Controls.Add(this.cb_c_name);
            this.groupBox2.Controls.Add(this.cb_c_code);
            this.groupBox2.Controls.Add(this.cb_c_class);
            this.groupBox2.Controls.Add(this.cb_c_date);
            this.groupBox2.Location = new System.Drawing.Point(209, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(146, 292);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "班产量";
            // 
            // cb_c_runtime
            // 
            this.cb_c_runtime.AutoSize = true;
            this.cb_c_runtime.Location = new System.Drawing.Point(28, 249);
            this.cb_c_runtime.Name = "cb_c_runtime";
            this.cb_c_runtime.Size = new System.Drawing.Size(91, 20);
            this.cb_c_runtime.TabIndex = 5;
            this.cb_c_runtime.Text = "运行时间";
            this.cb_c_runtime.UseVisualStyleBackColor = true;
            // 
            // cb_c_crop
            // 
            this.cb_c_crop.AutoSize = true;
            this.cb_c_crop.Location = new System.Drawing.Point(28, 207);
            this.cb_c_crop.Name = "cb_c_crop";
            this.cb_c_crop.Size = new System.Drawing.Size(75, 20);
            this.cb_c_crop.TabIndex = 4;
            this.cb_c_crop.Text = "班产量";
            this.cb_c_crop.UseVisualStyleBackColor = true;
            // 
            // cb_c_name
            // 
            this.cb_c_name.AutoSize = true;
            this.cb_c_name.Location = new System.Drawing.Point(28, 121);
            this.cb_c_name.Name = "cb_c_name";
            this.cb_c_name.Size = new System.Drawing.Size(75, 20);
            this.cb_c_name.TabIndex = 3;
            this.cb_c_name.Text = "秤名称";
            this.cb_c_name.UseVisualStyleBackColor = true;
            // 
            // cb_c_code
            // 
            this.cb_c_code.AutoSize = true;
            this.cb_c_code.Location = new System.Drawing.Point(28, 78);
            this.cb_c_code.Name = "cb_c_code";
            this.cb_c_code.Size = new System.Drawing.Size(75, 20);
            this.cb_c_code.TabIndex = 2;
            this.cb_c_code.Text = "秤编号";
            this.cb_c_code.UseVisualStyleBackColor = true;
            // 
            // cb_c_class
            // 
            this.cb_c_class.AutoSize = true;
            this.cb_c_class.Location = new System.Drawing.Point(28, 164);
            this.cb_c_class.Name = "cb_c_class";
            this.cb_c_class.Size = new System.Drawing.Size(59, 20);
            this.cb_c_class.TabIndex = 1;
            this.cb_c_class.Text = "班次";
            this.cb_c_class.UseVisualStyleBackColor = true;
            // 
            // cb_c_date
            // 
            this.cb_c_date.AutoSize = true;
            this.cb_c_date.Location = new System.Drawing.Point(28, 35);
            this.cb_c_date.Name = "cb_c_date";
            this.cb_c_date.Size = new System.Drawing.Size(59, 20);
            this.cb_c_date.TabIndex = 0;
            this.cb_c_date.Text = "日期";
            this.cb_c_date.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cb_d_runtime);
            this.groupBox3.Controls.Add(this.cb_d_crop);
            this.groupBox3.Controls.Add(this.cb_d_name);
            this.groupBox3.Controls.Add(this.cb_d_code);
            this.groupBox3.Controls.Add(this.cb_d_date);
            this.groupBox3.Location = new System.Drawing.Point(406, 54);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(146, 251);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "日产量";
            // 
            // cb_d_runtime
            // 
            this.cb_d_runtime.AutoSize = true;
            this.cb_d_runtime.Location = new System.Drawing.Point(28, 207);
            this.cb_d_runtime.Name = "cb_d_runtime";
            this.cb_d_runtime.Size = new System.Drawing.Size(91, 20);
            this.cb_d_runtime.TabIndex = 5;
            this.cb_d_runtime.Text = "运行时间";
            this.cb_d_runtime.UseVisualStyleBackColor = true;
            // 
            // cb_d_crop
            // 
            this.cb_d_crop.AutoSize = true;
            this.cb_d_crop.Location = new System.Drawing.Point(28, 164);
            this.cb_d_crop.Name = "cb_d_crop";
            this.cb_d_crop.Size = new System.Drawing.Size(75, 20);
            this.cb_d_crop.TabIndex = 4;
            this.cb_d_crop.Text = "日产量";
            this.cb_d_crop.UseVisualStyleBackColor = true;
            // 
            // cb_d_name
            // 
            this.cb_d_name.AutoSize = true;
            this.cb_d_name.Location = new System.Drawing.Point(28, 121);
            this.cb_d_name.Name = "cb_d_name";
            this.cb_d_name.Size = new System.Drawing.Size(75, 20);
            this.cb_d_name.TabIndex = 3;
            this.cb_d_name.Text = "秤名称";
            this.cb_d_name.UseVisualStyleBackColor = true;
            // 
            // cb_d_code
            // 
            this.cb_d_code.AutoSize = true;
            this.cb_d_code.Location = new System.Drawing.Point(28, 78);
            this.cb_d_code.Name = "cb_d_code";
            this.cb_d_code.Size = new System.Drawing.Size(75, 20);
            this.cb_d_code.TabIndex = 2;
            this.cb_d_code.Text = "秤编号";
            this.cb_d_code.UseVisualStyleBackColor = true;
            // 
            // cb_d_date
            // 
            this.cb_d_date.AutoSize = true;
            this.cb_d_date.Location = new System.Drawing.Point(28, 35);
            this.cb_d_date.Name = "cb_d_date";
            this.cb_d_date.Size = new System.Drawing.Size(59, 20);
            this.cb_d_date.TabIndex = 0;
            this.cb_d_date.Text = "日期";
            this.cb_d_date.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cb_m_runtime);
            this.groupBox4.Controls.Add(this.cb_m_crop);
            this.groupBox4.Controls.Add(this.cb_m_name);
            this.groupBox4.Controls.Add(this.cb_m_code);
            this.groupBox4.Controls.Add(this.cb_m_date);
            this.groupBox4.Location = new System.Drawing.Point(603, 54);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(146, 251);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "月产量";
            // 
            // cb_m_runtime
            // 
            this.cb_m_runtime.AutoSize = true;
            this.cb_m_runtime.Location = new System.Drawing.Point(28, 207);
            this.cb_m_runtime.Name = "cb_m_runtime";
            this.cb_m_runtime.Size = new System.Drawing.Size(91, 20);
            this.cb_m_runtime.TabIndex = 5;
            this.cb_m_runtime.Text = "运行时间";
            this.cb_m_runtime.UseVisualStyleBackColor = true;
            // 
            // cb_m_crop
            // 
            this.cb_m_crop.AutoSize = true;
            this.cb_m_crop.Location = new System.Drawing.Point(28, 164);
            this.cb_m_crop.Name = "cb_m_crop";
            this.cb_m_crop.Size = new System.Drawing.Size(75, 20);
            this.cb_m_crop.TabIndex = 4;
            this.cb_m_crop.Text = "日产量";
            this.cb_m_crop.UseVisualStyleBackColor = true;
            // 
            // cb_m_name
            // 
            this.cb_m_name.AutoSize = true;
            this.cb_m_name.Location = new System.Drawing.Point(28, 121);
            this.cb_m_name.Name = "cb_m_name";
            this.cb_m_name.Size = new System.Drawing.Size(75, 20);
            this.cb_m_name.TabIndex = 3;
            this.cb_m_name.Text = "秤名称";
            this.cb_m_name.UseVisualStyleBackColor = true;
            // 
            // cb_m_code
            // 
            this.cb_m_code.AutoSize = true;
            this.cb_m_code.Location = new System.Drawing.Point(28, 78);
            this.cb_m_code.Name = "cb_m_code";
            this.cb_m_code.Size = new System.Drawing.Size(75, 20);
            this.cb_m_code.TabIndex = 2;
            this.cb_m_code.Text = "秤编号";
            this.cb_m_code.UseVisualStyleBackColor = true;
            // 
            // cb_m_date
            // 
            this.cb_m_date.AutoSize = true;
            this.cb_m_date.Location = new System.Drawing.Point(28, 35);
            this.cb_m_date.Name = "cb_m_date";
            this.cb_m_date.Size = new System.Drawing.Size(59, 20);
            this.cb_m_date.TabIndex = 0;
            this.cb_m_date.Text = "日期";
            this.cb_m_date.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cb_y_crop);
            this.groupBox5.Controls.Add(this.cb_y_name);
            this.groupBox5.Controls.Add(this.cb_y_code);
            this.groupBox5.Controls.Add(this.cb_y_month);
            this.groupBox5.Controls.Add(this.cb_y_year);
            this.groupBox5.Location = new System.Drawing.Point(800, 54);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(146, 251);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "年产量";
            // 
            // cb_y_crop
            // 
            this.cb_y_crop.AutoSize = true;
            this.cb_y_crop.Location = new System.Drawing.Point(28, 207);
            this.cb_y_crop.Name = "cb_y_crop";
            this.cb_y_crop.Size = new System.Drawing.Size(75, 20);
            this.cb_y_crop.TabIndex = 5;
            this.cb_y_crop.Text = "月产量";
            this.cb_y_crop.UseVisualStyleBackColor = true;
            // 
            // cb_y_name
            // 
            this.cb_y_name.AutoSize = true;
            this.cb_y_name.Location = new System.Drawing.Point(28, 164);
            this.cb_y_name.Name = "cb_y_name";
            this.cb_y_name.Size = new System.Drawing.Size(75, 20);
            this.cb_y_name.TabIndex = 4;
            this.cb_y_name.Text = "秤名称";
            this.cb_y_name.UseVisualStyleBackColor = true;
            // 
            // cb_y_code
            // 
            this.cb_y_code.AutoSize = true;
            this.cb_y_code.Location = new System.Drawing.Point(28, 121);
            this.cb_y_code.Name = "cb_y_code";
            this.cb_y_code.Size = new System.Drawing.Size(59, 20);
            this.cb_y_code.TabIndex = 3;
            this.cb_y_code.Text = "秤号";
            this.cb_y_code.UseVisualStyleBackColor = true;
            // 
            // cb_y_month
            // 
            this.cb_y_month.AutoSize = true;
            this.cb_y_month.Location = new System.Drawing.Point(28, 78);
            this.cb_y_month.Name = "cb_y_month";
            this.cb_y_month.Size = new System.Drawing.Size(43, 20);
            this.cb_y_month.TabIndex = 2;
            this.cb_y_month.Text = "月";
            this.cb_y_month.UseVisualStyleBackColor = true;
            // 
            // cb_y_year
            // 
            this.cb_y_year.AutoSize = true;
            this.cb_y_year.Location = new System.Drawing.Point(28, 35);
            this.cb_y_year.Name = "cb_y_year";
            this.cb_y_year.Size = new System.Drawing.Size(43, 20);
            this.cb_y_year.TabIndex = 0;
            this.cb_y_year.Text = "年";
            this.cb_y_year.UseVisualStyleBackColor = true;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(434, 374);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(116, 39);
            this.btn_save.TabIndex = 5;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("楷体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "请勾选所需显示的项";
            // 
            // FrmReportSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(971, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmReportSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报表设置";
            this.Load += new System.EventHandler(this.FrmReportSet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cb_h_crop;
        private System.Windows.Forms.CheckBox cb_h_name;
        private System.Windows.Forms.CheckBox cb_h_code;
        private System.Windows.Forms.CheckBox cb_h_hour;
        private System.Windows.Forms.CheckBox cb_h_date;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cb_c_crop;
        private System.Windows.Forms.CheckBox cb_c_name;
        private System.Windows.Forms.CheckBox cb_c_code;
        private System.Windows.Forms.CheckBox cb_c_class;
        private System.Windows.Forms.CheckBox cb_c_date;
        private System.Windows.Forms.CheckBox cb_c_runtime;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cb_d_runtime;
        private System.Windows.Forms.CheckBox cb_d_crop;
        private System.Windows.Forms.CheckBox cb_d_name;
        private System.Windows.Forms.CheckBox cb_d_code;
        private System.Windows.Forms.CheckBox cb_d_date;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox cb_m_runtime;
        private System.Windows.Forms.CheckBox cb_m_crop;
        private System.Windows.Forms.CheckBox cb_m_name;
        private System.Windows.Forms.CheckBox cb_m_code;
        private System.Windows.Forms.CheckBox cb_m_date;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox cb_y_crop;
        private System.Windows.Forms.CheckBox cb_y_name;
        private System.Windows.Forms.CheckBox cb_y_code;
        private System.Windows.Forms.CheckBox cb_y_month;
        private System.Windows.Forms.CheckBox cb_y_year;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Label label1;
    }
}
