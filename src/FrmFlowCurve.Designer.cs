namespace BeltScale
{
    partial class FrmFlowCurve
    {
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DateTimePicker dtp_date;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox cmbscalenumber;
        internal System.Windows.Forms.Button btn_query;
        private System.Windows.Forms.PictureBox pic_curve;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dtp_date = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbscalenumber = new System.Windows.Forms.ComboBox();
            this.btn_query = new System.Windows.Forms.Button();
            this.pic_curve = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_curve)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Text = "选择日期";
            // 
            // dtp_date
            // 
            this.dtp_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_date.Location = new System.Drawing.Point(100, 20);
            this.dtp_date.Name = "dtp_date";
            this.dtp_date.Size = new System.Drawing.Size(160, 26);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 24);
            this.label2.Name = "label2";
            this.label2.Text = "选择秤号";
            // 
            // cmbscalenumber
            // 
            this.cmbscalenumber.Location = new System.Drawing.Point(370, 20);
            this.cmbscalenumber.Name = "cmbscalenumber";
            this.cmbscalenumber.Size = new System.Drawing.Size(79, 24);
            // 
            // btn_query
            // 
            this.btn_query.Location = new System.Drawing.Point(480, 16);
            this.btn_query.Name = "btn_query";
            this.btn_query.Size = new System.Drawing.Size(93, 33);
            this.btn_query.Text = "查询";
            this.btn_query.UseVisualStyleBackColor = true;
            this.btn_query.Click += new System.EventHandler(this.btn_query_Click);
            // 
            // pic_curve
            // 
            this.pic_curve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_curve.Location = new System.Drawing.Point(20, 65);
            this.pic_curve.Name = "pic_curve";
            this.pic_curve.Size = new System.Drawing.Size(860, 475);
            this.pic_curve.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_curve_Paint);
            // 
            // FrmFlowCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.pic_curve);
            this.Controls.Add(this.btn_query);
            this.Controls.Add(this.cmbscalenumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtp_date);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.Name = "FrmFlowCurve";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "流量曲线查询";
            this.Load += new System.EventHandler(this.FrmFlowCurve_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_curve)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
