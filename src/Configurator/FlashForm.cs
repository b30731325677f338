/*
 * Window that gets a firmware image and hands it to SerialFlasher to write over a serial port. The
 * update button picks one source in this order: the download url from UpdateInfo, a local file
 * path, or a firmware resource embedded for the chosen language. Every source ends up as the same
 * temp file, and StartFlashing checks its exact size before starting the flasher. The flasher runs
 * on its own thread and reports back through SetStatus, SetProgress and Quit, so the first two
 * marshal their updates to the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using StringResources;

namespace Configurator
{
  /// <summary>Окно приложения</summary>
  public class FlashForm : MetroForm
  {
    /// <summary>
    /// Set only by the UpdateInfo constructor. When it carries a url, UpdateButton_Click downloads
    /// the image instead of using a local or embedded one.
    /// </summary>
    private UpdateInfo updateInfo;
    /// <summary>Ссылка на форму с основными настройками и методами приложения</summary>
    public MainForm device;
    /// <summary>
    /// Set only by the file-path constructor, and used only when there is no download url.
    /// </summary>
    private string firmwarePath;
    /// <summary>
    /// Created by StartFlashing once the temp file passes the size check; its constructor starts
    /// the flashing thread.
    /// </summary>
    private SerialFlasher flasher;
    private IContainer components;
    private MetroLabel readingCaptionLabel;
    private MetroLabel versionCaptionLabel;
    private MetroLabel readingLabel;
    private MetroLabel versionLabel;
    private MetroButton updateButton;
    private MetroProgressBar progressBar;
    private MetroButton closeButton;
    private MetroLabel statusCaptionLabel;
    private MetroLabel statusLabel;
    private MetroTextBox logTextBox;
    private GroupBox languageGroupBox;
    private MetroRadioButton italianRadioButton;
    private MetroRadioButton englishRadioButton;
    private MetroRadioButton russianRadioButton;
    /// <summary>
    /// The one working copy of the image, kept in the user's temp directory. All three sources
    /// write here, and SerialFlasher reads pages from it.
    /// </summary>
    private string tempFilePath = Path.GetTempPath() + StringTable.GetString585();

    /// <summary>Конструктор окна обновления приложения</summary>
    public FlashForm(MainForm app, UpdateInfo NewVersion) : this(app)
    {
      // A null update leaves nothing to download, so the user is told and the window closes.
      if (NewVersion != null)
      {
        this.updateInfo = NewVersion;
        this.versionLabel.Text = NewVersion.version.ToString(StringTable.GetString580(), (IFormatProvider) CultureInfo.InvariantCulture);
        this.logTextBox.Text = StringTable.GetString581() + NewVersion.log;
      }
      else
      {
        int num = (int) MessageBox.Show(StringTable.GetString582());
        this.Close();
      }
    }

    /// <summary>Конструктор окна обновления приложения</summary>
    public FlashForm(MainForm app, string fw) : this(app)
    {
      this.firmwarePath = fw;
      // The language choice only picks the embedded or downloaded image, so it is hidden when a
      // file is supplied.
      this.languageGroupBox.Visible = false;
      this.versionLabel.Text = StringTable.GetString583();
      this.logTextBox.Text = StringTable.GetString584();
    }

    /// <summary>Конструктор окна обновления приложения</summary>
    public FlashForm(MainForm app)
    {
      // Both other constructors chain here. Every window therefore locks the main form's settings
      // and shows the reading and expected version before those constructors override the version
      // and log text.
      this.InitializeComponent();
      this.device = app;
      app.LockSettings();
      this.readingLabel.Text = app.ReadingText;
      this.versionLabel.Text = this.device.ExpectedVersion.ToString(StringTable.GetString580(), (IFormatProvider) CultureInfo.InvariantCulture);
      this.logTextBox.Text = this.device.ClientId;
    }

    private void FlashForm_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Exits the whole application, not just this window. The form has no control box, so this
    /// button is the only close control.
    /// </summary>
    private void CloseButton_Click(object sender, EventArgs e) => Application.Exit();

    private void UpdateButton_Click(object sender, EventArgs e)
    {
      // Disabled so a second click cannot start a second download or flasher. The error paths in
      // DownloadFirmware, Download_Completed and StartFlashing turn it back on.
      this.updateButton.Enabled = false;
      if (this.updateInfo != null && this.updateInfo.url != null)
      {
        this.DownloadFirmware(this.updateInfo.url);
      }
      else
      {
        if (this.firmwarePath != null)
        {
          this.CopyLocalFirmware();
          return;
        }
        // With neither a url nor a file, the image for the checked language comes from resources.
        // Russian is the default because its radio button starts checked.
        this.WriteEmbeddedFirmware();
      }
    }

    private void WriteEmbeddedFirmware()
    {
      byte[] bytes;
      if (this.englishRadioButton.Checked)
        bytes = global::mibeRio.Properties.Resources.FirmwareEnglish;
      else if (this.italianRadioButton.Checked)
        bytes = global::mibeRio.Properties.Resources.FirmwareItalian;
      else
        bytes = global::mibeRio.Properties.Resources.FirmwareRussian;
      // WriteAllBytes replaces any earlier temp file, so no delete is needed here, unlike the copy
      // and download paths.
      File.WriteAllBytes(this.tempFilePath, bytes);
      this.StartFlashing();
    }

    private void CopyLocalFirmware()
    {
      // File.Copy without overwrite throws if the target exists, hence the delete first.
      if (File.Exists(this.tempFilePath))
        File.Delete(this.tempFilePath);
      File.Copy(this.firmwarePath, this.tempFilePath);
      Console.WriteLine(StringTable.GetString586() + this.tempFilePath);
      this.StartFlashing();
    }

    private void DownloadFirmware(string url)
    {
      if (File.Exists(this.tempFilePath))
        File.Delete(this.tempFilePath);
      // Only urls with the expected prefix are accepted; any other url gets a message box and
      // nothing is downloaded.
      if (url != null && url.StartsWith(StringTable.GetString587()))
      {
        string language = StringTable.GetString588();
        if (this.englishRadioButton.Checked)
          language = StringTable.GetString589();
        else if (this.italianRadioButton.Checked)
          language = StringTable.GetString590();
        // The language code is inserted in front of each occurrence of the marker substring, so
        // one url template serves all three languages. The code set at the start is used when
        // neither English nor Italian is checked.
        url = url.Replace(StringTable.GetString424(), language + StringTable.GetString424());
        if (MainForm.IsInternetAvailable())
        {
          try
          {
            using (WebClient webClient = new WebClient())
            {
              webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.Download_ProgressChanged);
              // The download runs asynchronously. Progress updates the bar and status, and
              // completion, whether success or error, is handled in Download_Completed.
              webClient.DownloadFileAsync(new Uri(url), this.tempFilePath);
              webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.Download_Completed);
            }
          }
          catch (Exception ex)
          {
            this.updateButton.Enabled = true;
            int num = (int) MessageBox.Show(StringTable.GetString591() + ex.Message);
          }
        }
        else
        {
          this.SetStatus(StringTable.GetString592());
        }
      }
      else
      {
        int num1 = (int) MessageBox.Show(StringTable.GetString593());
      }
    }

    /// <summary>Вывод текста в панель статуса</summary>
    public void SetStatus(string text)
    {
      // SerialFlasher calls this from its worker thread, so the label update is marshalled to the
      // UI thread when needed.
      if (this.statusLabel.InvokeRequired)
        this.statusLabel.Invoke((MethodInvoker) (() => this.statusLabel.Text = text));
      else
        this.statusLabel.Text = text;
    }

    /// <summary>
    /// On error the button is re-enabled so the user can retry. On success the downloaded file goes
    /// straight to the size check in StartFlashing.
    /// </summary>
    private void Download_Completed(object sender, AsyncCompletedEventArgs e)
    {
      if (e.Error != null)
      {
        this.updateButton.Enabled = true;
        int num = (int) MessageBox.Show(StringTable.GetString591() + e.Error.Message);
        return;
      }
      this.SetStatus(StringTable.GetString594());
      this.StartFlashing();
    }

    private void StartFlashing()
    {
      Console.WriteLine(StringTable.GetString595());
      // Any image whose length is not exactly 102413 bytes is rejected before the port is touched,
      // which also catches a truncated download.
      if (!File.Exists(this.tempFilePath) || new FileInfo(this.tempFilePath).Length != 102413L)
      {
        this.updateButton.Enabled = true;
        int num = (int) MessageBox.Show(StringTable.GetString596());
      }
      else
      {
        Console.WriteLine(StringTable.GetString597());
        this.flasher = new SerialFlasher(this, this.tempFilePath);
      }
    }

    /// <summary>
    /// Информация о прогрессе обновления.
    /// </summary>
    internal void SetProgress(int done, int all)
    {
      // Maximum is fixed at 49, the number of pages SerialFlasher writes, so done runs from 0 to
      // 49. For example, after page index 23 the bar shows 24 of 49.
      if (this.progressBar.InvokeRequired)
      {
        this.progressBar.Invoke((MethodInvoker) (() =>
        {
          this.progressBar.Value = done;
          this.progressBar.Maximum = 49;
        }));
      }
      else
      {
        this.progressBar.Value = done;
        this.progressBar.Maximum = 49;
      }
    }

    private void Download_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
    {
      this.SetStatus(StringTable.GetString598() + e.ProgressPercentage.ToString() + StringTable.GetString599());
      // Download percentages (0 to 100) go straight into the same bar that the flasher later
      // drives on its 0 to 49 scale.
      this.progressBar.Value = e.ProgressPercentage;
    }

    /// <summary>Отмена обновления. Закрытие приложения.</summary>
    internal void Quit() => Environment.Exit(0);

    /// <summary>Clean up any resources being used.</summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.readingCaptionLabel = new MetroLabel();
      this.versionCaptionLabel = new MetroLabel();
      this.readingLabel = new MetroLabel();
      this.versionLabel = new MetroLabel();
      this.updateButton = new MetroButton();
      this.progressBar = new MetroProgressBar();
      this.closeButton = new MetroButton();
      this.statusCaptionLabel = new MetroLabel();
      this.statusLabel = new MetroLabel();
      this.logTextBox = new MetroTextBox();
      this.languageGroupBox = new GroupBox();
      this.russianRadioButton = new MetroRadioButton();
      this.englishRadioButton = new MetroRadioButton();
      this.italianRadioButton = new MetroRadioButton();
      this.languageGroupBox.SuspendLayout();
      this.SuspendLayout();
      this.readingCaptionLabel.AutoSize = true;
      this.readingCaptionLabel.Location = new Point(28, 86);
      this.readingCaptionLabel.Name = StringTable.GetString12();
      this.readingCaptionLabel.Size = new Size(117, 20);
      this.readingCaptionLabel.TabIndex = 0;
      this.readingCaptionLabel.Text = StringTable.GetString600();
      this.versionCaptionLabel.AutoSize = true;
      this.versionCaptionLabel.Location = new Point(29, 106);
      this.versionCaptionLabel.Name = StringTable.GetString459();
      this.versionCaptionLabel.Size = new Size(100, 20);
      this.versionCaptionLabel.TabIndex = 1;
      this.versionCaptionLabel.Text = StringTable.GetString601();
      this.readingLabel.AutoSize = true;
      this.readingLabel.Location = new Point(151, 86);
      this.readingLabel.Name = StringTable.GetString602();
      this.readingLabel.Size = new Size(38, 20);
      this.readingLabel.TabIndex = 2;
      this.readingLabel.Text = StringTable.GetString603();
      this.versionLabel.AutoSize = true;
      this.versionLabel.Location = new Point(151, 106);
      this.versionLabel.Name = StringTable.GetString604();
      this.versionLabel.Size = new Size(38, 20);
      this.versionLabel.TabIndex = 3;
      this.versionLabel.Text = StringTable.GetString603();
      this.updateButton.FontSize = MetroButtonSize.Tall;
      this.updateButton.Location = new Point(371, 215);
      this.updateButton.Margin = new Padding(3, 2, 3, 2);
      this.updateButton.Name = StringTable.GetString605();
      this.updateButton.Size = new Size(160, 44);
      this.updateButton.TabIndex = 4;
      this.updateButton.Text = StringTable.GetString606();
      this.updateButton.UseSelectable = true;
      this.updateButton.Click += new EventHandler(this.UpdateButton_Click);
      this.progressBar.Location = new Point(24, 178);
      this.progressBar.Margin = new Padding(3, 2, 3, 2);
      this.progressBar.Name = StringTable.GetString607();
      this.progressBar.Size = new Size(507, 23);
      this.progressBar.TabIndex = 5;
      this.closeButton.Location = new Point(507, 20);
      this.closeButton.Margin = new Padding(3, 2, 3, 2);
      this.closeButton.Name = StringTable.GetString608();
      this.closeButton.Size = new Size(27, 23);
      this.closeButton.TabIndex = 6;
      this.closeButton.Text = StringTable.GetString609();
      this.closeButton.UseSelectable = true;
      this.closeButton.Click += new EventHandler(this.CloseButton_Click);
      this.statusCaptionLabel.AutoSize = true;
      this.statusCaptionLabel.Location = new Point(23, 241);
      this.statusCaptionLabel.Name = StringTable.GetString456();
      this.statusCaptionLabel.Size = new Size(54, 20);
      this.statusCaptionLabel.TabIndex = 7;
      this.statusCaptionLabel.Text = StringTable.GetString610();
      this.statusLabel.AutoSize = true;
      this.statusLabel.Location = new Point(83, 241);
      this.statusLabel.Name = StringTable.GetString611();
      this.statusLabel.Size = new Size(12, 20);
      this.statusLabel.TabIndex = 8;
      this.statusLabel.Text = StringTable.GetString612();
      this.logTextBox.CustomButton.Image = (Image) null;
      this.logTextBox.CustomButton.Location = new Point(329, 2);
      this.logTextBox.CustomButton.Margin = new Padding(4);
      this.logTextBox.CustomButton.Name = StringTable.GetString9();
      this.logTextBox.CustomButton.Size = new Size(175, 175);
      this.logTextBox.CustomButton.Style = MetroColorStyle.Blue;
      this.logTextBox.CustomButton.TabIndex = 1;
      this.logTextBox.CustomButton.Theme = MetroThemeStyle.Light;
      this.logTextBox.CustomButton.UseSelectable = true;
      this.logTextBox.CustomButton.Visible = false;
      this.logTextBox.Lines = new string[0];
      this.logTextBox.Location = new Point(24, 265);
      this.logTextBox.Margin = new Padding(4);
      this.logTextBox.MaxLength = 32767;
      this.logTextBox.Multiline = true;
      this.logTextBox.Name = StringTable.GetString613();
      this.logTextBox.PasswordChar = char.MinValue;
      this.logTextBox.ScrollBars = ScrollBars.None;
      this.logTextBox.SelectedText = StringTable.GetString9();
      this.logTextBox.SelectionLength = 0;
      this.logTextBox.SelectionStart = 0;
      this.logTextBox.ShortcutsEnabled = true;
      this.logTextBox.Size = new Size(507, 180);
      this.logTextBox.TabIndex = 9;
      this.logTextBox.UseSelectable = true;
      this.logTextBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
      this.logTextBox.WaterMarkFont = new Font(StringTable.GetString11(), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
      this.languageGroupBox.Controls.Add((Control) this.italianRadioButton);
      this.languageGroupBox.Controls.Add((Control) this.englishRadioButton);
      this.languageGroupBox.Controls.Add((Control) this.russianRadioButton);
      this.languageGroupBox.Font = new Font(StringTable.GetString11(), 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
      this.languageGroupBox.Location = new Point(331, 64);
      this.languageGroupBox.Name = StringTable.GetString614();
      this.languageGroupBox.Size = new Size(200, 100);
      this.languageGroupBox.TabIndex = 10;
      this.languageGroupBox.TabStop = false;
      this.languageGroupBox.Text = StringTable.GetString615();
      this.russianRadioButton.AutoSize = true;
      this.russianRadioButton.Checked = true;
      this.russianRadioButton.Location = new Point(20, 22);
      this.russianRadioButton.Name = StringTable.GetString616();
      this.russianRadioButton.Size = new Size(69, 17);
      this.russianRadioButton.TabIndex = 0;
      this.russianRadioButton.Text = StringTable.GetString379();
      this.russianRadioButton.UseSelectable = true;
      this.englishRadioButton.AutoSize = true;
      this.englishRadioButton.Location = new Point(20, 45);
      this.englishRadioButton.Name = StringTable.GetString617();
      this.englishRadioButton.Size = new Size(65, 17);
      this.englishRadioButton.TabIndex = 1;
      this.englishRadioButton.Text = StringTable.GetString380();
      this.englishRadioButton.UseSelectable = true;
      this.italianRadioButton.AutoSize = true;
      this.italianRadioButton.Location = new Point(20, 68);
      this.italianRadioButton.Name = StringTable.GetString618();
      this.italianRadioButton.Size = new Size(58, 17);
      this.italianRadioButton.TabIndex = 2;
      this.italianRadioButton.Text = StringTable.GetString619();
      this.italianRadioButton.UseSelectable = true;
      this.AutoScaleDimensions = new SizeF(8f, 16f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(597, 494);
      this.ControlBox = false;
      this.Controls.Add((Control) this.languageGroupBox);
      this.Controls.Add((Control) this.logTextBox);
      this.Controls.Add((Control) this.statusLabel);
      this.Controls.Add((Control) this.statusCaptionLabel);
      this.Controls.Add((Control) this.closeButton);
      this.Controls.Add((Control) this.progressBar);
      this.Controls.Add((Control) this.updateButton);
      this.Controls.Add((Control) this.versionLabel);
      this.Controls.Add((Control) this.readingLabel);
      this.Controls.Add((Control) this.versionCaptionLabel);
      this.Controls.Add((Control) this.readingCaptionLabel);
      this.Margin = new Padding(3, 2, 3, 2);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = StringTable.GetString620();
      this.Padding = new Padding(20, 74, 20, 20);
      this.Resizable = false;
      this.ShowInTaskbar = false;
      this.Text = StringTable.GetString621();
      this.Load += new EventHandler(this.FlashForm_Load);
      this.languageGroupBox.ResumeLayout(false);
      this.languageGroupBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
