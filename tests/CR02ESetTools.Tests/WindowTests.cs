/*
 * Checks the main window without a device: its tab pages, its defaults, the values kept across a
 * restart, the QR codes it builds, the address and timeout checks, the RC4 decode window and the
 * offline rule modes. Tests reach the form's controls and private methods by name through the
 * fixture. QR images are read back with ZXing, so the assertions test what a scanner would see
 * rather than the form's own strings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QRCodeTicketsBoard;
using ThoughtWorks.QRCode.Codec;
using Xunit;
using ZXing;

namespace CR02ESetTools.Tests
{
    public class WindowTests : FormFixture
    {
        [Fact]
        public void StartShowsEightPagesAndConfigAndClosingKeepsPasswordAndGateway()
        {
            // FieldName maps each tab to the name of the MainForm field that holds it, so this
            // checks the order of all eight pages.
            Assert.Equal(new[] { "link", "SysConfigPage", "AdvancedConfigPage", "RecConfigPage", "OutputConfigPage", "OtherConfigPage", "TestQR", "Additions" },
                Get<TabControl>("tab_sys_settings").TabPages.Cast<TabPage>().Select(FieldName));
            Assert.Equal("5", Get<TextBox>("Timeout").Text);
            Assert.True(Get<RadioButton>("ICFormat_10").Checked);
            Assert.Equal("127.0.0.1", Get<TextBox>("WG_TEXT").Text);

            Get<TextBox>("DevPwd").Text = "123456";
            Get<TextBox>("WG_TEXT").Text = "127.0.0.9";
            // Closing and starting a new form must bring back the password and gateway typed
            // before the close.
            form.Close();
            form = Start();
            Assert.Equal("123456", Get<TextBox>("DevPwd").Text);
            Assert.Equal("127.0.0.9", Get<TextBox>("WG_TEXT").Text);
        }

        [Fact]
        public void SettingsPageQRCodeHoldsThePageCommandAndKeepsItsValues()
        {
            Page("SysConfigPage");
            Get<TextBox>("ServerIP").Text = "127.0.0.1:8080";
            Get<TextBox>("ViewId").Text = "D001";
            Get<TextBox>("UID").Text = "U0042";
            Click("btn_create");

            Bitmap image = (Bitmap)Get<PictureBox>("pictureBox1").Image;
            Result qr = new BarcodeReader().Decode(image);
            // The decoded QR must equal exactly what getSysSqlStr builds for the page.
            Assert.Equal(Call("getSysSqlStr"), qr.Text);
            Bitmap plain = new QRCodeEncoder { QRCodeScale = 4, QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M }.Encode(qr.Text, Encoding.UTF8);
            // An unpadded encode at scale 4 and level M is used as the reference, and the shown
            // image must be 4 pixels wider than it.
            Assert.Equal(plain.Width + 4, image.Width);
            // The Timeout box's 5 is expected as 5000 in the payload, and the set address, ViewId
            // and UID appear first, in that order.
            Assert.StartsWith("_CB_CONFIG_S02E:{\"ServerIP\":\"127.0.0.1:8080\",\"ViewId\":\"D001\",\"UID\":\"U0042\",\"Timeout\":\"5000\",\"DHCP\":\"1\"", qr.Text);
            // Making the QR also stores the page's UID in Config.ini under the page's section,
            // read here through a path relative to the working directory.
            Assert.Equal("U0042", new Ini("Config.ini").IniReadValue("SysConfigPage", "UID", ""));
        }

        [Fact]
        public void ExportWithoutImageSaysSo()
        {
            Get<PictureBox>("pictureBox1").Image = null;
            Assert.Contains("请先加载图片再进行导出!", MessageOf(() => Click("button1")));
        }

        [Fact]
        public void TestCodeDecodesInTheRC4Window()
        {
            Page("TestQR");
            Assert.Equal("CB1712345678", Get<TextBox>("testQR_txtQRKey").Text);
            Get<TextBox>("testQR_txtCard").Text = "12345678";
            // The end time that this button sets must land between 118 and 121 minutes from now.
            Click("testQR_btn2H");
            DateTime end = Convert.ToDateTime(Get<DateTimePicker>("testQR_dtEndTime").Text);
            Assert.InRange((end - DateTime.Now).TotalMinutes, 118, 121);
            Click("btn_create");
            string code = new BarcodeReader().Decode((Bitmap)Get<PictureBox>("pictureBox1").Image).Text;
            Assert.StartsWith("CB01", code);

            Click("btnRC4");
            Form rc4 = Application.OpenForms.Cast<Form>().Single(f => f is FrmRC4Decode);
            // Ordering the boxes by Top gives code input, key input and output, from top to
            // bottom.
            TextBox[] boxes = rc4.Controls.OfType<TextBox>().OrderBy(b => b.Top).ToArray();
            Button decode = rc4.Controls.OfType<Button>().Single();
            decode.PerformClick();
            // Decoding with both inputs empty must leave the output empty.
            Assert.Equal("", boxes[2].Text);
            boxes[0].Text = code;
            boxes[1].Text = "CB1712345678";
            decode.PerformClick();
            // The decoded fields are the card, D001, a fixed start stamp and the end time in
            // yyyyMMddHHmmss form, in brackets and separated by commas.
            Assert.Equal("[12345678,D001,20180101000000," + end.ToString("yyyyMMddHHmmss") + "]", boxes[2].Text);
        }

        [Fact]
        public void WrongAddressesAndTimeoutAreMarked()
        {
            Page("SysConfigPage");
            Get<RadioButton>("SetIP").Checked = true;
            // Each entry names a box, its error label and the event that runs its check; the
            // gateway's check runs on OnLostFocus, not OnLeave.
            foreach (string[] box in new[] { new[] { "IP", "label_ip", "OnLeave" }, new[] { "Mask", "label_Mask", "OnLeave" }, new[] { "Gateway", "label_GateWay", "OnLostFocus" } })
            {
                TextBox t = Get<TextBox>(box[0]);
                Label l = Get<Label>(box[1]);
                // 256 is out of range for an address part, so the label must show; the mask value
                // that follows is valid and must hide the label again.
                t.Text = "192.168.1.256";
                Raise(t, box[2]);
                Assert.True(l.Visible && l.Text == "*输入有错", box[0]);
                t.Text = "255.255.255.0";
                Raise(t, box[2]);
                Assert.False(l.Visible, box[0]);
            }
            // 31 turns the label red and 30 turns it black, so 30 is the largest timeout accepted.
            Get<TextBox>("Timeout").Text = "31";
            Raise(Get<TextBox>("Timeout"), "OnLeave");
            Assert.Equal(Color.Red, Get<Label>("label_timeout").ForeColor);
            Get<TextBox>("Timeout").Text = "30";
            Raise(Get<TextBox>("Timeout"), "OnLeave");
            Assert.Equal(Color.Black, Get<Label>("label_timeout").ForeColor);
        }

        [Fact]
        public void OfflineRuleModesShowAndSendTheQRKey()
        {
            Page("RecConfigPage");
            ComboBox mode = Get<ComboBox>("OfflineValidate");
            // Mode 3 shows the QRKey panel, and the Verification JSON carries the key ahead of
            // ValidateMode and OfflineValidate.
            mode.SelectedIndex = 3;
            Assert.True(Get<Panel>("panel1").Visible);
            Assert.Equal("CB1712345678", Get<TextBox>("QRKey").Text);
            Assert.Contains("\"QRKey\":\"CB1712345678\",\"ValidateMode\":\"0\",\"OfflineValidate\":\"3\"", (string)Call("Verification"));
            // Mode 4 hides the panel and leaves QRKey out of the JSON entirely.
            mode.SelectedIndex = 4;
            Assert.False(Get<Panel>("panel1").Visible);
            Assert.DoesNotContain("\"QRKey\"", (string)Call("Verification"));
        }

        /// <summary>
        /// Finds the non-public instance field of MainForm whose value is this exact page object on
        /// the current form.
        /// </summary>
        string FieldName(TabPage p) => typeof(MainForm).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).First(f => f.GetValue(form) == p).Name;
    }
}
