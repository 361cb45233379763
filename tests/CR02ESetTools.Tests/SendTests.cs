/*
 * Checks that each settings page's send reaches the device and is stored there. Every test
 * connects to one device, sends a page, then changes the same controls locally and reconnects, so
 * the asserted values can only have come back from the device. The Other page tests also cover the
 * device password, the clock, the queries, the restart, the reset and the whitelist. Check and
 * Checked go through reflection, because ButtonBase has no Checked property but both RadioButton
 * and CheckBox do.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using ZXing;

namespace CR02ESetTools.Tests
{
    /// <summary>发送到设备 on each page, the device's state read back on a new connection.</summary>
    public class SendTests : FormFixture
    {
        const string Ip = "127.0.0.23";

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts already connected to its
        /// own device at Ip.
        /// </summary>
        public SendTests()
        {
            Device(Ip);
            Connect(Ip);
        }

        void Set(string name, string text) => Get<Control>(name).Text = text;

        /// <summary>
        /// Looking Checked up by name lets one helper set radio buttons and check boxes alike.
        /// </summary>
        void Check(string name, bool on = true) => Get<ButtonBase>(name).GetType().GetProperty("Checked").SetValue(Get<ButtonBase>(name), on);

        bool Checked(string name) => (bool)Get<ButtonBase>(name).GetType().GetProperty("Checked").GetValue(Get<ButtonBase>(name));

        [Fact]
        public void SystemAndAdvancedPagesComeBack()
        {
            Set("ServerIP", "127.0.0.1:8080");
            Set("ViewId", "D009");
            Set("Timeout", "12");
            Check("SetIP");
            Set("Mask", "255.255.0.0");
            Send("SysConfigPage");
            Check("ICFormat_16");
            Check("IdFormat_19");
            Check("ICOrder1");
            Check("isQueryCmd");
            Set("PollInterval", "2000");
            Check("isAlarm");
            Send("AdvancedConfigPage");

            // The local controls are changed away from what was sent, so that matching values
            // after Reconnect prove the device kept them.
            Set("ServerIP", "");
            Set("Timeout", "");
            Check("ICFormat_10");
            Check("isQueryCmd", false);
            Reconnect(Ip);
            Assert.Equal("127.0.0.1:8080", Get<TextBox>("ServerIP").Text);
            Assert.Equal("D009", Get<TextBox>("ViewId").Text);
            Assert.Equal("12", Get<TextBox>("Timeout").Text);
            Assert.Equal("255.255.0.0", Get<TextBox>("Mask").Text);
            // Only the options that were sent are asserted, and ICFormat_10 and the cleared
            // isQueryCmd must have been undone by the read.
            Assert.True(Checked("ICFormat_16") && Checked("IdFormat_19") && Checked("ICOrder1") && Checked("isQueryCmd") && Checked("isAlarm"));
            Assert.Equal("2000", Get<TextBox>("PollInterval").Text);
        }

        [Fact]
        public void RecognitionAndOutputPagesComeBack()
        {
            Check("ValidateMode_1");
            // Index 4 is expected to read back as the item text asserted below, and index 2 of
            // isWG likewise.
            Get<ComboBox>("OfflineValidate").SelectedIndex = 4;
            Check("isCardKey");
            Check("isQRKey");
            Send("RecConfigPage");
            Check("Relay1Type_3");
            Check("WGOutIC_34");
            Check("WGOutId_66");
            Check("WGOutQR_34");
            Check("WGOutKey8");
            Get<ComboBox>("isWG").SelectedIndex = 2;
            Send("OutputConfigPage");

            // Each of these moves a radio group or box away from the sent choice before the device
            // state is read back.
            Check("ValidateMode_0");
            Check("WGOutIC_26");
            Check("Relay1Type_0");
            Check("isCardKey", false);
            Get<ComboBox>("OfflineValidate").SelectedIndex = 0;
            Reconnect(Ip);
            Assert.True(Checked("ValidateMode_1"), "ValidateMode");
            Assert.True(Checked("WGOutIC_34"), "WGOutIC");
            Assert.Equal("4-白名单明文", Get<ComboBox>("OfflineValidate").Text);
            Assert.True(Checked("isCardKey") && Checked("isQRKey") && Checked("Relay1Type_3"));
            Assert.True(Checked("WGOutId_66") && Checked("WGOutQR_34") && Checked("WGOutKey8"));
            Assert.Equal("2-仅合法卡", Get<ComboBox>("isWG").Text);
        }

        [Fact]
        public void OtherPageSetsPasswordAndClock()
        {
            Page("OtherConfigPage");
            Get<RadioButton>("rb_pwd").PerformClick();
            Set("tb_pwd", "654321");
            // Sending with rb_pwd chosen changes the device password to 654321, so the reconnect
            // that still uses the old DevPwd must be refused.
            Send("OtherConfigPage");
            Reconnect(Ip);
            Assert.True(Pump(() => Log.Contains("DevPwd error")), Log);
            Set("DevPwd", "654321");
            Reconnect(Ip);
            // Once DevPwd matches the new password, the read succeeds again and fills Timeout with
            // the device's 5.
            Assert.Equal("5", Get<TextBox>("Timeout").Text);

            Page("OtherConfigPage");
            Click("btnRefresh");
            // btnRefresh must leave the date-time option chosen, so the next send sets the clock.
            Assert.True(Get<RadioButton>("rb_DateTime").Checked);
            Get<DateTimePicker>("dtSetSysDateTime").Value = new DateTime(2030, 1, 2, 3, 4, 5);
            Send("OtherConfigPage");
            Reconnect(Ip);
            // The match stops at the tens digit of the seconds, so any reading from 0 to 9 seconds
            // past the set minute passes.
            Assert.Contains("\"设备时间\":\"2030-01-02 03:04:0", Log);
        }

        [Fact]
        public void OtherPageQueriesRestartsAndResets()
        {
            Page("OtherConfigPage");
            // Each pair is an option button and the exact reply it must produce.
            foreach (string[] query in new[] {
                new[] { "rb_Serverinformation", "{\"ServerIP\":\"\"}" }, new[] { "rb_Network", "{\"IP\":\"127.0.0.23\"}" },
                new[] { "rb_Storage", "{\"UsersTotal\":\"0\",\"RecordsTotal\":\"0\"}" }, new[] { "rb_deviceID", "{\"UID\":\"CR02E7F000017\"}" },
                new[] { "rb_DevVersion", "{\"Firmware\":\"CR02E-V1.0\"}" } })
            {
                Get<RadioButton>(query[0]).PerformClick();
                Send("OtherConfigPage");
                // Log is compared whole, so each query's reply must be all that the log holds
                // after its send.
                Assert.Equal(query[1], Log);
            }

            // ViewId D077 is stored first, so the send after rb_fu can show it was cleared.
            Set("ViewId", "D077");
            Send("SysConfigPage");
            Page("OtherConfigPage");
            Get<RadioButton>("rb_fu").PerformClick();
            Assert.False(Get<RadioButton>("rb_DevVersion").Checked);
            // The QR for rb_fu carries command code 99 with DevPwd 666666, not the password set in
            // the form.
            Assert.Equal("_CB_CONFIG_S02E:{\"CmdCode\":99,\"DevPwd\":\"666666\"}", new BarcodeReader().Decode((Bitmap)Get<PictureBox>("pictureBox1").Image).Text);
            // After the rb_fu send, the device reports an empty ViewId, so the D077 sent before is
            // gone.
            Send("OtherConfigPage", "\"ViewId\":\"\"");

            Get<RadioButton>("rb_restart").PerformClick();
            // Sending a restart drops the connection, so the disconnect message is expected and
            // the connect button is enabled again.
            Send("OtherConfigPage", "网络已断开，请重新连接");
            Assert.True(Get<Button>("Link_button_2").Enabled);
        }

        [Fact]
        public void WhitelistAddsAndDeletesCodes()
        {
            Page("Additions");
            // Two codes are added one by one; then radioButton2 is chosen and sent with A002 still
            // in CodeVal.
            foreach (string code in new[] { "A001", "A002" })
            {
                Set("CodeVal", code);
                Send("Additions");
            }
            Check("radioButton2");
            Send("Additions");
            Page("OtherConfigPage");
            Get<RadioButton>("rb_Storage").PerformClick();
            // Two adds followed by one delete must leave the device with exactly one user.
            Send("OtherConfigPage", "\"UsersTotal\":\"1\"");
        }

        [Fact]
        public void DebugModeReachesTheDevice()
        {
            Check("debug");
            Send("link");
            // Unchecking debug locally after the send means a checked box after Reconnect must
            // have come from the device.
            Check("debug", false);
            Reconnect(Ip);
            Assert.True(Checked("debug"));
        }
    }
}
