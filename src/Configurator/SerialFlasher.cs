/*
 * Writes a firmware image to a device over a serial port using a small framed command protocol.
 * The constructor stops the main form's device polling and starts Run on a background thread. Run
 * keeps trying to open the port; once a Start command is acknowledged, it sends setup commands,
 * writes 49 pages of 2048 bytes, resets the device and exits the application. Replies arrive on
 * the port's event thread in OnDataReceived, which passes a one-byte reply to WaitForAnswer
 * through the answer and answerReceived fields.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using StringResources;

namespace Configurator
{
  internal class SerialFlasher
  {
    private FlashForm form;
    private SerialPort port;
    private string firmwarePath;
    /// <summary>
    /// The last connection state Run has seen; flashing begins only on a change from false to true.
    /// </summary>
    private bool connected;
    private byte[] receiveBuffer;
    private byte answer;
    /// <summary>
    /// Volatile because OnDataReceived sets it on the serial event thread while WaitForAnswer spins
    /// on it in the Run thread.
    /// </summary>
    private volatile bool answerReceived;
    /// <summary>
    /// Cleared once Start is acknowledged, so the handshake is not repeated.
    /// </summary>
    private bool waitingForStart = true;

    public SerialFlasher(FlashForm pformKFU, string szFileHex)
    {
      this.firmwarePath = szFileHex;
      this.form = pformKFU;
      this.form.SetStatus(StringTable.GetString622());
      // Polling is stopped and the poll thread aborted so the main form's device code stops
      // running alongside the flasher.
      if (pformKFU.device != null && pformKFU.device.Device != null && pformKFU.device.Device.isConnected)
      {
        Console.WriteLine(StringTable.GetString623());
        if (pformKFU.device.Device != null)
          pformKFU.device.Device.StopPolling();
        if (pformKFU.device.Device.PollThread.IsAlive)
          pformKFU.device.Device.PollThread.Abort();
        Console.WriteLine(StringTable.GetString624());
      }
      else
      {
        Console.WriteLine(StringTable.GetString625() + pformKFU.device?.ToString() + pformKFU.device.Device?.ToString());
      }
      // A background thread, so it does not keep the process alive if the window exits first.
      new Thread(new ThreadStart(this.Run)){
        IsBackground = true
      }.Start();
      Console.WriteLine(StringTable.GetString626());
    }

    /// <summary>
    /// One second is 10,000,000 ticks of 100 ns, so TimeoutTicks(2) gives the moment two seconds
    /// from now.
    /// </summary>
    public static long TimeoutTicks(int time) => DateTime.UtcNow.Ticks + (long) time * 10000000L;

    private bool WaitForAnswer(byte byteGet)
    {
      // Busy-waits up to two seconds. It returns true only when a reply arrives and equals
      // byteGet, and it clears the flag so each reply is used once.
      long num = SerialFlasher.TimeoutTicks(2);
      while (DateTime.UtcNow.Ticks < num)
      {
        if (this.answerReceived)
        {
          this.answerReceived = false;
          return this.answer == byteGet;
        }
      }
      Console.WriteLine(StringTable.GetString627());
      return false;
    }

    private void Run()
    {
      while (true)
      {
        bool flag = this.EnsureConnected();
        if (this.connected != flag)
        {
          this.connected = flag;
          if (flag && this.waitingForStart)
          {
            this.form.SetProgress(0, 49);
            // Start (1) must be acknowledged with 255 before anything else is sent.
            this.SendCommand((byte) 1);
            Console.WriteLine(StringTable.GetString628());
            if (this.WaitForAnswer(byte.MaxValue))
            {
              this.form.SetStatus(StringTable.GetString629());
              this.waitingForStart = false;
              this.SendCommand((byte) 160);
              this.WaitForAnswer(byte.MaxValue);
              Console.WriteLine(StringTable.GetString630());
              this.SendCommand((byte) 161);
              this.WaitForAnswer(byte.MaxValue);
              byte[] config = new byte[32]
              {
                (byte) 54, (byte) 4, (byte) 129, (byte) 15, (byte) 3, (byte) 233, (byte) 3, (byte) 233,
                (byte) 3, (byte) 233, (byte) 2, (byte) 170, (byte) 36, (byte) 0, (byte) 0, (byte) 0,
                (byte) 0, (byte) 0, (byte) 0, (byte) 0, (byte) 0, (byte) 0, (byte) 0, (byte) 0,
                (byte) 0, (byte) 0, (byte) 0, (byte) 0, (byte) 0, (byte) 0, (byte) 0, (byte) 0
              };
              // A fixed 32-byte payload sent with command 48 before any page is written.
              this.SendFrame((byte) 48, config);
              this.SendCommand((byte) 16);
              this.WaitForAnswer(byte.MaxValue);
              this.form.SetStatus(StringTable.GetString631());
              // Writes pages 0 through 48. A failed page ends the whole run and leaves the thread
              // finished with an error status.
              for (int index = 0; index < 49; ++index)
              {
                if (!this.FlashPage(index))
                {
                  this.form.SetStatus(StringTable.GetString627());
                  return;
                }
                this.form.SetProgress(index + 1, 49);
                Console.WriteLine(StringTable.GetString632() + index.ToString());
              }
              this.SendCommand((byte) 112);
              this.WaitForAnswer(byte.MaxValue);
              this.form.SetStatus(StringTable.GetString633());
              // Command 128 is sent without waiting for a reply. The port is then closed, and the
              // process exits after a one-second pause.
              this.SendCommand((byte) 128);
              this.connected = false;
              try
              {
                if (this.port != null && this.port.IsOpen)
                {
                  this.port.Close();
                  this.port = (SerialPort) null;
                }
              }
              catch (Exception)
              {
              }
              Thread.Sleep(1000);
              this.form.Quit();
              Application.Exit();
              return;
            }
            // No acknowledgement arrived. Marking the port disconnected makes the next pass, 100
            // ms later, see a change again and resend Start on the still-open port.
            this.connected = false;
          }
        }
        Thread.Sleep(100);
      }
    }

    /// <summary>
    /// Функция отправки запроса в UART
    /// </summary>
    /// <param name="iReqType"></param>
    public void SendCommand(byte iReqType) => this.SendFrame(iReqType, new byte[1]);

    private void SendFrame(byte byteReqType, byte[] arraybyteData)
    {
      // Frame layout is a '%' marker, the command, the total length, the payload, then a checksum.
      // SendCommand gives a 5-byte frame with a one-byte zero payload; a 33-byte page chunk gives
      // a 37-byte frame.
      byte[] frame = new byte[arraybyteData.Length + 4];
      frame[0] = (byte) '%';
      frame[1] = byteReqType;
      frame[2] = (byte) frame.Length;
      Array.Copy(arraybyteData, 0, frame, 3, arraybyteData.Length);
      // The checksum is the byte sum of every preceding frame byte, wrapping modulo 256.
      byte checksum = 0;
      for (int index = 0; index < frame.Length - 1; ++index)
        checksum += frame[index];
      frame[frame.Length - 1] = checksum;
      // With no open port the frame is built but not sent.
      if (this.port == null || !this.port.IsOpen)
        return;
      this.port.Write(frame, 0, frame.Length);
    }

    private bool FlashPage(int index)
    {
      // Command 5 carries the page index as one byte.
      this.SendFrame((byte) 5, new byte[1]{ (byte) index });
      this.WaitForAnswer(byte.MaxValue);
      if (!this.WritePageData(index))
        return false;
      this.SendCommand((byte) 96);
      this.WaitForAnswer(byte.MaxValue);
      return true;
    }

    /// <summary>Записываем страницу прошивки в микроконтроллер.</summary>
    private bool WritePageData(int index)
    {
      // The file is reopened for every page and read forward from its start.
      using (BinaryReader binaryReader = new BinaryReader((Stream) File.Open(this.firmwarePath, FileMode.Open)))
      {
        // Skips a fixed 2057-byte header, then 2048 bytes for each earlier page; page 3 starts at
        // offset 2057 + 6144 = 8201.
        binaryReader.ReadBytes(2057);
        byte[] numArray = new byte[33];
        binaryReader.ReadBytes(2048 * index);
        // 64 chunks of 32 bytes fill one 2048-byte page; byte 32 of each frame carries the chunk
        // number.
        for (int index1 = 0; index1 < 64; ++index1)
        {
          binaryReader.Read(numArray, 0, 32);
          int tries = 0;
          do
          {
            // Each chunk is sent at most five times; a sixth attempt fails the page.
            if (++tries > 5)
              return false;
            numArray[32] = (byte) index1;
            this.SendFrame((byte) 80, numArray);
            Console.WriteLine(StringTable.GetString634() + index.ToString() + StringTable.GetString635() + index1.ToString() + StringTable.GetString636());
          }
          while (!this.WaitForAnswer(byte.MaxValue));
        }
      }
      return true;
    }

    /// <summary>
    /// Процедура поиска доступных портов и их постоянного открытия.
    /// </summary>
    public bool EnsureConnected()
    {
      // An already open port is reused, so Run's 100 ms polling does not reopen it.
      if (this.port != null && this.port.IsOpen)
        return true;
      if (SerialPort.GetPortNames().Length == 0)
        return false;
      // The port name comes from DeviceHelper; if it finds none, no port is opened on this pass.
      string s = DeviceHelper.FindFriendlyNameAlt();
      if (s == null)
        return false;
      // Opens at 115200 baud, and the handler is attached only after Open succeeds. An exception
      // is swallowed and the call returns false, so Run retries on its next pass.
      this.port = new SerialPort(s, 115200);
      try
      {
        this.port.Open();
        this.port.ReadTimeout = 2000;
        this.port.DataReceived += new SerialDataReceivedEventHandler(this.OnDataReceived);
        if (this.port != null && this.port.IsOpen)
          return true;
        return false;
      }
      catch (Exception)
      {
      }
      return false;
    }

    private void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
    {
      SerialPort serialPort = sender as SerialPort;
      // Every read replaces receiveBuffer. Only a read of exactly one byte counts as an answer,
      // and a longer read clears any pending answer.
      int bytesToRead = serialPort.BytesToRead;
      this.receiveBuffer = new byte[bytesToRead];
      serialPort.Read(this.receiveBuffer, 0, bytesToRead);
      if (bytesToRead == 0)
        return;
      if (bytesToRead == 1)
      {
        this.answer = this.receiveBuffer[0];
        this.answerReceived = true;
      }
      else
        this.answerReceived = false;
    }
  }
}
