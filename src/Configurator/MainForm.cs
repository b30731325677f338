/*
 * Main window of a desktop configurator for a serial-connected device, holding an ordered list of
 * modes and a few option toggles that are written to the device as register frames. Construction
 * runs in a fixed order: load the language resources, build the controls, localize them, then ask
 * a web service whether a newer application exists. Only when no update is reported does it create
 * the serial connection, the frame poller and the layout, so Device and Poller stay null
 * otherwise. Version readings from the device flow through ProcessReading, which either compares
 * them with a built-in version or queries the service for firmware and opens a flashing dialog.
 * Every web call goes through PostRequest, which first probes connectivity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using mibeRio.BC;
using MetroFramework.Controls;
using System.Resources;
using System.Globalization;
using System.Reflection;
using Newtonsoft.Json;
using mibeRio;
using mibeRio.Properties;
using FontAwesome.Sharp;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using StringResources;


namespace Configurator {
	public class MainForm : MetroForm
	{
		public SerialConnection Device;
		public FrameSender Poller;

		/// <summary>
		/// Shared by the static Localize method, so it must be assigned in the constructor before
		/// ApplyLocalization or any other Localize call runs.
		/// </summary>
		public static ResourceManager Strings;

		public enum DisplayCapability { LogPixelsX = 0x58, LogPixelsY = 0x5A, HorizontalRes = 10, DesktopVerticalRes = 117 };

		public int PendingCount;

		/// <summary>
		/// Reset to 0 by Write_Click and read by OnWriteResult to choose between its two dialogs;
		/// volatile because it is read when the device callback fires.
		/// </summary>
		internal volatile int RetryCount = 0;

		public string ClientId = StringTable.GetString37();

		public bool IsDeviceReady = true;
		public float ReadingValue;
		/// <summary>
		/// Offline reference version: when no connection is available, ProcessReading opens the
		/// flashing dialog for any reading more than 0.0005 below this value.
		/// </summary>
		public float ExpectedVersion = 1.02f;
		/// <summary>
		/// Raw version text from the device after one substring is removed, shown in readingLabel;
		/// ReadingValue is its parsed number and stays 0 until the first reading, so
		/// FillAddModeMenu then offers only modes whose minV is 0 or lower.
		/// </summary>
		public string ReadingText;
		/// <summary>
		/// Set through ShowActivationCode, then sent with firmware queries and copied, together
		/// with ActivationSecret, on a double-click.
		/// </summary>
		internal string ActivationCode;
		internal string ActivationSecret;

		public byte FirstByte;
		public byte SecondByte;
		public byte ThirdByte;

		/// <summary>
		/// Set once a firmware file is dropped on the form; nothing in this class clears it, so
		/// every later ProcessReading call stops after updating the label.
		/// </summary>
		private bool isFlashingFromFile = false;

		private System.ComponentModel.IContainer components;

		//mode list
		public System.Windows.Forms.ListBox ModeList;
		private ContextMenuStrip addModeMenu;
		private IconButton moveUpButton;
		private IconButton moveDownButton;
		private IconButton removeModeButton;
		private IconButton addModeButton;
		private IconButton writeButton;
		private MetroTabControl mainTabs;

		//tabs
		public mibeRio.UI.TabSettings SettingsTab;
		private MetroTabPage infoTab;
		private MetroTabPage modesTab;
		private MetroTabPage debugTab;

		public MetroToggle FirstOptionToggle;
		public MetroToggle SecondOptionToggle;
		private MetroFramework.Controls.MetroLabel secondOptionLabel;
		private MetroFramework.Controls.MetroLabel firstOptionLabel;

		private MetroPanel coverPanel;
		private MetroTile coverTile;
		private MetroFramework.Controls.MetroLabel activationCodeLabel;
		private MetroFramework.Controls.MetroLabel activationCaptionLabel;
		private MetroFramework.Controls.MetroLabel readingLabel;
		private MetroFramework.Controls.MetroLabel readingCaptionLabel;
		private MetroFramework.Controls.MetroLabel headerCaptionLabel2;
		private MetroFramework.Controls.MetroLabel headerCaptionLabel1;

		//debug page
		private MetroButton debugButton1;
		private MetroTextBox debugTextBox1;
		private MetroTextBox debugTextBox2;
		private MetroButton debugButton2;
		private MetroButton debugButton3;
		private MetroButton debugButton4;
		private MetroTextBox logTextBox;
		private MetroButton debugButton5;
		private MetroPanel debugPanel;
		private MetroTextBox debugTextBox3;
		private MetroButton debugButton6;
		private MetroFramework.Controls.MetroLabel serviceCodeLabel;
		private MetroTextBox serviceCodeTextBox;
		private MetroButton debugButton7;
		private MetroButton debugButton8;
		private MetroFramework.Controls.MetroLabel debugLabel1;
		private MetroToggle debugToggle1;
		private MetroFramework.Controls.MetroLabel debugLabel2;
		private MetroToggle debugToggle2;
		private MetroFramework.Controls.MetroLabel debugLabel3;
		private MetroButton clearLogButton;
		private MetroButton debugButton9;

		//modes page
		private MetroButton modeSetButton1;
		private MetroTextBox modeTextBox1;
		private MetroFramework.Controls.MetroLabel modeLabel;
		private MetroTextBox modeTextBox2;
		private MetroTextBox modeTextBox3;
		private MetroButton modeSetButton2;
		private MetroTextBox modeTextBox4;
		private FontAwesome.Sharp.IconButton syncButton;
		private MetroTextBox filterTextBox;
		internal UniqueMessageGrid ModeGrid;
		internal MessageGrid LogGrid;
		private FontAwesome.Sharp.IconButton modeClearButton;
		private MetroFramework.Controls.MetroLabel modeToggleLabel1;
		private MetroFramework.Controls.MetroLabel modeToggleLabel2;
		private MetroToggle modeToggle1;
		private MetroToggle modeToggle2;
		public System.Windows.Forms.ListBox ModeSourceList;
		private FontAwesome.Sharp.IconButton modeSourceButton;
		private FontAwesome.Sharp.IconButton loadAllModesButton;
		public MetroComboBox PortCombo;
		private MetroFramework.Controls.MetroLabel portLabel;
		private MetroFramework.Components.MetroStyleExtender styleExtender;
		private MetroFramework.Components.MetroStyleManager styleManager;
		private MetroFramework.Controls.MetroLabel versionLabel;

		//main page
		private MetroFramework.Controls.MetroLabel networkStatusLabel;
		private MetroFramework.Controls.MetroLabel deviceToggleRightLabel;
		private MetroFramework.Controls.MetroLabel deviceToggleLeftLabel;
		public MetroToggle DeviceToggle;
		private MetroFramework.Controls.MetroLabel waitLabel;

		//spinner
		private MetroFramework.Controls.MetroProgressSpinner waitSpinner;
		public MetroPanel WaitPanel;
		private MetroComboBox languageCombo; //language
		private FontAwesome.Sharp.IconButton clearModesButton;

		//This function to get Scaling pixel 
		[DllImport("gdi32.dll")]
		private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
		[DllImport("user32.dll")]
		private static extern IntPtr GetDC(IntPtr hwnd);

		[DllImport("User32.dll", ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

		/// <summary>
		/// Borrows the screen device context (window handle zero), reads one capability, and
		/// releases the context in finally so it is freed even if the query throws.
		/// </summary>
		internal static int QueryDeviceCaps(int y)
		{

			IntPtr hdc = GetDC(IntPtr.Zero);
			try
			{
				return GetDeviceCaps(hdc, y);
			}
			finally
			{
				ReleaseDC(IntPtr.Zero, hdc);
			}
		}
		/// <summary>
		/// Returns GetDeviceCaps index 117 (the enum's DesktopVerticalRes) divided by index 10 on
		/// the desktop context; e.g. a 1080-pixel screen reported as 720 logical pixels gives 1080
		/// / 720 = 1.5, while an unscaled desktop gives exactly 1.
		/// </summary>
		private float GetScalingFactor()
		{
			Graphics desktop = Graphics.FromHwnd(IntPtr.Zero);
			IntPtr desktopWnd = desktop.GetHdc();
			int num1 = GetDeviceCaps(desktopWnd, 10);  //Get scale factor
			float factor = ((float)GetDeviceCaps(desktopWnd, 117) / (float)num1);
			desktop.ReleaseHdc(desktopWnd);
			desktop.Dispose();
			return factor;
		}

		/// <summary>
		/// Prefix joined to every relative path passed to Request.
		/// </summary>
		private static string serviceBaseUrl = StringTable.GetString545();

		public MainForm() {
			// Any scale other than exactly 1 shows the splash dialog and returns before any
			// control is built, so none of the fields below are set up in that case.
			if (!GetScalingFactor().Equals(1f))
			{
				new SplashForm().ShowDialog();
				return;
			}

			// The resource base name is built from the saved language key, so Strings must exist
			// before ApplyLocalization or Localize is called.
			Strings = new ResourceManager(StringTable.GetString377() + GetLanguageKey() + StringTable.GetString378(), Assembly.GetExecutingAssembly());

			InitializeComponent();
			
			// Binding happens before localization because ApplyLocalization sets SettingsTab.Text.
			SettingsTab.bind(this);

			ApplyLocalization();

			languageCombo.Items.Add(StringTable.GetString379());
			languageCombo.Items.Add(StringTable.GetString380());

			// The handler is detached while the saved index is applied, because
			// LanguageCombo_SelectedIndexChanged saves the setting and exits the application.
			languageCombo.SelectedIndexChanged -= LanguageCombo_SelectedIndexChanged;
			languageCombo.SelectedIndex = mibeRio.Properties.Settings.Default.Language;
			languageCombo.SelectedIndexChanged += LanguageCombo_SelectedIndexChanged;

			WaitPanel.BringToFront(); //spinner on the top

			DeviceToggle.Visible = false;
			deviceToggleLeftLabel.Visible = false;
			deviceToggleRightLabel.Visible = false;
			// Overwrites the status text that ApplyLocalization just set, choosing between two
			// localized messages from a live connectivity probe.
			networkStatusLabel.Text = IsInternetAvailable() ? Localize(StringTable.GetString382()) : Localize(StringTable.GetString381());

			string tmpFile = Directory.GetCurrentDirectory() + StringTable.GetString383();

			if (File.Exists(tmpFile))
			{
				File.Delete(tmpFile);
			}


			versionLabel.Text = StringTable.GetString384() + Application.ProductVersion;

			// A newer application version locks the tabs and skips creating Device and Poller
			// altogether.
			if (CheckForAppUpdate(Application.ProductVersion))
			{
				LockSettings();
			} else
			{
				Console.WriteLine(StringTable.GetString385());
				// These three keys match the Name values of modesTab, debugTab and infoTab set in
				// InitializeComponent, leaving only the settings tab.
				mainTabs.TabPages.RemoveByKey(StringTable.GetString386());
				mainTabs.TabPages.RemoveByKey(StringTable.GetString387());
				mainTabs.TabPages.RemoveByKey(StringTable.GetString388());

				Device = new SerialConnection(this);
				SettingsTab.bindMserial(Device);

				Poller = new FrameSender(this);

				PrepareModeList();

				// Needs Device, so it can only run after the serial connection has been created.
				UpdateContentLayout();

				FirstOptionToggle.UseVisualStyleBackColor = false;
				FirstOptionToggle.FlatAppearance.CheckedBackColor = Color.MediumTurquoise;

			}


		}

		private void ApplyLocalization()
		{
			SettingsTab.Text = Localize(StringTable.GetString389());
			loadAllModesButton.Text = Localize(StringTable.GetString390());
			coverTile.Text = Localize(StringTable.GetString391());
			waitLabel.Text = Localize(StringTable.GetString392());
			networkStatusLabel.Text = Localize(StringTable.GetString382());
			portLabel.Text = Localize(StringTable.GetString393());
			headerCaptionLabel1.Text = Localize(StringTable.GetString394());
			activationCaptionLabel.Text = Localize(StringTable.GetString395());
			secondOptionLabel.Text = Localize(StringTable.GetString396());
			firstOptionLabel.Text = Localize(StringTable.GetString397());
		}
		/// <summary>
		/// Multi language settings
		/// </summary>
		/// <param name="enuString"> English Text</param>
		/// <returns></returns>
		public static string Localize(string enuString)
		{
			// Falls back to the given key when the resource lookup returns null or the string from
			// StringTable.GetString9, so the key itself doubles as the default text.
			string resourceValue = Strings.GetString(enuString);
			if (resourceValue == null || resourceValue.Equals(StringTable.GetString9()))
				return enuString;
			return resourceValue;

		}

		/// <summary>
		/// Called when an update was found and after SubmitForm closes; disables the whole tab
		/// control and hides the settings and info pages.
		/// </summary>
		internal void LockSettings()
		{
			mainTabs.Enabled = false;
			SettingsTab.Hide();
			infoTab.Hide();
		}


		/// <summary>
		/// Forwards the text to the device as an ASCII-encoded frame tagged with
		/// ProtocolConstants.NineCode.
		/// </summary>
		internal void OnStatusReceived(string dd) {
			Device.EnqueueFrame(ProtocolConstants.NineCode, Encoding.ASCII.GetBytes(dd));
		}

		void RefreshActivationCodeLabel()
		{
			activationCodeLabel.Text = ActivationCode;
		}

		/// <summary>
		/// Stores the code first, then marshals the label refresh onto the UI thread through
		/// Invoke, so it may be called from a worker or serial thread.
		/// </summary>
		internal void ShowActivationCode(string cs) {
			ActivationCode = cs;
			activationCodeLabel.Invoke(new MethodInvoker(RefreshActivationCodeLabel));
		}

		private void PrepareModeList()
		{
		}

		/// <summary>
		/// Swaps the selected item with the one above it and keeps it selected; index 0 or no
		/// selection (-1) does nothing.
		/// </summary>
		private void MoveModeUp_Click(object sender, EventArgs e) {
			int index = ModeList.SelectedIndex;
			if (index > 0) {
				object item = ModeList.Items[index];
				ModeList.Items.RemoveAt(index);
				ModeList.Items.Insert(index - 1, item);
				ModeList.SelectedIndex = index - 1;
			}
		}

		/// <summary>
		/// Compares the running version with the one returned by the service as invariant-culture
		/// floats; e.g. 1.02 against 1.03 differs by 0.01 &gt; 0.005 and shows UpdateForm, while
		/// 1.02 against 1.024 does not. A null response or an unparsable version returns false.
		/// </summary>
		private bool CheckForAppUpdate(string s)
		{
			string result = Request(StringTable.GetString398());

			if (result == null)
			{
				return false;
			}
			else
			{
				AppVersionInfo json = JsonConvert.DeserializeObject<AppVersionInfo>(result);
				float v1;
				float v2;
				try
				{
					v1 = float.Parse(s, CultureInfo.InvariantCulture);
					v2 = float.Parse(json.version, CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
					return false;
				}
				if (v2 - v1 > 0.005f)
				{
					Console.WriteLine(StringTable.GetString399());
					Form frm = new UpdateForm(json);
					frm.TopLevel = true;
					frm.TopMost = true;
					frm.ShowDialog();
					frm.TopLevel = true;
					return true;

				}
				else
				{
					return false;
				}
			}
		}

		internal void ProcessReading(string s) {
			ReadingText = s.Replace(StringTable.GetString400(), StringTable.GetString9());
			readingLabel.Text = ReadingText;

			// Default used when parsing fails or a file flash is in progress; it is replaced below
			// only by a successful parse.
			ReadingValue = 1f;

			if (isFlashingFromFile)
			{
				return;
			}

			try
			{
				ReadingValue = float.Parse(ReadingText.Replace(StringTable.GetString401(), StringTable.GetString9()), CultureInfo.InvariantCulture);

				// Offline, the reading is compared with ExpectedVersion; e.g. 1.01 gives 1.02 -
				// 1.01 = 0.01 > 0.0005, so the flash dialog opens modally and the device toggle is
				// disabled afterwards.
				if (!IsInternetAvailable())
				{
					if (ExpectedVersion - ReadingValue > 0.0005f)
					{
						FlashForm frm = new FlashForm(this);
						frm.ShowDialog();
						DeviceToggle.Enabled = false;
						return;
					}
				}
				else
				{
					CheckForFirmwareUpdate(ReadingValue);
				}
			}
			catch (Exception ex)
			{
				// Parse and service failures are only logged, so a malformed reading leaves
				// ReadingValue at 1.
				Console.WriteLine(StringTable.GetString402() + ex.Message);
			}
		}

		/// <summary>
		/// Connectivity is judged by opening a stream to one fixed address; any exception counts as
		/// offline. PostRequest calls this before every request, so each web call costs an extra
		/// round trip.
		/// </summary>
		public static bool IsInternetAvailable()
		{
			try
			{
				using (WebClient client = new WebClient())
				using (client.OpenRead(StringTable.GetString403()))
				{
					return true;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(StringTable.GetString404() + e.Message);
				return false;
			}
		}

		private void CheckForFirmwareUpdate(float v)
		{
			// The query carries the reading formatted with the invariant culture, so the decimal
			// separator does not depend on the user's locale, plus the current ActivationCode.
			string result = Request(StringTable.GetString405() + v.ToString(CultureInfo.InvariantCulture) + StringTable.GetString406() + ActivationCode);

			if (result == null)
			{
				return;
			}
			else
			{
				UpdateInfo json = JsonConvert.DeserializeObject<UpdateInfo>(result);
				Console.WriteLine(StringTable.GetString407() + json.url);
				Console.WriteLine(StringTable.GetString408() + json.version.ToString());
				// E.g. device 1.02 and server 1.021: 0.001 > 0.0005, so the flash dialog opens and
				// the whole main form is disabled after it closes.
				if (json.version - v > 0.0005f)
				{
					Console.WriteLine(StringTable.GetString409());
					Form frm = new FlashForm(this, json);
					frm.TopLevel = true;
					frm.TopMost = true;
					frm.ShowDialog();
					frm.TopLevel = true;
					Enabled = false;
				}
			}
		}

		/// <summary>
		/// Posts to serviceBaseUrl plus the given path, sending the string from
		/// StringTable.GetString9 as the body.
		/// </summary>
		private static string Request(string json)
		{
			return Request(json, StringTable.GetString9());
		}

		private static string Request(string s, string result)
		{
			return PostRequest(serviceBaseUrl + s, result);
		}

		/// <summary>
		/// Returns the full response text, or null when offline or when the request fails.
		/// </summary>
		private static string PostRequest(string url, string result)
		{
			if (!IsInternetAvailable())
			{
				return null;
			}

			try
			{
				WebRequest req = WebRequest.Create(url);
				req.Method = StringTable.GetString3();
				// Timeout is in milliseconds, so a request may block the UI thread for up to 100
				// seconds.
				req.Timeout = 100000;
				req.Headers.Add(StringTable.GetString410(), StringTable.GetString411());
				req.ContentType = StringTable.GetString6();
				// The body is encoded with code page 1251, and ContentLength is set from the
				// encoded byte count rather than the character count.
				var data = Encoding.GetEncoding(1251).GetBytes(result);
				req.ContentLength = data.Length;

				var stream = req.GetRequestStream();
				stream.Write(data, 0, data.Length);
				stream.Close();

				WebResponse resp = req.GetResponse();
				Console.WriteLine(StringTable.GetString412() + resp.ToString());
				var sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8);

				// Reads the UTF-8 response in 256-character chunks until Read returns 0,
				// concatenating them into rData.
				var buffer = new char[256];
				int count = sr.Read(buffer, 0, 256);
				string rData = String.Empty;

				while (count > 0)
				{
					string str = new string(buffer, 0, count);
					rData += str;
					count = sr.Read(buffer, 0, 256);
				}
				resp.Close();
				return rData;

			}
			catch (WebException ex)
			{
				if (ex.Status.Equals(StringTable.GetString413()))
				{
					return null;
				}
				else if (ex.Status.Equals(StringTable.GetString414()))
				{
					// For one failure status the URL has one substring replaced and the request is
					// retried recursively with the same body.
					url = url.Replace(StringTable.GetString415(), StringTable.GetString416());
					return PostRequest(url, result);
				}
				else
				{
					return null;
				}
			}
			catch (Exception e)
			{
				// Any non-web exception is shown to the user in a message box and treated like a
				// failed request.
				MessageBox.Show(e.Message);
				return null;
			}
		}


		/// <summary>
		/// Moves the selected item one place down; the bound Count - 1 keeps the last item and a
		/// missing selection (-1) from moving.
		/// </summary>
		private void MoveModeDown_Click(object sender, EventArgs e) {
			int index = ModeList.SelectedIndex;
			if (index >= 0 && index < ModeList.Items.Count - 1) {
				object item = ModeList.Items[index];
				ModeList.Items.RemoveAt(index);
				ModeList.Items.Insert(index + 1, item);
				ModeList.SelectedIndex = index + 1;
			}
		}
		private void RemoveMode_Click(object sender, EventArgs e) {
			int index = ModeList.SelectedIndex;
			if (index >= 0 && index < ModeList.Items.Count) {
				var item = ModeList.Items[index];
				ModeList.Items.RemoveAt(index);
			}
		}

		/// <summary>
		/// The menu is rebuilt on every click so it reflects the current list and the latest
		/// reading.
		/// </summary>
		private void AddMode_Click(object sender, EventArgs e) {
			FillAddModeMenu();
			addModeMenu.Show(Cursor.Position.X, Cursor.Position.Y);
		}

		/// <summary>
		/// After the dialog closes the settings are locked, whatever the dialog's result.
		/// </summary>
		internal void ShowSettingsDialog() {
			Form frm = new SubmitForm(this);
			frm.TopLevel = true;
			frm.TopMost = true;
			frm.ShowDialog();
			LockSettings();
		}

		/// <summary>
		/// Offers each mode from BCModes.AllModes that is not already in the list and whose minV
		/// does not exceed ReadingValue, so the list never gains a duplicate through this menu.
		/// </summary>
		private void FillAddModeMenu() {
			List<BCMode> list = ModeList.Items.OfType<BCMode>().ToList();

			addModeMenu.Items.Clear();

			foreach (BCMode mode in BCModes.AllModes) {
				//add item only if available
				if (!list.Contains(mode) && mode.minV <= ReadingValue) {
					addModeMenu.Items.Add(mode.Name, null, AddModeMenuItem_Click);
				}
			}
		}

		private void AddModeMenuItem_Click(object sender, EventArgs e) {
			// The clicked menu item's ToString returns its text, so the mode is looked up by its
			// display name; the mode is appended to the end of the list.
			BCMode mode = BCModes.AllModes.Find(item => item.Name == sender.ToString());
			if (mode != null) {
				ModeList.Items.Insert(ModeList.Items.Count, mode);
			}
		}

		/// <summary>
		/// While no device is connected, a 1067x700 cover panel is placed over the tab area at (0,
		/// 60); once connected it shrinks to zero size.
		/// </summary>
		public void UpdateContentLayout()
		{
			if (!Device.isConnected)
			{
				coverPanel.Size = new Size(1067, 700);
				coverPanel.Location = new Point(0, 60);
			}
			else
			{
				//disable cover up
				coverPanel.Size = new Size(0, 0);
			}
		}

		/// <summary>
		/// The three register frames are queued before the mode count is checked, so they are sent
		/// even when the list is then rejected.
		/// </summary>
		private void Write_Click(object sender, EventArgs e) {
			//go to init mode
			RetryCount = 0;

			short value;
			value = (short)(FirstOptionToggle.Checked ? 1 : 0);
			WriteRegister((short)0x1011, value);
			value = (short)(SecondOptionToggle.Checked ? 1 : 0);
			WriteRegister((short)0x1012, value);
			value = (short)(DeviceToggle.Checked ? 1 : 0);
			// Convert.ToInt16 parses the selected port text; with no selection it receives null
			// and writes 0.
			WriteRegister((short)0x1013, Convert.ToInt16(PortCombo.SelectedItem));

			int listMaxNum = ModeList.Items.Count;
			// The device accepts between 1 and 31 modes, so an empty or longer list shows a
			// message and sends no mode frame.
			if (listMaxNum < 1 || listMaxNum > 31)
			{
				MessageBox.Show(Localize(StringTable.GetString417()));
				return;
			}


			// Payload is the count followed by one code per mode in list order; e.g. three modes
			// give [3, c1, c2, c3].
			byte[] temp = new byte[listMaxNum + 1];
			temp[0] = (byte)listMaxNum;
			for (int i = 0; i < listMaxNum; i++)
			{
				temp[i + 1] = ((BCMode)ModeList.Items[i]).Code;
			}
			Device.SendWithCallback((byte)0x31, temp, OnWriteResult);

		}

		public void LogMessage(string s) {
			Console.WriteLine(StringTable.GetString418() + s);
			AppendLog(StringTable.GetString419() + s);
		}

		private void DebugButton1_Click(object sender, EventArgs e) {

		}

		private void DebugButton2_Click(object sender, EventArgs e) {

		}

		private void DebugButton3_Click(object sender, EventArgs e) {

		}

		private void DebugButton4_Click(object sender, EventArgs e) {

		}

		public void AppendLog(string text) {
			// Invoke runs the append on the UI thread, so this may be called from the serial or
			// poller thread.
			logTextBox.Invoke(new Action(() => logTextBox.AppendText(text + Environment.NewLine)));
		}

		/// <summary>
		/// Note the crossing: a sets modeToggle1 and x sets modeToggle2, each marshalled to the UI
		/// thread.
		/// </summary>
		public void SetToggleStates(bool x, bool a) {
			modeToggle1.Invoke(new Action(() => modeToggle1.Checked = a));
			modeToggle2.Invoke(new Action(() => modeToggle2.Checked = x));
		}

		private void DebugButton6_Click(object sender, EventArgs e) {
		}

		public string GetServiceCode() {
			return serviceCodeTextBox.Text;
		}

		private void DebugButton8_Click(object sender, EventArgs e) {
			QueryRegister();
		}

		private void QueryRegister() {
		}

		private void DebugButton7_Click(object sender, EventArgs e) {
		}

		private void DebugToggle2_CheckedChanged(object sender, EventArgs e) {
		}

		private void ClearLog_Click(object sender, EventArgs e) {
			logTextBox.Text = StringTable.GetString9();
		}

		private void DebugButton9_Click(object sender, EventArgs e) {
		}

		private void DebugButton5_Click(object sender, EventArgs e) {

		}

		private void Sync_Click(object sender, EventArgs e) {
		}

		private void ModesTab_Enter(object sender, EventArgs e) {

		}

		private void ModeSet1_Click(object sender, EventArgs e) {
		}

		private void ModeSet2_Click(object sender, EventArgs e) {
		}

		public void NotifyStatus(string av, string bv, string ca) {

		}

		private void FilterTextBox_KeyUp(object sender, KeyEventArgs e) {
		}

		private void ModeClear_Click(object sender, EventArgs e) {
		}

		private void ModeToggle1_Click(object sender, EventArgs e) {
		}

		private void ModeToggle2_Click(object sender, EventArgs e) {
		}

		private void ModeSourceList_SelectedValueChanged(object sender, EventArgs e) {
		}

		private void ModeSource_Click(object sender, EventArgs e) {
		}

		private void FirstOptionToggle_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Packs address and value big-endian into a 4-byte 0x71 frame; e.g. a = 0x1011, b = 1
		/// gives [0x10, 0x11, 0x00, 0x01].
		/// </summary>
		private void WriteRegister(short a, short b) {
			byte[] buff = new byte[4];
			buff[0] = (byte)((a & 0xFF00) >> 8);
			buff[1] = (byte)(a & 0xFF);
			buff[2] = (byte)((b & 0xFF00) >> 8);
			buff[3] = (byte)(b & 0xFF);
			Device.EnqueueFrame((byte)0x71, buff);
		}

		/// <summary>
		/// Replaces the list with every known mode in catalogue order, ignoring the minV filter
		/// used by the add menu.
		/// </summary>
		private void LoadAllModes_Click(object sender, EventArgs e) {
			ModeList.Items.Clear();
			foreach (BCMode mode in BCModes.AllModes) {
				ModeList.Items.Add(mode);
			}
		}

		/// <summary>
		/// Callback for the 0x31 mode frame: at three or more retries it shows the dialog with the
		/// Asterisk icon, otherwise the one with the Hand icon.
		/// </summary>
		private void OnWriteResult(byte[] p) {
			if (RetryCount >= 3)
			{
				//failed, direct to offline mode
				new StatusDialog(this, Localize(StringTable.GetString546()), Localize(StringTable.GetString547()), MessageBoxIcon.Asterisk);
			}
			else
			{
				//restart
				new StatusDialog(this, Localize(StringTable.GetString548()), Localize(StringTable.GetString547()), MessageBoxIcon.Hand);
			}
		}

		private void ActivationCode_DoubleClick(object sender, EventArgs e) {
			// Copies the activation code and secret joined by one separator string.
			Clipboard.SetText(ActivationCode + StringTable.GetString420() + ActivationSecret);
		}

		private void SecondOptionToggle_Click(object sender, EventArgs e) {
		}

		private void PortCombo_DropDownClosed(object sender, EventArgs e) {
		}

		/// <summary>
		/// Only file drops are accepted; any other drag keeps the default effect and is refused.
		/// </summary>
		private void MainForm_DragEnter(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false)) {
				e.Effect = DragDropEffects.All;
			}
		}

		private void MainForm_DragDrop(object sender, DragEventArgs e) {
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			Console.WriteLine(files[0]);
			// Flashing starts only for exactly one dropped file whose path ends in a given suffix;
			// the flag is set first so readings that arrive during or after flashing skip the
			// version checks.
			if ((files != null) && (files.Length == 1)) {
				String path = files[0];
				if (path.EndsWith(StringTable.GetString424())) {
					isFlashingFromFile = true;

					Form frm = new FlashForm(this, path);
					frm.ShowDialog();
				}
			}
		}

		private void ModeList_KeyUp(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete) {
				RemoveMode_Click(sender, e);
			}
		}

		/// <summary>
		/// Saves the new index, tells the user, and exits, since the resources are only loaded in
		/// the constructor.
		/// </summary>
		private void LanguageCombo_SelectedIndexChanged(object sender, EventArgs e) {
			mibeRio.Properties.Settings.Default.Language = languageCombo.SelectedIndex;
			mibeRio.Properties.Settings.Default.Save();
			MessageBox.Show(StringTable.GetString421());
			Application.Exit();
		}

		/// <summary>
		/// Index 0 and any unknown index share the same key, so a corrupt setting falls back to the
		/// first language.
		/// </summary>
		internal string GetLanguageKey() {
			switch (mibeRio.Properties.Settings.Default.Language)
			{
				case 0:
					return StringTable.GetString422();
				case 1:
					return StringTable.GetString423();
				default:
					return StringTable.GetString422();
			}
		}

		private void ClearModes_Click(object sender, EventArgs e) {
			ModeList.Items.Clear();
		}

		/// <summary>
		/// Disposes the designer container that owns the context menu and the style components
		/// before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.SettingsTab = new mibeRio.UI.TabSettings();
			this.deviceToggleRightLabel = new MetroFramework.Controls.MetroLabel();
			this.deviceToggleLeftLabel = new MetroFramework.Controls.MetroLabel();
			this.DeviceToggle = new MetroFramework.Controls.MetroToggle();
			this.networkStatusLabel = new MetroFramework.Controls.MetroLabel();
			this.portLabel = new MetroFramework.Controls.MetroLabel();
			this.PortCombo = new MetroFramework.Controls.MetroComboBox();
			this.readingLabel = new MetroFramework.Controls.MetroLabel();
			this.readingCaptionLabel = new MetroFramework.Controls.MetroLabel();
			this.headerCaptionLabel2 = new MetroFramework.Controls.MetroLabel();
			this.headerCaptionLabel1 = new MetroFramework.Controls.MetroLabel();
			this.activationCodeLabel = new MetroFramework.Controls.MetroLabel();
			this.activationCaptionLabel = new MetroFramework.Controls.MetroLabel();
			this.SecondOptionToggle = new MetroFramework.Controls.MetroToggle();
			this.secondOptionLabel = new MetroFramework.Controls.MetroLabel();
			this.firstOptionLabel = new MetroFramework.Controls.MetroLabel();
			this.FirstOptionToggle = new MetroFramework.Controls.MetroToggle();
			this.ModeList = new System.Windows.Forms.ListBox();
			this.writeButton = new FontAwesome.Sharp.IconButton();
			this.addModeButton = new FontAwesome.Sharp.IconButton();
			this.WaitPanel = new MetroFramework.Controls.MetroPanel();
			this.waitLabel = new MetroFramework.Controls.MetroLabel();
			this.waitSpinner = new MetroFramework.Controls.MetroProgressSpinner();
			this.clearModesButton = new FontAwesome.Sharp.IconButton();
			this.moveDownButton = new FontAwesome.Sharp.IconButton();
			this.moveUpButton = new FontAwesome.Sharp.IconButton();
			this.loadAllModesButton = new FontAwesome.Sharp.IconButton();
			this.removeModeButton = new FontAwesome.Sharp.IconButton();
			this.addModeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.coverPanel = new MetroFramework.Controls.MetroPanel();
			this.coverTile = new MetroFramework.Controls.MetroTile();
			this.styleExtender = new MetroFramework.Components.MetroStyleExtender(this.components);
			this.styleManager = new MetroFramework.Components.MetroStyleManager(this.components);
			this.versionLabel = new MetroFramework.Controls.MetroLabel();
			this.languageCombo = new MetroFramework.Controls.MetroComboBox();
			this.mainTabs = new MetroFramework.Controls.MetroTabControl();
			this.modesTab = new MetroFramework.Controls.MetroTabPage();
			this.modeSourceButton = new FontAwesome.Sharp.IconButton();
			this.ModeSourceList = new System.Windows.Forms.ListBox();
			this.modeToggleLabel1 = new MetroFramework.Controls.MetroLabel();
			this.modeToggleLabel2 = new MetroFramework.Controls.MetroLabel();
			this.modeToggle1 = new MetroFramework.Controls.MetroToggle();
			this.modeToggle2 = new MetroFramework.Controls.MetroToggle();
			this.modeClearButton = new FontAwesome.Sharp.IconButton();
			this.filterTextBox = new MetroFramework.Controls.MetroTextBox();
			this.syncButton = new FontAwesome.Sharp.IconButton();
			this.modeLabel = new MetroFramework.Controls.MetroLabel();
			this.modeTextBox2 = new MetroFramework.Controls.MetroTextBox();
			this.modeTextBox3 = new MetroFramework.Controls.MetroTextBox();
			this.modeSetButton2 = new MetroFramework.Controls.MetroButton();
			this.modeTextBox4 = new MetroFramework.Controls.MetroTextBox();
			this.modeTextBox1 = new MetroFramework.Controls.MetroTextBox();
			this.modeSetButton1 = new MetroFramework.Controls.MetroButton();
			this.ModeGrid = new UniqueMessageGrid();
			this.LogGrid = new MessageGrid();
			this.debugTab = new MetroFramework.Controls.MetroTabPage();
			this.debugButton9 = new MetroFramework.Controls.MetroButton();
			this.clearLogButton = new MetroFramework.Controls.MetroButton();
			this.debugPanel = new MetroFramework.Controls.MetroPanel();
			this.debugLabel2 = new MetroFramework.Controls.MetroLabel();
			this.debugToggle2 = new MetroFramework.Controls.MetroToggle();
			this.debugLabel3 = new MetroFramework.Controls.MetroLabel();
			this.debugLabel1 = new MetroFramework.Controls.MetroLabel();
			this.debugToggle1 = new MetroFramework.Controls.MetroToggle();
			this.debugButton7 = new MetroFramework.Controls.MetroButton();
			this.debugButton8 = new MetroFramework.Controls.MetroButton();
			this.debugTextBox3 = new MetroFramework.Controls.MetroTextBox();
			this.debugButton6 = new MetroFramework.Controls.MetroButton();
			this.serviceCodeLabel = new MetroFramework.Controls.MetroLabel();
			this.serviceCodeTextBox = new MetroFramework.Controls.MetroTextBox();
			this.debugButton5 = new MetroFramework.Controls.MetroButton();
			this.logTextBox = new MetroFramework.Controls.MetroTextBox();
			this.debugButton4 = new MetroFramework.Controls.MetroButton();
			this.debugButton3 = new MetroFramework.Controls.MetroButton();
			this.debugButton2 = new MetroFramework.Controls.MetroButton();
			this.debugButton1 = new MetroFramework.Controls.MetroButton();
			this.debugTextBox1 = new MetroFramework.Controls.MetroTextBox();
			this.debugTextBox2 = new MetroFramework.Controls.MetroTextBox();
			this.infoTab = new MetroFramework.Controls.MetroTabPage();
			this.SettingsTab.SuspendLayout();
			this.WaitPanel.SuspendLayout();
			this.coverPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.styleManager)).BeginInit();
			this.mainTabs.SuspendLayout();
			this.modesTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModeGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogGrid)).BeginInit();
			this.debugTab.SuspendLayout();
			this.debugPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// SettingsTab
			// 
			this.SettingsTab.Controls.Add(this.deviceToggleRightLabel);
			this.SettingsTab.Controls.Add(this.deviceToggleLeftLabel);
			this.SettingsTab.Controls.Add(this.DeviceToggle);
			this.SettingsTab.Controls.Add(this.networkStatusLabel);
			this.SettingsTab.Controls.Add(this.portLabel);
			this.SettingsTab.Controls.Add(this.PortCombo);
			this.SettingsTab.Controls.Add(this.readingLabel);
			this.SettingsTab.Controls.Add(this.readingCaptionLabel);
			this.SettingsTab.Controls.Add(this.headerCaptionLabel2);
			this.SettingsTab.Controls.Add(this.headerCaptionLabel1);
			this.SettingsTab.Controls.Add(this.activationCodeLabel);
			this.SettingsTab.Controls.Add(this.activationCaptionLabel);
			this.SettingsTab.Controls.Add(this.SecondOptionToggle);
			this.SettingsTab.Controls.Add(this.secondOptionLabel);
			this.SettingsTab.Controls.Add(this.firstOptionLabel);
			this.SettingsTab.Controls.Add(this.FirstOptionToggle);
			this.SettingsTab.Controls.Add(this.ModeList);
			this.SettingsTab.Controls.Add(this.writeButton);
			this.SettingsTab.Controls.Add(this.addModeButton);
			this.SettingsTab.Controls.Add(this.clearModesButton);
			this.SettingsTab.Controls.Add(this.moveDownButton);
			this.SettingsTab.Controls.Add(this.moveUpButton);
			this.SettingsTab.Controls.Add(this.loadAllModesButton);
			this.SettingsTab.Controls.Add(this.removeModeButton);
			this.SettingsTab.Controls.Add(this.WaitPanel);
			this.SettingsTab.HorizontalScrollbarBarColor = true;
			this.SettingsTab.HorizontalScrollbarHighlightOnWheel = false;
			this.SettingsTab.HorizontalScrollbarSize = 12;
			this.SettingsTab.Location = new System.Drawing.Point(4, 38);
			this.SettingsTab.Margin = new System.Windows.Forms.Padding(4);
			this.SettingsTab.Name = StringTable.GetString389();
			this.SettingsTab.Padding = new System.Windows.Forms.Padding(4);
			this.SettingsTab.Size = new System.Drawing.Size(1005, 597);
			this.SettingsTab.TabIndex = 0;
			this.SettingsTab.Text = StringTable.GetString425();
			this.SettingsTab.VerticalScrollbarBarColor = true;
			this.SettingsTab.VerticalScrollbarHighlightOnWheel = false;
			this.SettingsTab.VerticalScrollbarSize = 13;
			// 
			// deviceToggleRightLabel
			// 
			this.deviceToggleRightLabel.AutoSize = true;
			this.deviceToggleRightLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.deviceToggleRightLabel.Location = new System.Drawing.Point(946, 191);
			this.deviceToggleRightLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.deviceToggleRightLabel.Name = StringTable.GetString426();
			this.deviceToggleRightLabel.Size = new System.Drawing.Size(52, 25);
			this.deviceToggleRightLabel.TabIndex = 32;
			this.deviceToggleRightLabel.Text = StringTable.GetString427();
			// 
			// deviceToggleLeftLabel
			// 
			this.deviceToggleLeftLabel.AutoSize = true;
			this.deviceToggleLeftLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.deviceToggleLeftLabel.Location = new System.Drawing.Point(819, 191);
			this.deviceToggleLeftLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.deviceToggleLeftLabel.Name = StringTable.GetString428();
			this.deviceToggleLeftLabel.Size = new System.Drawing.Size(57, 25);
			this.deviceToggleLeftLabel.TabIndex = 31;
			this.deviceToggleLeftLabel.Text = StringTable.GetString429();
			// 
			// DeviceToggle
			// 
			this.DeviceToggle.Checked = true;
			this.DeviceToggle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DeviceToggle.DisplayStatus = false;
			this.DeviceToggle.Location = new System.Drawing.Point(882, 196);
			this.DeviceToggle.Margin = new System.Windows.Forms.Padding(4);
			this.DeviceToggle.Name = StringTable.GetString430();
			this.DeviceToggle.Size = new System.Drawing.Size(50, 20);
			this.DeviceToggle.TabIndex = 30;
			this.DeviceToggle.Text = StringTable.GetString431();
			this.DeviceToggle.UseSelectable = true;
			this.DeviceToggle.UseStyleColors = true;
			// 
			// networkStatusLabel
			// 
			this.networkStatusLabel.AutoSize = true;
			this.networkStatusLabel.Location = new System.Drawing.Point(3, 570);
			this.networkStatusLabel.Name = StringTable.GetString432();
			this.networkStatusLabel.Size = new System.Drawing.Size(136, 20);
			this.networkStatusLabel.TabIndex = 29;
			this.networkStatusLabel.Text = StringTable.GetString433();
			// 
			// portLabel
			// 
			this.portLabel.AutoSize = true;
			this.portLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.portLabel.Location = new System.Drawing.Point(778, 144);
			this.portLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.portLabel.Name = StringTable.GetString434();
			this.portLabel.Size = new System.Drawing.Size(167, 25);
			this.portLabel.TabIndex = 28;
			this.portLabel.Text = StringTable.GetString435();
			// 
			// PortCombo
			// 
			this.PortCombo.FormattingEnabled = true;
			this.PortCombo.ItemHeight = 24;
			this.PortCombo.Items.AddRange(new object[] {
            StringTable.GetString436(),
            StringTable.GetString437(),
            StringTable.GetString438(),
            StringTable.GetString439(),
            StringTable.GetString440(),
            StringTable.GetString441(),
            StringTable.GetString442(),
            StringTable.GetString443(),
            StringTable.GetString444()});
			this.PortCombo.Location = new System.Drawing.Point(951, 141);
			this.PortCombo.Name = StringTable.GetString445();
			this.PortCombo.Size = new System.Drawing.Size(50, 30);
			this.PortCombo.TabIndex = 27;
			this.PortCombo.UseSelectable = true;
			this.PortCombo.DropDownClosed += new System.EventHandler(this.PortCombo_DropDownClosed);
			// 
			// readingLabel
			// 
			this.readingLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.readingLabel.Location = new System.Drawing.Point(934, 4);
			this.readingLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.readingLabel.Name = StringTable.GetString446();
			this.readingLabel.Size = new System.Drawing.Size(75, 25);
			this.readingLabel.TabIndex = 25;
			this.readingLabel.Text = StringTable.GetString447();
			// 
			// readingCaptionLabel
			// 
			this.readingCaptionLabel.AutoSize = true;
			this.readingCaptionLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.readingCaptionLabel.Location = new System.Drawing.Point(896, 4);
			this.readingCaptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.readingCaptionLabel.Name = StringTable.GetString448();
			this.readingCaptionLabel.Size = new System.Drawing.Size(42, 25);
			this.readingCaptionLabel.TabIndex = 24;
			this.readingCaptionLabel.Text = StringTable.GetString449();
			// 
			// headerCaptionLabel2
			// 
			this.headerCaptionLabel2.AutoSize = true;
			this.headerCaptionLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.headerCaptionLabel2.Location = new System.Drawing.Point(494, 4);
			this.headerCaptionLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.headerCaptionLabel2.Name = StringTable.GetString450();
			this.headerCaptionLabel2.Size = new System.Drawing.Size(90, 25);
			this.headerCaptionLabel2.TabIndex = 23;
			this.headerCaptionLabel2.Text = StringTable.GetString451();
			// 
			// headerCaptionLabel1
			// 
			this.headerCaptionLabel1.AutoSize = true;
			this.headerCaptionLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.headerCaptionLabel1.Location = new System.Drawing.Point(381, 4);
			this.headerCaptionLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.headerCaptionLabel1.Name = StringTable.GetString452();
			this.headerCaptionLabel1.Size = new System.Drawing.Size(108, 25);
			this.headerCaptionLabel1.TabIndex = 22;
			this.headerCaptionLabel1.Text = StringTable.GetString453();
			// 
			// activationCodeLabel
			// 
			this.activationCodeLabel.AutoSize = true;
			this.activationCodeLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.activationCodeLabel.Location = new System.Drawing.Point(151, 4);
			this.activationCodeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.activationCodeLabel.Name = StringTable.GetString454();
			this.activationCodeLabel.Size = new System.Drawing.Size(162, 25);
			this.activationCodeLabel.TabIndex = 21;
			this.activationCodeLabel.Text = StringTable.GetString455();
			this.activationCodeLabel.DoubleClick += new System.EventHandler(this.ActivationCode_DoubleClick);
			// 
			// activationCaptionLabel
			// 
			this.activationCaptionLabel.AutoSize = true;
			this.activationCaptionLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.activationCaptionLabel.Location = new System.Drawing.Point(0, 4);
			this.activationCaptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.activationCaptionLabel.Name = StringTable.GetString456();
			this.activationCaptionLabel.Size = new System.Drawing.Size(160, 25);
			this.activationCaptionLabel.TabIndex = 20;
			this.activationCaptionLabel.Text = StringTable.GetString457();
			// 
			// SecondOptionToggle
			// 
			this.SecondOptionToggle.Checked = true;
			this.SecondOptionToggle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SecondOptionToggle.DisplayStatus = false;
			this.SecondOptionToggle.Location = new System.Drawing.Point(952, 102);
			this.SecondOptionToggle.Margin = new System.Windows.Forms.Padding(4);
			this.SecondOptionToggle.Name = StringTable.GetString458();
			this.SecondOptionToggle.Size = new System.Drawing.Size(50, 20);
			this.SecondOptionToggle.TabIndex = 19;
			this.SecondOptionToggle.Text = StringTable.GetString431();
			this.SecondOptionToggle.UseSelectable = true;
			this.SecondOptionToggle.UseStyleColors = true;
			this.SecondOptionToggle.Click += new System.EventHandler(this.SecondOptionToggle_Click);
			// 
			// secondOptionLabel
			// 
			this.secondOptionLabel.AutoSize = true;
			this.secondOptionLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.secondOptionLabel.Location = new System.Drawing.Point(662, 100);
			this.secondOptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.secondOptionLabel.Name = StringTable.GetString459();
			this.secondOptionLabel.Size = new System.Drawing.Size(281, 25);
			this.secondOptionLabel.TabIndex = 18;
			this.secondOptionLabel.Text = StringTable.GetString460();
			// 
			// firstOptionLabel
			// 
			this.firstOptionLabel.AutoSize = true;
			this.firstOptionLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.firstOptionLabel.Location = new System.Drawing.Point(645, 58);
			this.firstOptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.firstOptionLabel.Name = StringTable.GetString12();
			this.firstOptionLabel.Size = new System.Drawing.Size(298, 25);
			this.firstOptionLabel.TabIndex = 17;
			this.firstOptionLabel.Text = StringTable.GetString461();
			// 
			// FirstOptionToggle
			// 
			this.FirstOptionToggle.Checked = true;
			this.FirstOptionToggle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FirstOptionToggle.DisplayStatus = false;
			this.FirstOptionToggle.Location = new System.Drawing.Point(952, 61);
			this.FirstOptionToggle.Margin = new System.Windows.Forms.Padding(4);
			this.FirstOptionToggle.Name = StringTable.GetString462();
			this.FirstOptionToggle.Size = new System.Drawing.Size(50, 20);
			this.FirstOptionToggle.TabIndex = 16;
			this.FirstOptionToggle.Text = StringTable.GetString431();
			this.FirstOptionToggle.UseSelectable = true;
			this.FirstOptionToggle.UseStyleColors = true;
			this.FirstOptionToggle.Click += new System.EventHandler(this.FirstOptionToggle_Click);
			// 
			// ModeList
			// 
			this.ModeList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
			this.ModeList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ModeList.Font = new System.Drawing.Font(StringTable.GetString463(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ModeList.ForeColor = System.Drawing.SystemColors.Window;
			this.ModeList.FormattingEnabled = true;
			this.ModeList.ItemHeight = 28;
			this.ModeList.Location = new System.Drawing.Point(3, 44);
			this.ModeList.Margin = new System.Windows.Forms.Padding(4);
			this.ModeList.Name = StringTable.GetString464();
			this.ModeList.Size = new System.Drawing.Size(411, 506);
			this.ModeList.TabIndex = 9;
			this.ModeList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ModeList_KeyUp);
			// 
			// writeButton
			// 
			this.writeButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
			this.writeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.writeButton.Font = new System.Drawing.Font(StringTable.GetString465(), 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.writeButton.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.writeButton.IconChar = FontAwesome.Sharp.IconChar.Save;
			this.writeButton.IconColor = System.Drawing.Color.White;
			this.writeButton.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.writeButton.Location = new System.Drawing.Point(889, 482);
			this.writeButton.Margin = new System.Windows.Forms.Padding(4);
			this.writeButton.Name = StringTable.GetString466();
			this.writeButton.Size = new System.Drawing.Size(105, 102);
			this.writeButton.TabIndex = 8;
			this.writeButton.UseVisualStyleBackColor = false;
			this.writeButton.Click += new System.EventHandler(this.Write_Click);
			// 
			// addModeButton
			// 
			this.addModeButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
			this.addModeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.addModeButton.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.addModeButton.IconChar = FontAwesome.Sharp.IconChar.PlusCircle;
			this.addModeButton.IconColor = System.Drawing.Color.WhiteSmoke;
			this.addModeButton.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.addModeButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.addModeButton.Location = new System.Drawing.Point(430, 44);
			this.addModeButton.Margin = new System.Windows.Forms.Padding(4);
			this.addModeButton.Name = StringTable.GetString467();
			this.addModeButton.Size = new System.Drawing.Size(67, 67);
			this.addModeButton.TabIndex = 6;
			this.addModeButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.addModeButton.UseVisualStyleBackColor = false;
			this.addModeButton.Click += new System.EventHandler(this.AddMode_Click);
			// 
			// WaitPanel
			// 
			this.WaitPanel.Controls.Add(this.waitLabel);
			this.WaitPanel.Controls.Add(this.waitSpinner);
			this.WaitPanel.HorizontalScrollbarBarColor = true;
			this.WaitPanel.HorizontalScrollbarHighlightOnWheel = false;
			this.WaitPanel.HorizontalScrollbarSize = 10;
			this.WaitPanel.Location = new System.Drawing.Point(-4, 0);
			this.WaitPanel.Name = StringTable.GetString468();
			this.WaitPanel.Size = new System.Drawing.Size(1006, 601);
			this.WaitPanel.TabIndex = 33;
			this.WaitPanel.UseWaitCursor = true;
			this.WaitPanel.VerticalScrollbarBarColor = true;
			this.WaitPanel.VerticalScrollbarHighlightOnWheel = false;
			this.WaitPanel.VerticalScrollbarSize = 10;
			this.WaitPanel.Visible = false;
			// 
			// waitLabel
			// 
			this.waitLabel.AutoSize = true;
			this.waitLabel.Location = new System.Drawing.Point(443, 196);
			this.waitLabel.Name = StringTable.GetString469();
			this.waitLabel.Size = new System.Drawing.Size(118, 20);
			this.waitLabel.TabIndex = 3;
			this.waitLabel.Text = StringTable.GetString470();
			this.waitLabel.UseWaitCursor = true;
			// 
			// waitSpinner
			// 
			this.waitSpinner.Location = new System.Drawing.Point(443, 261);
			this.waitSpinner.Maximum = 100;
			this.waitSpinner.Name = StringTable.GetString471();
			this.waitSpinner.Size = new System.Drawing.Size(100, 100);
			this.waitSpinner.TabIndex = 2;
			this.waitSpinner.UseSelectable = true;
			this.waitSpinner.UseWaitCursor = true;
			// 
			// clearModesButton
			// 
			this.clearModesButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
			this.clearModesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.clearModesButton.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.clearModesButton.IconChar = FontAwesome.Sharp.IconChar.Times;
			this.clearModesButton.IconColor = System.Drawing.Color.White;
			this.clearModesButton.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.clearModesButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.clearModesButton.Location = new System.Drawing.Point(430, 482);
			this.clearModesButton.Margin = new System.Windows.Forms.Padding(4);
			this.clearModesButton.Name = StringTable.GetString472();
			this.clearModesButton.Size = new System.Drawing.Size(67, 67);
			this.clearModesButton.TabIndex = 34;
			this.clearModesButton.UseVisualStyleBackColor = false;
			this.clearModesButton.Click += new System.EventHandler(this.ClearModes_Click);
			// 
			// moveDownButton
			// 
			this.moveDownButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
			this.moveDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.moveDownButton.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.moveDownButton.IconChar = FontAwesome.Sharp.IconChar.ArrowCircleDown;
			this.moveDownButton.IconColor = System.Drawing.Color.White;
			this.moveDownButton.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.moveDownButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.moveDownButton.Location = new System.Drawing.Point(430, 358);
			this.moveDownButton.Margin = new System.Windows.Forms.Padding(4);
			this.moveDownButton.Name = StringTable.GetString473();
			this.moveDownButton.Size = new System.Drawing.Size(67, 67);
			this.moveDownButton.TabIndex = 4;
			this.moveDownButton.UseVisualStyleBackColor = false;
			this.moveDownButton.Click += new System.EventHandler(this.MoveModeDown_Click);
			// 
			// moveUpButton
			// 
			this.moveUpButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
			this.moveUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.moveUpButton.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.moveUpButton.IconChar = FontAwesome.Sharp.IconChar.ArrowCircleUp;
			this.moveUpButton.IconColor = System.Drawing.Color.White;
			this.moveUpButton.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.moveUpButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.moveUpButton.Location = new System.Drawing.Point(430, 283);
			this.moveUpButton.Margin = new System.Windows.Forms.Padding(4);
			this.moveUpButton.Name = StringTable.GetString474();
			this.moveUpButton.Size = new System.Drawing.Size(67, 67);
			this.moveUpButton.TabIndex = 3;
			this.moveUpButton.UseVisualStyleBackColor = false;
			this.moveUpButton.Click += new System.EventHandler(this.MoveModeUp_Click);
			// 
			// loadAllModesButton
			// 
			this.loadAllModesButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
			this.loadAllModesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.loadAllModesButton.Font = new System.Drawing.Font(StringTable.GetString463(), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(100)));
			this.loadAllModesButton.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.loadAllModesButton.IconChar = FontAwesome.Sharp.IconChar.None;
			this.loadAllModesButton.IconColor = System.Drawing.SystemColors.Window;
			this.loadAllModesButton.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.loadAllModesButton.Location = new System.Drawing.Point(430, 119);
			this.loadAllModesButton.Margin = new System.Windows.Forms.Padding(4);
			this.loadAllModesButton.Name = StringTable.GetString390();
			this.loadAllModesButton.Size = new System.Drawing.Size(67, 60);
			this.loadAllModesButton.TabIndex = 6;
			this.loadAllModesButton.Text = StringTable.GetString475();
			this.loadAllModesButton.UseVisualStyleBackColor = false;
			this.loadAllModesButton.Click += new System.EventHandler(this.LoadAllModes_Click);
			// 
			// removeModeButton
			// 
			this.removeModeButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
			this.removeModeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.removeModeButton.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.removeModeButton.IconChar = FontAwesome.Sharp.IconChar.MinusCircle;
			this.removeModeButton.IconColor = System.Drawing.Color.White;
			this.removeModeButton.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.removeModeButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.removeModeButton.Location = new System.Drawing.Point(430, 187);
			this.removeModeButton.Margin = new System.Windows.Forms.Padding(4);
			this.removeModeButton.Name = StringTable.GetString476();
			this.removeModeButton.Size = new System.Drawing.Size(67, 67);
			this.removeModeButton.TabIndex = 5;
			this.removeModeButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.removeModeButton.UseVisualStyleBackColor = false;
			this.removeModeButton.Click += new System.EventHandler(this.RemoveMode_Click);
			// 
			// addModeMenu
			// 
			this.addModeMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
			this.addModeMenu.Font = new System.Drawing.Font(StringTable.GetString463(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.addModeMenu.ForeColor = System.Drawing.SystemColors.Window;
			this.addModeMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.addModeMenu.Name = StringTable.GetString477();
			this.addModeMenu.ShowImageMargin = false;
			this.addModeMenu.Size = new System.Drawing.Size(36, 4);
			// 
			// coverPanel
			// 
			this.coverPanel.Controls.Add(this.coverTile);
			this.coverPanel.HorizontalScrollbarBarColor = true;
			this.coverPanel.HorizontalScrollbarHighlightOnWheel = false;
			this.coverPanel.HorizontalScrollbarSize = 12;
			this.coverPanel.Location = new System.Drawing.Point(5, 10);
			this.coverPanel.Margin = new System.Windows.Forms.Padding(4);
			this.coverPanel.Name = StringTable.GetString478();
			this.coverPanel.Size = new System.Drawing.Size(0, 0);
			this.coverPanel.TabIndex = 20;
			this.coverPanel.VerticalScrollbarBarColor = true;
			this.coverPanel.VerticalScrollbarHighlightOnWheel = false;
			this.coverPanel.VerticalScrollbarSize = 13;
			// 
			// coverTile
			// 
			this.coverTile.ActiveControl = null;
			this.coverTile.Location = new System.Drawing.Point(267, 185);
			this.coverTile.Margin = new System.Windows.Forms.Padding(4);
			this.coverTile.Name = StringTable.GetString479();
			this.coverTile.Size = new System.Drawing.Size(533, 246);
			this.coverTile.TabIndex = 2;
			this.coverTile.Text = StringTable.GetString480();
			this.coverTile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.coverTile.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.coverTile.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
			this.coverTile.UseSelectable = true;
			// 
			// styleManager
			// 
			this.styleManager.Owner = this;
			// 
			// versionLabel
			// 
			this.versionLabel.AutoSize = true;
			this.versionLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.versionLabel.Location = new System.Drawing.Point(153, 15);
			this.versionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.versionLabel.Name = StringTable.GetString481();
			this.versionLabel.Size = new System.Drawing.Size(56, 25);
			this.versionLabel.TabIndex = 29;
			this.versionLabel.Text = StringTable.GetString482();
			// 
			// languageCombo
			// 
			this.languageCombo.FormattingEnabled = true;
			this.languageCombo.ItemHeight = 24;
			this.languageCombo.Location = new System.Drawing.Point(914, 42);
			this.languageCombo.Name = StringTable.GetString483();
			this.languageCombo.Size = new System.Drawing.Size(121, 30);
			this.languageCombo.TabIndex = 30;
			this.languageCombo.UseSelectable = true;
			this.languageCombo.SelectedIndexChanged += new System.EventHandler(this.LanguageCombo_SelectedIndexChanged);
			// 
			// mainTabs
			// 
			this.mainTabs.Controls.Add(this.SettingsTab);
			this.mainTabs.Controls.Add(this.modesTab);
			this.mainTabs.Controls.Add(this.debugTab);
			this.mainTabs.Controls.Add(this.infoTab);
			this.mainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTabs.Location = new System.Drawing.Point(27, 74);
			this.mainTabs.Margin = new System.Windows.Forms.Padding(4);
			this.mainTabs.Name = StringTable.GetString484();
			this.mainTabs.SelectedIndex = 0;
			this.mainTabs.Size = new System.Drawing.Size(1013, 639);
			this.mainTabs.TabIndex = 2;
			this.mainTabs.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.mainTabs.UseSelectable = true;
			// 
			// modesTab
			// 
			this.modesTab.Controls.Add(this.modeSourceButton);
			this.modesTab.Controls.Add(this.ModeSourceList);
			this.modesTab.Controls.Add(this.modeToggleLabel1);
			this.modesTab.Controls.Add(this.modeToggleLabel2);
			this.modesTab.Controls.Add(this.modeToggle1);
			this.modesTab.Controls.Add(this.modeToggle2);
			this.modesTab.Controls.Add(this.modeClearButton);
			this.modesTab.Controls.Add(this.filterTextBox);
			this.modesTab.Controls.Add(this.syncButton);
			this.modesTab.Controls.Add(this.modeLabel);
			this.modesTab.Controls.Add(this.modeTextBox2);
			this.modesTab.Controls.Add(this.modeTextBox3);
			this.modesTab.Controls.Add(this.modeSetButton2);
			this.modesTab.Controls.Add(this.modeTextBox4);
			this.modesTab.Controls.Add(this.modeTextBox1);
			this.modesTab.Controls.Add(this.modeSetButton1);
			this.modesTab.Controls.Add(this.ModeGrid);
			this.modesTab.Controls.Add(this.LogGrid);
			this.modesTab.HorizontalScrollbarBarColor = true;
			this.modesTab.HorizontalScrollbarHighlightOnWheel = false;
			this.modesTab.HorizontalScrollbarSize = 12;
			this.modesTab.Location = new System.Drawing.Point(4, 39);
			this.modesTab.Margin = new System.Windows.Forms.Padding(4);
			this.modesTab.Name = StringTable.GetString386();
			this.modesTab.Padding = new System.Windows.Forms.Padding(4);
			this.modesTab.Size = new System.Drawing.Size(1005, 596);
			this.modesTab.TabIndex = 2;
			this.modesTab.Text = StringTable.GetString485();
			this.modesTab.VerticalScrollbarBarColor = true;
			this.modesTab.VerticalScrollbarHighlightOnWheel = false;
			this.modesTab.VerticalScrollbarSize = 13;
			this.modesTab.Enter += new System.EventHandler(this.ModesTab_Enter);
			// 
			// modeSourceButton
			// 
			this.modeSourceButton.IconChar = FontAwesome.Sharp.IconChar.AngleDown;
			this.modeSourceButton.IconColor = System.Drawing.Color.Black;
			this.modeSourceButton.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.modeSourceButton.Location = new System.Drawing.Point(464, 494);
			this.modeSourceButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.modeSourceButton.Name = StringTable.GetString486();
			this.modeSourceButton.Size = new System.Drawing.Size(53, 39);
			this.modeSourceButton.TabIndex = 22;
			this.modeSourceButton.UseVisualStyleBackColor = true;
			this.modeSourceButton.Click += new System.EventHandler(this.ModeSource_Click);
			// 
			// ModeSourceList
			// 
			this.ModeSourceList.FormattingEnabled = true;
			this.ModeSourceList.ItemHeight = 16;
			this.ModeSourceList.Location = new System.Drawing.Point(459, 146);
			this.ModeSourceList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ModeSourceList.Name = StringTable.GetString487();
			this.ModeSourceList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.ModeSourceList.Size = new System.Drawing.Size(57, 276);
			this.ModeSourceList.TabIndex = 21;
			this.ModeSourceList.SelectedValueChanged += new System.EventHandler(this.ModeSourceList_SelectedValueChanged);
			// 
			// modeToggleLabel1
			// 
			this.modeToggleLabel1.AutoSize = true;
			this.modeToggleLabel1.Location = new System.Drawing.Point(616, 555);
			this.modeToggleLabel1.Name = StringTable.GetString488();
			this.modeToggleLabel1.Size = new System.Drawing.Size(33, 20);
			this.modeToggleLabel1.TabIndex = 20;
			this.modeToggleLabel1.Text = StringTable.GetString489();
			// 
			// modeToggleLabel2
			// 
			this.modeToggleLabel2.AutoSize = true;
			this.modeToggleLabel2.Location = new System.Drawing.Point(340, 559);
			this.modeToggleLabel2.Name = StringTable.GetString490();
			this.modeToggleLabel2.Size = new System.Drawing.Size(26, 20);
			this.modeToggleLabel2.TabIndex = 19;
			this.modeToggleLabel2.Text = StringTable.GetString491();
			// 
			// modeToggle1
			// 
			this.modeToggle1.AutoSize = true;
			this.modeToggle1.Location = new System.Drawing.Point(375, 559);
			this.modeToggle1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.modeToggle1.Name = StringTable.GetString492();
			this.modeToggle1.Size = new System.Drawing.Size(80, 21);
			this.modeToggle1.TabIndex = 18;
			this.modeToggle1.Text = StringTable.GetString493();
			this.modeToggle1.UseSelectable = true;
			this.modeToggle1.Click += new System.EventHandler(this.ModeToggle1_Click);
			// 
			// modeToggle2
			// 
			this.modeToggle2.AutoSize = true;
			this.modeToggle2.Location = new System.Drawing.Point(505, 558);
			this.modeToggle2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.modeToggle2.Name = StringTable.GetString494();
			this.modeToggle2.Size = new System.Drawing.Size(80, 21);
			this.modeToggle2.TabIndex = 17;
			this.modeToggle2.Text = StringTable.GetString493();
			this.modeToggle2.UseSelectable = true;
			this.modeToggle2.Click += new System.EventHandler(this.ModeToggle2_Click);
			// 
			// modeClearButton
			// 
			this.modeClearButton.IconChar = FontAwesome.Sharp.IconChar.Times;
			this.modeClearButton.IconColor = System.Drawing.Color.Black;
			this.modeClearButton.IconFont = FontAwesome.Sharp.IconFont.Regular;
			this.modeClearButton.IconSize = 20;
			this.modeClearButton.Location = new System.Drawing.Point(340, 26);
			this.modeClearButton.Margin = new System.Windows.Forms.Padding(4);
			this.modeClearButton.Name = StringTable.GetString495();
			this.modeClearButton.Size = new System.Drawing.Size(39, 39);
			this.modeClearButton.TabIndex = 16;
			this.modeClearButton.Click += new System.EventHandler(this.ModeClear_Click);
			// 
			// filterTextBox
			// 
			// 
			// 
			// 
			this.filterTextBox.CustomButton.Image = null;
			this.filterTextBox.CustomButton.Location = new System.Drawing.Point(30, 2);
			this.filterTextBox.CustomButton.Name = StringTable.GetString9();
			this.filterTextBox.CustomButton.Size = new System.Drawing.Size(23, 23);
			this.filterTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.filterTextBox.CustomButton.TabIndex = 1;
			this.filterTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.filterTextBox.CustomButton.UseSelectable = true;
			this.filterTextBox.CustomButton.Visible = false;
			this.filterTextBox.Lines = new string[0];
			this.filterTextBox.Location = new System.Drawing.Point(488, 26);
			this.filterTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.filterTextBox.MaxLength = 32767;
			this.filterTextBox.Name = StringTable.GetString496();
			this.filterTextBox.PasswordChar = '\0';
			this.filterTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.filterTextBox.SelectedText = StringTable.GetString9();
			this.filterTextBox.SelectionLength = 0;
			this.filterTextBox.SelectionStart = 0;
			this.filterTextBox.ShortcutsEnabled = true;
			this.filterTextBox.Size = new System.Drawing.Size(56, 28);
			this.filterTextBox.TabIndex = 13;
			this.filterTextBox.UseSelectable = true;
			this.filterTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.filterTextBox.WaterMarkFont = new System.Drawing.Font(StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.filterTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FilterTextBox_KeyUp);
			// 
			// syncButton
			// 
			this.syncButton.IconChar = FontAwesome.Sharp.IconChar.Sync;
			this.syncButton.IconColor = System.Drawing.Color.Black;
			this.syncButton.IconFont = FontAwesome.Sharp.IconFont.Auto;
			this.syncButton.Location = new System.Drawing.Point(588, 73);
			this.syncButton.Margin = new System.Windows.Forms.Padding(4);
			this.syncButton.Name = StringTable.GetString497();
			this.syncButton.Size = new System.Drawing.Size(67, 68);
			this.syncButton.TabIndex = 10;
			this.syncButton.Click += new System.EventHandler(this.Sync_Click);
			// 
			// modeLabel
			// 
			this.modeLabel.AutoSize = true;
			this.modeLabel.Location = new System.Drawing.Point(387, 48);
			this.modeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.modeLabel.Name = StringTable.GetString498();
			this.modeLabel.Size = new System.Drawing.Size(73, 20);
			this.modeLabel.TabIndex = 9;
			this.modeLabel.Text = StringTable.GetString499();
			// 
			// modeTextBox2
			// 
			// 
			// 
			// 
			this.modeTextBox2.CustomButton.Image = null;
			this.modeTextBox2.CustomButton.Location = new System.Drawing.Point(33, 2);
			this.modeTextBox2.CustomButton.Name = StringTable.GetString9();
			this.modeTextBox2.CustomButton.Size = new System.Drawing.Size(23, 23);
			this.modeTextBox2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.modeTextBox2.CustomButton.TabIndex = 1;
			this.modeTextBox2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.modeTextBox2.CustomButton.UseSelectable = true;
			this.modeTextBox2.CustomButton.Visible = false;
			this.modeTextBox2.Lines = new string[0];
			this.modeTextBox2.Location = new System.Drawing.Point(359, 112);
			this.modeTextBox2.Margin = new System.Windows.Forms.Padding(4);
			this.modeTextBox2.MaxLength = 32767;
			this.modeTextBox2.Name = StringTable.GetString500();
			this.modeTextBox2.PasswordChar = '\0';
			this.modeTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.modeTextBox2.SelectedText = StringTable.GetString9();
			this.modeTextBox2.SelectionLength = 0;
			this.modeTextBox2.SelectionStart = 0;
			this.modeTextBox2.ShortcutsEnabled = true;
			this.modeTextBox2.Size = new System.Drawing.Size(59, 28);
			this.modeTextBox2.TabIndex = 8;
			this.modeTextBox2.UseSelectable = true;
			this.modeTextBox2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.modeTextBox2.WaterMarkFont = new System.Drawing.Font(StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// modeTextBox3
			// 
			// 
			// 
			// 
			this.modeTextBox3.CustomButton.Image = null;
			this.modeTextBox3.CustomButton.Location = new System.Drawing.Point(30, 2);
			this.modeTextBox3.CustomButton.Name = StringTable.GetString9();
			this.modeTextBox3.CustomButton.Size = new System.Drawing.Size(23, 23);
			this.modeTextBox3.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.modeTextBox3.CustomButton.TabIndex = 1;
			this.modeTextBox3.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.modeTextBox3.CustomButton.UseSelectable = true;
			this.modeTextBox3.CustomButton.Visible = false;
			this.modeTextBox3.Lines = new string[0];
			this.modeTextBox3.Location = new System.Drawing.Point(425, 112);
			this.modeTextBox3.Margin = new System.Windows.Forms.Padding(4);
			this.modeTextBox3.MaxLength = 32767;
			this.modeTextBox3.Name = StringTable.GetString501();
			this.modeTextBox3.PasswordChar = '\0';
			this.modeTextBox3.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.modeTextBox3.SelectedText = StringTable.GetString9();
			this.modeTextBox3.SelectionLength = 0;
			this.modeTextBox3.SelectionStart = 0;
			this.modeTextBox3.ShortcutsEnabled = true;
			this.modeTextBox3.Size = new System.Drawing.Size(56, 28);
			this.modeTextBox3.TabIndex = 7;
			this.modeTextBox3.UseSelectable = true;
			this.modeTextBox3.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.modeTextBox3.WaterMarkFont = new System.Drawing.Font(StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// modeSetButton2
			// 
			this.modeSetButton2.Location = new System.Drawing.Point(489, 112);
			this.modeSetButton2.Margin = new System.Windows.Forms.Padding(4);
			this.modeSetButton2.Name = StringTable.GetString502();
			this.modeSetButton2.Size = new System.Drawing.Size(91, 28);
			this.modeSetButton2.TabIndex = 6;
			this.modeSetButton2.Text = StringTable.GetString503();
			this.modeSetButton2.UseSelectable = true;
			this.modeSetButton2.Click += new System.EventHandler(this.ModeSet2_Click);
			// 
			// modeTextBox4
			// 
			// 
			// 
			// 
			this.modeTextBox4.CustomButton.Image = null;
			this.modeTextBox4.CustomButton.Location = new System.Drawing.Point(33, 2);
			this.modeTextBox4.CustomButton.Name = StringTable.GetString9();
			this.modeTextBox4.CustomButton.Size = new System.Drawing.Size(23, 23);
			this.modeTextBox4.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.modeTextBox4.CustomButton.TabIndex = 1;
			this.modeTextBox4.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.modeTextBox4.CustomButton.UseSelectable = true;
			this.modeTextBox4.CustomButton.Visible = false;
			this.modeTextBox4.Lines = new string[0];
			this.modeTextBox4.Location = new System.Drawing.Point(359, 75);
			this.modeTextBox4.Margin = new System.Windows.Forms.Padding(4);
			this.modeTextBox4.MaxLength = 32767;
			this.modeTextBox4.Name = StringTable.GetString504();
			this.modeTextBox4.PasswordChar = '\0';
			this.modeTextBox4.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.modeTextBox4.SelectedText = StringTable.GetString9();
			this.modeTextBox4.SelectionLength = 0;
			this.modeTextBox4.SelectionStart = 0;
			this.modeTextBox4.ShortcutsEnabled = true;
			this.modeTextBox4.Size = new System.Drawing.Size(59, 28);
			this.modeTextBox4.TabIndex = 5;
			this.modeTextBox4.UseSelectable = true;
			this.modeTextBox4.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.modeTextBox4.WaterMarkFont = new System.Drawing.Font(StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// modeTextBox1
			// 
			// 
			// 
			// 
			this.modeTextBox1.CustomButton.Image = null;
			this.modeTextBox1.CustomButton.Location = new System.Drawing.Point(30, 2);
			this.modeTextBox1.CustomButton.Name = StringTable.GetString9();
			this.modeTextBox1.CustomButton.Size = new System.Drawing.Size(23, 23);
			this.modeTextBox1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.modeTextBox1.CustomButton.TabIndex = 1;
			this.modeTextBox1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.modeTextBox1.CustomButton.UseSelectable = true;
			this.modeTextBox1.CustomButton.Visible = false;
			this.modeTextBox1.Lines = new string[0];
			this.modeTextBox1.Location = new System.Drawing.Point(425, 75);
			this.modeTextBox1.Margin = new System.Windows.Forms.Padding(4);
			this.modeTextBox1.MaxLength = 32767;
			this.modeTextBox1.Name = StringTable.GetString505();
			this.modeTextBox1.PasswordChar = '\0';
			this.modeTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.modeTextBox1.SelectedText = StringTable.GetString9();
			this.modeTextBox1.SelectionLength = 0;
			this.modeTextBox1.SelectionStart = 0;
			this.modeTextBox1.ShortcutsEnabled = true;
			this.modeTextBox1.Size = new System.Drawing.Size(56, 28);
			this.modeTextBox1.TabIndex = 4;
			this.modeTextBox1.UseSelectable = true;
			this.modeTextBox1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.modeTextBox1.WaterMarkFont = new System.Drawing.Font(StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// modeSetButton1
			// 
			this.modeSetButton1.Location = new System.Drawing.Point(489, 76);
			this.modeSetButton1.Margin = new System.Windows.Forms.Padding(4);
			this.modeSetButton1.Name = StringTable.GetString506();
			this.modeSetButton1.Size = new System.Drawing.Size(91, 28);
			this.modeSetButton1.TabIndex = 3;
			this.modeSetButton1.Text = StringTable.GetString507();
			this.modeSetButton1.UseSelectable = true;
			this.modeSetButton1.Click += new System.EventHandler(this.ModeSet1_Click);
			// 
			// ModeGrid
			// 
			this.ModeGrid.AllowUserToAddRows = false;
			this.ModeGrid.BackgroundColor = System.Drawing.Color.White;
			this.ModeGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.ModeGrid.Font = new System.Drawing.Font(StringTable.GetString22(), 8F);
			this.ModeGrid.Location = new System.Drawing.Point(8, 26);
			this.ModeGrid.Margin = new System.Windows.Forms.Padding(4);
			this.ModeGrid.Name = StringTable.GetString508();
			this.ModeGrid.RowHeadersVisible = false;
			this.ModeGrid.RowHeadersWidth = 51;
			this.ModeGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ModeGrid.Size = new System.Drawing.Size(324, 554);
			this.ModeGrid.TabIndex = 15;
			// 
			// LogGrid
			// 
			this.LogGrid.AllowUserToAddRows = false;
			this.LogGrid.BackgroundColor = System.Drawing.Color.White;
			this.LogGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.LogGrid.Font = new System.Drawing.Font(StringTable.GetString22(), 8F);
			this.LogGrid.Location = new System.Drawing.Point(692, 25);
			this.LogGrid.Margin = new System.Windows.Forms.Padding(4);
			this.LogGrid.Name = StringTable.GetString509();
			this.LogGrid.RowHeadersVisible = false;
			this.LogGrid.RowHeadersWidth = 51;
			this.LogGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.LogGrid.Size = new System.Drawing.Size(309, 554);
			this.LogGrid.TabIndex = 14;
			// 
			// debugTab
			// 
			this.debugTab.Controls.Add(this.debugButton9);
			this.debugTab.Controls.Add(this.clearLogButton);
			this.debugTab.Controls.Add(this.debugPanel);
			this.debugTab.Controls.Add(this.debugButton5);
			this.debugTab.Controls.Add(this.logTextBox);
			this.debugTab.Controls.Add(this.debugButton4);
			this.debugTab.Controls.Add(this.debugButton3);
			this.debugTab.Controls.Add(this.debugButton2);
			this.debugTab.Controls.Add(this.debugButton1);
			this.debugTab.Controls.Add(this.debugTextBox1);
			this.debugTab.Controls.Add(this.debugTextBox2);
			this.debugTab.HorizontalScrollbarBarColor = true;
			this.debugTab.HorizontalScrollbarHighlightOnWheel = false;
			this.debugTab.HorizontalScrollbarSize = 12;
			this.debugTab.Location = new System.Drawing.Point(4, 39);
			this.debugTab.Margin = new System.Windows.Forms.Padding(4);
			this.debugTab.Name = StringTable.GetString387();
			this.debugTab.Padding = new System.Windows.Forms.Padding(4);
			this.debugTab.Size = new System.Drawing.Size(1005, 596);
			this.debugTab.TabIndex = 3;
			this.debugTab.Text = StringTable.GetString510();
			this.debugTab.VerticalScrollbarBarColor = true;
			this.debugTab.VerticalScrollbarHighlightOnWheel = false;
			this.debugTab.VerticalScrollbarSize = 13;
			// 
			// debugButton9
			// 
			this.debugButton9.Location = new System.Drawing.Point(385, 185);
			this.debugButton9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugButton9.Name = StringTable.GetString511();
			this.debugButton9.Size = new System.Drawing.Size(84, 23);
			this.debugButton9.TabIndex = 22;
			this.debugButton9.Text = StringTable.GetString512();
			this.debugButton9.UseSelectable = true;
			this.debugButton9.Click += new System.EventHandler(this.DebugButton9_Click);
			// 
			// clearLogButton
			// 
			this.clearLogButton.Location = new System.Drawing.Point(683, 335);
			this.clearLogButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.clearLogButton.Name = StringTable.GetString513();
			this.clearLogButton.Size = new System.Drawing.Size(75, 23);
			this.clearLogButton.TabIndex = 22;
			this.clearLogButton.Text = StringTable.GetString514();
			this.clearLogButton.UseSelectable = true;
			this.clearLogButton.Click += new System.EventHandler(this.ClearLog_Click);
			// 
			// debugPanel
			// 
			this.debugPanel.Controls.Add(this.debugLabel2);
			this.debugPanel.Controls.Add(this.debugToggle2);
			this.debugPanel.Controls.Add(this.debugLabel3);
			this.debugPanel.Controls.Add(this.debugLabel1);
			this.debugPanel.Controls.Add(this.debugToggle1);
			this.debugPanel.Controls.Add(this.debugButton7);
			this.debugPanel.Controls.Add(this.debugButton8);
			this.debugPanel.Controls.Add(this.debugTextBox3);
			this.debugPanel.Controls.Add(this.debugButton6);
			this.debugPanel.Controls.Add(this.serviceCodeLabel);
			this.debugPanel.Controls.Add(this.serviceCodeTextBox);
			this.debugPanel.HorizontalScrollbarBarColor = true;
			this.debugPanel.HorizontalScrollbarHighlightOnWheel = false;
			this.debugPanel.HorizontalScrollbarSize = 10;
			this.debugPanel.Location = new System.Drawing.Point(7, 158);
			this.debugPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugPanel.Name = StringTable.GetString515();
			this.debugPanel.Size = new System.Drawing.Size(465, 167);
			this.debugPanel.TabIndex = 14;
			this.debugPanel.VerticalScrollbarBarColor = true;
			this.debugPanel.VerticalScrollbarHighlightOnWheel = false;
			this.debugPanel.VerticalScrollbarSize = 11;
			// 
			// debugLabel2
			// 
			this.debugLabel2.AutoSize = true;
			this.debugLabel2.Location = new System.Drawing.Point(403, 101);
			this.debugLabel2.Name = StringTable.GetString516();
			this.debugLabel2.Size = new System.Drawing.Size(40, 20);
			this.debugLabel2.TabIndex = 21;
			this.debugLabel2.Text = StringTable.GetString517();
			// 
			// debugToggle2
			// 
			this.debugToggle2.AutoSize = true;
			this.debugToggle2.DisplayStatus = false;
			this.debugToggle2.Location = new System.Drawing.Point(347, 100);
			this.debugToggle2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugToggle2.Name = StringTable.GetString518();
			this.debugToggle2.Size = new System.Drawing.Size(50, 21);
			this.debugToggle2.TabIndex = 20;
			this.debugToggle2.Text = StringTable.GetString493();
			this.debugToggle2.UseSelectable = true;
			this.debugToggle2.CheckedChanged += new System.EventHandler(this.DebugToggle2_CheckedChanged);
			// 
			// debugLabel3
			// 
			this.debugLabel3.AutoSize = true;
			this.debugLabel3.Location = new System.Drawing.Point(307, 128);
			this.debugLabel3.Name = StringTable.GetString519();
			this.debugLabel3.Size = new System.Drawing.Size(33, 20);
			this.debugLabel3.TabIndex = 15;
			this.debugLabel3.Text = StringTable.GetString489();
			// 
			// debugLabel1
			// 
			this.debugLabel1.AutoSize = true;
			this.debugLabel1.Location = new System.Drawing.Point(403, 126);
			this.debugLabel1.Name = StringTable.GetString520();
			this.debugLabel1.Size = new System.Drawing.Size(26, 20);
			this.debugLabel1.TabIndex = 15;
			this.debugLabel1.Text = StringTable.GetString491();
			// 
			// debugToggle1
			// 
			this.debugToggle1.AutoSize = true;
			this.debugToggle1.DisplayStatus = false;
			this.debugToggle1.Location = new System.Drawing.Point(347, 127);
			this.debugToggle1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugToggle1.Name = StringTable.GetString521();
			this.debugToggle1.Size = new System.Drawing.Size(50, 21);
			this.debugToggle1.TabIndex = 19;
			this.debugToggle1.Text = StringTable.GetString493();
			this.debugToggle1.UseSelectable = true;
			// 
			// debugButton7
			// 
			this.debugButton7.Location = new System.Drawing.Point(256, 26);
			this.debugButton7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugButton7.Name = StringTable.GetString522();
			this.debugButton7.Size = new System.Drawing.Size(111, 23);
			this.debugButton7.TabIndex = 18;
			this.debugButton7.Text = StringTable.GetString523();
			this.debugButton7.UseSelectable = true;
			this.debugButton7.Click += new System.EventHandler(this.DebugButton7_Click);
			// 
			// debugButton8
			// 
			this.debugButton8.Location = new System.Drawing.Point(136, 26);
			this.debugButton8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugButton8.Name = StringTable.GetString524();
			this.debugButton8.Size = new System.Drawing.Size(115, 23);
			this.debugButton8.TabIndex = 17;
			this.debugButton8.Text = StringTable.GetString525();
			this.debugButton8.UseSelectable = true;
			this.debugButton8.Click += new System.EventHandler(this.DebugButton8_Click);
			// 
			// debugTextBox3
			// 
			// 
			// 
			// 
			this.debugTextBox3.CustomButton.Image = null;
			this.debugTextBox3.CustomButton.Location = new System.Drawing.Point(180, 2);
			this.debugTextBox3.CustomButton.Name = StringTable.GetString9();
			this.debugTextBox3.CustomButton.Size = new System.Drawing.Size(89, 89);
			this.debugTextBox3.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.debugTextBox3.CustomButton.TabIndex = 1;
			this.debugTextBox3.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.debugTextBox3.CustomButton.UseSelectable = true;
			this.debugTextBox3.CustomButton.Visible = false;
			this.debugTextBox3.Lines = new string[0];
			this.debugTextBox3.Location = new System.Drawing.Point(15, 55);
			this.debugTextBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugTextBox3.MaxLength = 1000;
			this.debugTextBox3.Multiline = true;
			this.debugTextBox3.Name = StringTable.GetString526();
			this.debugTextBox3.PasswordChar = '\0';
			this.debugTextBox3.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.debugTextBox3.SelectedText = StringTable.GetString9();
			this.debugTextBox3.SelectionLength = 0;
			this.debugTextBox3.SelectionStart = 0;
			this.debugTextBox3.ShortcutsEnabled = true;
			this.debugTextBox3.Size = new System.Drawing.Size(272, 94);
			this.debugTextBox3.TabIndex = 15;
			this.debugTextBox3.UseSelectable = true;
			this.debugTextBox3.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.debugTextBox3.WaterMarkFont = new System.Drawing.Font(StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// debugButton6
			// 
			this.debugButton6.Location = new System.Drawing.Point(315, 65);
			this.debugButton6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugButton6.Name = StringTable.GetString527();
			this.debugButton6.Size = new System.Drawing.Size(75, 23);
			this.debugButton6.TabIndex = 15;
			this.debugButton6.Text = StringTable.GetString528();
			this.debugButton6.UseSelectable = true;
			this.debugButton6.Click += new System.EventHandler(this.DebugButton6_Click);
			// 
			// serviceCodeLabel
			// 
			this.serviceCodeLabel.AutoSize = true;
			this.serviceCodeLabel.Location = new System.Drawing.Point(13, 1);
			this.serviceCodeLabel.Name = StringTable.GetString529();
			this.serviceCodeLabel.Size = new System.Drawing.Size(22, 20);
			this.serviceCodeLabel.TabIndex = 15;
			this.serviceCodeLabel.Text = StringTable.GetString27();
			// 
			// serviceCodeTextBox
			// 
			// 
			// 
			// 
			this.serviceCodeTextBox.CustomButton.Image = null;
			this.serviceCodeTextBox.CustomButton.Location = new System.Drawing.Point(93, 1);
			this.serviceCodeTextBox.CustomButton.Name = StringTable.GetString9();
			this.serviceCodeTextBox.CustomButton.Size = new System.Drawing.Size(21, 21);
			this.serviceCodeTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.serviceCodeTextBox.CustomButton.TabIndex = 1;
			this.serviceCodeTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.serviceCodeTextBox.CustomButton.UseSelectable = true;
			this.serviceCodeTextBox.CustomButton.Visible = false;
			this.serviceCodeTextBox.Lines = new string[0];
			this.serviceCodeTextBox.Location = new System.Drawing.Point(15, 26);
			this.serviceCodeTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.serviceCodeTextBox.MaxLength = 4;
			this.serviceCodeTextBox.Name = StringTable.GetString530();
			this.serviceCodeTextBox.PasswordChar = '\0';
			this.serviceCodeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.serviceCodeTextBox.SelectedText = StringTable.GetString9();
			this.serviceCodeTextBox.SelectionLength = 0;
			this.serviceCodeTextBox.SelectionStart = 0;
			this.serviceCodeTextBox.ShortcutsEnabled = true;
			this.serviceCodeTextBox.Size = new System.Drawing.Size(115, 23);
			this.serviceCodeTextBox.TabIndex = 15;
			this.serviceCodeTextBox.UseSelectable = true;
			this.serviceCodeTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.serviceCodeTextBox.WaterMarkFont = new System.Drawing.Font(StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// debugButton5
			// 
			this.debugButton5.Location = new System.Drawing.Point(275, 55);
			this.debugButton5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugButton5.Name = StringTable.GetString531();
			this.debugButton5.Size = new System.Drawing.Size(75, 23);
			this.debugButton5.TabIndex = 13;
			this.debugButton5.Text = StringTable.GetString491();
			this.debugButton5.UseSelectable = true;
			this.debugButton5.Click += new System.EventHandler(this.DebugButton5_Click);
			// 
			// logTextBox
			// 
			// 
			// 
			// 
			this.logTextBox.CustomButton.Image = null;
			this.logTextBox.CustomButton.Location = new System.Drawing.Point(765, 2);
			this.logTextBox.CustomButton.Name = StringTable.GetString9();
			this.logTextBox.CustomButton.Size = new System.Drawing.Size(235, 235);
			this.logTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.logTextBox.CustomButton.TabIndex = 1;
			this.logTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.logTextBox.CustomButton.UseSelectable = true;
			this.logTextBox.CustomButton.Visible = false;
			this.logTextBox.Lines = new string[0];
			this.logTextBox.Location = new System.Drawing.Point(7, 374);
			this.logTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.logTextBox.MaxLength = 32767;
			this.logTextBox.Multiline = true;
			this.logTextBox.Name = StringTable.GetString532();
			this.logTextBox.PasswordChar = '\0';
			this.logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.logTextBox.SelectedText = StringTable.GetString9();
			this.logTextBox.SelectionLength = 0;
			this.logTextBox.SelectionStart = 0;
			this.logTextBox.ShortcutsEnabled = true;
			this.logTextBox.Size = new System.Drawing.Size(1003, 240);
			this.logTextBox.TabIndex = 8;
			this.logTextBox.UseSelectable = true;
			this.logTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.logTextBox.WaterMarkFont = new System.Drawing.Font(StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// debugButton4
			// 
			this.debugButton4.Location = new System.Drawing.Point(421, 55);
			this.debugButton4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugButton4.Name = StringTable.GetString533();
			this.debugButton4.Size = new System.Drawing.Size(75, 23);
			this.debugButton4.TabIndex = 7;
			this.debugButton4.Text = StringTable.GetString534();
			this.debugButton4.UseSelectable = true;
			this.debugButton4.Click += new System.EventHandler(this.DebugButton4_Click);
			// 
			// debugButton3
			// 
			this.debugButton3.Location = new System.Drawing.Point(461, 26);
			this.debugButton3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugButton3.Name = StringTable.GetString535();
			this.debugButton3.Size = new System.Drawing.Size(75, 23);
			this.debugButton3.TabIndex = 6;
			this.debugButton3.Text = StringTable.GetString536();
			this.debugButton3.UseSelectable = true;
			this.debugButton3.Click += new System.EventHandler(this.DebugButton3_Click);
			// 
			// debugButton2
			// 
			this.debugButton2.Location = new System.Drawing.Point(381, 26);
			this.debugButton2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugButton2.Name = StringTable.GetString537();
			this.debugButton2.Size = new System.Drawing.Size(75, 23);
			this.debugButton2.TabIndex = 5;
			this.debugButton2.Text = StringTable.GetString538();
			this.debugButton2.UseSelectable = true;
			this.debugButton2.Click += new System.EventHandler(this.DebugButton2_Click);
			// 
			// debugButton1
			// 
			this.debugButton1.Location = new System.Drawing.Point(275, 26);
			this.debugButton1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugButton1.Name = StringTable.GetString539();
			this.debugButton1.Size = new System.Drawing.Size(75, 23);
			this.debugButton1.TabIndex = 4;
			this.debugButton1.Text = StringTable.GetString489();
			this.debugButton1.UseSelectable = true;
			this.debugButton1.Click += new System.EventHandler(this.DebugButton1_Click);
			// 
			// debugTextBox1
			// 
			// 
			// 
			// 
			this.debugTextBox1.CustomButton.Image = null;
			this.debugTextBox1.CustomButton.Location = new System.Drawing.Point(93, 1);
			this.debugTextBox1.CustomButton.Name = StringTable.GetString9();
			this.debugTextBox1.CustomButton.Size = new System.Drawing.Size(21, 21);
			this.debugTextBox1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.debugTextBox1.CustomButton.TabIndex = 1;
			this.debugTextBox1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.debugTextBox1.CustomButton.UseSelectable = true;
			this.debugTextBox1.CustomButton.Visible = false;
			this.debugTextBox1.Lines = new string[0];
			this.debugTextBox1.Location = new System.Drawing.Point(143, 27);
			this.debugTextBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugTextBox1.MaxLength = 16;
			this.debugTextBox1.Name = StringTable.GetString540();
			this.debugTextBox1.PasswordChar = '\0';
			this.debugTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.debugTextBox1.SelectedText = StringTable.GetString9();
			this.debugTextBox1.SelectionLength = 0;
			this.debugTextBox1.SelectionStart = 0;
			this.debugTextBox1.ShortcutsEnabled = true;
			this.debugTextBox1.Size = new System.Drawing.Size(115, 23);
			this.debugTextBox1.TabIndex = 3;
			this.debugTextBox1.UseSelectable = true;
			this.debugTextBox1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.debugTextBox1.WaterMarkFont = new System.Drawing.Font(StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// debugTextBox2
			// 
			// 
			// 
			// 
			this.debugTextBox2.CustomButton.Image = null;
			this.debugTextBox2.CustomButton.Location = new System.Drawing.Point(93, 1);
			this.debugTextBox2.CustomButton.Name = StringTable.GetString9();
			this.debugTextBox2.CustomButton.Size = new System.Drawing.Size(21, 21);
			this.debugTextBox2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.debugTextBox2.CustomButton.TabIndex = 1;
			this.debugTextBox2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.debugTextBox2.CustomButton.UseSelectable = true;
			this.debugTextBox2.CustomButton.Visible = false;
			this.debugTextBox2.Lines = new string[0];
			this.debugTextBox2.Location = new System.Drawing.Point(21, 27);
			this.debugTextBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.debugTextBox2.MaxLength = 4;
			this.debugTextBox2.Name = StringTable.GetString541();
			this.debugTextBox2.PasswordChar = '\0';
			this.debugTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.debugTextBox2.SelectedText = StringTable.GetString9();
			this.debugTextBox2.SelectionLength = 0;
			this.debugTextBox2.SelectionStart = 0;
			this.debugTextBox2.ShortcutsEnabled = true;
			this.debugTextBox2.Size = new System.Drawing.Size(115, 23);
			this.debugTextBox2.TabIndex = 2;
			this.debugTextBox2.UseSelectable = true;
			this.debugTextBox2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.debugTextBox2.WaterMarkFont = new System.Drawing.Font(StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// infoTab
			// 
			this.infoTab.HorizontalScrollbarBarColor = true;
			this.infoTab.HorizontalScrollbarHighlightOnWheel = false;
			this.infoTab.HorizontalScrollbarSize = 12;
			this.infoTab.Location = new System.Drawing.Point(4, 39);
			this.infoTab.Margin = new System.Windows.Forms.Padding(4);
			this.infoTab.Name = StringTable.GetString388();
			this.infoTab.Padding = new System.Windows.Forms.Padding(4);
			this.infoTab.Size = new System.Drawing.Size(1005, 596);
			this.infoTab.TabIndex = 1;
			this.infoTab.Text = StringTable.GetString542();
			this.infoTab.VerticalScrollbarBarColor = true;
			this.infoTab.VerticalScrollbarHighlightOnWheel = false;
			this.infoTab.VerticalScrollbarSize = 13;
			// 
			// MainForm
			// 
			this.AllowDrop = true;
			this.ClientSize = new System.Drawing.Size(1067, 738);
			this.Controls.Add(this.languageCombo);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.coverPanel);
			this.Controls.Add(this.mainTabs);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString34())));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.Name = StringTable.GetString543();
			this.Padding = new System.Windows.Forms.Padding(27, 74, 27, 25);
			this.Resizable = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = StringTable.GetString544();
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
			this.SettingsTab.ResumeLayout(false);
			this.SettingsTab.PerformLayout();
			this.WaitPanel.ResumeLayout(false);
			this.WaitPanel.PerformLayout();
			this.coverPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.styleManager)).EndInit();
			this.mainTabs.ResumeLayout(false);
			this.modesTab.ResumeLayout(false);
			this.modesTab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModeGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogGrid)).EndInit();
			this.debugTab.ResumeLayout(false);
			this.debugPanel.ResumeLayout(false);
			this.debugPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
