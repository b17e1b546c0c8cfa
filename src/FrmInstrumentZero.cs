/*
 * Drives remote zeroing of belt scale instruments: the operator picks a scale, reads its status,
 * starts a zero, and a timer polls until the instrument reports that zeroing has finished. Each
 * action branches on the scale's entry in Model_Class.comm: type 3 is handled over HTTP with JSON
 * replies, and any other type over a serial port with 8-byte frames checked by the CRC method.
 * Start only proceeds once a status read has set the run label to 运行. The remote/auto labels
 * filled by the serial status read feed bits into the serial start and stop frames. Every start,
 * stop and final outcome is logged to tbLog through the insert object.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;

namespace BeltScale
{
    public partial class FrmInstrumentZero : Form
    {
        private BeltScale.Operation.Delete delete = new BeltScale.Operation.Delete();
        private BeltScale.Operation.Insert insert = new BeltScale.Operation.Insert();
        /// <summary>
        /// Hold the low and high bytes from the latest CRC call; callers copy them into the frame
        /// right after calling CRC, before another call overwrites them.
        /// </summary>
        byte CRC16Lo = 0;
        byte CRC16Hi = 0;
        /// <summary>
        /// URL of the latest cloud request, rebuilt by each cloud method before it is used.
        /// </summary>
        private string yburl = "";
        /// <summary>
        /// Counts polls since the last successful start; timer1_Tick uses it to tell a zero that
        /// cleared on a later poll from a state already clear on the first poll.
        /// </summary>
        private int ZeroJS = 0;
        public FrmInstrumentZero()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling each single quote keeps the value inside a quoted SQL literal, e.g. ab'c
            // becomes ab''c; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        private void FrmInstrumentZero_Load(object sender, EventArgs e)
        {
            // The shared SendFlag is 1 while this form is open; FormClosing puts it back to 0.
            BeltScale.Model.Model_Class.SendFlag = 1;
            cmbscalenumber.Items.Clear();
            BeltScale.Model.Model_Class.Fill_Scale_Number(cmbscalenumber);
            // Idle layout: start enabled, stop disabled, status panel shown and loading picture
            // hidden.
            btn_start.Enabled = true;
            btn_stop.Enabled = false;
            groupBox_state.Visible = true;
            pic_loading.Visible = false;
            lbl_status.Text = "";
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            // The run label only reads 运行 after a status read through the 获取 button, and choosing
            // another scale resets it to 未知, so a fresh read is needed before each start.
            if (lbl_run_stop.Text != "运行")
            {
                MessageBox.Show("请确保皮带在运行状态下校零！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                byte ScaleNo = 0;
                // The scale number must parse as a byte; scale N reads comm[N - 1], so scale 1 is
                // the first entry.
                if (!byte.TryParse(cmbscalenumber.Text, out ScaleNo))
                    MessageBox.Show("请选择或输入秤号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    int StartZero = 0;
                    // Type 3 is treated as a cloud instrument; the first poll waits 30 s for cloud
                    // and 6 s for serial, after which timer1_Tick sets its own intervals.
                    if (BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_type == 3)
                    {
                        StartZero = Zero_Cloud_Data(ScaleNo);
                        timer1.Interval = 30000;
                    }
                    else
                    {
                        StartZero = Zero_Meter_Data(ScaleNo);
                        timer1.Interval = 6000;
                    }

                    string sql;
                    // Only a return of 1 counts as sent, and both start helpers return 255 on
                    // failure. The poll counter is reset before the timer starts, so the first
                    // tick sees ZeroJS equal to 1.
                    if (StartZero == 1)
                    {
                        sql = "insert into tbLog(user_name,scale_number,operation_type,operation_log,log_time) values('" + SqlText(BeltScale.Model.Model_Class.str_username) +
                        "','" + cmbscalenumber.Text + "','远程校零','发送远程校零成功！',now())";
                        insert.insert_sql(sql);
                        ZeroJS = 0;
                        timer1.Enabled = true;

                    }
                    else
                    {
                        sql = "insert into tbLog(user_name,scale_number,operation_type,operation_log,log_time) values('" + SqlText(BeltScale.Model.Model_Class.str_username) +
                        "','" + cmbscalenumber.Text + "','远程校零','发送远程校零失败！',now())";
                        insert.insert_sql(sql);
                        // On failure the form stays idle and no polling runs.
                        return;
                    }
                    // The loading picture replaces the status panel while zeroing runs;
                    // timer1_Tick or a successful stop restores it.
                    btn_stop.Enabled = true;
                    btn_start.Enabled = false;
                    groupBox_state.Visible = false;
                    pic_loading.Visible = true;
                    lbl_status.Text = "校零连接中，请等待";

                }
            }
        }
        /// <summary>
        /// 启动远程校零-云表
        /// </summary>
        private int Zero_Cloud_Data(byte ScaleNo)
        {
            // The flag starts at 255 and becomes 1 only when the reply's code is 0, so a reply
            // with any other code also reports failure.
            int zero_flag = 255;
            // For cloud scales, scale_comm and scale_address become the last two path segments,
            // e.g. write path + "A" + "/" + "7".
            yburl = BeltScale.Model.Model_Class.Cloud_write_Path + BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_comm + "/" + BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_address;
            try
            {
                HttpWebRequest request = WebRequest.Create(yburl) as HttpWebRequest;
                request.Method = "POST";
                request.ContentType = "application/json";
                // The body asks the instrument to begin zeroing; Close_Zero_Cloud_Data sends the
                // same key with 0.
                string Data = "{\"dozero\":1}";
                byte[] byteArray = Encoding.UTF8.GetBytes(Data.ToString());
                request.ContentLength = byteArray.Length;
                using (Stream dataStream = request.GetRequestStream())
                {
                    dataStream.Write(byteArray, 0, byteArray.Length);
                }

                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    string res_data = reader.ReadToEnd();
                    JObject res_ob = JObject.Parse(res_data);
                    int code = (int)res_ob["code"];
                    string msg = (string)res_ob["msg"];
                    if (code == 0)
                        zero_flag = 1;
                }
                return zero_flag;

            }
            catch (Exception ex)
            {
                // Network errors, error HTTP statuses raised by GetResponse and JSON parse errors
                // are shown to the user and reported as 255.
                MessageBox.Show(ex.Message);
                return zero_flag;
            }
        }
        /// <summary>
        /// 启动远程校零-电子仪表
        /// </summary>
        private int Zero_Meter_Data(byte ScaleNo)
        {
            const int return_error = 255;
            byte[] sendbuf = new byte[8];
            // A new port is built on each call from the scale's baud rate and port name, is used
            // for one write, and is closed in finally, so no port stays open between actions.
            SerialPort meterPort = new SerialPort();
            meterPort.BaudRate = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_baudrate;
            meterPort.PortName = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_comm;
            try
            {

                if (!(meterPort.IsOpen))
                {
                    meterPort.Open();
                }
                // Clearing both buffers drops bytes left over from earlier traffic.
                meterPort.DiscardInBuffer();
                meterPort.DiscardOutBuffer();

                // The frame follows a Modbus RTU write-single-register layout: device address,
                // function 6, register 0x0028 as two bytes, a two-byte value, then the CRC with
                // the low byte first.
                sendbuf[0] = Convert.ToByte(BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_address);
                sendbuf[1] = 6;
                sendbuf[2] = 0; sendbuf[3] = 40;
                sendbuf[4] = 0;
                // The value's low byte adds 8 if the last serial status read showed remote and 4
                // if it showed auto, plus 128 below. Remote and auto give 8 + 4 + 128 = 140
                // (0x8C). For a scale never read over serial, the labels stay 未知 and only 128 is
                // set.
                if (lbl_remote_local.Text == "远程")
                    sendbuf[5] += 8;
                if (lbl_manu_auto.Text == "自动")
                    sendbuf[5] += 4;
                sendbuf[5] += 128;
                // Covers bytes 0 through 5, the six bytes before the checksum.
                CRC(sendbuf, 0, 5);
                sendbuf[6] = CRC16Lo;
                sendbuf[7] = CRC16Hi;
                System.Threading.Thread.Sleep(50);
                meterPort.Write(sendbuf, 0, 8);
                // Returns 1 as soon as the frame is written; no reply is read, so success only
                // means that the write did not throw.
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return return_error;
            }
            finally
            {
                // This finally block runs on every path, so the port is released whether or not
                // the write worked.
                if (meterPort.IsOpen)
                {
                    meterPort.Dispose();
                    meterPort.Close();
                }
            }
        }

        /// <summary>
        /// Sends the stop request through the helper for the scale's type. On success it stops
        /// polling and restores the status panel; on failure it only logs, leaving the timer and
        /// buttons as they were.
        /// </summary>
        private void btn_stop_Click(object sender, EventArgs e)
        {
            byte ScaleNo = Convert.ToByte(cmbscalenumber.Text);
            int StartZero = 0;
            if (BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_type == 3)
            {
                StartZero = Close_Zero_Cloud_Data(ScaleNo);
            }
            else
            {
                StartZero = Close_Zero_Meter_Data(ScaleNo);
            }

            string sql;
            if (StartZero == 1)
            {
                sql = "insert into tbLog(user_name,scale_number,operation_type,operation_log,log_time) values('" + SqlText(BeltScale.Model.Model_Class.str_username) +
                    "','" + cmbscalenumber.Text + "','远程校零','中止远程校零成功！',now())";
                insert.insert_sql(sql);

                timer1.Enabled = false;
                groupBox_state.Visible = true;
                pic_loading.Visible = false;
                MessageBox.Show("校零取消成功！");
            }
            else
            {
                sql = "insert into tbLog(user_name,scale_number,operation_type,operation_log,log_time) values('" + SqlText(BeltScale.Model.Model_Class.str_username) +
                    "','" + cmbscalenumber.Text + "','远程校零','中止远程校零失败！',now())";
                insert.insert_sql(sql);
                return;
            }

            // Reached only on success, because the failure branch returns first.
            btn_stop.Enabled = false;
            btn_start.Enabled = true;
            lbl_status.Text = "";
        }
        /// <summary>
        /// 中止远程校零-电子仪表
        /// </summary>
        private int Close_Zero_Meter_Data(byte ScaleNo)
        {
            const int return_error = 255;
            byte[] sendbuf = new byte[8];
            SerialPort meterPort = new SerialPort();
            meterPort.BaudRate = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_baudrate;
            meterPort.PortName = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_comm;
            try
            {

                if (!(meterPort.IsOpen))
                {
                    meterPort.Open();
                }
                meterPort.DiscardInBuffer();
                meterPort.DiscardOutBuffer();

                sendbuf[0] = Convert.ToByte(BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_address);
                sendbuf[1] = 6;
                sendbuf[2] = 0; sendbuf[3] = 40;
                // Same frame as the start request, except the value's high byte is 1 and 128 is
                // not added; remote and auto give value bytes 1 and 12 (0x0C).
                sendbuf[4] = 1;
                if (lbl_remote_local.Text == "远程")
                    sendbuf[5] += 8;
                if (lbl_manu_auto.Text == "自动")
                    sendbuf[5] += 4;
                CRC(sendbuf, 0, 5);
                sendbuf[6] = CRC16Lo;
                sendbuf[7] = CRC16Hi;
                System.Threading.Thread.Sleep(50);
                meterPort.Write(sendbuf, 0, 8);
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return return_error;
            }
            finally
            {
                if (meterPort.IsOpen)
                {
                    meterPort.Dispose();
                    meterPort.Close();
                }
            }
        }
        /// <summary>
        /// 中止远程校零-云表
        /// </summary>
        private int Close_Zero_Cloud_Data(byte ScaleNo)
        {
            // Mirrors Zero_Cloud_Data with dozero set to 0: it returns 1 when the reply code is 0
            // and 255 otherwise, including on exceptions.
            int zero_flag = 255;
            yburl = BeltScale.Model.Model_Class.Cloud_write_Path + BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_comm + "/" + BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_address;
            try
            {

                HttpWebRequest request = WebRequest.Create(yburl) as HttpWebRequest;
                request.Method = "POST";
                request.ContentType = "application/json";
                string Data = "{\"dozero\":0}";
                byte[] byteArray = Encoding.UTF8.GetBytes(Data.ToString());
                request.ContentLength = byteArray.Length;
                using (Stream dataStream = request.GetRequestStream())
                {
                    dataStream.Write(byteArray, 0, byteArray.Length);
                }

                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    string res_data = reader.ReadToEnd();
                    JObject res_ob = JObject.Parse(res_data);
                    int code = (int)res_ob["code"];
                    string msg = (string)res_ob["msg"];
                    if (code == 0)
                        zero_flag = 1;
                }
                return zero_flag;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return zero_flag;
            }
        }

        private void FrmInstrumentZero_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the flag set in Load, whichever way the form closes.
            BeltScale.Model.Model_Class.SendFlag = 0;
        }

        private void btn_refresh_Click(object sender, EventArgs e)
        {
            // txt_scale_use is filled from scale_whetheruse when a scale is chosen; the value 否
            // blocks the status read.
            if (txt_scale_use.Text == "否")
            {
                MessageBox.Show("仪表为停用状态！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //获取状态
            byte ScaleNo = 0;
            if (!byte.TryParse(cmbscalenumber.Text, out ScaleNo))
                MessageBox.Show("请选择或输入秤号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                btn_refresh.Enabled = false;  //获取时禁用“获取”按钮，防止多次重复点击“获取”按钮
                if (BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_type == 3)
                    Read_Cloud_Status_Data(ScaleNo);
                else
                    Read_Meter_Status_Data(ScaleNo);
                // Re-enabled once the read returns, because both reads run synchronously on the UI
                // thread.
                btn_refresh.Enabled = true;
            }

        }
        /// <summary>
        /// 获取远程校零状态-云表
        /// </summary>
        private void Read_Cloud_Status_Data(byte ScaleNo)
        {
            // Uses the state path rather than the write path. Only the first element of data is
            // read: status 1 shows 运行 and any other value shows 停止, and the remote and auto labels
            // are left unchanged.
            yburl = BeltScale.Model.Model_Class.Cloud_state_Path + BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_comm + "/" + BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_address;
            try
            {
                string res_data = HttpGet(yburl);
                JObject res_ob = JObject.Parse(res_data);
                int code = (int)res_ob["code"];
                if (code == 0)
                {
                    int status = Convert.ToInt32(res_ob["data"][0]["status"]);
                    if (status == 1)
                        lbl_run_stop.Text = "运行";
                    else
                        lbl_run_stop.Text = "停止";
                }
                else
                {
                    MessageBox.Show("状态获取失败！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Get方式返回的数据
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string HttpGet(string url)
        {
            // Blocks until the whole body has been read as UTF-8. DoEvents pumps pending window
            // messages in between, so clicks can run inside this call. Errors such as failed
            // connections or error statuses propagate to the caller.
            Encoding encoding = Encoding.UTF8;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Accept = "text/html, application/xhtml+xml, */*";
            request.ContentType = "application/json";
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(50);
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
        /// <summary>
        /// 获取远程校零状态-电子仪表
        /// </summary>
        private void Read_Meter_Status_Data(byte ScaleNo)
        {
            // Reads one holding register with function 3 over a fresh port and sets the three
            // state labels from the reply.
            byte[] sendbuf = new byte[8];
            byte[] readbuf = new byte[7];
            SerialPort meterPort = new SerialPort();
            meterPort.BaudRate = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_baudrate;
            meterPort.PortName = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_comm;
            try
            {

                if (!meterPort.IsOpen)
                {
                    meterPort.Open();
                }
                meterPort.DiscardInBuffer();
                meterPort.DiscardOutBuffer();

                // The request is address, function 3, register 0x0026, count 1, then CRC. The
                // expected reply is 7 bytes: address, function, byte count, two data bytes and
                // CRC.
                sendbuf[0] = Convert.ToByte(BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_address);
                sendbuf[1] = 3;
                sendbuf[2] = 0; sendbuf[3] = 38;
                sendbuf[4] = 0; sendbuf[5] = 1;
                CRC(sendbuf, 0, 5);
                sendbuf[6] = CRC16Lo;
                sendbuf[7] = CRC16Hi;
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
                meterPort.Write(sendbuf, 0, 8);

                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
                // Waits up to about 1000 ms for the 7 reply bytes, checking every 10 ms; on
                // timeout it returns with no message, and the labels keep their old text.
                long start = System.Environment.TickCount;
                while (meterPort.BytesToRead < 7)
                {
                    if (System.Environment.TickCount - start > 1000)
                        return;
                    System.Threading.Thread.Sleep(10);
                }
                meterPort.Read(readbuf, 0, 7);
                // A reply from another address is rejected before the CRC check. For a matching
                // reply, the CRC over bytes 0 to 4 must equal byte 5 (low) and byte 6 (high).
                if (readbuf[0] == Convert.ToByte(BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_address))
                    CRC(readbuf, 0, 4);
                else
                {
                    System.Windows.Forms.MessageBox.Show("数据接收错误，请重新接收！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if ((CRC16Lo == readbuf[5]) && (CRC16Hi == readbuf[6]))
                {
                    // All three flags come from the low data byte: bit 7 is remote/local, bit 6
                    // manual/auto and bit 0 run/stop. For 0xC1 (193): 193 % 256 / 128 = 1, 193 %
                    // 128 / 64 = 65 / 64 = 1 and 193 % 2 = 1, so remote, auto and running.
                    int remote_local = ((readbuf[4] % 256) / 128);  //远程本地状态
                    int manu_auto = ((readbuf[4] % 128) / 64);      //手动自动状态
                    int run_stop = readbuf[4] % 2;      //运行停止状态
                    if (remote_local == 1)
                        lbl_remote_local.Text = "远程";
                    else
                        lbl_remote_local.Text = "本地";

                    if (manu_auto == 1)
                        lbl_manu_auto.Text = "自动";
                    else
                        lbl_manu_auto.Text = "手动";

                    if (run_stop == 1)
                        lbl_run_stop.Text = "运行";
                    else
                        lbl_run_stop.Text = "停止";
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("数据接收错误，请重新接收！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (meterPort.IsOpen)
                {
                    meterPort.Dispose();
                    meterPort.Close();
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while polling, since the serial and HTTP calls block the UI
            // thread, and is restarted only while zeroing is still in progress. The stop button
            // is off for the poll too: HttpGet calls DoEvents, and a stop run inside it would be
            // undone by that restart.
            timer1.Enabled = false;
            btn_stop.Enabled = false;
            // Each tick polls the selected scale's zero state once and ends zeroing when it reads
            // 0. A read failure returns 255, which counts as still in progress, so polling
            // continues until the state reads 0 or a stop succeeds.
            byte ScaleNo = Convert.ToByte(cmbscalenumber.Text);
            int ZeroStates = 0;
            if (BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_type == 3)
            {
                ZeroStates = State_Cloud_Data(ScaleNo);
                // Later cloud polls run every 10 s and serial polls every 6 s, replacing the
                // first-tick intervals set in btn_start_Click.
                timer1.Interval = 10000; //每10秒刷新标志状态
                ZeroJS++;   //每隔10秒，计数加一
            }
            else
            {
                ZeroStates = State_Meter_Data(ScaleNo);
                timer1.Interval = 6000; //每6秒刷新标志状态
                ZeroJS++;   //每隔6秒，计数加一
            }
            // ZeroJS is at least 1 here. A 0 on the first poll (ZeroJS 1) is logged as a
            // connection failure; a 0 on any later poll counts as a finished zero. States 1, 1, 0
            // give ZeroJS 3 and the success message.
            if (ZeroStates == 0)
            {
                timer1.Enabled = false;
                btn_stop.Enabled = false;
                btn_start.Enabled = true;
                groupBox_state.Visible = true;
                pic_loading.Visible = false;
                lbl_status.Text = "";
                // Resetting the run label to 未知 forces a fresh status read before the next start.
                lbl_run_stop.Text = "未知";
                if (ZeroJS > 1)
                {
                    string sql = "insert into tbLog(user_name,scale_number,operation_type,operation_log,log_time) values('" + SqlText(BeltScale.Model.Model_Class.str_username) +
                    "','" + cmbscalenumber.Text + "','远程校零','远程校零成功！',now())";
                    insert.insert_sql(sql);
                    MessageBox.Show("校零成功！");
                }
                else
                {
                    string sql = "insert into tbLog(user_name,scale_number,operation_type,operation_log,log_time) values('" + SqlText(BeltScale.Model.Model_Class.str_username) +
                   "','" + cmbscalenumber.Text + "','远程校零','校零连接失败！',now())";
                    insert.insert_sql(sql);
                    MessageBox.Show("校零连接失败！");
                }

            }
            else
            {
                // Only this branch turns back on the timer and stop button that were switched off
                // at the top of the tick.
                lbl_status.Text = "校零进行中，请等待";
                btn_stop.Enabled = true;
                timer1.Enabled = true;
            }

        }
        /// <summary>
        /// 获取远程校零状态-电子仪表
        /// </summary>
        private int State_Meter_Data(byte ScaleNo)
        {
            // Sends the same register read as Read_Meter_Status_Data but returns bit 3 of the low
            // data byte, or 255 on timeout, wrong address, bad CRC or exception. Low byte 0x09
            // gives 9 % 16 / 8 = 1, so zeroing is still running; 0x01 gives 0.
            const int return_error = 255;
            int zero_flag = 255;
            byte[] sendbuf = new byte[8];
            byte[] readbuf = new byte[7];
            SerialPort meterPort = new SerialPort();
            meterPort.BaudRate = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_baudrate;
            meterPort.PortName = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_comm;
            try
            {

                if (!(meterPort.IsOpen))
                {
                    meterPort.Open();
                }
                meterPort.DiscardInBuffer();
                meterPort.DiscardOutBuffer();

                sendbuf[0] = Convert.ToByte(BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_address);
                sendbuf[1] = 3;
                sendbuf[2] = 0; sendbuf[3] = 38;
                sendbuf[4] = 0; sendbuf[5] = 1;
                CRC(sendbuf, 0, 5);
                sendbuf[6] = CRC16Lo;
                sendbuf[7] = CRC16Hi;
                // Unlike Read_Meter_Status_Data, no DoEvents call or pre-write pause runs around
                // this write.
                meterPort.Write(sendbuf, 0, 8);
                System.Threading.Thread.Sleep(50);
                long start = System.Environment.TickCount;
                while (meterPort.BytesToRead < 7)
                {
                    if (System.Environment.TickCount - start > 1000)
                        return return_error;
                    System.Threading.Thread.Sleep(10);
                }
                meterPort.Read(readbuf, 0, 7);
                if (readbuf[0] == Convert.ToByte(BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_address))
                    CRC(readbuf, 0, 4);
                else
                {
                    System.Windows.Forms.MessageBox.Show("数据接收错误，请重新接收！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return return_error;
                }
                if ((CRC16Lo == readbuf[5]) && (CRC16Hi == readbuf[6]))
                {
                    zero_flag = ((readbuf[4] % 16) / 8);  //校零状态
                    return zero_flag;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("数据接收错误，请重新接收！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return return_error;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return return_error;
            }
            finally
            {
                if (meterPort.IsOpen)
                {
                    meterPort.Dispose();
                    meterPort.Close();
                }
            }
        }
        /// <summary>
        /// 读取远程校零状态-云表
        /// </summary>
        private int State_Cloud_Data(byte ScaleNo)
        {
            const int return_error = 255;
            int zero_flag = 255;
            // Scans the first five elements of data for the one whose index is 3 and returns its
            // status. If the code is not 0 or no such element is found, the result stays 255.
            // Running past the end of data, a missing field or a parse error ends in the catch,
            // which also yields 255.
            yburl = BeltScale.Model.Model_Class.Cloud_state_Path + BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_comm + "/" + BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_address;
            try
            {
                string res_data = HttpGet(yburl);
                JObject res_ob = JObject.Parse(res_data);
                int code = (int)res_ob["code"];
                if (code == 0)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (Convert.ToInt32(res_ob["data"][i]["index"]) == 3) //找索引为3的数据（检零）
                        {
                            zero_flag = Convert.ToInt32(res_ob["data"][i]["status"]);
                            break;
                        }
                    }
                }
                return zero_flag;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return return_error;
            }
        }

        /// <summary>
        /// Shows the stored settings of the chosen scale; empty text falls back to scale 1. The run
        /// label resets to 未知, so a new status read is required before starting.
        /// </summary>
        private void cmbscalenumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            //根据秤号刷新显示秤设置信息
            int ScaleNo = 1;
            if (cmbscalenumber.Text != "")
                ScaleNo = Convert.ToInt32(cmbscalenumber.Text);
            lbl_run_stop.Text = "未知";
            txt_scale_name.Text = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_name;
            txt_scale_comm.Text = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_comm;
            txt_scale_address.Text = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_address;
            txt_scale_use.Text = BeltScale.Model.Model_Class.comm[ScaleNo - 1].scale_whetheruse;

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Polls the cloud zero state of scale 3 and discards the result; this button is hidden
            // in the layout.
            State_Cloud_Data(3);
        }
        /// <summary>
        /// Computes the Modbus CRC-16 over data[start] through data[end] inclusive. The register
        /// starts at 0xFFFF and each byte is XORed into the low half. Each of the eight right
        /// shifts then moves the high byte's bit 0 into the low byte's top bit and, when the bit
        /// shifted out was 1, XORs in the reflected polynomial 0xA001 (CH 0xA0, CL 0x01).
        /// </summary>
        private void CRC(byte[] data, int start, int end)
        {
            CRC16Lo = 0xFF;
            CRC16Hi = 0xFF;
            byte CL = 0x01;
            byte CH = 0xA0;
            byte SaveHi = 0, SaveLo = 0;
            for (int i = start; i <= end; i++) //CRC16为从第1开始至第5个字节;根据数据帧变化
            {
                CRC16Lo = Convert.ToByte(CRC16Lo ^ data[i]);
                for (int j = 0; j <= 7; j++)
                {
                    SaveHi = CRC16Hi;
                    SaveLo = CRC16Lo;
                    CRC16Hi = Convert.ToByte(CRC16Hi / 2); //高位右移一位
                    CRC16Lo = Convert.ToByte(CRC16Lo / 2);//低位右移一位
                    if ((SaveHi & 0x01) == 0x01)//如果高位字节最后1位为1
                        CRC16Lo = Convert.ToByte(CRC16Lo | 0x80); //则低位字节右移后前面补1 
                    // SaveLo holds the low byte from before the shift, so its bit 0 is the bit
                    // that just left the register.
                    if ((SaveLo & 0x01) == 0x01)//如果LSB为1，则与多项式码进行异或
                    {
                        CRC16Hi = Convert.ToByte(CRC16Hi ^ CH);
                        CRC16Lo = Convert.ToByte(CRC16Lo ^ CL);
                    }
                }
            }
        }
    }
}
