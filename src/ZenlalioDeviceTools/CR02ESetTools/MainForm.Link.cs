/*
 * Manages one TCP link to a chosen device on port 2018 and fills the settings form from the
 * configuration the device reports. A button handler connects and starts a background reader
 * thread. That thread appends received text to a shared buffer. When a chunk contains a "DEBUG"
 * key, it also deserializes the JSON after the first '{' into the DEV slot picked at connect time
 * and raises tcp_2_flag. A UI timer drains that buffer into the debug box and sends a "Test
 * connection" string on each tick while connected; once the link is down it resets the controls.
 * Reading parameters sends a command, polls tcp_2_flag for up to one second, then copies the DEV
 * entry into the controls, and closing the form saves two ini settings before stopping the thread
 * and socket.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Diagnostics;
using Newtonsoft.Json;
using ThoughtWorks.QRCode.Codec;

namespace QRCodeTicketsBoard
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Rebuilds the device list only when DEV_flag is set and at least one device is known,
        /// then clears the flag so later ticks leave the list alone until it is set again. Each
        /// entry has the form "IP:&lt;ip&gt;  UID:&lt;uid&gt; SN:&lt;sn&gt;", which
        /// Device_Select_SelectedIndexChanged splits on spaces to recover the IP.
        /// </summary>
        public void Device_Select_timer_even(object sender, EventArgs e)
        {
            try
            {
                if ((this.DEV_count > 0) && (DEV_flag == true))
                {
                    this.Device_Select.Items.Clear();
                    for (uint i = 0; i < DEV_count; i++)
                    {
                        this.Device_Select.Items.Add("IP:" + this.DEV[i].IP + "  UID:" + this.DEV[i].UID + " SN:" + this.DEV[i].SN);
                    }
                    DEV_flag = false;
                }
                // Search_But comes back once Thread_count is 5 or fewer here, while
                // tcp2_timer_even uses a threshold of 2 or fewer.
                if (this.Thread_count <= 5)
                {
                    this.Search_But.Enabled = true;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// This is the only place in the file that moves text from tcp_2_data, filled by
        /// tcp_Thread, into debug_text. While connected it also writes "Test connection" on every
        /// tick, and any exception from that write is swallowed by the empty catch.
        /// </summary>
        public void tcp2_timer_even(object sender, EventArgs e)
        {
            try
            {
                if (this.tcp_2.Connected == true)
                {
                    if (this.tcp_2_data != "")
                    {
                        this.debug_text.Text += this.tcp_2_data;
                        // Emptying the buffer right after appending keeps the same text from being
                        // shown again on the next tick.
                        this.tcp_2_data = "";
                        this.debug_text.Select(this.debug_text.Text.Length, 0);//设置焦点
                        this.debug_text.ScrollToCaret();//滚动到当前行
                    }
                    byte[] outBytes = Encoding.Default.GetBytes("Test connection");
                    this.streamToServer_2.Write(outBytes, 0, outBytes.Length);
                }
                else
                {
                    // Link_button_2 is disabled only while a link is up, so the "network
                    // disconnected, please reconnect" notice is printed once; the lines below
                    // re-enable the button, and later ticks skip the message.
                    if (this.Link_button_2.Enabled==false)
                    {
                        this.debug_text.Text += "\r\n网络已断开，请重新连接\r\n";
                        this.debug_text.Select(this.debug_text.Text.Length, 0);//设置焦点
                        this.debug_text.ScrollToCaret();//滚动到当前行
                    }
                    
                    this.read_data_but.Enabled = false;
                    this.Link_button_2.Enabled = true;
                    this.NET_CMD.Enabled = false;

                    this.Device_Select.Enabled = true;
                    this.Device_IP.Enabled = true;
                    // Clearing this flag lets the reader loop in tcp_Thread end when it next
                    // checks the condition.
                    this.tcp_Thread_flag = false;
                }
                if (this.Thread_count <= 2)
                {
                    this.Search_But.Enabled = true;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads on its own stream from tcp_2 until tcp_Thread_flag is cleared, the peer closes (a
        /// read of 0 bytes), Connected turns false, or an exception ends the thread silently.
        /// </summary>
        public void tcp_Thread(Object index)
        {
            try
            {

                String RxStr = "";
                Byte[] Rxbuffer = new Byte[2000];
                int length;
                NetworkStream streamToServer_3 = tcp_2.GetStream();//接收流  
                while (tcp_Thread_flag)
                {
                    if (this.tcp_2.Connected)
                    {

                        // Read blocks until data arrives, so a cleared tcp_Thread_flag is noticed
                        // only after the next chunk or when the socket is closed.
                        length = streamToServer_3.Read(Rxbuffer, 0, Rxbuffer.Length);
                        if (length == 0) break;//对方已关闭
                        RxStr = Encoding.ASCII.GetString(Rxbuffer, 0, length);
                        // Keeps only the text between the first '{' and the next '{', then puts
                        // the brace back. Example: abc{"DEBUG":"1","IP":"x"} splits into abc and
                        // "DEBUG":"1","IP":"x"}, giving {"DEBUG":"1","IP":"x"}; with no brace at
                        // all the result is just {.
                        string[] tmpstr = RxStr.Split('{');
                        string tmpstr2 = tmpstr.Length > 1 ? tmpstr[1] : "";
                        tmpstr2 = "{" + tmpstr2;
                        // A chunk counts as a configuration reply when it contains the "DEBUG":
                        // key. The deserialized object replaces the DEV entry at DEV_Num, and
                        // tcp_2_flag releases the wait loop in read_data_but_Click.
                        if (tmpstr2.IndexOf("\"DEBUG\":") != -1)
                        {
                            DEV[DEV_Num] = JsonConvert.DeserializeObject<DEV_C>(tmpstr2);
                            tcp_2_flag = true;
                            // If read_data_but_Click requested the reply, the raw JSON is kept out
                            // of the debug buffer and the flag is cleared, so only that one reply
                            // is hidden; unrequested replies fall through and are shown.
                            if (tcp_read_flag==true)
                            {
                                tcp_read_flag = false;
                                continue;
                            }
                           
                        }
                        tcp_2_data += RxStr;
                    }
                    else
                    {
                        //更新状态
                        this.read_data_but.Enabled = false;
                        this.Link_button_2.Enabled = true;
                        this.NET_CMD.Enabled = false;

                        this.Device_Select.Enabled = true;
                        this.Device_IP.Enabled = true;
                        this.debug_text.Text += "\r\n网络已断开，请重新连接\r\n";
                        this.debug_text.Select(this.debug_text.Text.Length, 0);//设置焦点
                        this.debug_text.ScrollToCaret();//滚动到当前行
                        // Returning ends this thread; a new connect starts a fresh one.
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates a new TcpClient on every click and connects to the IP typed in Device_IP. The
        /// loop stops at the first DEV entry with that IP, and i becomes DEV_Num. For example, with
        /// DEV_count 3 and a match at DEV[1], DEV_Num is 1; with no match, i ends at DEV_count + 1.
        /// </summary>
        private void Link_button_2_Click(object sender, EventArgs e)
        {
            try
            {
                tcp_2 = new System.Net.Sockets.TcpClient();
                //从列表里面得到IP地址
                int i;
                String Device_IP_But = this.Device_IP.Text;
                for (i = 0; i <= this.DEV_count; i++)
                {
                    if (this.DEV[i].IP == Device_IP_But)
                    {
                        break;
                    }
                }
                DEV_Num = i;

                // Connect blocks the UI thread until it succeeds or throws; a thrown failure goes
                // to the catch and appears in a message box instead of the "connection failed"
                // text below.
                tcp_2.Connect(Device_IP_But, 2018);



                if (tcp_2.Connected)
                {
                    // The flag must be set before the thread starts, otherwise the reader's while
                    // loop would exit at once.
                    tcp_Thread_flag = true;
                    tcp_2_Thread = new Thread(new ParameterizedThreadStart(tcp_Thread));
                    tcp_2_Thread.Start(i);
                    //设置参数
                    this.read_data_but.Enabled = true;
                    // streamToServer_2 is the write side used by tcp2_timer_even and
                    // read_data_but_Click; the reader thread gets its own stream from the same
                    // tcp_2.
                    streamToServer_2 = tcp_2.GetStream();//接收流  

                    // Disabling Link_button_2 marks the link as up, which tcp2_timer_even checks
                    // before printing the disconnect notice.
                    this.Link_button_2.Enabled = false;
                    this.NET_CMD.Enabled = true;

                    this.Device_Select.Enabled = false;
                    this.Device_IP.Enabled = false;

                }
                else
                {
                    this.debug_text.Text += "\r\n网络连接失败，请重新连接\r\n";
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

        }


        /// <summary>
        /// Resets the controls first, then clears the loop flag, aborts the reader thread and
        /// closes the socket; any exception here is swallowed.
        /// </summary>
        private void OFFLink_button_2_Click(object sender, EventArgs e)
        {
            try
            {
                this.read_data_but.Enabled = false;
                this.Link_button_2.Enabled = true;

                this.NET_CMD.Enabled = false;

                this.Device_Select.Enabled = true;
                this.Device_IP.Enabled = true;

                this.tcp_Thread_flag = false; //关闭TCP进程
                tcp_2_Thread.Abort();
                tcp_2.Close();//关闭远程端口
            }
            catch (Exception)
            {

            }
        }







        private void MainForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears only the displayed log; text still waiting in tcp_2_data appears on the next
        /// timer tick.
        /// </summary>
        private void Clean_debg_but_Click(object sender, EventArgs e)
        {
            this.debug_text.Text = "";
        }

        /// <summary>
        /// Sends CmdCode 4 with the device password, then spins on tcp_2_flag on the UI thread for
        /// up to 1000 ms while tcp_Thread fills DEV[DEV_Num]. The controls are filled afterwards
        /// whether or not a reply came, so after a timeout they show whatever DEV[DEV_Num] already
        /// held.
        /// </summary>
        private void read_data_but_Click(object sender, EventArgs e)
        {
            //读取参数
            try
            {
                if (tcp_2.Connected)
                {
                    Stopwatch watch = new Stopwatch();
                    watch.Start();
                    // Both flags are set before the write so that a fast reply is neither missed
                    // by the wait loop nor echoed to the debug box.
                    tcp_2_flag = false;
                    tcp_read_flag = true;
                    // JsonConvert.ToString quotes and escapes the password, so ab"c is sent as
                    // "ab\"c" inside the JSON after the _CB_CONFIG_S02E: prefix.
                    byte[] outBytes = Encoding.Default.GetBytes("_CB_CONFIG_S02E:"+"{\"DevPwd\":" + JsonConvert.ToString(this.DevPwd.Text) + ",\"CmdCode\":4}");
                    this.streamToServer_2.Write(outBytes, 0, outBytes.Length);

                    // Calling Start on a Stopwatch that is already running has no effect, so the
                    // one-second limit counts from the first Start.
                    watch.Start();
                    {
                        while (!this.tcp_2_flag)
                        {
                            if (watch.ElapsedMilliseconds > 1000)//等待1秒 没有就超出
                            {
                                watch.Stop();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            this.ServerIP.Text = this.DEV[DEV_Num].ServerIP;
            this.ViewId.Text = this.DEV[DEV_Num].ViewId;
            this.UID.Text = this.DEV[DEV_Num].UID;
            this.UKey.Text = this.DEV[DEV_Num].UKey;
            // The device reports Timeout in milliseconds and the form shows whole seconds by
            // integer division: 2500 becomes 2.
            int timeoutSec = Convert.ToInt32(this.DEV[DEV_Num].Timeout);
            timeoutSec /= 1000;
            this.Timeout.Text = timeoutSec.ToString();
            // Radio buttons are set only for the listed codes; any other code leaves the current
            // selection unchanged.
            if (this.DEV[DEV_Num].DHCP == "1") { this.DHCP.Checked = true; }
            if (this.DEV[DEV_Num].DHCP == "0") { this.SetIP.Checked = true; }
            this.IP.Text = this.DEV[DEV_Num].IP;
            this.Mask.Text = this.DEV[DEV_Num].Mask;
            this.Gateway.Text = this.DEV[DEV_Num].Gateway;
            this.DNS.Text = this.DEV[DEV_Num].DNS;

            if (this.DEV[DEV_Num].ICFormat == "8")  { this.ICFormat_8.Checked = true; }
            if (this.DEV[DEV_Num].ICFormat == "10") { this.ICFormat_10.Checked = true; };
            if (this.DEV[DEV_Num].ICFormat == "16") { this.ICFormat_16.Checked = true; }

            if (this.DEV[DEV_Num].IdFormat == "10") { this.IdFormat_10.Checked = true; }
            if (this.DEV[DEV_Num].IdFormat == "8")  { this.IdFormat_8.Checked = true; }
            if (this.DEV[DEV_Num].IdFormat == "16") { this.IdFormat_16.Checked = true; }
            if (this.DEV[DEV_Num].IdFormat == "19") { this.IdFormat_19.Checked = true; }

            if (this.DEV[DEV_Num].ICOrder == "0") { this.ICOrder0.Checked = true; }
            if (this.DEV[DEV_Num].ICOrder == "1") { this.ICOrder1.Checked = true; }

            if (this.DEV[DEV_Num].IdOrder == "0") { this.IdOrder0.Checked = true; }
            if (this.DEV[DEV_Num].IdOrder == "1") { this.IdOrder1.Checked = true; }

            if (this.DEV[DEV_Num].isQueryCmd == "1") { this.isQueryCmd.Checked = true; }
            if (this.DEV[DEV_Num].isQueryCmd == "0") { this.isQueryCmd.Checked = false; }

            this.PollInterval.Text = this.DEV[DEV_Num].PollInterval;


            // Unlike most flags here, isTranSafe and DEBUG treat any value other than "1" as
            // unchecked.
            if (this.DEV[DEV_Num].isTranSafe == "1") { this.isTranSafe.Checked = true; }
            else { this.isTranSafe.Checked = false; }

            if (this.DEV[DEV_Num].AutoUpParm == "1") { this.AutoUpParm.Checked = true; }
            if (this.DEV[DEV_Num].AutoUpParm == "0") { this.AutoUpParm.Checked = false; }

            if (this.DEV[DEV_Num].AutoDownParm == "1") { this.AutoDownParm.Checked = true; }
            if (this.DEV[DEV_Num].AutoDownParm == "0") { this.AutoDownParm.Checked = false; }

            if (this.DEV[DEV_Num].isAlarm == "1") { this.isAlarm.Checked = true; }
            if (this.DEV[DEV_Num].isAlarm == "0") { this.isAlarm.Checked = false; }

            if (this.DEV[DEV_Num].ValidateMode == "0") { this.ValidateMode_0.Checked = true; }
            if (this.DEV[DEV_Num].ValidateMode == "1") { this.ValidateMode_1.Checked = true; }

            // OfflineValidate and isWG show a code-prefixed label as combo text; for example, code
            // "3" shows the "3-" identification-rule entry.
            if (this.DEV[DEV_Num].OfflineValidate == "0") { this.OfflineValidate.Text = "0-所有卡不允许通过"; }
            if (this.DEV[DEV_Num].OfflineValidate == "1") { this.OfflineValidate.Text = "1-所有卡都能通过（多次有效）"; }
            if (this.DEV[DEV_Num].OfflineValidate == "2") { this.OfflineValidate.Text = "2-所有卡都能通过（一次有效）"; }
            if (this.DEV[DEV_Num].OfflineValidate == "3") { this.OfflineValidate.Text = "3-识别规则"; }
            if (this.DEV[DEV_Num].OfflineValidate == "4") { this.OfflineValidate.Text = "4-白名单明文"; }
            if (this.DEV[DEV_Num].OfflineValidate == "5") { this.OfflineValidate.Text = "5-白名单加密"; }

            if (this.DEV[DEV_Num].isCardKey == "0") { this.isCardKey.Checked = false; }
            if (this.DEV[DEV_Num].isCardKey == "1") { this.isCardKey.Checked = true; }

            if (this.DEV[DEV_Num].isQRKey == "0") { this.isQRKey.Checked = false; }
            if (this.DEV[DEV_Num].isQRKey == "1") { this.isQRKey.Checked = true; }

            if (this.DEV[DEV_Num].isSuperKey == "0") { this.isSuperKey.Checked = false; }
            if (this.DEV[DEV_Num].isSuperKey == "1") { this.isSuperKey.Checked = true; }

            if (this.DEV[DEV_Num].Relay1Type == "0") { this.Relay1Type_0.Checked = true; }
            // Code "1" maps to Relay1Type_2 and code "2" maps to Relay1Type_3.
            if (this.DEV[DEV_Num].Relay1Type == "1") { this.Relay1Type_2.Checked = true; }
            if (this.DEV[DEV_Num].Relay1Type == "2") { this.Relay1Type_3.Checked = true; }

            this.Relay1Time.Text = this.DEV[DEV_Num].Relay1Time;

            if (this.DEV[DEV_Num].isWG == "0") { this.isWG.Text = "0-不启用"; }
            if (this.DEV[DEV_Num].isWG == "1") { this.isWG.Text = "1-所有卡"; }
            if (this.DEV[DEV_Num].isWG == "2") { this.isWG.Text = "2-仅合法卡"; }
            if (this.DEV[DEV_Num].isWG == "3") { this.isWG.Text = "3-合法卡自定义"; }

            this.CustomWGVal.Text = this.DEV[DEV_Num].CustomWGVal;

            if (this.DEV[DEV_Num].WGOutIC == "26") { this.WGOutIC_26.Checked = true; }
            if (this.DEV[DEV_Num].WGOutIC == "34") { this.WGOutIC_34.Checked = true; }
            // The value "其他" ("other") selects the catch-all option; for the Id, QR and key
            // formats that option is a generically named radio button.
            if (this.DEV[DEV_Num].WGOutIC == "其他") { this.WGOutIC_qi.Checked = true; }

            if (this.DEV[DEV_Num].WGOutId == "26") { this.WGOutId_26.Checked = true; }
            if (this.DEV[DEV_Num].WGOutId == "34") { this.WGOutId_34.Checked = true; }
            if (this.DEV[DEV_Num].WGOutId == "66") { this.WGOutId_66.Checked = true; }
            if (this.DEV[DEV_Num].WGOutId == "其他") { this.radioButton21.Checked = true; }

            if (this.DEV[DEV_Num].WGOutQR == "26") { this.WGOutQR_26.Checked = true; }
            if (this.DEV[DEV_Num].WGOutQR == "34") { this.WGOutQR_34.Checked = true; }
            if (this.DEV[DEV_Num].WGOutQR == "66") { this.WGOutQR_66.Checked = true; }
            if (this.DEV[DEV_Num].WGOutQR == "其他") { this.radioButton27.Checked = true; }

            if (this.DEV[DEV_Num].WGOutKey == "4") { this.WGOutKey4.Checked = true; }
            if (this.DEV[DEV_Num].WGOutKey == "8") { this.WGOutKey8.Checked = true; }
            if (this.DEV[DEV_Num].WGOutKey == "卡格式") { this.radioButton30.Checked = true; }

            if (this.DEV[DEV_Num].DEBUG == "1") { this.debug.Checked = true; }
            else { this.debug.Checked = false; }

            // Device time, firmware and MAC have no form fields and are only written to the log.
            this.debug_text.Text += "\r\n\"设备时间\":\"" + this.DEV[DEV_Num].DateTime + "\"\r\n" +
                                    "\"设备版本号\":\"" + this.DEV[DEV_Num].Firmware + "\"\r\n" +
                                    "\"设备MAC地址\":\"" + this.DEV[DEV_Num].MAC + "\"\r\n";

            this.debug_text.Text += "其它参数已填入到相应文本框\r\n";
            this.debug_text.Select(this.debug_text.Text.Length, 0);//设置焦点
            this.debug_text.ScrollToCaret();//滚动到当前行
            // Resetting tcp_2_flag leaves it false for the next request.
            tcp_2_flag = false;

        }

        private void Device_Select_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Takes the text before the first space and removes "IP:", so "IP:<ip>  UID:7 SN:9"
            // gives "<ip>".
            this.Device_IP.Text = this.Device_Select.Text.Split(' ')[0].Replace("IP:", "");
        }


        /// <summary>
        /// Saves the password and WG_TEXT under the SysConfigPage section, then stops the link. The
        /// reader thread is aborted only if tcp_Thread_flag shows it is still running.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //保存配置
            SetupPwd = this.DevPwd.Text.Trim();
            ini.IniWriteValue("SysConfigPage", "DevPwd", SetupPwd);

            String SaveDataStr = this.WG_TEXT.Text.Trim();
            ini.IniWriteValue("SysConfigPage", "SEAWG", SaveDataStr);

            // The timer is stopped first so it cannot tick against a socket that is being closed.
            tcp2_timer.Enabled = false;
            if (this.tcp_Thread_flag == true)
            {
                this.tcp_Thread_flag = false;
                tcp_2_Thread.Abort();
            }

            //关闭定时器
            tcp2_timer.Enabled = false;
            //关闭TCP套接字
            tcp_2.Close();
        }


        /// <summary>
        /// Releases the designer's components container, then lets the base Form dispose its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
