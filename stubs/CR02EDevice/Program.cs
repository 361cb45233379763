// Stand-in for a CR02E reader, since no device can be had here: a console program that listens on one
// loopback address, port 2018, and answers the tool's _CB_CONFIG_S02E:{json} commands from the settings
// it keeps in memory. Usage: mono CR02EDevice.exe 127.0.0.23 [device password, default 666666]
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CR02EDevice
{
    internal static class Program
    {
        const string Tou = "_CB_CONFIG_S02E:";
        static readonly object sync = new object();
        static string address, firstPwd, pwd;
        static Dictionary<string, string> settings;
        static HashSet<string> whitelist;
        static TimeSpan clock;

        private static void Main(string[] args)
        {
            address = args[0];
            firstPwd = args.Length > 1 ? args[1] : "666666";
            Reset();
            TcpListener listener = new TcpListener(IPAddress.Parse(address), 2018);
            listener.Start();
            Console.WriteLine("CR02E stand-in listening on " + address + ":2018");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(Serve) { IsBackground = true }.Start(client);
            }
        }

        // 出厂设置
        static void Reset()
        {
            byte[] b = IPAddress.Parse(address).GetAddressBytes();
            pwd = firstPwd;
            clock = TimeSpan.Zero;
            whitelist = new HashSet<string>();
            settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "IP", address }, { "UID", "CR02E" + BitConverter.ToString(b).Replace("-", "") },
                { "SN", "S02E" + BitConverter.ToUInt32(b, 0) }, { "MAC", "00:1A:" + BitConverter.ToString(b).Replace("-", ":") },
                { "Firmware", "CR02E-V1.0" }, { "DateTime", "" }, { "Timeout", "5000" }, { "DEBUG", "0" },
                { "UsersTotal", "0" }, { "RecordsTotal", "0" }, { "ViewId", "" }, { "ServerIP", "" }, { "UKey", "" },
                { "DHCP", "0" }, { "Gateway", "127.0.0.1" }, { "Mask", "255.0.0.0" }, { "DNS", "127.0.0.1" },
                { "ICFormat", "10" }, { "IdFormat", "10" }, { "ICOrder", "0" }, { "IdOrder", "0" }, { "isQueryCmd", "0" },
                { "PollInterval", "1000" }, { "AutoUpParm", "0" }, { "AutoDownParm", "0" }, { "isAlarm", "0" },
                { "Relay1Type", "0" }, { "Relay1Time", "500" }, { "WGOutIC", "26" }, { "WGOutId", "26" }, { "WGOutQR", "26" },
                { "WGOutKey", "4" }, { "isWG", "1" }, { "isTranSafe", "0" }, { "ValidateMode", "0" }, { "OfflineValidate", "0" },
                { "isCardKey", "0" }, { "isQRKey", "0" }, { "isSuperKey", "0" }, { "CustomWGVal", "" }
            };
        }

        static void Serve(object state)
        {
            TcpClient client = (TcpClient)state;
            try
            {
                NetworkStream stream = client.GetStream();
                Decoder decoder = Encoding.UTF8.GetDecoder();
                StringBuilder buffer = new StringBuilder();
                byte[] bytes = new byte[4096];
                char[] chars = new char[4096];
                int n;
                while ((n = stream.Read(bytes, 0, bytes.Length)) > 0)
                {
                    buffer.Append(chars, 0, decoder.GetChars(bytes, 0, n, chars, 0));
                    string command;
                    while ((command = NextCommand(buffer)) != null)
                    {
                        bool restart;
                        string reply;
                        lock (sync) reply = JsonConvert.SerializeObject(Handle(command, out restart),
                            new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii });
                        byte[] outBytes = Encoding.UTF8.GetBytes(reply);
                        stream.Write(outBytes, 0, outBytes.Length);
                        if (restart) return;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                client.Close();
            }
        }

        // 取出一条完整的命令（TCP可能合并或拆分），其它文字（如心跳）丢弃
        static string NextCommand(StringBuilder buffer)
        {
            string text = buffer.ToString();
            int start = text.IndexOf(Tou);
            if (start < 0)
            {
                buffer.Remove(0, Math.Max(0, text.Length - Tou.Length + 1));
                return null;
            }
            int depth = 0;
            bool inString = false;
            for (int i = start + Tou.Length; i < text.Length; i++)
            {
                char ch = text[i];
                if (inString)
                {
                    if (ch == '\\') i++;
                    else if (ch == '"') inString = false;
                }
                else if (ch == '"') inString = true;
                else if (ch == '{' || ch == '[') depth++;
                else if ((ch == '}' || ch == ']') && --depth == 0)
                {
                    buffer.Remove(0, i + 1);
                    return text.Substring(start + Tou.Length, i + 1 - start - Tou.Length);
                }
            }
            buffer.Remove(0, start);
            return null;
        }

        static Dictionary<string, string> Handle(string command, out bool restart)
        {
            restart = false;
            JObject cmd;
            try
            {
                cmd = JObject.Parse(command);
            }
            catch (JsonException)
            {
                return Result("JSON error");
            }
            if ((string)cmd["DevPwd"] != pwd)
            {
                return Result("DevPwd error");
            }
            Dictionary<string, string> reply = new Dictionary<string, string>();
            switch ((string)cmd["CmdCode"])
            {
                case "4":
                    break;
                case "5":
                    foreach (JProperty p in cmd.Properties())
                    {
                        if (p.Name == "DevPwd" || p.Name == "CmdCode") continue;
                        if (p.Name == "DevPwdNew") pwd = (string)p.Value;
                        else if (p.Name == "DateTime") clock = DateTime.Parse((string)p.Value) - DateTime.Now;
                        else settings[p.Name] = (string)p.Value;
                    }
                    break;
                case "6":
                    foreach (JObject entry in cmd["CmdParams"])
                    {
                        string code = (string)entry["CodeType"] + ":" + (string)entry["CodeVal"];
                        if ((string)entry["DeleteFlag"] == "1") whitelist.Remove(code);
                        else whitelist.Add(code);
                    }
                    settings["UsersTotal"] = whitelist.Count.ToString();
                    break;
                case "9":
                    foreach (JProperty p in cmd.Properties())
                    {
                        string value;
                        if (p.Name != "DevPwd" && p.Name != "CmdCode" && settings.TryGetValue(p.Name, out value)) reply[p.Name] = value;
                    }
                    return reply;
                case "2":
                    restart = true;
                    return Result("restart");
                case "99":
                    Reset();
                    break;
                default:
                    return Result("CmdCode error");
            }
            settings["DateTime"] = (DateTime.Now + clock).ToString("yyyy-MM-dd HH:mm:ss");
            return settings;
        }

        static Dictionary<string, string> Result(string message)
        {
            return new Dictionary<string, string> { { "Result", message } };
        }
    }
}
