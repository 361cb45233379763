/*
 * Drives the link page of the form through the fixture: searching a gateway's network for devices,
 * connecting, disconnecting, losing the connection and reading settings back into the pages. Each
 * test sets up its device addresses first and then acts only through named controls. The
 * assertions are made against those controls' state and the text gathered in Log.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace CR02ESetTools.Tests
{
    public class LinkTests : FormFixture
    {
        [Fact]
        public void SearchFindsTheStandInsOfTheGatewaysNetwork()
        {
            Device("127.0.0.23");
            Device("127.0.0.24");
            Fake("127.0.0.25", "busy", "{\"IP\":\"127.0.0.25\",\"UID\":\"U25\",\"SN\":\"S25\"}");
            Page("link");
            Get<TextBox>("WG_TEXT").Text = "";
            Assert.Contains("网关不能为空", MessageOf(() => Click("Search_But")));

            Get<TextBox>("WG_TEXT").Text = "127.0.0.1";
            Click("Search_But");
            ComboBox list = Get<ComboBox>("Device_Select");
            // The search must show all three addresses, with the fixed entry among them, within
            // the 15000 given to Pump.
            Assert.True(Pump(() => list.Items.Count == 3 && list.Items.Contains("IP:127.0.0.25  UID:U25 SN:S25"), 15000));
            list.SelectedIndex = 1;
            string ip = Get<TextBox>("Device_IP").Text;
            // Either device address is accepted at index 1, so the test does not depend on which
            // device lands there.
            Assert.True(ip == "127.0.0.23" || ip == "127.0.0.24", ip);
            Assert.Contains("IP:" + ip + "  UID:CR02E7F0000", list.Text);
        }

        [Fact]
        public void ConnectLogsRepliesAndADroppedConnection()
        {
            Device("127.0.0.23");
            Connect("127.0.0.23");
            Assert.True(Get<Button>("NET_CMD").Enabled);
            Send("link", "\"DEBUG\":\"0\"");
            Click("Clean_debg_but");
            Assert.Equal("", Log);

            Click("OFFLink_button_2");
            Assert.True(Get<Button>("Link_button_2").Enabled);
            Assert.False(Get<Button>("NET_CMD").Enabled);

            Connect("127.0.0.23");
            // After the devices are killed, the form must log its disconnect message and put the
            // buttons back to their unconnected state.
            KillDevices();
            Assert.True(Pump(() => Log.Contains("网络已断开，请重新连接")), Log);
            Assert.True(Get<Button>("Link_button_2").Enabled);
            Assert.False(Get<Button>("read_data_but").Enabled);

            Fake("127.0.0.25", "Result:OK", "{\"Result\":\"1\"}");
            Connect("127.0.0.25");
            // The logged text is the fixed reply's two parts joined with nothing between them.
            Assert.True(Pump(() => Log.Contains("Result:OK{\"Result\":\"1\"}")), Log);
            // Clicking connect again while linked must leave tcp_1 connected.
            Call("Link_button_Click", null, EventArgs.Empty);
            Assert.True(Get<TcpClient>("tcp_1").Connected);
        }

        [Fact]
        public void ReadFillsThePagesWithTheDevicesValues()
        {
            Device("127.0.0.23");
            Connect("127.0.0.23");
            // With Timeout cleared, a read must fill it back with the device's 5.
            Get<TextBox>("Timeout").Text = "";
            Click("read_data_but");
            Assert.Equal("5", Get<TextBox>("Timeout").Text);
            Assert.Equal("127.0.0.23", Get<TextBox>("IP").Text);
            Assert.Equal("500", Get<TextBox>("Relay1Time").Text);
            Assert.Contains("\"设备版本号\":\"CR02E-V1.0\"", Log);
            Assert.Contains("\"设备MAC地址\":\"00:1A:7F:00:00:17\"", Log);

            // A wrong DevPwd makes the read fail, and the device's refusal shows up in the log.
            Get<TextBox>("DevPwd").Text = "000000";
            Click("read_data_but");
            Assert.True(Pump(() => Log.Contains("DevPwd error")), Log);
        }
    }
}
