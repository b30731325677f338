// Stand-in for the members of System.IO.Ports that src/ uses, compiled into the program only where
// it does not build for Windows (see src/Configurator.csproj): under Mono, SerialPort never raises
// DataReceived, and its Open fails on a pseudo-terminal. This one opens the port by its name as a
// file in the working folder (the device stand-in's pseudo-terminal link, see stubs/Device), reads
// it on a thread of its own and raises DataReceived on the thread pool, as the framework does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] PollFd[] fds, uint count, int timeout);

        [DllImport("libc")]
        private static extern int close(int fd);

        private const int ReadWriteNoControllingTerminal = 2 | 256;
        private const short PollIn = 1;

        private readonly string portName;
        private readonly List<byte> received = new List<byte>();
        private int fd = -1;

        public SerialPort(string portName, int baudRate)
        {
            this.portName = portName;
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public bool IsOpen { get { return fd >= 0; } }

        public int ReadTimeout { get; set; }

        public int BytesToRead
        {
            get { lock (received) { return received.Count; } }
        }

        public static string[] GetPortNames()
        {
            return Directory.GetFiles(Directory.GetCurrentDirectory(), "COM*")
                .Select(Path.GetFileName).Where(name => !name.Contains(".")).ToArray();
        }

        public void Open()
        {
            int opened = open(portName, ReadWriteNoControllingTerminal);
            if (opened < 0)
                throw new IOException("The port " + portName + " can't be opened.");
            fd = opened;
            new Thread(() => ReadLoop(opened)) { IsBackground = true }.Start();
        }

        public void Close()
        {
            int closing = fd;
            fd = -1;
            if (closing >= 0)
                close(closing);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            byte[] data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            if (!IsOpen || (long)write(fd, data, (IntPtr)count) != count)
                throw new IOException("The port " + portName + " can't be written.");
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (received)
            {
                count = Math.Min(count, received.Count);
                received.CopyTo(0, buffer, offset, count);
                received.RemoveRange(0, count);
                return count;
            }
        }

        private void ReadLoop(int opened)
        {
            byte[] chunk = new byte[4096];
            PollFd[] fds = { new PollFd { fd = opened, events = PollIn } };
            while (fd == opened)
            {
                fds[0].revents = 0;
                if (poll(fds, 1, 100) <= 0)
                    continue;
                long count = (long)read(opened, chunk, (IntPtr)chunk.Length);
                if (count <= 0)
                {
                    // The device is gone: the other end of the pseudo-terminal has closed.
                    if (fd == opened)
                        Close();
                    return;
                }
                lock (received)
                {
                    received.AddRange(chunk.Take((int)count));
                }
                ThreadPool.QueueUserWorkItem(state => RaiseDataReceived());
            }
        }

        private void RaiseDataReceived()
        {
            SerialDataReceivedEventHandler handler = DataReceived;
            if (handler != null)
                handler(this, new SerialDataReceivedEventArgs());
        }
    }
}
