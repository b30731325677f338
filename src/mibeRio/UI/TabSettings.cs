/*
 * Fills the settings tab from the device once a serial connection is up; bind and bindMserial must
 * supply the form and the connection first. SerialConnection calls connected(), which requests the
 * mode list (command 50) and the user settings (command 112). It also hooks Enter so that later
 * returns to the tab request them again, and disconnected() removes that hook. Reply callbacks
 * arrive off the UI thread, so control changes go through Invoke.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using mibeRio.BC;
using mibeRio.UI;
using Configurator;
using StringResources;

namespace mibeRio.UI
{
	public class TabSettings : MetroTabPage
	{
		private MainForm form;

		private SerialConnection serial;

		private EventHandler enterHandler;

		/// <summary>
		/// Stops Enter from being hooked twice during one connection; disconnected resets it.
		/// </summary>
		private bool needsEnterHook = true;

		/// <summary>
		/// Set on the first Enter and cleared by Leave, so moving focus between controls inside the
		/// tab does not request settings again.
		/// </summary>
		private bool focusInside;

		public TabSettings()
		{
			this.Leave += delegate { this.focusInside = false; };
		}

		public void bind(MainForm form1) {
            this.form = form1;
            initSett();
        }

        private void initSett()
        {
        }

        public void mEnter(object sender, EventArgs e) {
            if (this.focusInside)
                return;
            this.focusInside = true;
            System.Console.WriteLine(StringTable.GetString653());
            ReqSettings();
        }

        internal void ReqSettings()
        {
            System.Console.WriteLine(StringTable.GetString654());
            Invoke((MethodInvoker)delegate {
                this.form.WaitPanel.Visible = true;
            });
            System.Console.WriteLine(StringTable.GetString655());
            // With no connection the wait panel is hidden again at once and nothing is requested.
            if (serial == null || !serial.isConnected)
            {
                System.Console.WriteLine(StringTable.GetString656());
                Invoke((MethodInvoker)delegate {
                    this.form.WaitPanel.Visible = false;
                });
                return;
            }

            System.Console.WriteLine(StringTable.GetString657());

            // Each byte of the reply payload is a mode ID; the list is cleared and one BCMode per
            // byte is appended in payload order, and a failed lookup or insert skips that ID.
            serial.SendRequest((byte)50, (SerialConnection.FrameCallback)delegate(byte[] data)
            {
                byte[] array = DeviceHelper.UnwrapFrame(data);
                try {
                System.Console.WriteLine(StringTable.GetString658()+data.ToString());
                }catch(Exception ex) {
                    System.Console.WriteLine(StringTable.GetString659()+ex.Message);
                }
                
                if (array != null && array.Length != 0)
                {
                    form.ModeList.Invoke((MethodInvoker)delegate
                    {
                        this.form.ModeList.Items.Clear();
                    byte[] array2 = array;
                    for (int i = 0; i < array2.Length; i++)
                    {
                        byte id = array2[i];
                        try {
                            this.form.ModeList.Invoke((MethodInvoker)delegate {
                                BCMode v = BCModes.getModeByID(id);
                                this.form.ModeList.Items.Insert(this.form.ModeList.Items.Count,v);
                            });
                        }catch(Exception) {
                        }
                        
                    }
                    });
                }
            });
            System.Threading.Thread.Sleep(50);
            //get settings 0x70
            serial.SendRequest((byte)112, (SerialConnection.FrameCallback)delegate(byte[] msg)
            {
                // The wait panel is hidden only when this settings reply arrives; if no reply
                // comes, the panel stays shown.
                byte[] payload = DeviceHelper.UnwrapFrame(msg);
                Invoke((MethodInvoker)delegate
                {
                    ParseUserCFGs(payload);
                });
                
                this.form.WaitPanel.Invoke((MethodInvoker)delegate {
                    this.form.WaitPanel.Visible = false;
                });
            });

        }

        internal void connected() {
            ReqSettings();
            if (this.needsEnterHook) {
                this.needsEnterHook = false;
                // Reusing one handler instance is what lets disconnected remove the same delegate.
                if (this.enterHandler == null) {
                    this.enterHandler = new EventHandler(this.mEnter);
                }
                this.Enter += this.enterHandler ;
            }
        }

        internal void disconnected() {
            this.needsEnterHook = true;
            this.Enter -= this.enterHandler;
        }

        internal void bindMserial(SerialConnection mSerialHelper) {
            this.serial = mSerialHelper;
        }

        private void ParseUserCFGs(byte[] body)
        {
            if (body != null && body.Length >= 4)
            {
                // Each record is four bytes: a big-endian parameter, then a big-endian value, and
                // leftover bytes short of a full record are ignored. Bytes 10 13 00 02 (hex) give
                // parameter 4115 and value 2.
                int num = body.Length / 4;
                for (int i = 0; i < num; i++)
                {
                    short param = (short)(body[i * 4] << 8 & 0xFF00 | body[i * 4 + 1]);
                    short val = (short)(body[i * 4 + 2] << 8 & 0xFF00 | body[i * 4 + 3]);
                    ParseOneUserCfg(param, val);
                }
            }
        }

        private void ParseOneUserCfg(short param, short val)
        {
            // Unknown parameter numbers are ignored, and each toggle is switched on only by the
            // value 1.
            switch (param)
            {
                case 4113:
                    this.form.FirstOptionToggle.Checked = (val == 1);
                    break;
                case 4114:
                    this.form.SecondOptionToggle.Checked = (val == 1);
                    break;
                case 4115:
                    // Values here are 1-based, so value 2 selects index 1.
                    this.form.PortCombo.SelectedIndex = val - 1;
                    break;
                case 4116:
                    this.form.DeviceToggle.Checked = (val == 1);
                    break;
            }
        }
    }
}
