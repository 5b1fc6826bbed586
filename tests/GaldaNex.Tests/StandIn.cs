using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit.Sdk;

[assembly: GaldaNex.Tests.KeepTestContext]

namespace GaldaNex.Tests
{
    /// <summary>
    /// A control made on a test's thread would put Windows Forms' synchronization context there,
    /// and what a web request started on that thread hands back would wait for it to pump messages,
    /// which it no longer does once its test is over. Tests keep xunit's context.
    /// </summary>
    sealed class KeepTestContextAttribute : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }
    }

    /// <summary>
    /// A stand-in server from stubs/ run for one test; the lines it prints are collected.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        public static readonly string Stubs = FindStubs();

        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public StandIn(string script, params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo("python3", string.Join(" ", new[] { Path.Combine(Stubs, script) }.Concat(args.Select(a => "\"" + a + "\""))));
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            process = Process.Start(start);
            DataReceivedEventHandler collect = (sender, e) =>
            {
                if (e.Data != null)
                {
                    lock (lines)
                    {
                        lines.Add(e.Data);
                    }
                }
            };
            process.OutputDataReceived += collect;
            process.ErrorDataReceived += collect;
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            if (!WaitFor("stand-in on"))
            {
                throw new InvalidOperationException(script + " did not start: " + Output);
            }
        }

        /// <summary>
        /// Starts the BattlEye RCon stand-in on a free port with password "secret".
        /// </summary>
        public static StandIn BattlEye(out int port, params string[] more)
        {
            port = FreePort();
            return new StandIn("battleye_server.py", new[] { port.ToString(), "secret" }.Concat(more).ToArray());
        }

        /// <summary>
        /// Starts the TS3 ServerQuery stand-in on a free port and points Settings at it, with the
        /// admin's client.
        /// </summary>
        public static StandIn TeamSpeak()
        {
            int port = FreePort();
            Ui.ChangeSettings(() =>
            {
                Settings.TS3Connection.Host = IPAddress.Loopback;
                Settings.TS3Connection.Port = port;
                Settings.TS3Connection.Username = "serveradmin";
                Settings.TS3Connection.Password = "ts3 secret";
                Settings.TS3Connection.serverID = 1;
                Settings.TS3Connection.uniqueID = "ADMIN/UID=";
                Settings.TS3Connection.NickName = "Admin";
            });
            return new StandIn("ts3_server.py", port.ToString(), "serveradmin", "ts3 secret", "OTHER=Other", "ADMIN/UID==Admin");
        }

        /// <summary>
        /// A port free for UDP and TCP, below the range the system hands out to outgoing
        /// connections, so that none of those takes it later.
        /// </summary>
        public static int FreePort()
        {
            Random random = new Random();
            while (true)
            {
                int port = random.Next(20000, 30000);
                try
                {
                    using (new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
                    {
                        TcpListener tcp = new TcpListener(IPAddress.Loopback, port);
                        tcp.Start();
                        tcp.Stop();
                        return port;
                    }
                }
                catch (SocketException)
                {
                }
            }
        }

        public void Type(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        public bool WaitFor(string text)
        {
            return Ui.WaitUntil(() => Printed(text));
        }

        public string Output
        {
            get
            {
                lock (lines)
                {
                    return string.Join("\n", lines);
                }
            }
        }

        public bool Printed(string text)
        {
            lock (lines)
            {
                return lines.Any(line => line.Contains(text));
            }
        }

        public void Dispose()
        {
            try
            {
                process.Kill();
                process.WaitForExit();
            }
            catch (InvalidOperationException)
            {
            }
        }

        private static string FindStubs()
        {
            DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(folder.FullName, "stubs", "battleye_server.py")))
            {
                folder = folder.Parent;
            }
            return Path.Combine(folder.FullName, "stubs");
        }
    }

    static class Ui
    {
        /// <summary>
        /// Changes settings as the Options dialog does: after Settings has read its file, and
        /// saved, so that a reload of the file keeps them.
        /// </summary>
        public static void ChangeSettings(Action change)
        {
            // A reload of the file runs under this lock; none may land between change and save.
            lock (Reflect.Get<FileSystemWatcher>(typeof(Settings), "watcher"))
            {
                change();
                Settings.Write();
            }
        }

        /// <summary>
        /// Pumps this thread's window messages until the condition holds, for at most ten seconds.
        /// </summary>
        public static bool WaitUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 10000)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs an action that opens a file dialog, and answers it with the given file.
        /// </summary>
        public static void AnswerFileDialog(Action action, string file)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 200;
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (dialog != null)
                    {
                        timer.Stop();
                        List<Control> controls = All(dialog).ToList();
                        controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        controls.OfType<Button>().First(b => b.Text.Contains("Save") || b.Text.Contains("Open")).PerformClick();
                    }
                };
                timer.Start();
                action();
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Runs an action that may open modal dialogs (message boxes), closing each with the given
        /// answer; returns how many were shown.
        /// </summary>
        public static int AnswerDialogs(Action action, DialogResult answer)
        {
            int shown = 0;
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Modal).ToList())
                    {
                        shown++;
                        dialog.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }

    /// <summary>
    /// Reaches a form's controls and handlers as its own code does.
    /// </summary>
    static class Reflect
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object target, string field)
        {
            Type type = target as Type ?? target.GetType();
            return (T)type.GetField(field, Any).GetValue(target is Type ? null : target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(method, Any).Invoke(target is Type ? null : target, args);
        }

        /// <summary>
        /// Raises a click handler such as "kickButton_Click".
        /// </summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }
    }
}
