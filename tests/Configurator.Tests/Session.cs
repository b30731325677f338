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
            FileStream input = new FileStream(Port + ".dev", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            FileStream output = new FileStream(Port + ".dev", FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            new Thread(() => { try { Device.Run(input, output); } catch (IOException) { } }) { IsBackground = true }.Start();
            return Device;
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
                // Lets the replies that are still being handled (one waits a second) reach the
                // form before it closes.
                Thread.Sleep(1500);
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
