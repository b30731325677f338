using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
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
        public MainForm Form;
        public WebServiceStandIn Web;
        private IWebProxy proxy;
        private Process socat;
        private Process program;
        private Thread ui;

        public Session()
        {
            Folder = Path.Combine(Path.GetTempPath(), "configurator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
        }

        /// <summary>Plugs the device stand-in in; the caller may set its licence state first. The
        /// device misses the first bytes that it is sent where asked, as a boot loader that is still
        /// starting does.</summary>
        public DeviceStandIn PlugIn(bool boot = false, string firmware = "1.02", bool activated = false, int missed = 0)
        {
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + Port + ".dev,raw,echo=0 pty,link=" + Port + ",raw,echo=0") { UseShellExecute = false });
            WaitFor(() => File.Exists(Port) && File.Exists(Port + ".dev"));
            DeviceStandIn device = new DeviceStandIn(Port, boot, firmware);
            device.Activated = activated;
            FileStream input = new FileStream(Port + ".dev", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            FileStream output = new FileStream(Port + ".dev", FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            new Thread(() => { try { while (missed-- > 0) input.ReadByte(); device.Run(input, output); } catch (IOException) { } }) { IsBackground = true }.Start();
            return device;
        }

        /// <summary>Starts the web service stand-in and points the program at it, as http_proxy does.</summary>
        public WebServiceStandIn GoOnline()
        {
            Web = new WebServiceStandIn { Files = Folder };
            proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Web.Start(0));
            return Web;
        }

        /// <summary>Starts the program as its own process, as a user does, through the web service
        /// stand-in where there is one.</summary>
        public Process StartProcess()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(MainForm).Assembly.Location + "\"") { UseShellExecute = false, WorkingDirectory = Folder };
            if (Web != null)
                start.EnvironmentVariables["http_proxy"] = ((WebProxy)WebRequest.DefaultWebProxy).Address.ToString();
            return program = Process.Start(start);
        }

        /// <summary>The id of the first window with this title, or "" while there is none.</summary>
        public static string FindWindow(string title)
        {
            using (Process tool = Process.Start(new ProcessStartInfo("xdotool", "search --name \"^" + title + "$\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = tool.StandardOutput.ReadToEnd().Trim();
                tool.WaitForExit();
                return output.Split('\n')[0];
            }
        }

        /// <summary>Waits for a window with this title and for it to be shown, and returns its id.</summary>
        public static string WaitForWindow(string title)
        {
            string window = null;
            WaitFor(() => (window = FindWindow(title)) != "");
            Thread.Sleep(1000);
            return window;
        }

        /// <summary>Focuses the window and types the keys, as a user does.</summary>
        public static void Type(string window, string keys)
        {
            Process.Start("xdotool", "windowfocus " + window).WaitForExit();
            Process.Start("xdotool", "key " + keys).WaitForExit();
        }

        /// <summary>Clicks at a point of the window, as a user does.</summary>
        public static void Click(string window, int x, int y)
        {
            Process.Start("xdotool", "mousemove --window " + window + " " + x + " " + y + " click 1").WaitForExit();
        }

        public void Unplug()
        {
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
            WaitFor(() => !File.Exists(Port));
        }

        /// <summary>Starts the program as Program.Main does and waits for its window.</summary>
        public MainForm Start()
        {
            ui = new Thread(() =>
            {
                Form = new MainForm();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            WaitFor(() => Form != null && Form.IsHandleCreated);
            return Form;
        }

        /// <summary>Waits for an open window of this kind, such as a dialog, and returns it.</summary>
        public static T WaitForForm<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = OpenForms().OfType<T>().FirstOrDefault()) != null && form.IsHandleCreated);
            return form;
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
            return Field<T>(Form, field);
        }

        public static T Field<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Raises a control's event as Windows Forms does, through its On... method.</summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>A frame as the program writes it to the device: 0x12, command, length, data, sum.</summary>
        public static byte[] Frame(byte command, params byte[] data)
        {
            byte[] frame = new byte[data.Length + 4];
            frame[0] = 0x12;
            frame[1] = command;
            frame[2] = (byte)frame.Length;
            data.CopyTo(frame, 3);
            for (int i = 0; i < frame.Length - 1; i++)
                frame[frame.Length - 1] += frame[i];
            return frame;
        }

        /// <summary>A reply as the device writes it: 0x20, command + 0x80, length, payload, sum.</summary>
        public static byte[] Reply(byte command, params byte[] payload)
        {
            byte[] reply = Frame((byte)(command + 0x80), payload);
            reply[0] = 0x20;
            reply[reply.Length - 1] += 0x20 - 0x12;
            return reply;
        }

        /// <summary>Starts the program with the device plugged in and waits until it has read the
        /// device's modes and settings.</summary>
        public void StartConnected()
        {
            Start();
            WaitFor(() => Ui(() => Form.ModeList.Items.Count > 0 && !Form.WaitPanel.Visible));
        }

        /// <summary>Clicks a control as a mouse click does: the focus moves to it, then it is clicked;
        /// waits for any read of the device that the focus started to end.</summary>
        public void Click(Control control)
        {
            Ui(() => { control.Focus(); Raise(control, "OnClick", EventArgs.Empty); });
            WaitFor(() => Ui(() => !Form.WaitPanel.Visible));
        }

        public void Click(string field)
        {
            Click(Control<Control>(field));
        }

        /// <summary>Selects an item of the mode list as a mouse click on it does.</summary>
        public void SelectMode(int index)
        {
            Click(Form.ModeList);
            Ui(() => Form.ModeList.SelectedIndex = index);
        }

        /// <summary>Waits for an open message box, returns its text and closes it.</summary>
        public string CloseMessage()
        {
            Form box = null;
            WaitFor(() => (box = OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null);
            // Mono's message box keeps its text in this field.
            string text = (string)box.Invoke((Func<string>)(() => (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box)));
            box.Invoke((Action)box.Close);
            return text;
        }

        public static Form[] OpenForms()
        {
            return Application.OpenForms.Cast<Form>().ToArray();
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
            if (program != null && !program.HasExited)
                program.Kill();
            if (Form != null && Form.Device != null)
            {
                Form.Device.PollThread.Abort();
                Form.Device.StopPolling();
            }
            if (socat != null && !socat.HasExited)
                Unplug();
            if (Web != null)
            {
                Web.Stop();
                WebRequest.DefaultWebProxy = proxy;
            }
            // Dialogs close first; the replies that were waiting on them (one then waits a second)
            // reach the main window before it closes.
            foreach (Form open in OpenForms().Where(open => open != Form))
                open.BeginInvoke((Action)open.Close);
            Thread.Sleep(2000);
            if (Form != null && !Form.IsDisposed)
                Form.BeginInvoke((Action)Form.Close);
            if (ui != null)
                ui.Join(5000);
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Folder, true);
        }
    }
}
