/*
 * Loads saved device settings from Config.ini into the form's controls, checks address and timeout
 * input as the user leaves each box, and turns the System and Advanced tabs back into command
 * strings. The constructor builds the controls first, then copies each stored key into its
 * control. It finishes by wiring the tcp_2 check timer and filling the device table. getSysSqlStr
 * and getAdvancedSqlStr work the other way. Each reads the current control state, writes it back
 * to the ini file, and returns the Tou prefix followed by a brace-wrapped list of "Key":"value"
 * pairs that ends with CmdCode 5.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using System.ComponentModel;
using ThoughtWorks.QRCode.Codec;
using System.Threading;
using Newtonsoft.Json.Linq;


namespace QRCodeTicketsBoard
{
    public partial class MainForm: Form
    {

        InitMainUI myMainUI;
        /// <summary>
        /// Shared by the constructor, which only reads values by section and key, and by the two
        /// builders, which only write them. The section names match the tab pages the values appear
        /// on.
        /// </summary>
        Ini ini = new Ini("Config.ini");
        public String SetupPwd = "666666";
        /// <summary>
        /// Put directly in front of the opening brace of every string returned by getSysSqlStr and
        /// getAdvancedSqlStr.
        /// </summary>
        public String Tou = "_CB_CONFIG_S02E:";
        NetworkStream streamToServer_1;
        NetworkStream streamToServer_2;
	//receive data
	Thread tcp_2_Thread;
	string tcp_2_data;
	string IP_WG;

        /// <summary>
        /// Both clients are created as field initialisers, so they exist before the constructor
        /// body runs, even if that body throws.
        /// </summary>
        TcpClient tcp_1 = new TcpClient();	//创建 TcpClient 实例
	TcpClient tcp_2 = new TcpClient();	//创建 TcpClient 实例
	
	bool   tcp_2_flag = false;
	bool   tcp_read_flag =false;

	string sbSql = "";
        private int Thread_count=0;	//创建数量
        /// <summary>
        /// Holds up to 256 thread slots, one per entry of DEV below, so an index valid for one
        /// array is valid for the other.
        /// </summary>
        private Thread[] Search_tharr=new Thread [256];	//创建256个线程
	/// <summary>
	/// The array starts as 256 null references. The loop at the end of the constructor replaces
	/// each one with a new DEV_C.
	/// </summary>
	private DEV_C[] DEV = new DEV_C[256];
	/// <summary>
	/// Counts found devices, as the existing comment says. Being unsigned, it cannot go below zero,
	/// and it must stay under DEV.Length to index DEV.
	/// </summary>
	private UInt32 DEV_count=0;	//已搜索到的设备数目
	bool DEV_flag=false;
        bool tcp_Thread_flag = false;
        int DEV_Num = 0;	//下拉框内使用

         private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-created controls. The constructor and the builders address them by these exact
        /// names, so renaming one means changing every ini mapping that uses it.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btn_create;
        private System.Windows.Forms.Label label_SetupPwd;
        private System.Windows.Forms.TextBox DevPwd;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.TabPage OutputConfigPage;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton WGOutKey4;
        private System.Windows.Forms.RadioButton WGOutKey8;
        /// <summary>
        /// Hidden by the constructor, yet still selected when the stored WGOutKey value is the
        /// third option below.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton30;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.RadioButton WGOutQR_26;
        private System.Windows.Forms.RadioButton WGOutQR_66;
        private System.Windows.Forms.RadioButton WGOutQR_34;
        private System.Windows.Forms.RadioButton radioButton27;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.RadioButton WGOutId_26;
        private System.Windows.Forms.RadioButton WGOutId_66;
        private System.Windows.Forms.RadioButton WGOutId_34;
        private System.Windows.Forms.RadioButton radioButton21;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.RadioButton WGOutIC_26;
        private System.Windows.Forms.RadioButton WGOutIC_34;
        private System.Windows.Forms.RadioButton WGOutIC_qi;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.RadioButton Relay1Type_3;
        private System.Windows.Forms.RadioButton Relay1Type_1;
        private System.Windows.Forms.RadioButton Relay1Type_0;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox Relay1Time;
        private System.Windows.Forms.TabPage RecConfigPage;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DateTimePicker SuperKeyValid;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox SuperKey;
        private System.Windows.Forms.CheckBox isSuperKey;
        private System.Windows.Forms.CheckBox isQRKey;
        private System.Windows.Forms.CheckBox isCardKey;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton ICSerKeyType_B;
        private System.Windows.Forms.RadioButton ICSerKeyType_A;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox ICSerAdd;
        private System.Windows.Forms.CheckBox isICSer;
        private System.Windows.Forms.TextBox QRKey;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox ICSubStr_0;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox ICSubStr_1;
        private System.Windows.Forms.TextBox ICSerKey;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.RadioButton ValidateMode_1;
        private System.Windows.Forms.RadioButton ValidateMode_0;
        private System.Windows.Forms.ComboBox OfflineValidate;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lable;
        private System.Windows.Forms.TabPage AdvancedConfigPage;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox isAlarm;
        private System.Windows.Forms.CheckBox AutoDownParm;
        private System.Windows.Forms.CheckBox AutoUpParm;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton IdOrder1;
        private System.Windows.Forms.RadioButton IdOrder0;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton ICOrder1;
        private System.Windows.Forms.RadioButton ICOrder0;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton IdFormat_19;
        private System.Windows.Forms.RadioButton IdFormat_10;
        private System.Windows.Forms.RadioButton IdFormat_8;
        private System.Windows.Forms.RadioButton IdFormat_16;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton ICFormat_10;
        private System.Windows.Forms.RadioButton ICFormat_8;
        private System.Windows.Forms.RadioButton ICFormat_16;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox TranKey;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox isTranSafe;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox PollInterval;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox isQueryCmd;
        private System.Windows.Forms.TabPage SysConfigPage;
        private System.Windows.Forms.GroupBox gbxNetInfo;
        private System.Windows.Forms.Label label_DNS;
        private System.Windows.Forms.Label label_GateWay;
        private System.Windows.Forms.Label label_Mask;
        private System.Windows.Forms.Label label_ip;
        private System.Windows.Forms.TextBox DNS;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox Gateway;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox Mask;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox IP;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RadioButton SetIP;
        private System.Windows.Forms.RadioButton DHCP;
        private System.Windows.Forms.GroupBox gbxServerInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ServerIP;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_timeout;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox UKey;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox UID;
        private System.Windows.Forms.TextBox Timeout;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox ViewId;
        private System.Windows.Forms.TabControl tab_sys_settings;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.RadioButton Relay1Type_2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox CustomWGVal;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox isWG;
        private System.Windows.Forms.TabPage TestQR;
        private System.Windows.Forms.DateTimePicker testQR_dtStartTime;
        private System.Windows.Forms.TextBox testQR_txtQRKey;
        private System.Windows.Forms.TextBox testQR_txtViewid;
        private System.Windows.Forms.TextBox testQR_txtCard;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.DateTimePicker testQR_dtEndTime;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label testQR_lblMsg;
        private System.Windows.Forms.Button testQR_btn1Y;
        private System.Windows.Forms.Button testQR_btnToday;
        private System.Windows.Forms.Button testQR_btn2H;
        private System.Windows.Forms.Button testQR_btn30M;
        private System.Windows.Forms.Button testQR_btn10M;
        private System.Windows.Forms.Button testQR_btn5M;
        private System.Windows.Forms.TabPage Additions;
        private System.Windows.Forms.RadioButton C;
        private System.Windows.Forms.RadioButton IDcard;
        private System.Windows.Forms.RadioButton Q;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton effective;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox CodeVal;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.DateTimePicker ValidityEnd;
        private System.Windows.Forms.DateTimePicker ValidityStart;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TabPage link;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox Device_IP;
        private System.Windows.Forms.Button Search_But;
        private System.Windows.Forms.Button Link_button_2;
        private System.Windows.Forms.ComboBox Device_Select;
        private System.Windows.Forms.Button NET_CMD;
        private System.Windows.Forms.TextBox WG_TEXT;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Button OFFLink_button_2;
        private System.Windows.Forms.CheckBox debug;
        private System.Windows.Forms.TextBox debug_text;
        /// <summary>
        /// Its Tick event is wired to tcp2_timer_even in the constructor rather than in the
        /// designer code.
        /// </summary>
        private System.Windows.Forms.Timer tcp2_timer;
        private System.Windows.Forms.Button Clean_debg_but;
        private System.Windows.Forms.Button read_data_but;
        private System.Windows.Forms.TabPage OtherConfigPage;
        private System.Windows.Forms.RadioButton rb_Serverinformation;
        private System.Windows.Forms.RadioButton rb_Storage;
        private System.Windows.Forms.RadioButton rb_DevVersion;
        private System.Windows.Forms.RadioButton rb_Network;
        private System.Windows.Forms.RadioButton rb_deviceID;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DateTimePicker dtSetSysDateTime;
        private System.Windows.Forms.RadioButton rb_fu;
        private System.Windows.Forms.RadioButton Acquiring;
        private System.Windows.Forms.TextBox tb_pwd;
        private System.Windows.Forms.RadioButton rb_DateTime;
        private System.Windows.Forms.RadioButton rb_pwd;
        private System.Windows.Forms.RadioButton rb_restart;
        private System.Windows.Forms.GroupBox grpOtherPage;
        private System.Windows.Forms.Panel pnlOtherPage;

        /// <summary>
        /// Everything after InitializeComponent copies one ini key into one control. Most keys are
        /// matched with separate if tests on exact strings, so a missing or unrecognised value
        /// leaves the control as the designer set it. The whole body is inside one try, so the
        /// first exception skips every later step.
        /// </summary>
        public MainForm()
        {
            try
            {
                // Must come before any control access, because the control fields are null until
                // this call creates them.
                InitializeComponent();
                // The button stays hidden but can still be checked by the WGOutKey mapping further
                // down.
                radioButton30.Visible = false;
              
                // Plain text values go into their boxes unchanged. An absent key gives an empty
                // box.
                IP.Text = ini.IniReadValue("SysConfigPage", "IP", "");
                Mask.Text = ini.IniReadValue("SysConfigPage", "Mask", "");
                Gateway.Text = ini.IniReadValue("SysConfigPage", "Gateway", "");
                DNS.Text = ini.IniReadValue("SysConfigPage", "DNS", "");
                UKey.Text = ini.IniReadValue("SysConfigPage", "UKey", "");
                ServerIP.Text = ini.IniReadValue("SysConfigPage", "ServerIP", "");
                ViewId.Text = ini.IniReadValue("SysConfigPage", "ViewId", "");
                UID.Text = ini.IniReadValue("SysConfigPage", "UID", "");
                Timeout.Text = ini.IniReadValue("SysConfigPage", "Timeout", "");
                DevPwd.Text = ini.IniReadValue("SysConfigPage", "DevPwd", "");
                String dhcpVal = ini.IniReadValue("SysConfigPage", "DHCP", "");

                WG_TEXT.Text = ini.IniReadValue("SysConfigPage", "SEAWG", "");
                // Fills in a fixed gateway address when SEAWG is not stored or is stored empty.
                if (WG_TEXT.Text == "") WG_TEXT.Text = "192.168.1.1";

                // Only "1" or "0" picks a radio button. Any other value leaves both DHCP and SetIP
                // as designed.
                if (dhcpVal == "1")
                {
                    DHCP.Checked = true;
                }
                if (dhcpVal == "0")
                {
                    SetIP.Checked = true;
                }

                //-----------------2按钮页
                String ICFormat = ini.IniReadValue("AdvancedConfigPage", "ICFormat", "");
                // Only the exact strings "8", "10" and "16" check a button. getAdvancedSqlStr
                // later treats "neither 10 nor 8 checked" as 16, so an unmatched value here is
                // sent as 16 on the next save.
                if (ICFormat == "8")
                {
                    ICFormat_8.Checked = true;
                }
                if (ICFormat == "10")
                {
                    ICFormat_10.Checked = true;
                }
                if (ICFormat == "16")
                {
                    ICFormat_16.Checked = true;
                }

                // Same pattern with four choices. In getAdvancedSqlStr, any state where 10, 8 and
                // 16 are all unchecked is sent as 19.
                String IdFormat = ini.IniReadValue("AdvancedConfigPage", "IdFormat", "");
                if (IdFormat == "10")
                {
                    IdFormat_10.Checked = true;
                }
                if (IdFormat == "8")
                {
                    IdFormat_8.Checked = true;
                }
                if (IdFormat == "16")
                {
                    IdFormat_16.Checked = true;
                }
                if (IdFormat == "19")
                {
                    IdFormat_19.Checked = true;
                }

                // Byte-order choice. A value other than "0" or "1" leaves both buttons unchanged,
                // and the builder then sends "1" unless ICOrder0 is checked.
                String ICOrder = ini.IniReadValue("AdvancedConfigPage", "ICOrder", "");
                if (ICOrder == "0")
                {
                    ICOrder0.Checked = true;
                }
                if (ICOrder == "1")
                {
                    ICOrder1.Checked = true;
                }

                String IdOrder = ini.IniReadValue("AdvancedConfigPage", "IdOrder", "");
                if (IdOrder == "0")
                {
                    IdOrder0.Checked = true;
                }
                if (IdOrder == "1")
                {
                    IdOrder1.Checked = true;
                }

                // The explicit "0" branch matters because it can clear a box the designer left
                // checked. A missing key changes nothing.
                String isQueryCmdVal = ini.IniReadValue("AdvancedConfigPage", "isQueryCmd", "");
                if (isQueryCmdVal == "1")
                {
                    isQueryCmd.Checked = true;
                }
                if (isQueryCmdVal == "0")
                {
                    isQueryCmd.Checked = false;
                }
                // The default of 1000 covers a missing key. The length test below also covers a
                // key that exists but reads back empty, which is what getAdvancedSqlStr stores
                // when polling is off.
                PollInterval.Text = ini.IniReadValue("AdvancedConfigPage", "PollInterval", "1000");
                if (PollInterval.Text.Length <= 0)
                {
                    PollInterval.Text = "1000";
                }

                // Unlike the neighbouring flags this uses else, so a missing or unexpected value
                // clears the box instead of leaving the designer state.
                String isTranSafeVal = ini.IniReadValue("AdvancedConfigPage", "isTranSafe", "");
                if (isTranSafeVal == "1")
                {
                    isTranSafe.Checked = true;
                }
                else
                {
                    isTranSafe.Checked = false;
                }
                TranKey.Text = ini.IniReadValue("AdvancedConfigPage", "TranKey", "");


                // The same three-way pattern: "1" checks, "0" clears, anything else leaves the box
                // alone. It applies to AutoUpParm, AutoDownParm and isAlarm below.
                String AutoUpParmVal = ini.IniReadValue("AdvancedConfigPage", "AutoUpParm", "");
                if (AutoUpParmVal == "1")
                {
                    AutoUpParm.Checked = true;
                }
                if (AutoUpParmVal == "0")
                {
                    AutoUpParm.Checked = false;
                }

                String AutoDownParmVal = ini.IniReadValue("AdvancedConfigPage", "AutoDownParm", "");
                if (AutoDownParmVal == "1")
                {
                    AutoDownParm.Checked = true;
                }
                if (AutoDownParmVal == "0")
                {
                    AutoDownParm.Checked = false;
                }

                String isAlarmVal = ini.IniReadValue("AdvancedConfigPage", "isAlarm", "");
                if (isAlarmVal == "1")
                {
                    isAlarm.Checked = true;
                }
                if (isAlarmVal == "0")
                {
                    isAlarm.Checked = false;
                }

                //-----------------3按钮页
                String ValidateMode = ini.IniReadValue("RecConfigPage", "ValidateMode", "");
                // Picks one of two validation modes. Other values leave both radio buttons as
                // designed.
                if (ValidateMode == "0")
                {
                    ValidateMode_0.Checked = true;
                }
                if (ValidateMode == "1")
                {
                    ValidateMode_1.Checked = true;
                }

                // The raw stored value is shown first. For "0" to "5" it is then replaced by the
                // matching labelled entry, which starts with the same digit. Any other value stays
                // on display as stored.
                String OfflineValidateVal = ini.IniReadValue("RecConfigPage", "OfflineValidate", "");
                OfflineValidate.Text = OfflineValidateVal;
                if (OfflineValidateVal == "0")
                {
                    OfflineValidate.Text = "0-所有卡不允许通过";
                }
                if (OfflineValidateVal == "1")
                {
                    OfflineValidate.Text = "1-所有卡都能通过（多次有效）";
                }
                if (OfflineValidateVal == "2")
                {
                    OfflineValidate.Text = "2-所有卡都能通过（一次有效）";
                }
                if (OfflineValidateVal == "3")
                {
                    OfflineValidate.Text = "3-识别规则";
                }
                if (OfflineValidateVal == "4")
                {
                    OfflineValidate.Text = "4-白名单明文";
                }
                if (OfflineValidateVal == "5")
                {
                    OfflineValidate.Text = "5-白名单加密";
                }

                QRKey.Text = ini.IniReadValue("RecConfigPage", "QRKey", "");


                String isICSerVal = ini.IniReadValue("RecConfigPage", "isICSer", "");
                if (isICSerVal == "0")
                {
                    isICSer.Checked = false;
                }
                if (isICSerVal == "1")
                {
                    isICSer.Checked = true;
                }

                // The stored text goes straight into the combo box's editable text, whether or not
                // it matches a list entry.
                String ICSerAddVal = ini.IniReadValue("RecConfigPage", "ICSerAdd", "");
                ICSerAdd.Text = ICSerAddVal;

                ICSerKey.Text = ini.IniReadValue("RecConfigPage", "ICSerKey", "");

                String ICSerKeyType = ini.IniReadValue("RecConfigPage", "ICSerKeyType", "");
                if (ICSerKeyType == "A")
                {
                    ICSerKeyType_A.Checked = true;
                }
                if (ICSerKeyType == "B")
                {
                    ICSerKeyType_B.Checked = true;
                }

                // The text is read and the last '-' position is computed, but nothing is assigned
                // to ICSubStr_0 or ICSubStr_1 here.
                String ICSubStr = ini.IniReadValue("RecConfigPage", "ICSubStr", "");
                if (ICSubStr.Length > -1)
                {
                    int index = ICSubStr.LastIndexOf('-');
                }

                String isCardKeyVal = ini.IniReadValue("RecConfigPage", "isCardKey", "");
                if (isCardKeyVal == "0")
                {
                    isCardKey.Checked = false;
                }
                if (isCardKeyVal == "1")
                {
                    isCardKey.Checked = true;
                }

                String isQRKeyVal = ini.IniReadValue("RecConfigPage", "isQRKey", "");
                if (isQRKeyVal == "0")
                {
                    isQRKey.Checked = false;
                }
                if (isQRKeyVal == "1")
                {
                    isQRKey.Checked = true;
                }

                String isSuperKeyVal = ini.IniReadValue("RecConfigPage", "isSuperKey", "");
                if (isSuperKeyVal == "0")
                {
                    isSuperKey.Checked = false;
                }
                if (isSuperKeyVal == "1")
                {
                    isSuperKey.Checked = true;
                }


                // SuperKeyValid is a DateTimePicker, whose Text setter parses the string as a
                // date. Stored text that cannot be parsed throws, the catch reports it, and every
                // later step is skipped, including the DEV fill.
                SuperKey.Text = ini.IniReadValue("RecConfigPage", "SuperKey", "");
                SuperKeyValid.Text = ini.IniReadValue("RecConfigPage", "SuperKeyValid", "");

                //-------------------4按钮页
                String Relay1Type = ini.IniReadValue("OutputConfigPage", "Relay1Type", "");
                // Stored "0", "1" and "2" check Relay1Type_0, Relay1Type_2 and Relay1Type_3 in
                // that order, so Relay1Type_1 is never selected from the file.
                if (Relay1Type == "0")
                {
                    Relay1Type_0.Checked = true;
                }
                if (Relay1Type == "1")
                {
                    Relay1Type_2.Checked = true;
                }
                if (Relay1Type == "2")
                {
                    Relay1Type_3.Checked = true;
                }

                Relay1Time.Text = ini.IniReadValue("OutputConfigPage", "Relay1Time", "");

                // Sets the combo text to the labelled entry for "0" to "3". Other values leave the
                // designer's text in place.
                String isWGVal = ini.IniReadValue("OutputConfigPage", "isWG", "");
                if (isWGVal == "0")
                {
                    isWG.Text = "0-不启用";
                }
                if (isWGVal == "1")
                {
                    isWG.Text = "1-所有卡";
                }
                if (isWGVal == "2")
                {
                    isWG.Text = "2-仅合法卡";
                }
                if (isWGVal == "3")
                {
                    isWG.Text = "3-合法卡自定义";
                }

                CustomWGVal.Text = ini.IniReadValue("OutputConfigPage", "CustomWGVal", "");

                // Besides the two numeric formats, a third stored non-numeric option selects
                // WGOutIC_qi.
                String WGOutIC = ini.IniReadValue("OutputConfigPage", "WGOutIC", "");
                if (WGOutIC == "26")
                {
                    WGOutIC_26.Checked = true;
                }
                if (WGOutIC == "34")
                {
                    WGOutIC_34.Checked = true;
                }
                if (WGOutIC == "其他")
                {
                    WGOutIC_qi.Checked = true;
                }

                // Three numeric bit formats map to named buttons. The non-numeric fourth option
                // selects radioButton21.
                String WGOutId = ini.IniReadValue("OutputConfigPage", "WGOutId", "");
                if (WGOutId == "26")
                {
                    WGOutId_26.Checked = true;
                }
                if (WGOutId == "34")
                {
                    WGOutId_34.Checked = true;
                }
                if (WGOutId == "66")
                {
                    WGOutId_66.Checked = true;
                }
                if (WGOutId == "其他")
                {
                    radioButton21.Checked = true;
                }

                // Same mapping as WGOutId, with radioButton27 as the fourth option.
                String WGOutQR = ini.IniReadValue("OutputConfigPage", "WGOutQR", "");
                if (WGOutQR == "26")
                {
                    WGOutQR_26.Checked = true;
                }
                if (WGOutQR == "34")
                {
                    WGOutQR_34.Checked = true;
                }
                if (WGOutQR == "66")
                {
                    WGOutQR_66.Checked = true;
                }
                if (WGOutQR == "其他")
                {
                    radioButton27.Checked = true;
                }

                // "4" and "8" select the named buttons. The third option selects the hidden
                // radioButton30, so the user cannot see that choice on screen.
                String WGOutKey = ini.IniReadValue("OutputConfigPage", "WGOutKey", "");
                if (WGOutKey == "4")
                {
                    WGOutKey4.Checked = true;
                }
                if (WGOutKey == "8")
                {
                    WGOutKey8.Checked = true;
                }
                if (WGOutKey == "卡格式")
                {
                    radioButton30.Checked = true;
                }


                // Reads the command choice from OtherConfigPage. This is a different section from
                // the CmdCode keys the builders write under SysConfigPage and AdvancedConfigPage.
                String CmdCode = ini.IniReadValue("OtherConfigPage", "CmdCode", "");
                if (CmdCode == "2")
                {
                    rb_restart.Checked = true;
                }
                if (CmdCode == "4")
                {
                    Acquiring.Checked = true;
                }
                if (CmdCode == "99")
                {
                    rb_fu.Checked = true;
                }
                if (CmdCode == "5")
                {
                    // DevPwdNew is loaded only when the stored command is "5". For other commands
                    // tb_pwd keeps its designer text.
                    rb_pwd.Checked = true;
                    tb_pwd.Text = ini.IniReadValue("OtherConfigPage", "DevPwdNew", "");
                }

                // The format must be set before Text so the picker shows seconds. The start moment
                // is a fixed string in the same pattern.
                testQR_dtStartTime.Format = DateTimePickerFormat.Custom;
                testQR_dtStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
                testQR_dtStartTime.Text = "2018-01-01 00:00:00";

                testQR_dtEndTime.Format = DateTimePickerFormat.Custom;
                testQR_dtEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
                // The end defaults to ten minutes from now, formatted in the picker's pattern. For
                // example, a form opened at 09:55:00 shows 10:05:00 on the same day, or the next
                // day if opened after 23:50.
                testQR_dtEndTime.Text = DateTime.Now.AddMinutes(10).ToString("yyyy-MM-dd HH:mm:ss");

                // Only the display format is set. The value stays at the picker's default.
                dtSetSysDateTime.Format = DateTimePickerFormat.Custom;
                dtSetSysDateTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";

                tcp2_timer.Tick += new EventHandler(tcp2_timer_even);	//定时器，检查tcp_2是否正常收到数据

		// Runs last, so any exception earlier in the constructor leaves all 256 DEV entries null.
		for (int i=0;i<DEV.Length ;i++)
                {
                    DEV[i] = new DEV_C();
		}
            }
            catch (Exception e1)
            {
                // The form still opens, with whatever values were loaded before the failure.
                MessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// The pattern accepts whole numbers 0 to 30 written without leading zeros: "7", "25" and
        /// "30" pass, while "31" and "05" fail. Blank is also accepted. A pass only turns the label
        /// black and does not hide it.
        /// </summary>
        private void timeout_Leave(object sender, System.EventArgs e)
        {
            // This check is advisory only. getSysSqlStr parses the box with int.Parse no matter
            // what this handler reported.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^([0-9]|[1-2]\d|30)$");
            if (regex.IsMatch(Timeout.Text.Trim()) || Timeout.Text.Trim() == "")
            {
                label_timeout.ForeColor = Color.Black;
            }
            else
            {
                label_timeout.Show();
                label_timeout.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// The pattern is not anchored, so any string containing at least one digit matches. For
        /// example, "a1b" returns true and "abc" returns false.
        /// </summary>
        private bool isNumeric(string str)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\d+");
            return regex.IsMatch(str);
        }
        /// <summary>
        /// Blank or a valid dotted address hides the marker label. Anything else shows it in red
        /// with an error text.
        /// </summary>
        private void tb_GateWay_LostFocus(object sender, EventArgs e)
        {
            // IsIP receives the untrimmed text, while the blank test trims it. An address with a
            // trailing space therefore fails IsIP, and the label is shown.
            if (IsIP(Gateway.Text) || Gateway.Text.Trim() == "")
            {
                label_GateWay.Hide();
            }
            else
            {
                label_GateWay.Show();
                label_GateWay.ForeColor = Color.Red;
                label_GateWay.Text = "*" + "输入有错";
            }
        }
        /// <summary>
        /// Same rule as the gateway handler, applied to the device IP box and its label.
        /// </summary>
        private void tb_IP_Leave(object sender, EventArgs e)
        {
            if (IsIP(IP.Text) || IP.Text.Trim() == "")
            {
                label_ip.Hide();
            }
            else
            {
                label_ip.Show();
                label_ip.ForeColor = Color.Red;
                label_ip.Text = "*" + "输入有错";
            }
        }
        private void tb_Mask_Leave(object sender, EventArgs e)
        {
            if (IsIP(Mask.Text) || Mask.Text.Trim() == "")
            {
                label_Mask.Hide();
            }
            else
            {
                label_Mask.Show();
                label_Mask.ForeColor = Color.Red;
                label_Mask.Text = "*" + "输入有错";
            }
        }
        /// <summary>
        /// Attached to mouse leave rather than focus loss, so it runs when the pointer leaves the
        /// box, even if the user never typed in it.
        /// </summary>
        private void tb_DNS_MouseLeave(object sender, EventArgs e)
        {
            if (IsIP(DNS.Text) || DNS.Text.Trim() == "")
            {
                label_DNS.Hide();
            }
            else
            {
                label_DNS.Show();
                label_DNS.ForeColor = Color.Red;
                label_DNS.Text = "*" + "输入有错";
            }
        }


        public static bool IsIP(string ip)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

        /// <summary>
        /// Reads the System tab, saves every value to SysConfigPage in the ini file, and returns
        /// Tou followed by the non-empty fields as a brace-wrapped list of pairs. The ini writes
        /// come before the pairs are built, so they have already happened if the Timeout parse
        /// below throws.
        /// </summary>
        private string getSysSqlStr()
        {
            StringBuilder strsql = new StringBuilder();

            string ServerIP_Text = ServerIP.Text.Trim();
            string ViewId_Text = ViewId.Text.Trim();
            string UID_Text = UID.Text.Trim();
            string UKey_Text = "";
            // Keys of up to 20 characters after trimming are kept. A longer key triggers a message
            // and clears the box. UKey_Text then stays empty, so an empty key is saved and the
            // UKey pair is left out.
            if (UKey.Text.Trim().Length < 21)
            {
                UKey_Text = UKey.Text.Trim();
            }
            else
            {
                MessageBox.Show("不能超过20位字符");
                UKey.Text = "";
            }

            string Timeout_Text = Timeout.Text.Trim();
            // Both branches below set a non-empty value, so the DHCP pair is always present.
            string DHCP_val = "0";
            string IP_Text = IP.Text.Trim();
            string Mask_Text = Mask.Text.Trim();
            string Gateway_Text = Gateway.Text.Trim();
            string DNS_Text = DNS.Text.Trim();
            string DevPwd_Text = DevPwd.Text.Trim();
            // Fixed command code. It is written to SysConfigPage and ends the returned string.
            string CmdCode_Text = "5";

            if (DHCP.Checked)
                DHCP_val = "1";
            else
                DHCP_val = "0";

            //写入文件
            ini.IniWriteValue("SysConfigPage", "ServerIP", ServerIP_Text);
            ini.IniWriteValue("SysConfigPage", "ViewId", ViewId_Text);
            ini.IniWriteValue("SysConfigPage", "UID", UID_Text);
            ini.IniWriteValue("SysConfigPage", "UKey", UKey_Text);
            ini.IniWriteValue("SysConfigPage", "Timeout", Timeout_Text);
            ini.IniWriteValue("SysConfigPage", "DHCP", DHCP_val);
            ini.IniWriteValue("SysConfigPage", "IP", IP_Text);
            ini.IniWriteValue("SysConfigPage", "Mask", Mask_Text);
            ini.IniWriteValue("SysConfigPage", "Gateway", Gateway_Text);
            ini.IniWriteValue("SysConfigPage", "DNS", DNS_Text);
            ini.IniWriteValue("SysConfigPage", "CmdCode", CmdCode_Text);

            strsql.AppendFormat("");
            // Each non-empty field adds a quoted "Key":"value" pair with a trailing comma. Text
            // box values are inserted verbatim, so the builder adds no escaping.
            if (ServerIP_Text.Length > 0)
            {
                strsql.AppendFormat("\"ServerIP\":\"{0}\",", ServerIP_Text);
            }
            if (ViewId_Text.Length > 0)
            {
                strsql.AppendFormat("\"ViewId\":\"{0}\",", ViewId_Text);
            }
            if (UID_Text.Length > 0)
            {
                strsql.AppendFormat("\"UID\":\"{0}\",", UID_Text);
            }
            if (UKey_Text.Length > 0)
            {
                strsql.AppendFormat("\"UKey\":\"{0}\",", UKey_Text);
            }
            if (Timeout_Text.Length > 0)
            {
                // Converts seconds to thousandths: a Timeout of "5" is sent as "5000". Text that
                // int.Parse rejects, such as "abc" or "5.5", throws FormatException to the caller.
                strsql.AppendFormat("\"Timeout\":\"{0}\",", int.Parse(Timeout_Text)*1000);
            }
            if (DHCP_val.Length > 0)
            {
                strsql.AppendFormat("\"DHCP\":\"{0}\",", DHCP_val);
            }
            if (IP_Text.Length > 0)
            {
                strsql.AppendFormat("\"IP\":\"{0}\",", IP_Text);
            }
            if (Mask_Text.Length > 0)
            {
                strsql.AppendFormat("\"Mask\":\"{0}\",", Mask_Text);
            }
            if (Gateway_Text.Length > 0)
            {
                strsql.AppendFormat("\"Gateway\":\"{0}\",", Gateway_Text);
            }
            if (DNS_Text.Length > 0)
            {
                strsql.AppendFormat("\"DNS\":\"{0}\",", DNS_Text);
            }
            // DevPwd is included in the returned string but, unlike the fields above, is not
            // written to the ini file here.
            if (DevPwd_Text.Length > 0)
            {
                strsql.AppendFormat("\"DevPwd\":\"{0}\",", DevPwd_Text);
            }
            // CmdCode goes last, as a bare number with no trailing comma. Because it is always
            // present, every earlier trailing comma is followed by another pair, giving for
            // example Tou + {"ViewId":"12","DHCP":"1","CmdCode":5}.
            if (CmdCode_Text.Length > 0)
            {
                strsql.AppendFormat("\"CmdCode\":{0}", CmdCode_Text);
            }

            return Tou + "{" + strsql + "}";
        }

        /// <summary>
        /// Same read, save and build sequence as getSysSqlStr, for the Advanced tab, written under
        /// the AdvancedConfigPage section.
        /// </summary>
        private string getAdvancedSqlStr()
        {
            StringBuilder strsql = new StringBuilder();

            // Falls through to "16" when neither 10 nor 8 is checked. A group with nothing
            // selected is therefore sent as 16.
            string ICFormat_8_10_16 = (ICFormat_10.Checked) ? "10" :
                ((ICFormat_8.Checked) ? "8" : "16");
            // Nested choice: 10, else 8, else 16, else "19". So 19 covers both "19 checked" and
            // "nothing checked".
            string IdFormat_10_8_16_19 = (IdFormat_10.Checked) ? "10" :
                ((IdFormat_8.Checked) ? "8" : ((IdFormat_16.Checked) ? "16" : "19"));
            string ICOrder_0_1 = (ICOrder0.Checked) ? "0" : "1";
            string IdOrder_0_1 = (IdOrder0.Checked) ? "0" : "1";
            string isQueryCmd_1_0 = (isQueryCmd.Checked) ? "1" : "0";
            // The poll interval is taken only while isQueryCmd is checked. Otherwise an empty
            // value is saved, which the constructor turns back into 1000 on the next load, and the
            // PollInterval pair is left out.
            string PollInterval_text = "";
            if (isQueryCmd.Checked)
            {
                PollInterval_text = PollInterval.Text.Trim();
            }

            string AutoUpParm_1_0 = (AutoUpParm.Checked) ? "1" : "0";
            string AutoDownParm_1_0 = (AutoDownParm.Checked) ? "1" : "0";
            string isAlarm_1_0 = (isAlarm.Checked) ? "1" : "0";

            // Read from the System tab's password box, so both builders send the same DevPwd. This
            // builder does not save it to the ini file.
            string DevPwd_Text = DevPwd.Text.Trim();
            string CmdCode_Text = "5";


            ini.IniWriteValue("AdvancedConfigPage", "ICFormat", ICFormat_8_10_16);
            ini.IniWriteValue("AdvancedConfigPage", "IdFormat", IdFormat_10_8_16_19);
            ini.IniWriteValue("AdvancedConfigPage", "ICOrder", ICOrder_0_1);
            ini.IniWriteValue("AdvancedConfigPage", "IdOrder", IdOrder_0_1);
            ini.IniWriteValue("AdvancedConfigPage", "isQueryCmd", isQueryCmd_1_0);
            ini.IniWriteValue("AdvancedConfigPage", "PollInterval", PollInterval_text);
            ini.IniWriteValue("AdvancedConfigPage", "AutoUpParm", AutoUpParm_1_0);
            ini.IniWriteValue("AdvancedConfigPage", "AutoDownParm", AutoDownParm_1_0);
            ini.IniWriteValue("AdvancedConfigPage", "isAlarm", isAlarm_1_0);

            ini.IniWriteValue("AdvancedConfigPage", "CmdCode", CmdCode_Text);

            // Every value derived from check state is non-empty, so these pairs are always sent.
            // Only PollInterval and DevPwd can be left out of this string.
            if (ICFormat_8_10_16.Length > 0)
            {
                strsql.AppendFormat("\"ICFormat\":\"{0}\",", ICFormat_8_10_16);
            }
            if (IdFormat_10_8_16_19.Length > 0)
            {
                strsql.AppendFormat("\"IdFormat\":\"{0}\",", IdFormat_10_8_16_19);
            }
            if (ICOrder_0_1.Length > 0)
            {
                strsql.AppendFormat("\"ICOrder\":\"{0}\",", ICOrder_0_1);
            }
            if (IdOrder_0_1.Length > 0)
            {
                strsql.AppendFormat("\"IdOrder\":\"{0}\",", IdOrder_0_1);
            }
            if (isQueryCmd_1_0.Length > 0)
            {
                strsql.AppendFormat("\"isQueryCmd\":\"{0}\",", isQueryCmd_1_0);
            }
            if (PollInterval_text.Length > 0)
            {
                strsql.AppendFormat("\"PollInterval\":\"{0}\",", PollInterval_text);
            }
            if (AutoUpParm_1_0.Length > 0)
            {
                strsql.AppendFormat("\"AutoUpParm\":\"{0}\",", AutoUpParm_1_0);
            }
            if (AutoDownParm_1_0.Length > 0)
            {
                strsql.AppendFormat("\"AutoDownParm\":\"{0}\",", AutoDownParm_1_0);
            }
            if (isAlarm_1_0.Length > 0)
            {
                strsql.AppendFormat("\"isAlarm\":\"{0}\",", isAlarm_1_0);
            }
            if (DevPwd_Text.Length > 0)
            {
                strsql.AppendFormat("\"DevPwd\":\"{0}\",", DevPwd_Text);
            }
            // As in getSysSqlStr, the unquoted CmdCode closes the list without a trailing comma.
            if (CmdCode_Text.Length > 0)
            {
                strsql.AppendFormat("\"CmdCode\":{0}", CmdCode_Text);
            }

            return Tou + "{" + strsql + "}";
        }
    }
}
