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
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A message loop on a thread of its own (Xvfb display) for the forms under test.
    /// </summary>
    public static class Gui
    {
        private static readonly Control invoker = Start();

        private static Control Start()
        {
            Control control = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                // libgdiplus opens the display and closes it again to read its DPI. Xvfb at times
                // resets a connection made just after another one closed, so the forms' own
                // connection waits a moment.
                using (new System.Drawing.Bitmap(1, 1)) { }
                Thread.Sleep(500);
                // Should the display still fail, the tests fail instead of waiting for ever.
                try
                {
                    control = new Control();
                    control.CreateControl();
                    IntPtr handle = control.Handle;
                }
                finally
                {
                    ready.Set();
                }
                // Application.Exit, as the crash reporter calls it, ends a loop: start another.
                while (true) Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return control;
        }

        public static T Run<T>(Func<T> function)
        {
            return (T)invoker.Invoke(function);
        }

        public static void Run(Action action)
        {
            invoker.Invoke(action);
        }

        /// <summary>
        /// For actions that open a modal dialog: they run while the test answers the dialog.
        /// </summary>
        public static void Begin(Action action)
        {
            invoker.BeginInvoke(action);
        }

        public static void WaitUntil(Func<bool> condition, int timeoutMs = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Waits for a message box, presses its button with the given text and returns its caption
        /// and text.
        /// </summary>
        public static string Answer(string button)
        {
            Form box = null;
            WaitUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null);
            return Run(() =>
            {
                string message = box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                return message;
            });
        }

        /// <summary>
        /// Waits for a file dialog, types the path as the file name and presses its button.
        /// </summary>
        public static void ChooseFile(string path, string button)
        {
            Form dialog = null;
            WaitUntil(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm")) != null);
            Run(() =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            });
        }

        /// <summary>
        /// Clicks a menu item with the mouse on the X display while Ctrl and Shift are held down.
        /// </summary>
        public static void ClickWithCtrlShift(ToolStripMenuItem item)
        {
            Run(() => ((ToolStripMenuItem)item.OwnerItem).ShowDropDown());
            System.Drawing.Point point = Run(() => item.Owner.PointToScreen(new System.Drawing.Point(item.Bounds.X + 10, item.Bounds.Y + item.Bounds.Height / 2)));
            Process.Start("xdotool", "keydown ctrl shift mousemove " + point.X + " " + point.Y + " click 1 keyup ctrl shift").WaitForExit();
        }

        public static bool MessageBoxOpen()
        {
            return Run(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"));
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            Run(() => owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(owner, args));
        }
    }

    public static class Repo
    {
        public static readonly string Bin = Path.GetDirectoryName(typeof(Repo).Assembly.Location);
        public static readonly string Root = FindRoot();

        private static string FindRoot()
        {
            string dir = Bin;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static Process Start(string file, string args)
        {
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
        }
    }

    /// <summary>
    /// stubs/ecusim-device, started once for the whole run.
    /// </summary>
    public static class Device
    {
        public static readonly string Link = StartDevice();
        public static readonly string Port = Repo.Start("readlink", Link).StandardOutput.ReadLine();

        /// <summary>
        /// The device as FTDITools finds it.
        /// </summary>
        public static ValvaTra.ValvaTraPort Find()
        {
            string port = Port;
            return new ValvaTra.FTDITools().getSerialPorts().Single(p => p.PortName == port);
        }

        private static string StartDevice()
        {
            Process device = Repo.Start(Path.Combine(Repo.Root, "stubs/ecusim-device/start.sh"), "TEST0001");
            // Killed gently, so that it removes its link.
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => Process.Start("kill", device.Id.ToString()).WaitForExit();
            return device.StandardOutput.ReadLine();
        }
    }

    /// <summary>
    /// stubs/elasticsearch on a free port, keeping its documents in a temporary file.
    /// </summary>
    public class ElasticsearchStub : IDisposable
    {
        public readonly string Url;
        private readonly string file = Path.GetTempFileName();
        private readonly Process process;

        public ElasticsearchStub()
        {
            int port = Repo.FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            process = Repo.Start("mono", Path.Combine(Repo.Bin, "ElasticsearchStub.exe") + " " + port + " " + file);
            process.StandardOutput.ReadLine();
        }

        /// <summary>
        /// The documents posted to index/type, in the order they came.
        /// </summary>
        public List<string> Documents(string indexAndType)
        {
            return File.ReadAllLines(file).Where(l => l.StartsWith(indexAndType + " ")).Select(l => l.Substring(indexAndType.Length + 1)).ToList();
        }

        public void Dispose()
        {
            process.Kill();
            File.Delete(file);
        }
    }
}
