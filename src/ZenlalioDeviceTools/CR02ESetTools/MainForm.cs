/*
 * Declares, on the main form, a delegate type that takes one IP string, and a private nested
 * holder for a device's settings. Every one of the holder's 38 properties is an auto-implemented
 * string with public get and set, so values such as DHCP, Relay1Time or Timeout stay in text form.
 * No parsing, defaults or validation happen here, and a new instance has every property null.
 */
using ThoughtWorks.QRCode.Codec;
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using System.Threading;
using System.Net.Sockets;

namespace QRCodeTicketsBoard
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        //定义委托 
        public delegate void InitMainUI(string ip);

        //configure
        private class DEV_C
        {
            public string IP { get; set; }
            public string UID { get; set; }
            public string ViewId { get; set; }
            public string ServerIP { get; set; }
            public string UKey { get; set; }
            public string Timeout { get; set; }
            public string DHCP { get; set; }
            public string MAC { get; set; }
            public string SN { get; set; }
            public string Gateway { get; set; }
            public string Mask { get; set; }
            public string DNS { get; set; }
            public string ICFormat { get; set; }
            public string IdFormat { get; set; }
            public string ICOrder { get; set; }
            public string IdOrder { get; set; }
            public string isQueryCmd { get; set; }
            public string PollInterval { get; set; }
            public string AutoUpParm { get; set; }
            public string AutoDownParm { get; set; }
            public string isAlarm { get; set; }
            public string Relay1Type { get; set; }
            public string Relay1Time { get; set; }
            public string WGOutIC { get; set; }
            public string WGOutId { get; set; }
            public string WGOutQR { get; set; }
            public string WGOutKey { get; set; }
            public string isWG { get; set; }
            public string isTranSafe { get; set; }
            public string ValidateMode { get; set; }
            public string OfflineValidate { get; set; }
            public string isCardKey { get; set; }
            public string isQRKey { get; set; }
            public string isSuperKey { get; set; }
            public string CustomWGVal { get; set; }
            public string DEBUG { get; set; }
            /// <summary>
            /// Inside DEV_C the simple name DateTime binds to this string property rather than to
            /// System.DateTime, so code in this class that needs the type must write
            /// System.DateTime.
            /// </summary>
            public string DateTime { get; set; }
            public string Firmware { get; set; }
        }
    }
}
