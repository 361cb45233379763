/*
 * Gives each test a fresh working folder holding a copy of Config.ini and a shown MainForm, and
 * drives that form through reflection on its private fields and methods. Tests start readers
 * first, either CR02EDevice.exe processes or in-process fake listeners on port 2018, and then use
 * Connect, Reconnect and Send, which click the form's buttons and pump the message loop until the
 * reply shows in the debug log. Dispose closes every open form, stops the readers and listeners,
 * and restores the old working directory. The working directory and Application.OpenForms are
 * shared by the whole process, so the assembly attribute turns off parallel tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QRCodeTicketsBoard;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CR02ESetTools.Tests
{
    /// <summary>Each test: its own working folder with a copy of Config.ini, MainForm shown as Program starts it.</summary>
    public abstract class FormFixture : IDisposable
    {
        /// <summary>
        /// Config.ini and CR02EDevice.exe are read from the test binaries folder, not from dir.
        /// </summary>
        static readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// This is captured before the constructor changes the directory, so Dispose can put it
        /// back.
        /// </summary>
        readonly string oldDir = Directory.GetCurrentDirectory();
        readonly List<Process> devices = new List<Process>();
        readonly List<TcpListener> fakes = new List<TcpListener>();
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each fixture gets its own folder.
        /// </summary>
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "cr02e-" + Guid.NewGuid().ToString("N"));
        protected MainForm form;

        protected FormFixture()
        {
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(bin, "Config.ini"), Path.Combine(dir, "Config.ini"));
            // The directory is changed before MainForm is built, so the form starts inside dir.
            Directory.SetCurrentDirectory(dir);
            form = Start();
        }

        protected MainForm Start()
        {
            MainForm f = new MainForm();
            f.Show();
            // Handles the window messages queued by Show before the test touches any control.
            Application.DoEvents();
            return f;
        }

        public void Dispose()
        {
            // The list is copied because closing a form removes it from Application.OpenForms
            // during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            Application.DoEvents();
            // Kill throws for a process that has already exited, for example after KillDevices,
            // which leaves the processes in the list.
            foreach (Process p in devices) { try { p.Kill(); p.WaitForExit(); } catch (Exception) { } }
            foreach (TcpListener l in fakes) l.Stop();
            Directory.SetCurrentDirectory(oldDir);
        }

        /// <summary>
        /// A field name that does not exist makes GetField return null and the call throw; a wrong
        /// T throws InvalidCastException.
        /// </summary>
        protected T Get<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        protected object Call(string name, params object[] args) =>
            typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

        /// <summary>Raises a protected event method (OnLeave, OnLostFocus ...) so the form's own wiring runs.</summary>
        protected static void Raise(Control c, string onEvent) =>
            c.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null).Invoke(c, new object[] { EventArgs.Empty });

        /// <summary>
        /// The condition is checked once more after the loop, so a condition that turns true at the
        /// deadline still counts. On timeout the result is false. The default 5000 ms with 10 ms
        /// sleeps allows roughly 500 rounds.
        /// </summary>
        protected static bool Pump(Func<bool> until, int ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        protected void Page(string page) => Get<TabControl>("tab_sys_settings").SelectedTab = Get<TabPage>(page);

        protected void Click(string button) => Get<Button>(button).PerformClick();

        protected string Log => Get<TextBox>("debug_text").Text;

        /// <summary>Runs act and returns the text of the message box that it shows, closing the box.</summary>
        protected static string MessageOf(Action act)
        {
            string text = null;
            // A WinForms timer ticks on the UI thread even while act is blocked inside a modal
            // box, so the tick handler can find the box and close it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null) return;
                // All private string fields of the box are joined with "|", so the result holds
                // more than the message. If no box appears, text stays null.
                text = string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                timer.Stop();
                box.Close();
            };
            timer.Start();
            act();
            timer.Stop();
            return text;
        }

        /// <summary>Starts a CR02E stand-in on a loopback address.</summary>
        protected void Device(string ip, string pwd = "666666")
        {
            Process p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "CR02EDevice.exe") + "\" " + ip + " " + pwd)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            devices.Add(p);
            Assert.Contains("listening", p.StandardOutput.ReadLine());
        }

        /// <summary>A reader on a loopback address that answers each thing the tool sends with the next reply, as it is.</summary>
        protected void Fake(string ip, params string[] replies)
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(ip), 2018);
            listener.Start();
            fakes.Add(listener);
            new Thread(() =>
            {
                try
                {
                    // Only the first accepted connection is answered.
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] buffer = new byte[4096];
                        foreach (string reply in replies)
                        {
                            // Each Read counts as one message, however many bytes it returns.
                            // ASCII gives one byte per char, so reply.Length is the byte count.
                            stream.Read(buffer, 0, buffer.Length);
                            stream.Write(Encoding.ASCII.GetBytes(reply), 0, reply.Length);
                        }
                        // After the last reply, input is read and dropped until the tool closes
                        // the connection.
                        while (stream.Read(buffer, 0, buffer.Length) > 0) { }
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        protected void KillDevices()
        {
            // Unlike Dispose, this has no catch, so a process that has already exited throws here.
            foreach (Process p in devices) { p.Kill(); p.WaitForExit(); }
        }

        protected void Connect(string ip)
        {
            Page("link");
            Get<TextBox>("Device_IP").Text = ip;
            Click("Link_button_2");
            // The check comes straight after the click with no pumping, so it expects the
            // connection to be made inside the click handler.
            Assert.True(Get<Button>("read_data_but").Enabled);
        }

        /// <summary>A new connection, then 读取参数: the device's state on the form.</summary>
        protected void Reconnect(string ip)
        {
            Page("link");
            Click("OFFLink_button_2");
            Connect(ip);
            Click("read_data_but");
        }

        /// <summary>发送到设备 on the page, waiting until the device's answer is in the log.</summary>
        protected void Send(string page, string expect = "}")
        {
            // The log is cleared first so that expect matches only this answer. The default "}"
            // matches the end of a JSON reply, and the log is shown if the assertion fails.
            Get<TextBox>("debug_text").Text = "";
            Page(page);
            Click("NET_CMD");
            Assert.True(Pump(() => Log.Contains(expect)), Log);
        }
    }
}
