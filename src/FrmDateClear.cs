/*
 * Clears accumulated weighing data for one selected belt scale: in the local database, in the
 * scale's meter, or in both, chosen by three radio buttons. The click handler first asks for
 * confirmation. For a meter clear it then sends a clear command, either a serial Modbus RTU write
 * for scale types 1 and 2 or an HTTP POST for type 3, waits, and reads the total back; only a
 * read-back total under 10 counts as success. Database rows are deleted, a log row is inserted,
 * and the scale's in-memory rt_data counters are zeroed. Opening the form sets
 * Model_Class.SendFlag to 1 and closing it sets it back to 0.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using BeltScale.Operation;
using Newtonsoft.Json.Linq;
using System.IO;
using Newtonsoft.Json;
using System.Net;
using BeltScale.Model;

namespace BeltScale
{//清空数据
    public partial class FrmDateClear : Form
    {
        Delete delete = new Delete();//删除处理
        Insert insert = new Insert();//插入处理

        /// <summary>
        /// Result bytes of the last CRC call, the low and high halves of the CRC-16. Every frame
        /// builder reads them right after calling CRC, because the next call overwrites both.
        /// </summary>
        private byte CRC16Lo;
        private byte CRC16Hi;

        /// <summary>
        /// Each call to Clear_Cloud_Data or Recive_Cloud_Data rebuilds this URL from the configured
        /// path, then the scale's scale_comm, a slash and its scale_address, so no value carries
        /// over between calls.
        /// </summary>
        string yburl = "";

        public FrmDateClear()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 按键
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            // Scale numbers are 1-based and every array access below uses sceal_number - 1. A
            // number of 0, or one past the array length, throws and is handled by the catch at the
            // end.
            byte sceal_number = 0;
            if ("" == cmbscalenumber.Text)
            {
                MessageBox.Show("请选择或输入秤号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string strSql = "";
            try
            {
                // Convert.ToByte throws for non-numeric text or values outside 0–255. The catch
                // below then reports a failed clear before any dialog or deletion happens.
                sceal_number = Convert.ToByte(cmbscalenumber.Text);

                // Nothing is changed until the user confirms; Cancel returns with no database or
                // meter access.
                if (DialogResult.Cancel == MessageBox.Show("数据清空后无法恢复，确定要清空数据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    return;
                #region 清空数据库数据
                //清空数据库里的所有数据
                if (RadioButton1.Checked == true)
                {
                    lbl_info.Visible = true;
                    // The three deletes remove the scale's rows from the accumulation, per-shift
                    // and per-hour tables. RadioButton3 repeats the same statements, but only
                    // after a confirmed meter clear.
                    strSql = "delete from tbRealTimeData where scale_number=" + cmbscalenumber.Text;
                    delete.delete_sql(strSql);//清空累计表
                    strSql = "delete from ClassOutput where scale_number=" + cmbscalenumber.Text;
                    delete.delete_sql(strSql);//清空班产表
                    strSql = "delete from HourOutput where scale_number=" + cmbscalenumber.Text;
                    delete.delete_sql(strSql);//清空小时产量表
                    // EscapeSql keeps quotes in the user name inside its string literal. now() is
                    // evaluated by the database.
                    strSql = "insert into tbLog(user_name,scale_number,operation_type,operation_log,log_time) values('" + EscapeSql(Model_Class.str_username) + "','" + cmbscalenumber.Text + "','清空数据','清空电脑数据成功',now())";
                    insert.insert_sql(strSql);//插入日志表
                    // Zeroes this scale's in-memory counters so its running totals restart from
                    // zero along with the cleared tables.
                    Model_Class.rt_data[sceal_number - 1].RunTime = 0;
                    Model_Class.rt_data[sceal_number - 1].OldCrop = 0;
                    Model_Class.rt_data[sceal_number - 1].OldHourCrop = 0;
                    Model_Class.rt_data[sceal_number - 1].SumWeight = 0;
                    lbl_info.Visible = false;
                    MessageBox.Show("数据清空成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                //仅清空低位计量装置的尽管数据
                if (RadioButton2.Checked == true)
                {
                    // txt_scale_use is filled from the scale's scale_whetheruse setting. A scale
                    // marked '否' (not in use) is refused a meter clear before any port or HTTP
                    // access.
                    if (txt_scale_use.Text == "否")
                    {
                        MessageBox.Show("未使用仪表仅能清空电脑数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    lbl_info.Visible = true;
                    int ret;
                    int retread;
                    // scale_type 3 is cleared over HTTP and waited on for 20 seconds before the
                    // total is read back; the other types go over the serial port with a 500 ms
                    // wait. DoEvents first lets the waiting label paint before the UI thread
                    // blocks.
                    if (Model_Class.comm[sceal_number - 1].scale_type == 3)
                    {
                        ret = Clear_Cloud_Data(sceal_number);
                        if (ret == 255) return;
                        Application.DoEvents();
                        Thread.Sleep(20000);//云端仪表
                        retread = Receive_SumWeight(sceal_number);
                    }
                    else
                    {
                        // For a type 2 meter only the main total is handled here. Choosing
                        // rdb_second hides the label and stops before any command is sent.
                        if (Model_Class.comm[sceal_number - 1].scale_type == 2 && rdb_second.Checked)
                        { MessageBox.Show("高精度仪表仅能清空主累重！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); lbl_info.Visible = false; return; }
                        ret = Clear_Meter_Data(sceal_number);
                        // 255 is the failure value returned by both clear helpers; on it the
                        // handler returns without logging or zeroing anything.
                        if (ret == 255) return;
                        Application.DoEvents();
                        Thread.Sleep(500);
                        retread = Receive_SumWeight(sceal_number);
                    }

                    // Receive_SumWeight returns 1 only when the read-back total is under 10. Any
                    // other value, such as 255 for a timeout, a CRC mismatch or an exception,
                    // leaves the clear unconfirmed and nothing is logged or zeroed.
                    if (retread != 1)
                    {
                        lbl_info.Visible = false;
                        MessageBox.Show("清零失败，请重试！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                        return;
                    }
                    // Only the meter was cleared in this branch: the database rows stay, but a log
                    // row is written and the in-memory counters are still reset.
                    strSql = "insert into tbLog(user_name,scale_number,operation_type,operation_log,log_time) values('" + EscapeSql(Model_Class.str_username) + "','" + cmbscalenumber.Text + "','清空数据','清空仪表数据成功',now())";
                    insert.insert_sql(strSql);//插入日志表
                    Model_Class.rt_data[sceal_number - 1].RunTime = 0;
                    Model_Class.rt_data[sceal_number - 1].OldCrop = 0;
                    Model_Class.rt_data[sceal_number - 1].OldHourCrop = 0;
                    Model_Class.rt_data[sceal_number - 1].SumWeight = 0;
                    lbl_info.Visible = false;
                    MessageBox.Show("数据清空成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                }
                //清空低位计量装置里的所有数据
                if (RadioButton3.Checked == true)
                {
                    // Runs the same meter sequence as the meter-only branch. Database rows are
                    // deleted only after the read-back confirms the meter total, so a failed meter
                    // clear leaves the database untouched.
                    if (txt_scale_use.Text == "否")
                    {
                        MessageBox.Show("未使用仪表仅能清空电脑数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    lbl_info.Visible = true;
                    int ret;
                    int retread;
                    if (Model_Class.comm[sceal_number - 1].scale_type == 3)
                    {
                        ret = Clear_Cloud_Data(sceal_number);
                        if (ret == 255) return;
                        Application.DoEvents();
                        Thread.Sleep(20000);//云端仪表
                        retread = Receive_SumWeight(sceal_number);
                    }
                    else
                    {
                        if (Model_Class.comm[sceal_number - 1].scale_type == 2 && rdb_second.Checked)
                        { MessageBox.Show("高精度仪表仅能清空主累重！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); lbl_info.Visible = false; return; }
                        ret = Clear_Meter_Data(sceal_number);
                        if (ret == 255) return;
                        Application.DoEvents();
                        Thread.Sleep(500);
                        retread = Receive_SumWeight(sceal_number);
                    }

                    if (retread != 1)
                    {
                        lbl_info.Visible = false;
                        MessageBox.Show("清零失败，请重试！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                        return;
                    }
                    // From here the steps match the computer-only branch, including its log text.
                    strSql = "delete from tbRealTimeData where scale_number=" + cmbscalenumber.Text;
                    delete.delete_sql(strSql);//清空累计表
                    strSql = "delete from ClassOutput where scale_number=" + cmbscalenumber.Text;
                    delete.delete_sql(strSql);//清空班产表
                    strSql = "delete from HourOutput where scale_number=" + cmbscalenumber.Text;
                    delete.delete_sql(strSql);//清空小时产量表
                    strSql = "insert into tbLog(user_name,scale_number,operation_type,operation_log,log_time) values('" + EscapeSql(Model_Class.str_username) + "','" + cmbscalenumber.Text + "','清空数据','清空电脑数据成功',now())";
                    insert.insert_sql(strSql);//插入日志表
                    Model_Class.rt_data[sceal_number - 1].RunTime = 0;
                    Model_Class.rt_data[sceal_number - 1].OldCrop = 0;
                    Model_Class.rt_data[sceal_number - 1].OldHourCrop = 0;
                    Model_Class.rt_data[sceal_number - 1].SumWeight = 0;
                    lbl_info.Visible = false;
                    MessageBox.Show("数据清空成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                #endregion
            }
            catch
            {
                // Catches exceptions from parsing, database access, or helpers that did not catch
                // them themselves. Work already done before the exception, such as earlier
                // deletes, is not rolled back here.
                lbl_info.Visible = false;
                MessageBox.Show("数据清空失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so a'b becomes a''b inside a SQL string literal; null
            // becomes the empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 接收累计量
        /// </summary>
        private int Receive_SumWeight(byte ScaleNo)
        {
            // Dispatches on scale_type. For a type outside 1–3 no reader runs and the 255 failure
            // value is returned.
            int retread = 255;
            try
            {

                if (Model_Class.comm[ScaleNo - 1].scale_type == 1)
                    retread = Recive_Ordinary(ScaleNo);
                if (Model_Class.comm[ScaleNo - 1].scale_type == 2)
                    retread = Recive_High_Elves(ScaleNo);
                if (Model_Class.comm[ScaleNo - 1].scale_type == 3)
                    retread = Recive_Cloud_Data(ScaleNo);
                return retread;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return retread;
            }

        }
        /// <summary>
        /// 接收云端秤数据
        /// </summary>
        /// <param name="ScaleNo"></param>
        /// <returns></returns>
        private int Recive_Cloud_Data(byte ScaleNo)
        {
            decimal sumweight = 0;
            int retread = 255;
            // The read URL is the configured real-time path, then scale_comm, a slash and
            // scale_address.
            yburl = Model_Class.Cloud_real_Path
                           + Model_Class.comm[ScaleNo - 1].scale_comm
                           + "/"
                           + Model_Class.comm[ScaleNo - 1].scale_address;
            try
            {
                // Expects a JSON object whose data.list array has at least seven entries, each
                // with a name and a value. Fewer entries or a missing key throws, and the catch
                // turns that into 255.
                string result = HttpGet(yburl);
                JObject jsonobj = JObject.Parse(result);
                // Scans the first seven entries for the total chosen by rdb_first or rdb_second.
                // If neither name appears, sumweight stays 0 and the result is 1.
                for (int i = 0; i < 7; i++)
                {
                    if (rdb_first.Checked == true)
                    {
                        if (jsonobj["data"]["list"][i]["name"].ToString() == "累积量")
                        {
                            sumweight = Convert.ToDecimal(jsonobj["data"]["list"][i]["value"]);
                        }

                    }
                    if (rdb_second.Checked == true)
                    {
                        if (jsonobj["data"]["list"][i]["name"].ToString() == "副累积量")
                        {
                            sumweight = Convert.ToDecimal(jsonobj["data"]["list"][i]["value"]);
                        }
                    }
                }
                // Totals under 10 count as cleared: 3.2 gives 1, while 12 gives 255.
                if (sumweight < 10)
                    retread = 1;
                return retread;
            }
            catch
            {
                return retread;
            }
        }
        /// <summary>
        /// GET请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string HttpGet(string url)
        {
            // Issues a blocking GET and returns the body decoded as UTF-8. Network or HTTP errors
            // reach the caller as exceptions, which Recive_Cloud_Data turns into 255.
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
            httpRequest.Method = "GET";
            httpRequest.Accept = "text/html, application/xhtml+xml, */*";
            httpRequest.ContentType = "application/json";
            HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
            // Lets pending UI messages run and pauses 50 ms before the body is read.
            Application.DoEvents();
            Thread.Sleep(50);
            using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
        /// <summary>
        /// 接收高精度仪表数据
        /// </summary>
        /// <param name="ScaleNo"></param>
        /// <returns></returns>
        private int Recive_High_Elves(byte ScaleNo)
        {
            // The expected reply is 13 bytes: address, function, byte count, eight data bytes at
            // indexes 3–10, and the CRC at 11–12. RBuffer has room for 16.
            byte[] WBuffer = new byte[8];
            byte[] RBuffer = new byte[16];
            byte[] SumBuffer = new byte[4];
            decimal sumweight = 0;
            int retread = 255;
            // Each read opens a new port and closes it in finally, so no open port is shared
            // between helpers.
            SerialPort SP1 = new SerialPort();
            SP1.BaudRate = Model_Class.comm[ScaleNo - 1].scale_baudrate;
            SP1.PortName = Model_Class.comm[ScaleNo - 1].scale_comm;
            try
            {
                if (!SP1.IsOpen)
                {
                    SP1.Open();
                }
                SP1.DiscardInBuffer();
                SP1.DiscardOutBuffer();
                // Builds a Modbus RTU read-holding-registers request (function 0x03): slave
                // address, start register 0x004A, count 4. The CRC covers bytes 0–5 and is
                // appended low byte first.
                WBuffer[0] = Convert.ToByte(Model_Class.comm[ScaleNo - 1].scale_address);
                WBuffer[1] = 0x03;
                WBuffer[2] = 0x00;
                WBuffer[3] = 0x4A;
                WBuffer[4] = 0x00;
                WBuffer[5] = 0x04;
                CRC(WBuffer, 0, 5);
                WBuffer[6] = CRC16Lo;
                WBuffer[7] = CRC16Hi;

                Application.DoEvents();
                Thread.Sleep(50);
                SP1.Write(WBuffer, 0, 8);
                Application.DoEvents();
                Thread.Sleep(50);
                // Polls every 10 ms until all 13 reply bytes are buffered, and gives up with 255
                // after about one second.
                long startTicks = Environment.TickCount;
                while (SP1.BytesToRead < 13)
                {
                    if (Environment.TickCount - startTicks > 1000)
                    {
                        return retread;
                    }
                    Thread.Sleep(10);
                }
                SP1.Read(RBuffer, 0, 13);
                // A reply from another address is rejected. Otherwise the CRC over bytes 0–10 must
                // match bytes 11–12.
                if (RBuffer[0] == Convert.ToByte(Model_Class.comm[ScaleNo - 1].scale_address))
                {
                    CRC(RBuffer, 0, 10);
                }
                else
                {
                    return retread;
                }
                if (CRC16Lo == RBuffer[11] && CRC16Hi == RBuffer[12])
                {
                    // Swaps the bytes of each 16-bit register so BitConverter, on a little-endian
                    // machine, reads bytes 3–6 as a float, with the first register as the low
                    // word. For example, reply bytes 00 00 41 20 become 00 00 20 41, which reads
                    // as 10.0.
                    SumBuffer[0] = RBuffer[4];
                    SumBuffer[1] = RBuffer[3];

                    SumBuffer[2] = RBuffer[6];
                    SumBuffer[3] = RBuffer[5];
                    // Adds the register at bytes 7–8 as thousandths. For example, 0x01F4 = 500
                    // adds 0.5, so a float of 9.0 gives 9.5, which still counts as cleared.
                    sumweight = Convert.ToDecimal(BitConverter.ToSingle(SumBuffer, 0) + (RBuffer[7] * 256 + RBuffer[8]) * 0.001);
                    if (sumweight < 10)
                        retread = 1;
                }

                return retread;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return retread;
            }
            finally
            {
                // Runs on every exit path, including early timeout returns, so the port is
                // released whenever it was opened.
                if (SP1.IsOpen)
                {
                    SP1.Dispose();
                    SP1.Close();
                }
            }

        }
        /// <summary>
        /// 接收中精度仪表数据
        /// </summary>
        /// <param name="ScaleNo"></param>
        /// <returns></returns>
        private int Recive_Ordinary(byte ScaleNo)
        {
            byte[] WBuffer = new byte[8];
            byte[] RBuffer = new byte[16];
            byte[] SumBuffer = new byte[8];
            decimal sumweight = 0;
            int retread = 255;
            SerialPort SP1 = new SerialPort();
            SP1.BaudRate = Model_Class.comm[ScaleNo - 1].scale_baudrate;
            SP1.PortName = Model_Class.comm[ScaleNo - 1].scale_comm;
            try
            {

                if (!SP1.IsOpen)
                {
                    SP1.Open();
                }
                SP1.DiscardInBuffer();
                SP1.DiscardOutBuffer();
                WBuffer[0] = Convert.ToByte(Model_Class.comm[ScaleNo - 1].scale_address);
                WBuffer[1] = 0x03;
                WBuffer[2] = 0x00;
                // Start register 0x06 reads the main total and 0x0C the secondary; four registers
                // supply the eight bytes of a double.
                if (rdb_first.Checked == true)
                    WBuffer[3] = 0x06;
                if (rdb_second.Checked == true)
                    WBuffer[3] = 0x0c;
                WBuffer[4] = 0x00;
                WBuffer[5] = 0x04;
                CRC(WBuffer, 0, 5);
                WBuffer[6] = CRC16Lo;
                WBuffer[7] = CRC16Hi;

                Application.DoEvents();
                Thread.Sleep(50);
                SP1.Write(WBuffer, 0, 8);
                Application.DoEvents();
                Thread.Sleep(50);
                long startTicks = Environment.TickCount;
                while (SP1.BytesToRead < 13)
                {
                    if (Environment.TickCount - startTicks > 1000)
                    {
                        return retread;
                    }
                    Thread.Sleep(10);
                }
                SP1.Read(RBuffer, 0, 13);
                if (RBuffer[0] == Convert.ToByte(Model_Class.comm[ScaleNo - 1].scale_address))
                {
                    CRC(RBuffer, 0, 10);
                }
                else
                {
                    return retread;
                }
                if (CRC16Lo == RBuffer[11] && CRC16Hi == RBuffer[12])
                {

                    // Reverses the byte pair inside each register while keeping register order.
                    // The register at bytes 3–4 thus becomes the lowest word of the little-endian
                    // double.
                    SumBuffer[0] = RBuffer[4];
                    SumBuffer[1] = RBuffer[3];
                    SumBuffer[2] = RBuffer[6];
                    SumBuffer[3] = RBuffer[5];
                    SumBuffer[4] = RBuffer[8];
                    SumBuffer[5] = RBuffer[7];
                    SumBuffer[6] = RBuffer[10];
                    SumBuffer[7] = RBuffer[9];

                    sumweight = Convert.ToDecimal(BitConverter.ToDouble(SumBuffer, 0));
                    if (sumweight < 10)
                        retread = 1;
                }
                return retread;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return retread;
            }
            finally
            {
                if (SP1.IsOpen)
                {
                    SP1.Dispose();
                    SP1.Close();
                }
            }

        }
        /// <summary>
        /// 清空云端秤数据
        /// </summary>
        /// <param name="ScaleNo"></param>
        /// <returns></returns>
        private int Clear_Cloud_Data(byte ScaleNo)
        {
            int retread = 255;
            // The write URL uses the configured write path with the same scale_comm and
            // scale_address suffix as the read URL.
            yburl = Model_Class.Cloud_write_Path
                      + Model_Class.comm[ScaleNo - 1].scale_comm
                      + "/"
                      + Model_Class.comm[ScaleNo - 1].scale_address;
            try
            {
                HttpWebRequest httpRequest = WebRequest.Create(yburl) as HttpWebRequest;
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json";//请求头里的Content-Type

                string Data = "";
                if (rdb_first.Checked == true)
                {
                    // The JSON body selects the total to clear: doclr 0 for the main total, 1 for
                    // the secondary.
                    Data = "{\"doclr\":0}";
                }
                if (rdb_second.Checked == true)
                {
                    Data = "{\"doclr\":1}";
                }
                //请求体数据
                string postData = Data;
                byte[] postBytes = Encoding.UTF8.GetBytes(postData.ToString());
                //设置提交的相关参数 
                httpRequest.ContentLength = postBytes.Length;//"content-length" 
                using (Stream stream = httpRequest.GetRequestStream())
                {
                    stream.Write(postBytes, 0, postBytes.Length);
                }
                using (HttpWebResponse httpResponse = httpRequest.GetResponse() as HttpWebResponse)
                {
                    System.IO.StreamReader reader = new System.IO.StreamReader(httpResponse.GetResponseStream());
                    String result = reader.ReadToEnd();
                    JObject jsonobj = JObject.Parse(result);
                    int code = (int)jsonobj["code"];
                    string respone = (string)jsonobj["msg"];
                    // Only a response code of 0 counts as accepted. Any other code, or a body
                    // without a code field, leaves 255.
                    if (code == 0)
                        retread = 1;
                }
                return retread;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return retread;
            }
        }
        /// <summary>
        /// 清空仪表数据
        /// </summary>
        /// <param name="ScaleNo"></param>
        /// <returns></returns>
        private int Clear_Meter_Data(byte ScaleNo)
        {
            int retread = 255;
            byte[] WBuffer = new byte[8];
            byte[] RBuffer = new byte[7];
            SerialPort SP1 = new SerialPort();
            SP1.BaudRate = Model_Class.comm[ScaleNo - 1].scale_baudrate;
            SP1.PortName = Model_Class.comm[ScaleNo - 1].scale_comm;
            try
            {

                if (!SP1.IsOpen)
                {
                    SP1.Open();
                }
                SP1.DiscardInBuffer();
                SP1.DiscardOutBuffer();

                // First reads the single register 0x0028 so its existing bits can be kept. The
                // 7-byte reply holds address, function, byte count, two data bytes and the CRC.
                WBuffer[0] = Convert.ToByte(Model_Class.comm[ScaleNo - 1].scale_address);
                WBuffer[1] = 0x03;
                WBuffer[2] = 0x00;
                WBuffer[3] = 0x28;
                WBuffer[4] = 0x00;
                WBuffer[5] = 0x01;
                CRC(WBuffer, 0, 5);
                WBuffer[6] = CRC16Lo;
                WBuffer[7] = CRC16Hi;
                SP1.Write(WBuffer, 0, 8);
                Thread.Sleep(50);
                long startTicks = Environment.TickCount;
                // Waits up to about one second for the full 7-byte reply and returns 255 without a
                // message on timeout.
                while (SP1.BytesToRead < 7)
                {
                    if (Environment.TickCount - startTicks > 1000)
                    {
                        return retread;
                    }
                    Thread.Sleep(10);
                }
                SP1.Read(RBuffer, 0, 7);
                if (RBuffer[0] == Convert.ToByte(Model_Class.comm[ScaleNo - 1].scale_address))
                {
                    CRC(RBuffer, 0, 4);
                }
                else
                {
                    return 255;
                }
                if (CRC16Lo == RBuffer[5] && CRC16Hi == RBuffer[6])
                {
                    // Keeps only bit 2 (value 4) and bit 3 (value 8) of the register's low byte,
                    // then adds 0x20 or 0x40 for the chosen total. For example, low byte 0x0D
                    // gives data 4 and speed 8, so 0x2C is written for the main total.
                    int data = (int)(RBuffer[4] % 8 / 4) * 4;
                    int speed = (int)(RBuffer[4] % 16 / 8) * 8;
                    if (rdb_first.Checked == true)
                        WBuffer[5] = Convert.ToByte(0x20 + data + speed);
                    if (rdb_second.Checked == true)
                        WBuffer[5] = Convert.ToByte(0x40 + data + speed);
                }
                else
                {
                    return 255;
                }
                // Reuses the request buffer as a write-single-register frame (function 0x06) to
                // the same register, with high byte 0 and the new low byte, then recomputes the
                // CRC.
                WBuffer[1] = 0x06;
                WBuffer[4] = 0x00;
                CRC(WBuffer, 0, 5);
                WBuffer[6] = CRC16Lo;
                WBuffer[7] = CRC16Hi; ;
                Application.DoEvents();
                Thread.Sleep(50);
                SP1.Write(WBuffer, 0, 8);
                // Returns 1 once the write is sent, without reading the meter's reply. The caller
                // confirms the clear through Receive_SumWeight.
                return 1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return retread;
            }
            finally
            {
                if (SP1.IsOpen)
                {
                    SP1.Dispose();
                    SP1.Close();
                }
            }

        }
        /// <summary>
        /// 加载时
        /// </summary>
        private void FrmDateClear_Load(object sender, EventArgs e)
        {
            //禁止发送数据-暂停发送
            Model_Class.SendFlag = 1;
            // Refills the scale numbers and hides the clear-type group, which only the two meter
            // options show.
            cmbscalenumber.Items.Clear();
            gbtype.Visible = false;
            Model_Class.Fill_Scale_Number(cmbscalenumber);
        }
        /// <summary>
        /// 关闭时
        /// </summary>
        private void FrmDateClear_FormClosing(object sender, FormClosingEventArgs e)
        {
            //启动发送
            Model_Class.SendFlag = 0;
        }

        /// <summary>
        /// Empty text falls back to scale 1. The handler copies the scale's configuration into the
        /// disabled boxes; Button1_Click checks txt_scale_use to refuse meter clears.
        /// </summary>
        private void cmbscalenumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            int scalenumber = 1;
            if (cmbscalenumber.Text != "")
            {
                scalenumber = Convert.ToInt32(cmbscalenumber.Text);
            }
            this.txt_scale_name.Text = Model_Class.comm[scalenumber - 1].scale_name;

            this.txt_scale_comm.Text = Model_Class.comm[scalenumber - 1].scale_comm;
            this.txt_scale_address.Text = Model_Class.comm[scalenumber - 1].scale_address;

            this.txt_scale_use.Text = Model_Class.comm[scalenumber - 1].scale_whetheruse;
        }

        /// <summary>
        /// These three handlers keep gbtype visible only for the meter options. Each acts only when
        /// its button becomes checked, because unchecking also fires CheckedChanged.
        /// </summary>
        private void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton2.Checked == true)
            {
                gbtype.Visible = true;
            }
        }

        private void RadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton3.Checked == true)
            {
                gbtype.Visible = true;
            }
        }

        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton1.Checked == true)
            {
                gbtype.Visible = false;
            }
        }

        /// <summary>
        /// Computes the Modbus CRC-16: starting at 0xFFFF, it XORs in each byte from start to end
        /// inclusive, then shifts right eight times, XOR-ing with 0xA001 whenever the bit shifted
        /// out is 1. The result stays in CRC16Lo and CRC16Hi.
        /// </summary>
        private void CRC(byte[] data, int start, int end)
        {
            CRC16Lo = 0xFF;
            CRC16Hi = 0xFF;
            byte CL = 0x01, CH = 0xA0;
            byte SaveHi, SaveLo;
            for (int i = start; i <= end; i++)
            {
                CRC16Lo = Convert.ToByte(CRC16Lo ^ data[i]);
                for (int j = 0; j <= 7; j++)
                {
                    SaveHi = CRC16Hi;
                    SaveLo = CRC16Lo;
                    CRC16Hi = Convert.ToByte(CRC16Hi / 2);
                    CRC16Lo = Convert.ToByte(CRC16Lo / 2);
                    // Carries bit 0 of the high byte into bit 7 of the low byte, which completes
                    // the 16-bit right shift across the two halves.
                    if ((SaveHi & 0x01) == 0x01)
                    {
                        CRC16Lo = Convert.ToByte(CRC16Lo | 0x80);
                    }
                    // SaveLo holds the bit that was shifted out; when it is 1, the value is XORed
                    // with 0xA001, split as CH and CL.
                    if ((SaveLo & 0x01) == 0x01)
                    {
                        CRC16Hi = Convert.ToByte(CRC16Hi ^ CH);
                        CRC16Lo = Convert.ToByte(CRC16Lo ^ CL);
                    }
                }
            }
        }



    }
}
