namespace QRCodeTicketsBoard
{
    partial class MainForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tab_sys_settings = new System.Windows.Forms.TabControl();
            this.link = new System.Windows.Forms.TabPage();
            this.SysConfigPage = new System.Windows.Forms.TabPage();
            this.AdvancedConfigPage = new System.Windows.Forms.TabPage();
            this.RecConfigPage = new System.Windows.Forms.TabPage();
            this.OutputConfigPage = new System.Windows.Forms.TabPage();
            this.OtherConfigPage = new System.Windows.Forms.TabPage();
            this.TestQR = new System.Windows.Forms.TabPage();
            this.Additions = new System.Windows.Forms.TabPage();
            this.label_SetupPwd = new System.Windows.Forms.Label();
            this.DevPwd = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btn_create = new System.Windows.Forms.Button();
            this.NET_CMD = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.WG_TEXT = new System.Windows.Forms.TextBox();
            this.Search_But = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.Device_Select = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.Device_IP = new System.Windows.Forms.TextBox();
            this.Link_button_2 = new System.Windows.Forms.Button();
            this.OFFLink_button_2 = new System.Windows.Forms.Button();
            this.read_data_but = new System.Windows.Forms.Button();
            this.debug = new System.Windows.Forms.CheckBox();
            this.Clean_debg_but = new System.Windows.Forms.Button();
            this.debug_text = new System.Windows.Forms.TextBox();
            this.gbxServerInfo = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ServerIP = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ViewId = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.UID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.UKey = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Timeout = new System.Windows.Forms.TextBox();
            this.label_timeout = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gbxNetInfo = new System.Windows.Forms.GroupBox();
            this.DHCP = new System.Windows.Forms.RadioButton();
            this.SetIP = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.IP = new System.Windows.Forms.TextBox();
            this.label_ip = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.Mask = new System.Windows.Forms.TextBox();
            this.label_Mask = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.Gateway = new System.Windows.Forms.TextBox();
            this.label_GateWay = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.DNS = new System.Windows.Forms.TextBox();
            this.label_DNS = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.isQueryCmd = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PollInterval = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.isTranSafe = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TranKey = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ICFormat_8 = new System.Windows.Forms.RadioButton();
            this.ICFormat_10 = new System.Windows.Forms.RadioButton();
            this.ICFormat_16 = new System.Windows.Forms.RadioButton();
            this.IdFormat_8 = new System.Windows.Forms.RadioButton();
            this.IdFormat_10 = new System.Windows.Forms.RadioButton();
            this.IdFormat_16 = new System.Windows.Forms.RadioButton();
            this.IdFormat_19 = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ICOrder0 = new System.Windows.Forms.RadioButton();
            this.ICOrder1 = new System.Windows.Forms.RadioButton();
            this.IdOrder0 = new System.Windows.Forms.RadioButton();
            this.IdOrder1 = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.AutoUpParm = new System.Windows.Forms.CheckBox();
            this.AutoDownParm = new System.Windows.Forms.CheckBox();
            this.isAlarm = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ValidateMode_0 = new System.Windows.Forms.RadioButton();
            this.ValidateMode_1 = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.OfflineValidate = new System.Windows.Forms.ComboBox();
            this.lable = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.QRKey = new System.Windows.Forms.TextBox();
            this.isICSer = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.ICSerAdd = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.ICSerKey = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.ICSerKeyType_A = new System.Windows.Forms.RadioButton();
            this.ICSerKeyType_B = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.ICSubStr_0 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.ICSubStr_1 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.isCardKey = new System.Windows.Forms.CheckBox();
            this.isQRKey = new System.Windows.Forms.CheckBox();
            this.isSuperKey = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.SuperKey = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.SuperKeyValid = new System.Windows.Forms.DateTimePicker();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.Relay1Type_0 = new System.Windows.Forms.RadioButton();
            this.Relay1Type_1 = new System.Windows.Forms.RadioButton();
            this.Relay1Type_2 = new System.Windows.Forms.RadioButton();
            this.Relay1Type_3 = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.Relay1Time = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.WGOutIC_26 = new System.Windows.Forms.RadioButton();
            this.WGOutIC_34 = new System.Windows.Forms.RadioButton();
            this.WGOutIC_qi = new System.Windows.Forms.RadioButton();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.WGOutId_26 = new System.Windows.Forms.RadioButton();
            this.WGOutId_34 = new System.Windows.Forms.RadioButton();
            this.WGOutId_66 = new System.Windows.Forms.RadioButton();
            this.radioButton21 = new System.Windows.Forms.RadioButton();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.WGOutQR_26 = new System.Windows.Forms.RadioButton();
            this.WGOutQR_34 = new System.Windows.Forms.RadioButton();
            this.WGOutQR_66 = new System.Windows.Forms.RadioButton();
            this.radioButton27 = new System.Windows.Forms.RadioButton();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.WGOutKey4 = new System.Windows.Forms.RadioButton();
            this.WGOutKey8 = new System.Windows.Forms.RadioButton();
            this.radioButton30 = new System.Windows.Forms.RadioButton();
            this.label40 = new System.Windows.Forms.Label();
            this.isWG = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.CustomWGVal = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.pnlOtherPage = new System.Windows.Forms.Panel();
            this.rb_restart = new System.Windows.Forms.RadioButton();
            this.rb_pwd = new System.Windows.Forms.RadioButton();
            this.tb_pwd = new System.Windows.Forms.TextBox();
            this.rb_DateTime = new System.Windows.Forms.RadioButton();
            this.dtSetSysDateTime = new System.Windows.Forms.DateTimePicker();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.Acquiring = new System.Windows.Forms.RadioButton();
            this.rb_fu = new System.Windows.Forms.RadioButton();
            this.grpOtherPage = new System.Windows.Forms.GroupBox();
            this.rb_Serverinformation = new System.Windows.Forms.RadioButton();
            this.rb_Network = new System.Windows.Forms.RadioButton();
            this.rb_Storage = new System.Windows.Forms.RadioButton();
            this.rb_deviceID = new System.Windows.Forms.RadioButton();
            this.rb_DevVersion = new System.Windows.Forms.RadioButton();
            this.label42 = new System.Windows.Forms.Label();
            this.testQR_txtCard = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.testQR_txtViewid = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.testQR_txtQRKey = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.testQR_dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.label46 = new System.Windows.Forms.Label();
            this.testQR_dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.testQR_btn5M = new System.Windows.Forms.Button();
            this.testQR_btn10M = new System.Windows.Forms.Button();
            this.testQR_btn30M = new System.Windows.Forms.Button();
            this.testQR_btn2H = new System.Windows.Forms.Button();
            this.testQR_btnToday = new System.Windows.Forms.Button();
            this.testQR_btn1Y = new System.Windows.Forms.Button();
            this.testQR_lblMsg = new System.Windows.Forms.Label();
            this.btnRC4 = new System.Windows.Forms.Button();
            this.label49 = new System.Windows.Forms.Label();
            this.CodeVal = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.Q = new System.Windows.Forms.RadioButton();
            this.IDcard = new System.Windows.Forms.RadioButton();
            this.C = new System.Windows.Forms.RadioButton();
            this.label51 = new System.Windows.Forms.Label();
            this.ValidityStart = new System.Windows.Forms.DateTimePicker();
            this.label52 = new System.Windows.Forms.Label();
            this.ValidityEnd = new System.Windows.Forms.DateTimePicker();
            this.label53 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.effective = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.tcp2_timer = new System.Windows.Forms.Timer(this.components);
            this.tab_sys_settings.SuspendLayout();
            this.link.SuspendLayout();
            this.SysConfigPage.SuspendLayout();
            this.AdvancedConfigPage.SuspendLayout();
            this.RecConfigPage.SuspendLayout();
            this.OutputConfigPage.SuspendLayout();
            this.OtherConfigPage.SuspendLayout();
            this.TestQR.SuspendLayout();
            this.Additions.SuspendLayout();
            this.gbxServerInfo.SuspendLayout();
            this.gbxNetInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnlOtherPage.SuspendLayout();
            this.grpOtherPage.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tab_sys_settings
            // 
            this.tab_sys_settings.Controls.Add(this.link);
            this.tab_sys_settings.Controls.Add(this.SysConfigPage);
            this.tab_sys_settings.Controls.Add(this.AdvancedConfigPage);
            this.tab_sys_settings.Controls.Add(this.RecConfigPage);
            this.tab_sys_settings.Controls.Add(this.OutputConfigPage);
            this.tab_sys_settings.Controls.Add(this.OtherConfigPage);
            this.tab_sys_settings.Controls.Add(this.TestQR);
            this.tab_sys_settings.Controls.Add(this.Additions);
            this.tab_sys_settings.Location = new System.Drawing.Point(12, 12);
            this.tab_sys_settings.Size = new System.Drawing.Size(640, 560);
            this.tab_sys_settings.SelectedIndex = 0;
            this.tab_sys_settings.SelectedIndexChanged += new System.EventHandler(this.tab_sys_settings_SelectedIndexChanged);
            // 
            // link
            // 
            this.link.Controls.Add(this.label47);
            this.link.Controls.Add(this.WG_TEXT);
            this.link.Controls.Add(this.Search_But);
            this.link.Controls.Add(this.label48);
            this.link.Controls.Add(this.Device_Select);
            this.link.Controls.Add(this.label55);
            this.link.Controls.Add(this.Device_IP);
            this.link.Controls.Add(this.Link_button_2);
            this.link.Controls.Add(this.OFFLink_button_2);
            this.link.Controls.Add(this.read_data_but);
            this.link.Controls.Add(this.debug);
            this.link.Controls.Add(this.Clean_debg_but);
            this.link.Controls.Add(this.debug_text);
            this.link.Location = new System.Drawing.Point(4, 22);
            this.link.Size = new System.Drawing.Size(632, 534);
            this.link.Text = "设备连接";
            this.link.UseVisualStyleBackColor = true;
            // 
            // SysConfigPage
            // 
            this.SysConfigPage.Controls.Add(this.gbxServerInfo);
            this.SysConfigPage.Controls.Add(this.gbxNetInfo);
            this.SysConfigPage.Location = new System.Drawing.Point(4, 22);
            this.SysConfigPage.Size = new System.Drawing.Size(632, 534);
            this.SysConfigPage.Text = "系统设置";
            this.SysConfigPage.UseVisualStyleBackColor = true;
            // 
            // AdvancedConfigPage
            // 
            this.AdvancedConfigPage.Controls.Add(this.groupBox1);
            this.AdvancedConfigPage.Controls.Add(this.groupBox2);
            this.AdvancedConfigPage.Controls.Add(this.groupBox7);
            this.AdvancedConfigPage.Controls.Add(this.groupBox8);
            this.AdvancedConfigPage.Controls.Add(this.groupBox9);
            this.AdvancedConfigPage.Controls.Add(this.label36);
            this.AdvancedConfigPage.Location = new System.Drawing.Point(4, 22);
            this.AdvancedConfigPage.Size = new System.Drawing.Size(632, 534);
            this.AdvancedConfigPage.Text = "高级设置";
            this.AdvancedConfigPage.UseVisualStyleBackColor = true;
            // 
            // RecConfigPage
            // 
            this.RecConfigPage.Controls.Add(this.groupBox3);
            this.RecConfigPage.Controls.Add(this.groupBox4);
            this.RecConfigPage.Location = new System.Drawing.Point(4, 22);
            this.RecConfigPage.Size = new System.Drawing.Size(632, 534);
            this.RecConfigPage.Text = "识别设置";
            this.RecConfigPage.UseVisualStyleBackColor = true;
            // 
            // OutputConfigPage
            // 
            this.OutputConfigPage.Controls.Add(this.groupBox5);
            this.OutputConfigPage.Controls.Add(this.groupBox6);
            this.OutputConfigPage.Controls.Add(this.label40);
            this.OutputConfigPage.Controls.Add(this.isWG);
            this.OutputConfigPage.Controls.Add(this.label41);
            this.OutputConfigPage.Controls.Add(this.CustomWGVal);
            this.OutputConfigPage.Controls.Add(this.label37);
            this.OutputConfigPage.Location = new System.Drawing.Point(4, 22);
            this.OutputConfigPage.Size = new System.Drawing.Size(632, 534);
            this.OutputConfigPage.Text = "输出设置";
            this.OutputConfigPage.UseVisualStyleBackColor = true;
            // 
            // OtherConfigPage
            // 
            this.OtherConfigPage.Controls.Add(this.pnlOtherPage);
            this.OtherConfigPage.Controls.Add(this.grpOtherPage);
            this.OtherConfigPage.Location = new System.Drawing.Point(4, 22);
            this.OtherConfigPage.Size = new System.Drawing.Size(632, 534);
            this.OtherConfigPage.Text = "其他设置";
            this.OtherConfigPage.UseVisualStyleBackColor = true;
            // 
            // TestQR
            // 
            this.TestQR.Controls.Add(this.label42);
            this.TestQR.Controls.Add(this.testQR_txtCard);
            this.TestQR.Controls.Add(this.label43);
            this.TestQR.Controls.Add(this.testQR_txtViewid);
            this.TestQR.Controls.Add(this.label44);
            this.TestQR.Controls.Add(this.testQR_txtQRKey);
            this.TestQR.Controls.Add(this.label45);
            this.TestQR.Controls.Add(this.testQR_dtStartTime);
            this.TestQR.Controls.Add(this.label46);
            this.TestQR.Controls.Add(this.testQR_dtEndTime);
            this.TestQR.Controls.Add(this.testQR_btn5M);
            this.TestQR.Controls.Add(this.testQR_btn10M);
            this.TestQR.Controls.Add(this.testQR_btn30M);
            this.TestQR.Controls.Add(this.testQR_btn2H);
            this.TestQR.Controls.Add(this.testQR_btnToday);
            this.TestQR.Controls.Add(this.testQR_btn1Y);
            this.TestQR.Controls.Add(this.testQR_lblMsg);
            this.TestQR.Controls.Add(this.btnRC4);
            this.TestQR.Location = new System.Drawing.Point(4, 22);
            this.TestQR.Size = new System.Drawing.Size(632, 534);
            this.TestQR.Text = "测试二维码";
            this.TestQR.UseVisualStyleBackColor = true;
            // 
            // Additions
            // 
            this.Additions.Controls.Add(this.label49);
            this.Additions.Controls.Add(this.CodeVal);
            this.Additions.Controls.Add(this.label50);
            this.Additions.Controls.Add(this.Q);
            this.Additions.Controls.Add(this.IDcard);
            this.Additions.Controls.Add(this.C);
            this.Additions.Controls.Add(this.label51);
            this.Additions.Controls.Add(this.ValidityStart);
            this.Additions.Controls.Add(this.label52);
            this.Additions.Controls.Add(this.ValidityEnd);
            this.Additions.Controls.Add(this.label53);
            this.Additions.Controls.Add(this.panel11);
            this.Additions.Location = new System.Drawing.Point(4, 22);
            this.Additions.Size = new System.Drawing.Size(632, 534);
            this.Additions.Text = "白名单";
            this.Additions.UseVisualStyleBackColor = true;
            // 
            // label_SetupPwd
            // 
            this.label_SetupPwd.AutoSize = true;
            this.label_SetupPwd.Location = new System.Drawing.Point(670, 20);
            this.label_SetupPwd.Text = "设备密码";
            // 
            // DevPwd
            // 
            this.DevPwd.Location = new System.Drawing.Point(740, 16);
            this.DevPwd.Size = new System.Drawing.Size(120, 21);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(866, 20);
            this.label11.Text = "(默认666666)";
            // 
            // btn_create
            // 
            this.btn_create.Location = new System.Drawing.Point(670, 50);
            this.btn_create.Size = new System.Drawing.Size(100, 30);
            this.btn_create.Text = "生成二维码";
            this.btn_create.Click += new System.EventHandler(this.btn_create_Click);
            // 
            // NET_CMD
            // 
            this.NET_CMD.Location = new System.Drawing.Point(780, 50);
            this.NET_CMD.Size = new System.Drawing.Size(100, 30);
            this.NET_CMD.Enabled = false;
            this.NET_CMD.Text = "发送到设备";
            this.NET_CMD.Click += new System.EventHandler(this.NET_CMD_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(890, 50);
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.Text = "导出图片";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(670, 92);
            this.label9.Text = "二维码：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(670, 110);
            this.pictureBox1.Size = new System.Drawing.Size(320, 320);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(670, 440);
            this.lblMsg.Text = "";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(20, 24);
            this.label47.Text = "网关";
            this.label47.Click += new System.EventHandler(this.label47_Click);
            // 
            // WG_TEXT
            // 
            this.WG_TEXT.Location = new System.Drawing.Point(90, 20);
            this.WG_TEXT.Size = new System.Drawing.Size(140, 21);
            // 
            // Search_But
            // 
            this.Search_But.Location = new System.Drawing.Point(250, 17);
            this.Search_But.Size = new System.Drawing.Size(90, 27);
            this.Search_But.Text = "搜索设备";
            this.Search_But.Click += new System.EventHandler(this.Search_b_Click);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(20, 60);
            this.label48.Text = "设备列表";
            // 
            // Device_Select
            // 
            this.Device_Select.Location = new System.Drawing.Point(90, 56);
            this.Device_Select.Size = new System.Drawing.Size(400, 20);
            this.Device_Select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Device_Select.FormattingEnabled = true;
            this.Device_Select.SelectedIndexChanged += new System.EventHandler(this.Device_Select_SelectedIndexChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(20, 96);
            this.label55.Text = "设备IP";
            // 
            // Device_IP
            // 
            this.Device_IP.Location = new System.Drawing.Point(90, 92);
            this.Device_IP.Size = new System.Drawing.Size(140, 21);
            // 
            // Link_button_2
            // 
            this.Link_button_2.Location = new System.Drawing.Point(250, 89);
            this.Link_button_2.Size = new System.Drawing.Size(70, 27);
            this.Link_button_2.Text = "连接";
            this.Link_button_2.Click += new System.EventHandler(this.Link_button_2_Click);
            // 
            // OFFLink_button_2
            // 
            this.OFFLink_button_2.Location = new System.Drawing.Point(330, 89);
            this.OFFLink_button_2.Size = new System.Drawing.Size(70, 27);
            this.OFFLink_button_2.Text = "断开";
            this.OFFLink_button_2.Click += new System.EventHandler(this.OFFLink_button_2_Click);
            // 
            // read_data_but
            // 
            this.read_data_but.Location = new System.Drawing.Point(410, 89);
            this.read_data_but.Size = new System.Drawing.Size(80, 27);
            this.read_data_but.Enabled = false;
            this.read_data_but.Text = "读取参数";
            this.read_data_but.Click += new System.EventHandler(this.read_data_but_Click);
            // 
            // debug
            // 
            this.debug.AutoSize = true;
            this.debug.Location = new System.Drawing.Point(20, 130);
            this.debug.Text = "调试模式";
            // 
            // Clean_debg_but
            // 
            this.Clean_debg_but.Location = new System.Drawing.Point(520, 125);
            this.Clean_debg_but.Size = new System.Drawing.Size(80, 27);
            this.Clean_debg_but.Text = "清空";
            this.Clean_debg_but.Click += new System.EventHandler(this.Clean_debg_but_Click);
            // 
            // debug_text
            // 
            this.debug_text.Location = new System.Drawing.Point(20, 160);
            this.debug_text.Size = new System.Drawing.Size(580, 360);
            this.debug_text.Multiline = true;
            this.debug_text.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // gbxServerInfo
            // 
            this.gbxServerInfo.Controls.Add(this.label2);
            this.gbxServerInfo.Controls.Add(this.ServerIP);
            this.gbxServerInfo.Controls.Add(this.label3);
            this.gbxServerInfo.Controls.Add(this.ViewId);
            this.gbxServerInfo.Controls.Add(this.label4);
            this.gbxServerInfo.Controls.Add(this.UID);
            this.gbxServerInfo.Controls.Add(this.label5);
            this.gbxServerInfo.Controls.Add(this.UKey);
            this.gbxServerInfo.Controls.Add(this.label39);
            this.gbxServerInfo.Controls.Add(this.label7);
            this.gbxServerInfo.Controls.Add(this.Timeout);
            this.gbxServerInfo.Controls.Add(this.label_timeout);
            this.gbxServerInfo.Controls.Add(this.label8);
            this.gbxServerInfo.Location = new System.Drawing.Point(15, 10);
            this.gbxServerInfo.Size = new System.Drawing.Size(600, 200);
            this.gbxServerInfo.Text = "服务器信息";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 28);
            this.label2.Text = "服务器地址";
            // 
            // ServerIP
            // 
            this.ServerIP.Location = new System.Drawing.Point(110, 24);
            this.ServerIP.Size = new System.Drawing.Size(300, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 58);
            this.label3.Text = "场所编号";
            // 
            // ViewId
            // 
            this.ViewId.Location = new System.Drawing.Point(110, 54);
            this.ViewId.Size = new System.Drawing.Size(160, 21);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 88);
            this.label4.Text = "设备编号";
            // 
            // UID
            // 
            this.UID.Location = new System.Drawing.Point(110, 84);
            this.UID.Size = new System.Drawing.Size(160, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 118);
            this.label5.Text = "设备密钥";
            // 
            // UKey
            // 
            this.UKey.Location = new System.Drawing.Point(110, 114);
            this.UKey.Size = new System.Drawing.Size(160, 21);
            this.UKey.Leave += new System.EventHandler(this.UKey_Leave);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(280, 118);
            this.label39.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 148);
            this.label7.Text = "超时时间";
            // 
            // Timeout
            // 
            this.Timeout.Location = new System.Drawing.Point(110, 144);
            this.Timeout.Size = new System.Drawing.Size(60, 21);
            this.Timeout.Leave += new System.EventHandler(this.timeout_Leave);
            // 
            // label_timeout
            // 
            this.label_timeout.AutoSize = true;
            this.label_timeout.Location = new System.Drawing.Point(180, 148);
            this.label_timeout.Text = "秒(0-30)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 174);
            this.label8.Text = "设备密钥最多20个字符";
            // 
            // gbxNetInfo
            // 
            this.gbxNetInfo.Controls.Add(this.DHCP);
            this.gbxNetInfo.Controls.Add(this.SetIP);
            this.gbxNetInfo.Controls.Add(this.label18);
            this.gbxNetInfo.Controls.Add(this.IP);
            this.gbxNetInfo.Controls.Add(this.label_ip);
            this.gbxNetInfo.Controls.Add(this.label17);
            this.gbxNetInfo.Controls.Add(this.Mask);
            this.gbxNetInfo.Controls.Add(this.label_Mask);
            this.gbxNetInfo.Controls.Add(this.label16);
            this.gbxNetInfo.Controls.Add(this.Gateway);
            this.gbxNetInfo.Controls.Add(this.label_GateWay);
            this.gbxNetInfo.Controls.Add(this.label14);
            this.gbxNetInfo.Controls.Add(this.DNS);
            this.gbxNetInfo.Controls.Add(this.label_DNS);
            this.gbxNetInfo.Location = new System.Drawing.Point(15, 220);
            this.gbxNetInfo.Size = new System.Drawing.Size(600, 200);
            this.gbxNetInfo.Text = "网络设置";
            // 
            // DHCP
            // 
            this.DHCP.AutoSize = true;
            this.DHCP.Location = new System.Drawing.Point(20, 26);
            this.DHCP.Text = "自动获取(DHCP)";
            this.DHCP.CheckedChanged += new System.EventHandler(this.DHCP_CheckedChanged);
            // 
            // SetIP
            // 
            this.SetIP.AutoSize = true;
            this.SetIP.Location = new System.Drawing.Point(180, 26);
            this.SetIP.Text = "固定IP";
            this.SetIP.CheckedChanged += new System.EventHandler(this.SetIP_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 64);
            this.label18.Text = "IP地址";
            // 
            // IP
            // 
            this.IP.Location = new System.Drawing.Point(110, 60);
            this.IP.Size = new System.Drawing.Size(160, 21);
            this.IP.Leave += new System.EventHandler(this.tb_IP_Leave);
            // 
            // label_ip
            // 
            this.label_ip.AutoSize = true;
            this.label_ip.Location = new System.Drawing.Point(280, 64);
            this.label_ip.Visible = false;
            this.label_ip.Text = "*输入有错";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 96);
            this.label17.Text = "子网掩码";
            // 
            // Mask
            // 
            this.Mask.Location = new System.Drawing.Point(110, 92);
            this.Mask.Size = new System.Drawing.Size(160, 21);
            this.Mask.Leave += new System.EventHandler(this.tb_Mask_Leave);
            // 
            // label_Mask
            // 
            this.label_Mask.AutoSize = true;
            this.label_Mask.Location = new System.Drawing.Point(280, 96);
            this.label_Mask.Visible = false;
            this.label_Mask.Text = "*输入有错";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 128);
            this.label16.Text = "网关";
            // 
            // Gateway
            // 
            this.Gateway.Location = new System.Drawing.Point(110, 124);
            this.Gateway.Size = new System.Drawing.Size(160, 21);
            this.Gateway.LostFocus += new System.EventHandler(this.tb_GateWay_LostFocus);
            // 
            // label_GateWay
            // 
            this.label_GateWay.AutoSize = true;
            this.label_GateWay.Location = new System.Drawing.Point(280, 128);
            this.label_GateWay.Visible = false;
            this.label_GateWay.Text = "*输入有错";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 160);
            this.label14.Text = "DNS";
            // 
            // DNS
            // 
            this.DNS.Location = new System.Drawing.Point(110, 156);
            this.DNS.Size = new System.Drawing.Size(160, 21);
            this.DNS.MouseLeave += new System.EventHandler(this.tb_DNS_MouseLeave);
            // 
            // label_DNS
            // 
            this.label_DNS.AutoSize = true;
            this.label_DNS.Location = new System.Drawing.Point(280, 160);
            this.label_DNS.Visible = false;
            this.label_DNS.Text = "*输入有错";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.isQueryCmd);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.PollInterval);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(15, 10);
            this.groupBox1.Size = new System.Drawing.Size(290, 90);
            this.groupBox1.Text = "查询指令";
            // 
            // isQueryCmd
            // 
            this.isQueryCmd.AutoSize = true;
            this.isQueryCmd.Location = new System.Drawing.Point(20, 24);
            this.isQueryCmd.Text = "启用查询指令";
            this.isQueryCmd.CheckedChanged += new System.EventHandler(this.isQueryCmd_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 58);
            this.label1.Visible = false;
            this.label1.Text = "查询间隔";
            // 
            // PollInterval
            // 
            this.PollInterval.Location = new System.Drawing.Point(90, 54);
            this.PollInterval.Size = new System.Drawing.Size(80, 21);
            this.PollInterval.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(180, 58);
            this.label6.Visible = false;
            this.label6.Text = "毫秒";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.isTranSafe);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.TranKey);
            this.groupBox2.Location = new System.Drawing.Point(320, 10);
            this.groupBox2.Size = new System.Drawing.Size(290, 90);
            this.groupBox2.Text = "传输加密";
            // 
            // isTranSafe
            // 
            this.isTranSafe.AutoSize = true;
            this.isTranSafe.Location = new System.Drawing.Point(20, 24);
            this.isTranSafe.Text = "启用传输加密";
            this.isTranSafe.CheckedChanged += new System.EventHandler(this.isTranSafe_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 58);
            this.label10.Visible = false;
            this.label10.Text = "加密密钥";
            // 
            // TranKey
            // 
            this.TranKey.Location = new System.Drawing.Point(90, 54);
            this.TranKey.Size = new System.Drawing.Size(160, 21);
            this.TranKey.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.panel3);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.panel4);
            this.groupBox7.Location = new System.Drawing.Point(15, 110);
            this.groupBox7.Size = new System.Drawing.Size(595, 100);
            this.groupBox7.Text = "卡号格式";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 30);
            this.label12.Text = "IC卡";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ICFormat_8);
            this.panel3.Controls.Add(this.ICFormat_10);
            this.panel3.Controls.Add(this.ICFormat_16);
            this.panel3.Location = new System.Drawing.Point(80, 22);
            this.panel3.Size = new System.Drawing.Size(480, 28);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 66);
            this.label19.Text = "ID卡";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.IdFormat_8);
            this.panel4.Controls.Add(this.IdFormat_10);
            this.panel4.Controls.Add(this.IdFormat_16);
            this.panel4.Controls.Add(this.IdFormat_19);
            this.panel4.Location = new System.Drawing.Point(80, 58);
            this.panel4.Size = new System.Drawing.Size(480, 28);
            // 
            // ICFormat_8
            // 
            this.ICFormat_8.AutoSize = true;
            this.ICFormat_8.Location = new System.Drawing.Point(5, 5);
            this.ICFormat_8.Text = "8位";
            // 
            // ICFormat_10
            // 
            this.ICFormat_10.AutoSize = true;
            this.ICFormat_10.Location = new System.Drawing.Point(115, 5);
            this.ICFormat_10.Text = "10位";
            // 
            // ICFormat_16
            // 
            this.ICFormat_16.AutoSize = true;
            this.ICFormat_16.Location = new System.Drawing.Point(225, 5);
            this.ICFormat_16.Text = "16位";
            // 
            // IdFormat_8
            // 
            this.IdFormat_8.AutoSize = true;
            this.IdFormat_8.Location = new System.Drawing.Point(5, 5);
            this.IdFormat_8.Text = "8位";
            // 
            // IdFormat_10
            // 
            this.IdFormat_10.AutoSize = true;
            this.IdFormat_10.Location = new System.Drawing.Point(115, 5);
            this.IdFormat_10.Text = "10位";
            // 
            // IdFormat_16
            // 
            this.IdFormat_16.AutoSize = true;
            this.IdFormat_16.Location = new System.Drawing.Point(225, 5);
            this.IdFormat_16.Text = "16位";
            // 
            // IdFormat_19
            // 
            this.IdFormat_19.AutoSize = true;
            this.IdFormat_19.Location = new System.Drawing.Point(335, 5);
            this.IdFormat_19.Text = "19位";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label31);
            this.groupBox8.Controls.Add(this.panel5);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.panel6);
            this.groupBox8.Location = new System.Drawing.Point(15, 220);
            this.groupBox8.Size = new System.Drawing.Size(595, 100);
            this.groupBox8.Text = "字节顺序";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(20, 30);
            this.label31.Text = "IC卡";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ICOrder0);
            this.panel5.Controls.Add(this.ICOrder1);
            this.panel5.Location = new System.Drawing.Point(80, 22);
            this.panel5.Size = new System.Drawing.Size(480, 28);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 66);
            this.label22.Text = "ID卡";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.IdOrder0);
            this.panel6.Controls.Add(this.IdOrder1);
            this.panel6.Location = new System.Drawing.Point(80, 58);
            this.panel6.Size = new System.Drawing.Size(480, 28);
            // 
            // ICOrder0
            // 
            this.ICOrder0.AutoSize = true;
            this.ICOrder0.Location = new System.Drawing.Point(5, 5);
            this.ICOrder0.Text = "正序";
            // 
            // ICOrder1
            // 
            this.ICOrder1.AutoSize = true;
            this.ICOrder1.Location = new System.Drawing.Point(115, 5);
            this.ICOrder1.Text = "反序";
            // 
            // IdOrder0
            // 
            this.IdOrder0.AutoSize = true;
            this.IdOrder0.Location = new System.Drawing.Point(5, 5);
            this.IdOrder0.Text = "正序";
            // 
            // IdOrder1
            // 
            this.IdOrder1.AutoSize = true;
            this.IdOrder1.Location = new System.Drawing.Point(115, 5);
            this.IdOrder1.Text = "反序";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.AutoUpParm);
            this.groupBox9.Controls.Add(this.AutoDownParm);
            this.groupBox9.Controls.Add(this.isAlarm);
            this.groupBox9.Location = new System.Drawing.Point(15, 330);
            this.groupBox9.Size = new System.Drawing.Size(595, 60);
            this.groupBox9.Text = "其他";
            // 
            // AutoUpParm
            // 
            this.AutoUpParm.AutoSize = true;
            this.AutoUpParm.Location = new System.Drawing.Point(20, 26);
            this.AutoUpParm.Text = "自动上传参数";
            // 
            // AutoDownParm
            // 
            this.AutoDownParm.AutoSize = true;
            this.AutoDownParm.Location = new System.Drawing.Point(180, 26);
            this.AutoDownParm.Text = "自动下载参数";
            // 
            // isAlarm
            // 
            this.isAlarm.AutoSize = true;
            this.isAlarm.Location = new System.Drawing.Point(340, 26);
            this.isAlarm.Text = "启用报警";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(15, 405);
            this.label36.Text = "修改后请点击\"生成二维码\"或\"发送到设备\"";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ValidateMode_0);
            this.groupBox3.Controls.Add(this.ValidateMode_1);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.OfflineValidate);
            this.groupBox3.Controls.Add(this.lable);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Location = new System.Drawing.Point(15, 10);
            this.groupBox3.Size = new System.Drawing.Size(600, 300);
            this.groupBox3.Text = "验证方式";
            // 
            // ValidateMode_0
            // 
            this.ValidateMode_0.AutoSize = true;
            this.ValidateMode_0.Location = new System.Drawing.Point(20, 26);
            this.ValidateMode_0.Text = "连接服务器";
            // 
            // ValidateMode_1
            // 
            this.ValidateMode_1.AutoSize = true;
            this.ValidateMode_1.Location = new System.Drawing.Point(160, 26);
            this.ValidateMode_1.Text = "脱机验证";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 62);
            this.label13.Text = "脱机验证";
            // 
            // OfflineValidate
            // 
            this.OfflineValidate.Location = new System.Drawing.Point(100, 58);
            this.OfflineValidate.Size = new System.Drawing.Size(240, 20);
            this.OfflineValidate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OfflineValidate.FormattingEnabled = true;
            this.OfflineValidate.Items.AddRange(new object[] {
            "0-所有卡不允许通过",
            "1-所有卡都能通过（多次有效）",
            "2-所有卡都能通过（一次有效）",
            "3-识别规则",
            "4-白名单明文",
            "5-白名单加密"});
            this.OfflineValidate.SelectedIndexChanged += new System.EventHandler(this.OfflineValidate_SelectedIndexChanged);
            // 
            // lable
            // 
            this.lable.AutoSize = true;
            this.lable.Location = new System.Drawing.Point(350, 62);
            this.lable.Text = "(服务器不通时使用)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.QRKey);
            this.panel1.Controls.Add(this.isICSer);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.ICSerAdd);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.ICSerKey);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.ICSerKeyType_A);
            this.panel1.Controls.Add(this.ICSerKeyType_B);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.ICSubStr_0);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.ICSubStr_1);
            this.panel1.Location = new System.Drawing.Point(10, 90);
            this.panel1.Size = new System.Drawing.Size(580, 200);
            this.panel1.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 10);
            this.label23.Text = "二维码密钥";
            // 
            // QRKey
            // 
            this.QRKey.Location = new System.Drawing.Point(90, 6);
            this.QRKey.Size = new System.Drawing.Size(200, 21);
            // 
            // isICSer
            // 
            this.isICSer.AutoSize = true;
            this.isICSer.Location = new System.Drawing.Point(10, 40);
            this.isICSer.Text = "IC卡扇区验证";
            this.isICSer.CheckedChanged += new System.EventHandler(this.isICSer_CheckedChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 74);
            this.label24.Visible = false;
            this.label24.Text = "扇区";
            // 
            // ICSerAdd
            // 
            this.ICSerAdd.Location = new System.Drawing.Point(90, 70);
            this.ICSerAdd.Size = new System.Drawing.Size(80, 20);
            this.ICSerAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ICSerAdd.FormattingEnabled = true;
            this.ICSerAdd.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.ICSerAdd.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 104);
            this.label21.Visible = false;
            this.label21.Text = "扇区密钥";
            // 
            // ICSerKey
            // 
            this.ICSerKey.Location = new System.Drawing.Point(90, 100);
            this.ICSerKey.Size = new System.Drawing.Size(200, 21);
            this.ICSerKey.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 134);
            this.label34.Visible = false;
            this.label34.Text = "密钥类型";
            // 
            // ICSerKeyType_A
            // 
            this.ICSerKeyType_A.AutoSize = true;
            this.ICSerKeyType_A.Location = new System.Drawing.Point(90, 132);
            this.ICSerKeyType_A.Visible = false;
            this.ICSerKeyType_A.Text = "A";
            // 
            // ICSerKeyType_B
            // 
            this.ICSerKeyType_B.AutoSize = true;
            this.ICSerKeyType_B.Location = new System.Drawing.Point(200, 132);
            this.ICSerKeyType_B.Visible = false;
            this.ICSerKeyType_B.Text = "B";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 164);
            this.label26.Visible = false;
            this.label26.Text = "起始位";
            // 
            // ICSubStr_0
            // 
            this.ICSubStr_0.Location = new System.Drawing.Point(90, 160);
            this.ICSubStr_0.Size = new System.Drawing.Size(60, 21);
            this.ICSubStr_0.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(170, 164);
            this.label27.Visible = false;
            this.label27.Text = "结束位";
            // 
            // ICSubStr_1
            // 
            this.ICSubStr_1.Location = new System.Drawing.Point(230, 160);
            this.ICSubStr_1.Size = new System.Drawing.Size(60, 21);
            this.ICSubStr_1.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.isCardKey);
            this.groupBox4.Controls.Add(this.isQRKey);
            this.groupBox4.Controls.Add(this.isSuperKey);
            this.groupBox4.Controls.Add(this.panel2);
            this.groupBox4.Location = new System.Drawing.Point(15, 320);
            this.groupBox4.Size = new System.Drawing.Size(600, 150);
            this.groupBox4.Text = "密钥验证";
            // 
            // isCardKey
            // 
            this.isCardKey.AutoSize = true;
            this.isCardKey.Location = new System.Drawing.Point(20, 26);
            this.isCardKey.Text = "卡号密钥验证";
            // 
            // isQRKey
            // 
            this.isQRKey.AutoSize = true;
            this.isQRKey.Location = new System.Drawing.Point(180, 26);
            this.isQRKey.Text = "二维码密钥验证";
            // 
            // isSuperKey
            // 
            this.isSuperKey.AutoSize = true;
            this.isSuperKey.Location = new System.Drawing.Point(340, 26);
            this.isSuperKey.Text = "超级密码";
            this.isSuperKey.CheckedChanged += new System.EventHandler(this.isSuperKey_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label30);
            this.panel2.Controls.Add(this.SuperKey);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.SuperKeyValid);
            this.panel2.Location = new System.Drawing.Point(10, 56);
            this.panel2.Size = new System.Drawing.Size(580, 80);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 10);
            this.label30.Visible = false;
            this.label30.Text = "超级密码";
            // 
            // SuperKey
            // 
            this.SuperKey.Location = new System.Drawing.Point(90, 6);
            this.SuperKey.Size = new System.Drawing.Size(120, 21);
            this.SuperKey.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 44);
            this.label20.Visible = false;
            this.label20.Text = "有效期";
            // 
            // SuperKeyValid
            // 
            this.SuperKeyValid.Location = new System.Drawing.Point(90, 40);
            this.SuperKeyValid.Size = new System.Drawing.Size(160, 21);
            this.SuperKeyValid.CustomFormat = "yyyy-MM-dd";
            this.SuperKeyValid.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.SuperKeyValid.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Controls.Add(this.Relay1Type_0);
            this.groupBox5.Controls.Add(this.Relay1Type_1);
            this.groupBox5.Controls.Add(this.Relay1Type_2);
            this.groupBox5.Controls.Add(this.Relay1Type_3);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.Relay1Time);
            this.groupBox5.Controls.Add(this.label38);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Location = new System.Drawing.Point(15, 10);
            this.groupBox5.Size = new System.Drawing.Size(600, 110);
            this.groupBox5.Text = "继电器";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(20, 28);
            this.label35.Text = "输出类型";
            // 
            // Relay1Type_0
            // 
            this.Relay1Type_0.AutoSize = true;
            this.Relay1Type_0.Location = new System.Drawing.Point(100, 26);
            this.Relay1Type_0.Text = "脉冲";
            this.Relay1Type_0.CheckedChanged += new System.EventHandler(this.Relay1Type_0_CheckedChanged);
            // 
            // Relay1Type_1
            // 
            this.Relay1Type_1.AutoSize = true;
            this.Relay1Type_1.Location = new System.Drawing.Point(430, 26);
            this.Relay1Type_1.Visible = false;
            this.Relay1Type_1.Text = "保留";
            // 
            // Relay1Type_2
            // 
            this.Relay1Type_2.AutoSize = true;
            this.Relay1Type_2.Location = new System.Drawing.Point(210, 26);
            this.Relay1Type_2.Text = "常开";
            this.Relay1Type_2.CheckedChanged += new System.EventHandler(this.Relay1Type_2_CheckedChanged);
            // 
            // Relay1Type_3
            // 
            this.Relay1Type_3.AutoSize = true;
            this.Relay1Type_3.Location = new System.Drawing.Point(320, 26);
            this.Relay1Type_3.Text = "常闭";
            this.Relay1Type_3.CheckedChanged += new System.EventHandler(this.Relay1Type_3_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(20, 64);
            this.label25.Text = "脉冲时间";
            // 
            // Relay1Time
            // 
            this.Relay1Time.Location = new System.Drawing.Point(100, 60);
            this.Relay1Time.Size = new System.Drawing.Size(80, 21);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(190, 64);
            this.label38.Text = "毫秒";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(260, 64);
            this.label28.Text = "(开门信号保持时间)";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.panel7);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.panel8);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Controls.Add(this.panel9);
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Controls.Add(this.panel10);
            this.groupBox6.Location = new System.Drawing.Point(15, 130);
            this.groupBox6.Size = new System.Drawing.Size(600, 180);
            this.groupBox6.Text = "韦根输出格式";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(20, 30);
            this.label29.Text = "IC卡";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.WGOutIC_26);
            this.panel7.Controls.Add(this.WGOutIC_34);
            this.panel7.Controls.Add(this.WGOutIC_qi);
            this.panel7.Controls.Add(this.textBox9);
            this.panel7.Location = new System.Drawing.Point(80, 22);
            this.panel7.Size = new System.Drawing.Size(500, 30);
            // 
            // WGOutIC_26
            // 
            this.WGOutIC_26.AutoSize = true;
            this.WGOutIC_26.Location = new System.Drawing.Point(5, 6);
            this.WGOutIC_26.Text = "26";
            // 
            // WGOutIC_34
            // 
            this.WGOutIC_34.AutoSize = true;
            this.WGOutIC_34.Location = new System.Drawing.Point(115, 6);
            this.WGOutIC_34.Text = "34";
            // 
            // WGOutIC_qi
            // 
            this.WGOutIC_qi.AutoSize = true;
            this.WGOutIC_qi.Location = new System.Drawing.Point(225, 6);
            this.WGOutIC_qi.Text = "其他";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(335, 4);
            this.textBox9.Size = new System.Drawing.Size(50, 21);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 68);
            this.label15.Text = "ID卡";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.WGOutId_26);
            this.panel8.Controls.Add(this.WGOutId_34);
            this.panel8.Controls.Add(this.WGOutId_66);
            this.panel8.Controls.Add(this.radioButton21);
            this.panel8.Controls.Add(this.textBox10);
            this.panel8.Location = new System.Drawing.Point(80, 60);
            this.panel8.Size = new System.Drawing.Size(500, 30);
            // 
            // WGOutId_26
            // 
            this.WGOutId_26.AutoSize = true;
            this.WGOutId_26.Location = new System.Drawing.Point(5, 6);
            this.WGOutId_26.Text = "26";
            // 
            // WGOutId_34
            // 
            this.WGOutId_34.AutoSize = true;
            this.WGOutId_34.Location = new System.Drawing.Point(115, 6);
            this.WGOutId_34.Text = "34";
            // 
            // WGOutId_66
            // 
            this.WGOutId_66.AutoSize = true;
            this.WGOutId_66.Location = new System.Drawing.Point(225, 6);
            this.WGOutId_66.Text = "66";
            // 
            // radioButton21
            // 
            this.radioButton21.AutoSize = true;
            this.radioButton21.Location = new System.Drawing.Point(335, 6);
            this.radioButton21.Text = "其他";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(445, 4);
            this.textBox10.Size = new System.Drawing.Size(50, 21);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(20, 106);
            this.label32.Text = "二维码";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.WGOutQR_26);
            this.panel9.Controls.Add(this.WGOutQR_34);
            this.panel9.Controls.Add(this.WGOutQR_66);
            this.panel9.Controls.Add(this.radioButton27);
            this.panel9.Controls.Add(this.textBox11);
            this.panel9.Location = new System.Drawing.Point(80, 98);
            this.panel9.Size = new System.Drawing.Size(500, 30);
            // 
            // WGOutQR_26
            // 
            this.WGOutQR_26.AutoSize = true;
            this.WGOutQR_26.Location = new System.Drawing.Point(5, 6);
            this.WGOutQR_26.Text = "26";
            // 
            // WGOutQR_34
            // 
            this.WGOutQR_34.AutoSize = true;
            this.WGOutQR_34.Location = new System.Drawing.Point(115, 6);
            this.WGOutQR_34.Text = "34";
            // 
            // WGOutQR_66
            // 
            this.WGOutQR_66.AutoSize = true;
            this.WGOutQR_66.Location = new System.Drawing.Point(225, 6);
            this.WGOutQR_66.Text = "66";
            // 
            // radioButton27
            // 
            this.radioButton27.AutoSize = true;
            this.radioButton27.Location = new System.Drawing.Point(335, 6);
            this.radioButton27.Text = "其他";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(445, 4);
            this.textBox11.Size = new System.Drawing.Size(50, 21);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(20, 144);
            this.label33.Text = "按键";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.WGOutKey4);
            this.panel10.Controls.Add(this.WGOutKey8);
            this.panel10.Controls.Add(this.radioButton30);
            this.panel10.Location = new System.Drawing.Point(80, 136);
            this.panel10.Size = new System.Drawing.Size(500, 30);
            // 
            // WGOutKey4
            // 
            this.WGOutKey4.AutoSize = true;
            this.WGOutKey4.Location = new System.Drawing.Point(5, 6);
            this.WGOutKey4.Text = "4位";
            // 
            // WGOutKey8
            // 
            this.WGOutKey8.AutoSize = true;
            this.WGOutKey8.Location = new System.Drawing.Point(115, 6);
            this.WGOutKey8.Text = "8位";
            // 
            // radioButton30
            // 
            this.radioButton30.AutoSize = true;
            this.radioButton30.Location = new System.Drawing.Point(225, 6);
            this.radioButton30.Text = "卡格式";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(20, 330);
            this.label40.Text = "韦根输出";
            // 
            // isWG
            // 
            this.isWG.Location = new System.Drawing.Point(100, 326);
            this.isWG.Size = new System.Drawing.Size(200, 20);
            this.isWG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.isWG.FormattingEnabled = true;
            this.isWG.Items.AddRange(new object[] {
            "0-不启用",
            "1-所有卡",
            "2-仅合法卡",
            "3-合法卡自定义"});
            this.isWG.SelectedIndexChanged += new System.EventHandler(this.isWG_SelectedIndexChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(320, 330);
            this.label41.Visible = false;
            this.label41.Text = "自定义值";
            // 
            // CustomWGVal
            // 
            this.CustomWGVal.Location = new System.Drawing.Point(390, 326);
            this.CustomWGVal.Size = new System.Drawing.Size(120, 21);
            this.CustomWGVal.Visible = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(20, 370);
            this.label37.Text = "韦根输出仅在接有控制器时使用";
            // 
            // pnlOtherPage
            // 
            this.pnlOtherPage.Controls.Add(this.rb_restart);
            this.pnlOtherPage.Controls.Add(this.rb_pwd);
            this.pnlOtherPage.Controls.Add(this.tb_pwd);
            this.pnlOtherPage.Controls.Add(this.rb_DateTime);
            this.pnlOtherPage.Controls.Add(this.dtSetSysDateTime);
            this.pnlOtherPage.Controls.Add(this.btnRefresh);
            this.pnlOtherPage.Controls.Add(this.Acquiring);
            this.pnlOtherPage.Controls.Add(this.rb_fu);
            this.pnlOtherPage.Location = new System.Drawing.Point(15, 10);
            this.pnlOtherPage.Size = new System.Drawing.Size(600, 230);
            this.pnlOtherPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // rb_restart
            // 
            this.rb_restart.AutoSize = true;
            this.rb_restart.Location = new System.Drawing.Point(20, 16);
            this.rb_restart.Text = "重启设备";
            this.rb_restart.Click += new System.EventHandler(this.btn_OtherPageRadioButton_Click);
            // 
            // rb_pwd
            // 
            this.rb_pwd.AutoSize = true;
            this.rb_pwd.Location = new System.Drawing.Point(20, 52);
            this.rb_pwd.Text = "修改密码";
            this.rb_pwd.Click += new System.EventHandler(this.btn_OtherPageRadioButton_Click);
            // 
            // tb_pwd
            // 
            this.tb_pwd.Location = new System.Drawing.Point(130, 50);
            this.tb_pwd.Size = new System.Drawing.Size(160, 21);
            // 
            // rb_DateTime
            // 
            this.rb_DateTime.AutoSize = true;
            this.rb_DateTime.Location = new System.Drawing.Point(20, 88);
            this.rb_DateTime.Text = "设置时间";
            this.rb_DateTime.Click += new System.EventHandler(this.btn_OtherPageRadioButton_Click);
            // 
            // dtSetSysDateTime
            // 
            this.dtSetSysDateTime.Location = new System.Drawing.Point(130, 86);
            this.dtSetSysDateTime.Size = new System.Drawing.Size(180, 21);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(320, 84);
            this.btnRefresh.Size = new System.Drawing.Size(80, 25);
            this.btnRefresh.Text = "当前时间";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // Acquiring
            // 
            this.Acquiring.AutoSize = true;
            this.Acquiring.Location = new System.Drawing.Point(20, 124);
            this.Acquiring.Text = "读取参数";
            this.Acquiring.Click += new System.EventHandler(this.btn_OtherPageRadioButton_Click);
            // 
            // rb_fu
            // 
            this.rb_fu.AutoSize = true;
            this.rb_fu.Location = new System.Drawing.Point(20, 160);
            this.rb_fu.Text = "恢复出厂设置";
            this.rb_fu.Click += new System.EventHandler(this.btn_OtherPageRadioButton_Click);
            // 
            // grpOtherPage
            // 
            this.grpOtherPage.Controls.Add(this.rb_Serverinformation);
            this.grpOtherPage.Controls.Add(this.rb_Network);
            this.grpOtherPage.Controls.Add(this.rb_Storage);
            this.grpOtherPage.Controls.Add(this.rb_deviceID);
            this.grpOtherPage.Controls.Add(this.rb_DevVersion);
            this.grpOtherPage.Location = new System.Drawing.Point(15, 250);
            this.grpOtherPage.Size = new System.Drawing.Size(600, 110);
            this.grpOtherPage.Text = "查询";
            // 
            // rb_Serverinformation
            // 
            this.rb_Serverinformation.AutoSize = true;
            this.rb_Serverinformation.Location = new System.Drawing.Point(20, 28);
            this.rb_Serverinformation.Text = "服务器信息";
            this.rb_Serverinformation.Click += new System.EventHandler(this.btn_OtherPageRadioButton_Click);
            // 
            // rb_Network
            // 
            this.rb_Network.AutoSize = true;
            this.rb_Network.Location = new System.Drawing.Point(160, 28);
            this.rb_Network.Text = "网络信息";
            this.rb_Network.Click += new System.EventHandler(this.btn_OtherPageRadioButton_Click);
            // 
            // rb_Storage
            // 
            this.rb_Storage.AutoSize = true;
            this.rb_Storage.Location = new System.Drawing.Point(300, 28);
            this.rb_Storage.Text = "存储信息";
            this.rb_Storage.Click += new System.EventHandler(this.btn_OtherPageRadioButton_Click);
            // 
            // rb_deviceID
            // 
            this.rb_deviceID.AutoSize = true;
            this.rb_deviceID.Location = new System.Drawing.Point(440, 28);
            this.rb_deviceID.Text = "设备编号";
            this.rb_deviceID.Click += new System.EventHandler(this.btn_OtherPageRadioButton_Click);
            // 
            // rb_DevVersion
            // 
            this.rb_DevVersion.AutoSize = true;
            this.rb_DevVersion.Location = new System.Drawing.Point(20, 64);
            this.rb_DevVersion.Text = "固件版本";
            this.rb_DevVersion.Click += new System.EventHandler(this.btn_OtherPageRadioButton_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(20, 24);
            this.label42.Text = "卡号";
            // 
            // testQR_txtCard
            // 
            this.testQR_txtCard.Location = new System.Drawing.Point(100, 20);
            this.testQR_txtCard.Size = new System.Drawing.Size(200, 21);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(20, 58);
            this.label43.Text = "场所编号";
            // 
            // testQR_txtViewid
            // 
            this.testQR_txtViewid.Location = new System.Drawing.Point(100, 54);
            this.testQR_txtViewid.Size = new System.Drawing.Size(200, 21);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(20, 92);
            this.label44.Text = "密钥";
            // 
            // testQR_txtQRKey
            // 
            this.testQR_txtQRKey.Location = new System.Drawing.Point(100, 88);
            this.testQR_txtQRKey.Size = new System.Drawing.Size(200, 21);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(20, 126);
            this.label45.Text = "开始时间";
            // 
            // testQR_dtStartTime
            // 
            this.testQR_dtStartTime.Location = new System.Drawing.Point(100, 122);
            this.testQR_dtStartTime.Size = new System.Drawing.Size(200, 21);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(20, 160);
            this.label46.Text = "结束时间";
            // 
            // testQR_dtEndTime
            // 
            this.testQR_dtEndTime.Location = new System.Drawing.Point(100, 156);
            this.testQR_dtEndTime.Size = new System.Drawing.Size(200, 21);
            this.testQR_dtEndTime.ValueChanged += new System.EventHandler(this.testQR_dtEndTime_ValueChanged);
            // 
            // testQR_btn5M
            // 
            this.testQR_btn5M.Location = new System.Drawing.Point(100, 190);
            this.testQR_btn5M.Size = new System.Drawing.Size(70, 27);
            this.testQR_btn5M.Text = "5分钟";
            this.testQR_btn5M.Click += new System.EventHandler(this.testQR_btn5M_Click);
            // 
            // testQR_btn10M
            // 
            this.testQR_btn10M.Location = new System.Drawing.Point(175, 190);
            this.testQR_btn10M.Size = new System.Drawing.Size(70, 27);
            this.testQR_btn10M.Text = "10分钟";
            this.testQR_btn10M.Click += new System.EventHandler(this.testQR_btn10M_Click);
            // 
            // testQR_btn30M
            // 
            this.testQR_btn30M.Location = new System.Drawing.Point(250, 190);
            this.testQR_btn30M.Size = new System.Drawing.Size(70, 27);
            this.testQR_btn30M.Text = "30分钟";
            this.testQR_btn30M.Click += new System.EventHandler(this.testQR_btn30M_Click);
            // 
            // testQR_btn2H
            // 
            this.testQR_btn2H.Location = new System.Drawing.Point(325, 190);
            this.testQR_btn2H.Size = new System.Drawing.Size(70, 27);
            this.testQR_btn2H.Text = "2小时";
            this.testQR_btn2H.Click += new System.EventHandler(this.testQR_btn2H_Click);
            // 
            // testQR_btnToday
            // 
            this.testQR_btnToday.Location = new System.Drawing.Point(400, 190);
            this.testQR_btnToday.Size = new System.Drawing.Size(70, 27);
            this.testQR_btnToday.Text = "今天";
            this.testQR_btnToday.Click += new System.EventHandler(this.testQR_btnToday_Click);
            // 
            // testQR_btn1Y
            // 
            this.testQR_btn1Y.Location = new System.Drawing.Point(475, 190);
            this.testQR_btn1Y.Size = new System.Drawing.Size(70, 27);
            this.testQR_btn1Y.Text = "1年";
            this.testQR_btn1Y.Click += new System.EventHandler(this.testQR_btn1Y_Click);
            // 
            // testQR_lblMsg
            // 
            this.testQR_lblMsg.AutoSize = true;
            this.testQR_lblMsg.Location = new System.Drawing.Point(100, 230);
            this.testQR_lblMsg.Text = "填写后点击\"生成二维码\"";
            // 
            // btnRC4
            // 
            this.btnRC4.Location = new System.Drawing.Point(100, 260);
            this.btnRC4.Size = new System.Drawing.Size(100, 27);
            this.btnRC4.Text = "RC4解码";
            this.btnRC4.Click += new System.EventHandler(this.btnRC4_Click);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(20, 24);
            this.label49.Text = "编码";
            // 
            // CodeVal
            // 
            this.CodeVal.Location = new System.Drawing.Point(100, 20);
            this.CodeVal.Size = new System.Drawing.Size(240, 21);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(20, 58);
            this.label50.Text = "类型";
            // 
            // Q
            // 
            this.Q.AutoSize = true;
            this.Q.Location = new System.Drawing.Point(100, 56);
            this.Q.Checked = true;
            this.Q.Text = "二维码";
            // 
            // IDcard
            // 
            this.IDcard.AutoSize = true;
            this.IDcard.Location = new System.Drawing.Point(210, 56);
            this.IDcard.Text = "ID卡";
            // 
            // C
            // 
            this.C.AutoSize = true;
            this.C.Location = new System.Drawing.Point(320, 56);
            this.C.Text = "IC卡";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(20, 92);
            this.label51.Text = "有效期起";
            // 
            // ValidityStart
            // 
            this.ValidityStart.Location = new System.Drawing.Point(100, 88);
            this.ValidityStart.Size = new System.Drawing.Size(200, 21);
            this.ValidityStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.ValidityStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(20, 126);
            this.label52.Text = "有效期止";
            // 
            // ValidityEnd
            // 
            this.ValidityEnd.Location = new System.Drawing.Point(100, 122);
            this.ValidityEnd.Size = new System.Drawing.Size(200, 21);
            this.ValidityEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.ValidityEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(20, 160);
            this.label53.Text = "状态";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.effective);
            this.panel11.Controls.Add(this.radioButton2);
            this.panel11.Location = new System.Drawing.Point(100, 152);
            this.panel11.Size = new System.Drawing.Size(240, 30);
            // 
            // effective
            // 
            this.effective.AutoSize = true;
            this.effective.Location = new System.Drawing.Point(0, 6);
            this.effective.Checked = true;
            this.effective.Text = "有效";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(110, 6);
            this.radioButton2.Text = "删除";
            // 
            // tcp2_timer
            // 
            this.tcp2_timer.Enabled = true;
            this.tcp2_timer.Interval = 1000;
            this.tcp2_timer.Tick += new System.EventHandler(this.Device_Select_timer_even);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 584);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.NET_CMD);
            this.Controls.Add(this.btn_create);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.DevPwd);
            this.Controls.Add(this.label_SetupPwd);
            this.Controls.Add(this.tab_sys_settings);
            this.Text = "CR02E设备设置工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tab_sys_settings.ResumeLayout(false);
            this.link.ResumeLayout(false);
            this.link.PerformLayout();
            this.SysConfigPage.ResumeLayout(false);
            this.SysConfigPage.PerformLayout();
            this.AdvancedConfigPage.ResumeLayout(false);
            this.AdvancedConfigPage.PerformLayout();
            this.RecConfigPage.ResumeLayout(false);
            this.RecConfigPage.PerformLayout();
            this.OutputConfigPage.ResumeLayout(false);
            this.OutputConfigPage.PerformLayout();
            this.OtherConfigPage.ResumeLayout(false);
            this.OtherConfigPage.PerformLayout();
            this.TestQR.ResumeLayout(false);
            this.TestQR.PerformLayout();
            this.Additions.ResumeLayout(false);
            this.Additions.PerformLayout();
            this.gbxServerInfo.ResumeLayout(false);
            this.gbxServerInfo.PerformLayout();
            this.gbxNetInfo.ResumeLayout(false);
            this.gbxNetInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.pnlOtherPage.ResumeLayout(false);
            this.pnlOtherPage.PerformLayout();
            this.grpOtherPage.ResumeLayout(false);
            this.grpOtherPage.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnRC4;
    }
}
