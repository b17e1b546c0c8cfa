namespace BeltScale
{
    partial class FrmCrop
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
            this.Label7 = new System.Windows.Forms.Label();
            this.DateTimeStar = new System.Windows.Forms.DateTimePicker();
            this.Label1 = new System.Windows.Forms.Label();
            this.DateTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.Label2 = new System.Windows.Forms.Label();
            this.cmb_scale = new System.Windows.Forms.ComboBox();
            this.btn_query = new System.Windows.Forms.Button();
            this.btn_export = new System.Windows.Forms.Button();
            this.dgv_crop = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_crop)).BeginInit();
            this.SuspendLayout();
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(20, 24);
            this.Label7.Name = "Label7";
            this.Label7.Text = "选择日期";
            // 
            // DateTimeStar
            // 
            this.DateTimeStar.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimeStar.Location = new System.Drawing.Point(100, 19);
            this.DateTimeStar.Name = "DateTimeStar";
            this.DateTimeStar.Size = new System.Drawing.Size(150, 26);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(260, 24);
            this.Label1.Name = "Label1";
            this.Label1.Text = "至";
            // 
            // DateTimeEnd
            // 
            this.DateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimeEnd.Location = new System.Drawing.Point(292, 19);
            this.DateTimeEnd.Name = "DateTimeEnd";
            this.DateTimeEnd.Size = new System.Drawing.Size(150, 26);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(465, 24);
            this.Label2.Name = "Label2";
            this.Label2.Text = "选择秤号";
            // 
            // cmb_scale
            // 
            this.cmb_scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_scale.Location = new System.Drawing.Point(545, 20);
            this.cmb_scale.Name = "cmb_scale";
            this.cmb_scale.Size = new System.Drawing.Size(80, 24);
            // 
            // btn_query
            // 
            this.btn_query.Location = new System.Drawing.Point(650, 16);
            this.btn_query.Name = "btn_query";
            this.btn_query.Size = new System.Drawing.Size(93, 33);
            this.btn_query.Text = "查询";
            this.btn_query.UseVisualStyleBackColor = true;
            this.btn_query.Click += new System.EventHandler(this.btn_query_Click);
            // 
            // btn_export
            // 
            this.btn_export.Location = new System.Drawing.Point(760, 16);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(93, 33);
            this.btn_export.Text = "导出";
            this.btn_export.UseVisualStyleBackColor = true;
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // dgv_crop
            // 
            this.dgv_crop.AllowUserToAddRows = false;
            this.dgv_crop.AllowUserToDeleteRows = false;
            this.dgv_crop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_crop.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_crop.BackgroundColor = System.Drawing.Color.White;
            this.dgv_crop.Location = new System.Drawing.Point(12, 64);
            this.dgv_crop.Name = "dgv_crop";
            this.dgv_crop.ReadOnly = true;
            this.dgv_crop.RowHeadersVisible = false;
            this.dgv_crop.Size = new System.Drawing.Size(860, 485);
            // 
            // FrmCrop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.dgv_crop);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.btn_query);
            this.Controls.Add(this.cmb_scale);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.DateTimeEnd);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.DateTimeStar);
            this.Controls.Add(this.Label7);
            this.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmCrop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.dgv_crop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label Label7;
        private System.Windows.Forms.DateTimePicker DateTimeStar;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.DateTimePicker DateTimeEnd;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.ComboBox cmb_scale;
        private System.Windows.Forms.Button btn_query;
        private System.Windows.Forms.Button btn_export;
        private System.Windows.Forms.DataGridView dgv_crop;
    }
}
