/*
 * Builds framed commands, sends them to a device over a serial port, and routes its replies back
 * to per-command callbacks. SerialConnection checks for the port every second; when a connection
 * appears it asks the device for its identity, status and port info. Reply handlers run on the
 * serial port's event thread, so they reach MainForm through Invoke. Outgoing commands pass
 * through a WorkQueue whose single background thread calls WriteFrame in order, and WriteFrame
 * waits briefly for the previous reply before writing the next frame. Frame and MultiFrameMessage
 * turn hex text into eight-byte data blocks, and the two constant classes hold protocol bytes and
 * parameter numbers.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using StringResources;

namespace Configurator
{
	/// <summary>
	/// Both constructors set DLC to the data length; setting Data afterwards does not update it.
	/// </summary>
	public class Frame {
		private byte[] header;

		private byte dlc;

		private byte[] data;

		public byte[] Header
		{
			get
			{
				return this.header;
			}
			set
			{
				this.header = value;
			}
		}

		public byte DLC
		{
			get
			{
				return dlc;
			}
			set
			{
				dlc = value;
			}
		}

		public byte[] Data
		{
			get
			{
				return this.data;
			}
			set
			{
				this.data = value;
			}
		}

		public bool isExtended = true;

		public Frame(bool extended, byte[] headerBytes, byte[] dataBytes) {
			isExtended = extended;
			Header = headerBytes;
			Data = dataBytes;
			DLC = (byte)dataBytes.Length;
		}

		/// <summary>
		/// Rejects null or empty hex text before parsing; a data block longer than 255 bytes would
		/// wrap when cast to the byte DLC.
		/// </summary>
		public Frame(bool extended, string headerHex, string dataHex)
		{
			if (headerHex == null || headerHex.Length < 1)
			{
				throw new Exception(StringTable.GetString660());
			}
			if (dataHex == null || dataHex.Length < 1)
			{
				throw new Exception(StringTable.GetString661());
			}
			Header = DeviceHelper.ParseHex(headerHex);
			Data = DeviceHelper.ParseHexBytes(dataHex);
			isExtended = extended;
			DLC = (byte)Data.Length;
		}
	}

	/// <summary>
	/// Takes the connection from the form once at construction and keeps that reference.
	/// </summary>
	public class FrameSender {

		private MainForm mainForm;

		private SerialConnection connection;

		public FrameSender(MainForm form)
		{
			mainForm = form;
			connection = form.Device;
		}

		public void Send(bool extended, string header, string data)
		{
			Frame y = new Frame(extended, header, data);
			Send(y);
		}

		public void Send(Frame frame)
		{
		}
	}

	public class CommandWriter {

		public void Write(string text, bool flag, byte value)
		{
		}
	}

	/// <summary>
	/// Single-consumer queue: any thread may call Enqueue, and one background thread hands items to
	/// SerialConnection.WriteFrame in arrival order. A null item is the stop signal, so null must
	/// never be queued as real work.
	/// </summary>
	internal class WorkQueue : IDisposable {
		private Thread worker;
		private EventWaitHandle signal = new AutoResetEvent(initialState: false);
		private readonly object sync = new object();
		private SerialConnection connection;

		private System.Collections.Generic.Queue<object> items = new System.Collections.Generic.Queue<object>();

		public WorkQueue(SerialConnection te)
		{
			connection = te;
			worker = new Thread(Run);
			worker.IsBackground = true;
			worker.Start();
		}

		public void Enqueue(object item)
		{
			lock (sync)
			{
				items.Enqueue(item);
			}
			// Set after the lock is released; the AutoResetEvent stays signalled until the worker
			// next waits, so an item added while the worker is busy is not missed.
			signal.Set();
		}

		public void Dispose()
		{
			// The null sentinel is queued behind pending items, so Join returns only after
			// everything queued before it has been written.
			Enqueue(null);
			worker.Join();
			signal.Close();
		}

		private void Run()
		{
			while (true)
			{
				object obj = null;
				lock (sync)
				{
					if (items.Count > 0)
					{
						obj = items.Dequeue();
						if (obj == null)
						{
							break;
						}
					}
				}
				// The write happens outside the lock so Enqueue never blocks on a slow serial
				// write; an empty queue leaves obj null, and the thread then sleeps on the event.
				if (obj != null)
				{
					connection.WriteFrame(obj);
				}
				else
				{
					signal.WaitOne();
				}
			}
		}
	}

	public class SerialConnection {
		public delegate void FrameCallback(byte[] frame);

		private MainForm mainForm;

		/// <summary>
		/// Indexed by command byte, so any command from 0 to 128 can be registered; a reply clears
		/// its slot, so each registration fires at most once.
		/// </summary>
		private FrameCallback[] callbacks = new FrameCallback[129];

		private System.IO.Ports.SerialPort port;

		public Thread PollThread;

		/// <summary>
		/// Volatile because the poll thread writes it while UI code such as TabSettings reads it.
		/// </summary>
		public volatile bool isConnected;

		/// <summary>
		/// Set by short acknowledgement packets in OnDataReceived and consumed by WaitForReply.
		/// </summary>
		private bool replyReceived;

		private byte lastReply;

		private byte[] receiveBuffer = new byte[250];

		private int timeoutSeconds = 5;

		public bool isSlaveReady;

		/// <summary>
		/// Set true by WriteFrame just before it writes and cleared when any data arrives, so each
		/// write waits for an answer to the previous frame.
		/// </summary>
		private bool awaitingReply;

		private System.Threading.Mutex writeMutex = new System.Threading.Mutex();
		private WorkQueue queue;

		public SerialConnection(MainForm mainForm)
		{
			this.mainForm = mainForm;
			queue = new WorkQueue(this);
			PollThread = new Thread(PollLoop);
			PollThread.IsBackground = true;
			PollThread.Start();
		}

		private void PollLoop()
		{
			// Under Mono the form has its handle before it knows its thread; an Invoke made then runs
			// here and makes the wait panel's window on this thread, where later calls to it hang.
			while (!mainForm.InvokeRequired) System.Threading.Thread.Sleep(100);
			while (true)
			{
				// Connect and disconnect work runs only when the open state changes, not on every
				// one-second pass.
				bool flag = EnsureOpen();
				if (isConnected != flag)
				{
					isConnected = flag;
					mainForm.Invoke((MethodInvoker)UpdateLayout);
					if (isConnected)
					{
						mainForm.Invoke((MethodInvoker)ShowWaitPanel);
						// The pauses space out the three requests; the WorkQueue writes them in
						// the order queued.
						System.Threading.Thread.Sleep(500);
						SendRequest(32, OnIdentityReceived);
						System.Threading.Thread.Sleep(5);
						SendRequest(56, OnStatusReply);
						System.Threading.Thread.Sleep(5);
						SendRequest(33, OnPortInfoReceived);
					}
					else
					{
						mainForm.SettingsTab.disconnected();
					}
				}
				System.Threading.Thread.Sleep(1000);
			}
		}

		private bool EnsureOpen()
		{
			try
			{
				if (port != null && port.IsOpen)
				{
					return true;
				}
				// When no port name is found nothing is opened, and the poll loop tries again on
				// its next pass.
				string text = DeviceHelper.FindFriendlyName();
				if (text != null)
				{
					try
					{
						// A new SerialPort at 115200 baud is created on each attempt; if Open
						// throws, false is returned and the next pass builds another.
						port = new System.IO.Ports.SerialPort(text, 115200);
						port.DataReceived += OnDataReceived;
						port.Open();
						return port.IsOpen;
					}
					catch (Exception)
					{
						return false;
					}
				}
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void OnDataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			System.IO.Ports.SerialPort sP = sender as System.IO.Ports.SerialPort;
			// The buffer is replaced with one sized to the bytes pending, so its length equals
			// what this event delivered.
			receiveBuffer = new byte[sP.BytesToRead];
			sP.Read(receiveBuffer, 0, receiveBuffer.Length);
			if (receiveBuffer.Length == 0)
			{
				return;
			}
			// Any incoming data ends the wait that WriteFrame performs before its next write.
			awaitingReply = false;
			// Packets under four bytes are treated as acknowledgements: a byte of 240 or more
			// marks a reply, and a byte of 255 also increments the form's retry count.
			if (receiveBuffer.Length != 0 && receiveBuffer.Length < 4)
			{
				byte[] array = receiveBuffer;
				foreach (byte b in array)
				{
					if (b >= 240)
					{
						replyReceived = true;
						if (b == 255)
						{
							mainForm.RetryCount++;
						}
					}
				}
				return;
			}
			if (receiveBuffer.Length >= 4)
			{
				replyReceived = false;
				// Replies start with 32, and their second byte is the command plus 128: 160 maps
				// back to command 32 and 178 to command 50. Values of 128 or less give index 0,
				// which is never dispatched.
				if (receiveBuffer[0] == 32)
				{
					if (receiveBuffer[1] == 48)
					{
						isSlaveReady = true;
					}
					byte b2 = receiveBuffer[1];
					b2 = ((b2 > 128) ? ((byte)(b2 - 128)) : ((byte)0));
					if (b2 > 0 && b2 < 128 && callbacks[b2] != null)
					{
						// The callback runs on the serial port's event thread, so handlers must
						// marshal their own UI work; the slot is cleared after the callback
						// returns.
						callbacks[b2](receiveBuffer);
						callbacks[b2] = null;
					}
				}
			}
		}

		private void LogFrame(byte[] frame)
		{
			// Expects a type byte, two header bytes, a payload length, then the payload, which is
			// copied out using the length in byte 3.
			byte pt = frame[0];
			byte b = frame[1];
			byte b2 = frame[2];
			byte[] a = new byte[frame[3]];
			Array.Copy(frame, 4, a, 0, frame[3]);
			// Logging is posted with BeginInvoke only when this is called off the UI thread.
			if (mainForm.LogGrid.InvokeRequired)
			{
				mainForm.LogGrid.BeginInvoke((MethodInvoker)delegate
				{
					mainForm.NotifyStatus((pt == 1) ? StringTable.GetString489() : StringTable.GetString491(), DeviceHelper.BytesToHexDashless(new byte[2] { b, b2 }), DeviceHelper.BytesToHexSpaced(a));
				});
			}
		}

		private bool WaitForReply(byte expected)
		{
			// Spins until OnDataReceived flags an acknowledgement or timeoutSeconds pass, then
			// reports whether the last reply equals expected.
			long num = DeviceHelper.TicksWithSeconds(timeoutSeconds);
			while (DateTime.UtcNow.Ticks < num)
			{
				if (replyReceived)
				{
					replyReceived = false;
					return lastReply == expected;
				}
			}
			Console.WriteLine(StringTable.GetString627());
			return false;
		}

		public static long NowTicks()
		{
			return DateTime.UtcNow.Ticks;
		}

		public void StopPolling()
		{
			try
			{
				// Closes the port only while connected; the poll loop may reopen it on its next
				// pass.
				if (isConnected && port != null && port.IsOpen)
				{
					port.Close();
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(StringTable.GetString662() + ex.Message);
			}
		}

		public void SendQuery(byte command)
		{
			// Sends a single zero byte as the payload.
			EnqueueFrame(command, new byte[1]);
		}

		public void SendRequest(byte command, FrameCallback callback)
		{
			// Null data becomes a single zero byte in WriteFrame.
			SendWithCallback(command, null, callback);
		}

		public void SendWithCallback(byte command, byte[] data, FrameCallback callback)
		{
			// When the port is closed nothing is registered or queued, and the callback never
			// runs.
			if (port != null && port.IsOpen)
			{
				// Replaces any callback already waiting for the same command.
				callbacks[command] = callback;
				EnqueueFrame(command, data);
			}
		}

		public void EnqueueFrame(byte command, byte[] data)
		{
			// Command and payload are packed into a two-element array that WriteFrame unpacks on
			// the queue thread.
			queue.Enqueue(new object[2] { command, data });
		}

		public void WriteFrame(object item)
		{
			// The mutex serialises writes from the queue thread with any other caller.
			writeMutex.WaitOne();
			object[] array = item as object[];
			byte command = (byte)array[0];
			byte[] array2 = (byte[])array[1];
			if (array2 == null)
			{
				array2 = new byte[1];
			}
			byte b2 = (byte)array2.Length;
			if (array2 != null && this.EnsureOpen())
			{
				long num = DeviceHelper.TicksWithMillis(500);
				// Waits at most 500 ms for the previous reply; after that the flag is forced clear
				// and the frame goes out anyway.
				while (awaitingReply)
				{
					if (num < NowTicks())
					{
						Console.WriteLine(StringTable.GetString663() + command.ToString(StringTable.GetString664()));
						awaitingReply = false;
					}
					System.Threading.Thread.Sleep(5);
				}
				awaitingReply = true;
				// Frame layout is start byte 18, command, total length, payload, then an 8-bit sum
				// of all earlier bytes. For command 32 with payload {5} this gives 18, 32, 5, 5,
				// and then 18+32+5+5 = 60.
				byte[] array3 = new byte[array2.Length + 4];
				array3[0] = 18;
				array3[1] = command;
				array3[2] = (byte)(array2.Length + 4);
				Array.Copy(array2, 0, array3, 3, b2);
				byte b3 = 0;
				for (int i = 0; i < b2 + 3; i++)
				{
					b3 = (byte)(b3 + array3[i]);
				}
				array3[array2.Length + 3] = b3;
				try
				{
					port.Write(array3, 0, array3.Length);
				}
				catch (Exception ex)
				{
					Console.WriteLine(StringTable.GetString665() + ex.Message);
				}
			}
			writeMutex.ReleaseMutex();
		}

		public void SendPing()
		{
			// Uses the same layout as WriteFrame with command 128 and one zero payload byte, so
			// the sum is 18+128+5 = 151. It writes straight to the port, bypassing the queue, the
			// mutex and the reply wait.
			byte[] array = new byte[5] { 18, 128, 5, 0, 0 };
			byte b = 0;
			for (int i = 0; i < array.Length - 1; i++)
			{
				b += array[i];
			}
			array[array.Length - 1] = b;
			port.Write(array, 0, array.Length);
		}

		private void UpdateLayout()
		{
			mainForm.UpdateContentLayout();
		}

		private void ShowWaitPanel()
		{
			mainForm.WaitPanel.Visible = true;
		}

		private void OnIdentityReceived(byte[] frame)
		{
			// Expects text holding three 8-character hex fields at offsets 0, 9 and 18; text
			// shorter than 26 characters makes Substring throw.
			byte[] array = DeviceHelper.UnwrapFrame(frame);
			if (array != null)
			{
				string text = System.Text.Encoding.Default.GetString(array);
				mainForm.ActivationSecret = text;
				Console.WriteLine(StringTable.GetString666());
				int a = Convert.ToInt32(text.Substring(0, 8), 16);
				int b = Convert.ToInt32(text.Substring(9, 8), 16);
				int c = Convert.ToInt32(text.Substring(18, 8), 16);
				// Joins a+c, formatted with the string-table format, to the first four characters
				// of b in the same format.
				string a2 = (a + c).ToString(StringTable.GetString664()) + b.ToString(StringTable.GetString664()).Substring(0, 4);
				Console.WriteLine(StringTable.GetString667());
				mainForm.ShowActivationCode(a2);
			}
		}

		private void OnStatusReply(byte[] frame)
		{
			byte[] array = DeviceHelper.UnwrapFrame(frame);
			// Only a one-byte payload of 2 enables the main form; any other reply, including none,
			// opens the settings dialog.
			if (array != null && array.Length == 1 && array[0] == 2)
			{
				mainForm.Invoke((MethodInvoker)delegate
				{
					mainForm.Enabled = true;
				});
				Console.WriteLine(StringTable.GetString668());
			}
			else
			{
				mainForm.Invoke((MethodInvoker)delegate
				{
					mainForm.ShowSettingsDialog();
				});
			}
		}

		private void OnPortInfoReceived(byte[] frame)
		{
			byte[] array = DeviceHelper.UnwrapFrame(frame);
			// Payloads of four bytes or fewer are ignored, and in that case the settings tab is
			// never told the device is connected.
			if (array != null && array.Length > 4)
			{
				string text = System.Text.Encoding.Default.GetString(array);
				mainForm.Invoke((MethodInvoker)delegate
				{
					mainForm.ProcessReading(text);
				});
				// connected() is called on this event thread after the pause; TabSettings marshals
				// its own UI changes.
				Thread.Sleep(1000);
				mainForm.SettingsTab.connected();
			}
		}
	}

	/// <summary>
	/// Most Code/Mask pairs differ by 128, which is the offset OnDataReceived removes from a
	/// reply's second byte to find its command.
	/// </summary>
	internal class ProtocolConstants {
		public const byte StartByte = 18;

		public const byte ReplyHeader = 32;

		public const byte LineFeed = 10;
		public const byte MaskHigh = 148;
		public const byte SpaceCode = 32;
		public const byte SpaceMask = 160;

		public const byte ModeCode1 = 33;
		public const byte ModeMask1 = 161;

		public const byte ModeCode2 = 34;
		public const byte ModeMask2 = 162;

		public const byte ZeroCode = 48;
		public const byte ZeroMask = 176;

		public const byte OneCode = 49;
		public const byte OneMask = 177;

		public const byte TwoCode = 50;
		public const byte TwoMask = 178;

		public const byte EightCode = 56;
		public const byte EightMask = 184;

		public const byte NineCode = 57;
		public const byte NineMask = 185;

		public const byte ColonCode = 58;
		public const byte ColonMask = 186;

		public const byte SemicolonMask = 187;

		public const byte ConfigRequest = 112;

		public const byte ErrorFlagLow = 240;

		public const byte ConfigStatus = 113;

		public const byte ErrorFlagMid = 241;

		public const byte ConfigCommit = 114;

		public const byte ErrorFlagHigh = 242;

		public const byte PingRequest = 128;
	}

	/// <summary>
	/// Splits a payload into eight-byte blocks that share one header.
	/// </summary>
	public class MultiFrameMessage {
		private readonly Frame[] frames;

		public Frame[] Messages
		{
			get
			{
				return frames;
			}
		}

		public MultiFrameMessage(bool a, string b, string c)
		{
			byte[] array = DeviceHelper.ParseHex(b);
			byte[] array2 = DeviceHelper.ParseHexBytes(c);
			// A payload under 8 bytes becomes one block: the length byte, then the data, then zero
			// padding.
			if (array2.Length < 8)
			{
				byte[] array3 = new byte[8];
				array3[0] = (byte)array2.Length;
				Array.Copy(array2, 0, array3, 1, array2.Length);
				frames = new Frame[1] { new Frame(a, array, array3) };
				return;
			}
			// The first block carries 6 data bytes and each later block 7. A 20-byte payload gives
			// ceil(14/7)+1 = 3 blocks holding 6, 7 and 7 bytes.
			int num = (int)(Math.Ceiling(((double)array2.Length - 6.0) / 7.0) + 1.0);
			Console.WriteLine(StringTable.GetString669() + num.ToString());
			frames = new Frame[num];
			byte[] array4 = new byte[8];
			// The first block holds 16, then the total length (lengths above 255 wrap), then the
			// first 6 data bytes.
			array4[0] = 16;
			array4[1] = (byte)array2.Length;
			Array.Copy(array2, 0, array4, 2, 6);
			Frame y = new Frame(a, array, array4);
			Messages[0] = y;
			for (int i = 0; i < num - 1; i++)
			{
				byte[] array5 = new byte[8];
				// Continuation blocks start with 32 plus a sequence number that counts 1, 2, … and
				// wraps to 0 after 15; unused trailing bytes of the last block stay zero.
				array5[0] = (byte)(32 + (i + 1) % 16);
				for (int j = 0; j < 7; j++)
				{
					if (j + i * 7 + 6 < array2.Length)
					{
						try
						{
							array5[j + 1] = array2[j + i * 7 + 6];
						}
						catch (Exception)
						{
						}
					}
				}
				Messages[i + 1] = new Frame(a, array, array5);
			}
		}
	}

	/// <summary>
	/// The values 4113 to 4116 are the parameter numbers handled in TabSettings.ParseOneUserCfg.
	/// </summary>
	internal class ParamConstants {
		public const short ProtocolVersion = 3;

		public const short ParamLockA = 4113;

		public const short ParamLockB = 4114;

		public const short ParamSelect = 4115;

		public const short ParamOption = 4116;
	}
}
