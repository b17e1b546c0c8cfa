namespace BeltScale
{
    partial class FrmInstrumentZero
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInstrumentZero));
            this.pic_loading = new System.Windows.Forms.PictureBox();
            this.lbl_status = new System.Windows.Forms.Label();
            this.btn_start = new System.Windows.Forms.Button();
            this.btn_stop = new System.Windows.Forms.Button();
            this.cmbscalenumber = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.groupBox_state = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_manu_auto = new System.Windows.Forms.Label();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.lbl_run_stop = new System.Windows.Forms.Label();
            this.lbl_remote_local = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_scale_name = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_scale_address = new System.Windows.Forms.TextBox();
            this.txt_scale_comm = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_scale_use = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_loading)).BeginInit();
            this.groupBox_state.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_loading
            // 
            this.pic_loading.Image = ((System.Drawing.Image)(resources.GetObject("pic_loading.Image")));
            this.pic_loading.Location = new System.Drawing.Point(136, 93);
            this.pic_loading.Name = "pic_loading";
            this.pic_loading.Size = new System.Drawing.Size(412, 280);
            this.pic_loading.TabIndex = 0;
            this.pic_loading.TabStop = false;
            // 
            // lbl_status
            // 
            this.lbl_status.Font = new System.Drawing.Font("楷体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_status.Location = new System.Drawing.Point(240, 329);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(204, 31);
            this.lbl_status.TabIndex = 1;
            this.lbl_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_start
            // 
            this.btn_start.BackColor = System.Drawing.SystemColors.Control;
            this.btn_start.Font = new System.Drawing.Font("华文中宋", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_start.ForeColor = System.Drawing.Color.Black;
            this.btn_start.Location = new System.Drawing.Point(181, 374);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(100, 50);
            this.btn_start.TabIndex = 2;
            this.btn_start.Text = "开始";
            this.btn_start.UseVisualStyleBackColor = false;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // btn_stop
            // 
            this.btn_stop.BackColor = System.Drawing.SystemColors.Control;
            this.btn_stop.Font = new System.Drawing.Font("华文中宋", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_stop.ForeColor = System.Drawing.Color.Black;
            this.btn_stop.Location = new System.Drawing.Point(403, 374);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(100, 50);
            this.btn_stop.TabIndex = 3;
            this.btn_stop.Text = "停止";
            this.btn_stop.UseVisualStyleBackColor = false;
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // cmbscalenumber
            // 
            this.cmbscalenumber.Font = new System.Drawing.Font("楷体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbscalenumber.FormattingEnabled = true;
            this.cmbscalenumber.Location = new System.Drawing.Point(342, 59);
            this.cmbscalenumber.Name = "cmbscalenumber";
            this.cmbscalenumber.Size = new System.Drawing.Size(120, 32);
            this.cmbscalenumber.TabIndex = 14;
            this.cmbscalenumber.Tag = "";
            this.cmbscalenumber.SelectedIndexChanged += new System.EventHandler(this.cmbscalenumber_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("楷体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label1.Location = new System.Drawing.Point(223, 62);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(106, 24);
            this.Label1.TabIndex = 13;
            this.Label1.Text = "选择秤号";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label2.ForeColor = System.Drawing.Color.Red;
            this.Label2.Location = new System.Drawing.Point(50, 15);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(585, 21);
            this.Label2.TabIndex = 16;
            this.Label2.Text = "警告：远程校零需保证皮带无物料且处于匀速运行状态！";
            // 
            // groupBox_state
            // 
            this.groupBox_state.Controls.Add(this.txt_scale_use);
            this.groupBox_state.Controls.Add(this.label7);
            this.groupBox_state.Controls.Add(this.txt_scale_comm);
            this.groupBox_state.Controls.Add(this.label6);
            this.groupBox_state.Controls.Add(this.txt_scale_address);
            this.groupBox_state.Controls.Add(this.label5);
            this.groupBox_state.Controls.Add(this.txt_scale_name);
            this.groupBox_state.Controls.Add(this.label4);
            this.groupBox_state.Controls.Add(this.label3);
            this.groupBox_state.Controls.Add(this.lbl_manu_auto);
            this.groupBox_state.Controls.Add(this.btn_refresh);
            this.groupBox_state.Controls.Add(this.lbl_run_stop);
            this.groupBox_state.Controls.Add(this.lbl_remote_local);
            this.groupBox_state.Font = new System.Drawing.Font("楷体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_state.Location = new System.Drawing.Point(92, 101);
            this.groupBox_state.Name = "groupBox_state";
            this.groupBox_state.Size = new System.Drawing.Size(500, 260);
            this.groupBox_state.TabIndex = 17;
            this.groupBox_state.TabStop = false;
            this.groupBox_state.Text = "当前仪表状态";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(75, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(240, 21);
            this.label3.TabIndex = 21;
            this.label3.Text = "请先获取仪表运行状态";
            // 
            // lbl_manu_auto
            // 
            this.lbl_manu_auto.BackColor = System.Drawing.Color.LightBlue;
            this.lbl_manu_auto.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_manu_auto.ForeColor = System.Drawing.Color.Green;
            this.lbl_manu_auto.Location = new System.Drawing.Point(6, 216);
            this.lbl_manu_auto.Name = "lbl_manu_auto";
            this.lbl_manu_auto.Size = new System.Drawing.Size(104, 38);
            this.lbl_manu_auto.TabIndex = 20;
            this.lbl_manu_auto.Text = "未知";
            this.lbl_manu_auto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_manu_auto.Visible = false;
            // 
            // btn_refresh
            // 
            this.btn_refresh.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_refresh.Font = new System.Drawing.Font("华文中宋", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_refresh.ForeColor = System.Drawing.Color.White;
            this.btn_refresh.Location = new System.Drawing.Point(197, 216);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(106, 38);
            this.btn_refresh.TabIndex = 19;
            this.btn_refresh.Text = "获取";
            this.btn_refresh.UseVisualStyleBackColor = false;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // lbl_run_stop
            // 
            this.lbl_run_stop.BackColor = System.Drawing.Color.LightBlue;
            this.lbl_run_stop.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_run_stop.ForeColor = System.Drawing.Color.Green;
            this.lbl_run_stop.Location = new System.Drawing.Point(321, 171);
            this.lbl_run_stop.Name = "lbl_run_stop";
            this.lbl_run_stop.Size = new System.Drawing.Size(104, 38);
            this.lbl_run_stop.TabIndex = 18;
            this.lbl_run_stop.Text = "未知";
            this.lbl_run_stop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_remote_local
            // 
            this.lbl_remote_local.BackColor = System.Drawing.Color.LightBlue;
            this.lbl_remote_local.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_remote_local.ForeColor = System.Drawing.Color.Green;
            this.lbl_remote_local.Location = new System.Drawing.Point(365, 216);
            this.lbl_remote_local.Name = "lbl_remote_local";
            this.lbl_remote_local.Size = new System.Drawing.Size(104, 38);
            this.lbl_remote_local.TabIndex = 17;
            this.lbl_remote_local.Text = "未知";
            this.lbl_remote_local.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_remote_local.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(559, 67);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 18;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(31, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "秤名称:";
            // 
            // txt_scale_name
            // 
            this.txt_scale_name.Enabled = false;
            this.txt_scale_name.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_scale_name.Location = new System.Drawing.Point(98, 38);
            this.txt_scale_name.Name = "txt_scale_name";
            this.txt_scale_name.Size = new System.Drawing.Size(371, 26);
            this.txt_scale_name.TabIndex = 23;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(231, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 16);
            this.label5.TabIndex = 24;
            this.label5.Text = "秤地址:";
            // 
            // txt_scale_address
            // 
            this.txt_scale_address.Enabled = false;
            this.txt_scale_address.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_scale_address.Location = new System.Drawing.Point(298, 83);
            this.txt_scale_address.Name = "txt_scale_address";
            this.txt_scale_address.Size = new System.Drawing.Size(171, 26);
            this.txt_scale_address.TabIndex = 25;
            // 
            // txt_scale_comm
            // 
            this.txt_scale_comm.Enabled = false;
            this.txt_scale_comm.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_scale_comm.Location = new System.Drawing.Point(98, 83);
            this.txt_scale_comm.Name = "txt_scale_comm";
            this.txt_scale_comm.Size = new System.Drawing.Size(119, 26);
            this.txt_scale_comm.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(31, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 16);
            this.label6.TabIndex = 26;
            this.label6.Text = "端口号:";
            // 
            // txt_scale_use
            // 
            this.txt_scale_use.Enabled = false;
            this.txt_scale_use.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_scale_use.Location = new System.Drawing.Point(115, 129);
            this.txt_scale_use.Name = "txt_scale_use";
            this.txt_scale_use.Size = new System.Drawing.Size(102, 26);
            this.txt_scale_use.TabIndex = 29;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(31, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 28;
            this.label7.Text = "是否使用:";
            // 
            // FrmInstrumentZero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(684, 431);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox_state);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.lbl_status);
            this.Controls.Add(this.cmbscalenumber);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.btn_stop);
            this.Controls.Add(this.btn_start);
            this.Controls.Add(this.pic_loading);
            this.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInstrumentZero";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仪表校零";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInstrumentZero_FormClosing);
            this.Load += new System.EventHandler(this.FrmInstrumentZero_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_loading)).EndInit();
            this.groupBox_state.ResumeLayout(false);
            this.groupBox_state.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pic_loading;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.Button btn_start;
        private System.Windows.Forms.Button btn_stop;
        internal System.Windows.Forms.ComboBox cmbscalenumber;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        private System.Windows.Forms.GroupBox groupBox_state;
        internal System.Windows.Forms.Label lbl_manu_auto;
        private System.Windows.Forms.Button btn_refresh;
        internal System.Windows.Forms.Label lbl_run_stop;
        internal System.Windows.Forms.Label lbl_remote_local;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txt_scale_name;
        internal System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_scale_address;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_scale_comm;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_scale_use;
        internal System.Windows.Forms.Label label7;
    }
}
