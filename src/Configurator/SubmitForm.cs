/*
 * Dialog that takes a code for a MainForm, either typed in or fetched online. The constructor
 * shows the device's ActivationCode. The submit button passes typed text of at least 32 characters
 * to MainForm.OnStatusReceived. The online button posts the activation code to a URL from the
 * resources and passes the reply on under the same length rule.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using MetroFramework.Forms;
using System.IO;
using System.Windows.Forms;

namespace Configurator
{
    public class SubmitForm : MetroForm
    {
        /// <summary>
        /// The parameterless constructor builds no controls and sets no MainForm.
        /// </summary>
        public SubmitForm()
        {
        }

        public SubmitForm(MainForm device)
        {
            mainForm = device;
            InitializeComponent();
            if (device != null)
            {
                serviceCodeTextBox.Text = device.ActivationCode;
            }
            this.TopLevel = true;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            string hex = codeTextBox.Text;
            // Only the length is checked: 31 characters are rejected with a message, while 32 or
            // more go to MainForm unchanged.
            if (hex.Length < 32)
            {
                MessageBox.Show(StringResources.StringTable.GetString0());
                return;
            }
            mainForm.OnStatusReceived(hex);
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnRequestOnlineClick(object sender, EventArgs e)
        {
            // The request runs synchronously, and exceptions from PostRequest are not caught here.
            // A reply under 32 characters is dropped without a message, and the form closes in
            // either case.
            string hex = PostRequest(StringResources.StringTable.GetString1(), StringResources.StringTable.GetString2() + mainForm.ActivationCode);
            if (hex.Length >= 32)
            {
                mainForm.OnStatusReceived(hex);
            }
            Close();
        }

        private static string PostRequest(string url, string body)
        {
            WebRequest req = WebRequest.Create(url);
            req.Method = StringResources.StringTable.GetString3();
            // Timeout is in milliseconds, so this is 100 seconds.
            req.Timeout = 100000;
            req.Headers.Add(StringResources.StringTable.GetString4(), StringResources.StringTable.GetString5());
            req.ContentType = StringResources.StringTable.GetString6();
            // The body is encoded with code page 1251, and ContentLength is the byte count rather
            // than the string length.
            byte[] sentData = Encoding.GetEncoding(1251).GetBytes((string) body);
            req.ContentLength = sentData.Length;
            Stream sendStream = req.GetRequestStream();
            sendStream.Write(sentData, 0, sentData.Length);
            sendStream.Close();
            // The reply is decoded as UTF-8 and read in 256-character chunks until Read returns 0.
            // For example, a 600-character reply arrives as 256, 256 and 88.
            StreamReader recvStream = new StreamReader(req.GetResponse().GetResponseStream(), Encoding.UTF8);
            char[] charBuffer = new char[256];
            int count = recvStream.Read(charBuffer, 0, 256);
            string hex = string.Empty;
            while (count > 0)
            {
                string str = new string(charBuffer, 0, count);
                hex += str;
                count = recvStream.Read(charBuffer, 0, 256);
            }

            return hex;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private MainForm mainForm;
        private IContainer components;
        private MetroFramework.Controls.MetroButton submitButton;
        private MetroFramework.Controls.MetroTextBox codeTextBox;
        private MetroFramework.Controls.MetroLabel codeLabel;
        private MetroFramework.Controls.MetroLabel serviceCodeLabel;
        private MetroFramework.Controls.MetroTextBox serviceCodeTextBox;
        private FontAwesome.Sharp.IconButton closeButton;
        private MetroFramework.Controls.MetroButton onlineButton;

        private void InitializeComponent()
        {
            submitButton = new MetroFramework.Controls.MetroButton();
            codeTextBox = new MetroFramework.Controls.MetroTextBox();
            codeLabel = new MetroFramework.Controls.MetroLabel();
            serviceCodeLabel = new MetroFramework.Controls.MetroLabel();
            serviceCodeTextBox = new MetroFramework.Controls.MetroTextBox();
            closeButton = new FontAwesome.Sharp.IconButton();
            onlineButton = new MetroFramework.Controls.MetroButton();
            SuspendLayout();
            submitButton.Location = new System.Drawing.Point(396, 130);
            submitButton.Name = StringResources.StringTable.GetString7();
            submitButton.Size = new System.Drawing.Size(104, 61);
            submitButton.TabIndex = 0;
            submitButton.Text = StringResources.StringTable.GetString8();
            submitButton.UseSelectable = true;
            submitButton.Click += new System.EventHandler(this.OnSubmitClick);
            codeTextBox.CustomButton.Image = null;
            codeTextBox.CustomButton.Location = new System.Drawing.Point(230, 1);
            codeTextBox.CustomButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            codeTextBox.CustomButton.Name = StringResources.StringTable.GetString9();
            codeTextBox.CustomButton.Size = new System.Drawing.Size(16, 17);
            codeTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            codeTextBox.CustomButton.TabIndex = 1;
            codeTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            codeTextBox.CustomButton.UseSelectable = true;
            codeTextBox.CustomButton.Visible = false;
            codeTextBox.Lines = new string[0];
            codeTextBox.Location = new System.Drawing.Point(62, 130);
            codeTextBox.MaxLength = 32767;
            codeTextBox.Name = StringResources.StringTable.GetString10();
            codeTextBox.PasswordChar = '\x0';
            codeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            codeTextBox.SelectedText = StringResources.StringTable.GetString9();
            codeTextBox.SelectionLength = 0;
            codeTextBox.SelectionStart = 0;
            codeTextBox.ShortcutsEnabled = true;
            codeTextBox.Size = new System.Drawing.Size(328, 23);
            codeTextBox.TabIndex = 1;
            codeTextBox.UseSelectable = true;
            codeTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            codeTextBox.WaterMarkFont = new System.Drawing.Font(StringResources.StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            codeLabel.AutoSize = true;
            codeLabel.Location = new System.Drawing.Point(52, 92);
            codeLabel.Name = StringResources.StringTable.GetString12();
            codeLabel.Size = new System.Drawing.Size(353, 20);
            codeLabel.TabIndex = 2;
            codeLabel.Text = StringResources.StringTable.GetString13();
            serviceCodeLabel.AutoSize = true;
            serviceCodeLabel.Location = new System.Drawing.Point(52, 172);
            serviceCodeLabel.Name = StringResources.StringTable.GetString14();
            serviceCodeLabel.Size = new System.Drawing.Size(55, 20);
            serviceCodeLabel.TabIndex = 3;
            serviceCodeLabel.Text = StringResources.StringTable.GetString15();
            serviceCodeTextBox.CustomButton.Image = null;
            serviceCodeTextBox.CustomButton.Location = new System.Drawing.Point(192, 1);
            serviceCodeTextBox.CustomButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            serviceCodeTextBox.CustomButton.Name = StringResources.StringTable.GetString9();
            serviceCodeTextBox.CustomButton.Size = new System.Drawing.Size(16, 17);
            serviceCodeTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            serviceCodeTextBox.CustomButton.TabIndex = 1;
            serviceCodeTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            serviceCodeTextBox.CustomButton.UseSelectable = true;
            serviceCodeTextBox.CustomButton.Visible = false;
            serviceCodeTextBox.Lines = new string[0];
            serviceCodeTextBox.Location = new System.Drawing.Point(112, 168);
            serviceCodeTextBox.MaxLength = 32767;
            serviceCodeTextBox.Name = StringResources.StringTable.GetString16();
            serviceCodeTextBox.PasswordChar = '\x0';
            serviceCodeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            serviceCodeTextBox.SelectedText = StringResources.StringTable.GetString9();
            serviceCodeTextBox.SelectionLength = 0;
            serviceCodeTextBox.SelectionStart = 0;
            serviceCodeTextBox.ShortcutsEnabled = true;
            serviceCodeTextBox.Size = new System.Drawing.Size(278, 23);
            serviceCodeTextBox.TabIndex = 4;
            serviceCodeTextBox.UseSelectable = true;
            serviceCodeTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            serviceCodeTextBox.WaterMarkFont = new System.Drawing.Font(StringResources.StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            closeButton.IconChar = FontAwesome.Sharp.IconChar.Times;
            closeButton.IconColor = System.Drawing.Color.Black;
            closeButton.IconFont = FontAwesome.Sharp.IconFont.Auto;
            closeButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            closeButton.Location = new System.Drawing.Point(511, 12);
            closeButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            closeButton.Name = StringResources.StringTable.GetString17();
            closeButton.Size = new System.Drawing.Size(40, 39);
            closeButton.TabIndex = 5;
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new System.EventHandler(this.OnCloseClick);
            onlineButton.Location = new System.Drawing.Point(62, 207);
            onlineButton.Name = StringResources.StringTable.GetString18();
            onlineButton.Size = new System.Drawing.Size(438, 61);
            onlineButton.TabIndex = 6;
            onlineButton.Text = StringResources.StringTable.GetString19();
            onlineButton.UseSelectable = true;
            onlineButton.Click += new System.EventHandler(this.OnRequestOnlineClick);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(560, 310);
            ControlBox = false;
            Controls.Add(onlineButton);
            Controls.Add(closeButton);
            Controls.Add(serviceCodeTextBox);
            Controls.Add(serviceCodeLabel);
            Controls.Add(codeLabel);
            Controls.Add(codeTextBox);
            Controls.Add(submitButton);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringResources.StringTable.GetString20();
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = StringResources.StringTable.GetString21();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
