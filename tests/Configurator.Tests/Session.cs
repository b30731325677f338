using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Configurator;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Configurator.Tests
{
    /// <summary>
    /// The program as a user starts it, in a working folder of its own, on a thread of its own
    /// with its message loop, and, where asked, the device stand-in plugged in through socat.
    /// </summary>
    internal sealed class Session : IDisposable
    {
        public const string Port = "COM7";
        public readonly string Folder;
        public DeviceStandIn Device;
        public MainForm Form;
        private Process socat;
        private Thread ui;

        public Session()
        {
            Folder = Path.Combine(Path.GetTempPath(), "configurator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
        }

        /// <summary>Plugs the device stand-in in; the caller may set its licence state first.</summary>
        public DeviceStandIn PlugIn(bool boot = false, string firmware = "1.02", bool activated = false)
        {
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + Port + ".dev,raw,echo=0 pty,link=" + Port + ",raw,echo=0") { UseShellExecute = false });
            WaitFor(() => File.Exists(Port) && File.Exists(Port + ".dev"));
            Device = new DeviceStandIn(Port, boot, firmware);
            Device.Activated = activated;
            FileStream input = new FileStream(Port + ".dev", FileMode.Open, FileAccess.Read);
            FileStream output = new FileStream(Port + ".dev", FileMode.Open, FileAccess.Write);
            new Thread(() => { try { Device.Run(input, output); } catch (IOException) { } }) { IsBackground = true }.Start();
            return Device;
        }

        public void Unplug()
        {
            socat.Kill();
            socat.WaitForExit();
            WaitFor(() => !File.Exists(Port));
        }

        /// <summary>Starts the program as Program.Main does and waits for its window.</summary>
        public MainForm Start()
        {
            StartWithoutWaiting();
            WaitFor(() => Form != null && Form.IsHandleCreated);
            return Form;
        }

        public Thread StartWithoutWaiting()
        {
            ui = new Thread(() =>
            {
                Form = new MainForm();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            return ui;
        }

        public T Ui<T>(Func<T> read)
        {
            return (T)Form.Invoke(read);
        }

        public void Ui(Action act)
        {
            Form.Invoke(act);
        }

        public T Control<T>(string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Click(string field)
        {
            Ui(() => Control<Button>(field).PerformClick());
        }

        /// <summary>Waits for an open message box or dialog, returns its text and closes it.</summary>
        public string CloseMessage(Func<Form, bool> which = null)
        {
            Form box = null;
            WaitFor(() => (box = OpenForms().FirstOrDefault(which ?? (f => f.GetType().Name == "MessageBoxForm"))) != null);
            string text = (string)box.Invoke((Func<string>)(() => MessageText(box)));
            box.Invoke((Action)box.Close);
            return text;
        }

        public static Form[] OpenForms()
        {
            return Application.OpenForms.Cast<Form>().ToArray();
        }

        private static string MessageText(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field != null ? (string)field.GetValue(box) : box.Text;
        }

        public static void WaitFor(Func<bool> condition, int seconds = 15)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    throw new TimeoutException("The condition was not met in time.");
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            if (Form != null && Form.Device != null)
            {
                Form.Device.PollThread.Abort();
                Form.Device.StopPolling();
            }
            if (socat != null && !socat.HasExited)
                Unplug();
            foreach (Form open in OpenForms())
                open.BeginInvoke((Action)open.Close);
            if (ui != null)
                ui.Join(5000);
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Folder, true);
        }
    }
}
