/*
 * Shows the running version next to a newer one described by an AppVersionInfo, with its change
 * log and a home link, and downloads the update on request. The download button deletes any
 * earlier file at downloadPath and then fetches updateInfo.url there asynchronously. Progress
 * events drive the bar, and on success the completion handler starts a process and ends this one.
 * Both closing paths end the whole application, not just the form.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using MetroFramework.Forms;
using StringResources;

namespace Configurator
{
	public class UpdateForm : MetroForm
	{
		private AppVersionInfo updateInfo;

		/// <summary>
		/// Fixed when the form is built, from the working directory at that moment plus a
		/// string-table suffix; both the delete and the download use it.
		/// </summary>
		private string downloadPath = Directory.GetCurrentDirectory() + StringTable.GetString383();

		private IContainer components;

		private MetroFramework.Controls.MetroProgressBar metroProgressBar_Download;

		private MetroFramework.Controls.MetroLabel metroLabel_LAB1;

		private MetroFramework.Controls.MetroLabel metroLabel_ver;

		private MetroFramework.Controls.MetroLabel metroLabel_LAB2;

		private MetroFramework.Controls.MetroLabel metroLabel_NEWVER;

		private MetroFramework.Controls.MetroButton metroButton_Download;

		private MetroFramework.Controls.MetroLink metroLink_HomeLink;

		private MetroFramework.Controls.MetroLabel metroLabel_LAB3;

		private MetroFramework.Controls.MetroButton metroButton_close;

		private MetroFramework.Controls.MetroTextBox metroTextBox_log;

		public UpdateForm()
		{
			InitializeComponent();
			metroLabel_ver.Text = Application.ProductVersion;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the controls exist and show the
		/// current version before the update details fill them; info must not be null.
		/// </summary>
		public UpdateForm(AppVersionInfo info) : this()
		{
			updateInfo = info;
			this.metroLabel_NEWVER.Text = info.version;
			this.metroTextBox_log.Text = info.log;
			this.metroLink_HomeLink.Text = StringTable.GetString637();
		}

		private void metroButton_Download_Click(object sender, EventArgs e)
		{
			// Removes an earlier download first so the new file is written to an empty path.
			if (File.Exists(downloadPath))
			{
				File.Delete(downloadPath);
			}
			using (WebClient webClient = new WebClient())
			{
				webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(OnDownloadProgress);
				webClient.DownloadFileAsync(new Uri(updateInfo.url), downloadPath);
				webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(OnDownloadCompleted);
			}
		}

		private void OnDownloadCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// On failure the error text is shown and the form stays open, so the user can press
			// download again.
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message);
				return;
			}
			Console.WriteLine(StringTable.GetString638());
			Process.Start(StringTable.GetString639());
			Environment.Exit(0);
		}

		private void OnDownloadProgress(object sender, DownloadProgressChangedEventArgs e)
		{
			this.metroProgressBar_Download.Value = e.ProgressPercentage;
		}

		private void metroLink_HomeLink_Click(object sender, EventArgs e)
		{
			Process.Start(StringTable.GetString637());
		}

		/// <summary>
		/// Closing the form ends the whole application's message loop rather than returning to
		/// another window.
		/// </summary>
		private void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			Application.Exit();
		}

		private void metroButton_close_Click(object sender, EventArgs e)
		{
			Environment.Exit(0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.metroProgressBar_Download = new MetroFramework.Controls.MetroProgressBar();
			this.metroLabel_LAB1 = new MetroFramework.Controls.MetroLabel();
			this.metroLabel_ver = new MetroFramework.Controls.MetroLabel();
			this.metroLabel_LAB2 = new MetroFramework.Controls.MetroLabel();
			this.metroLabel_NEWVER = new MetroFramework.Controls.MetroLabel();
			this.metroButton_Download = new MetroFramework.Controls.MetroButton();
			this.metroLink_HomeLink = new MetroFramework.Controls.MetroLink();
			this.metroLabel_LAB3 = new MetroFramework.Controls.MetroLabel();
			this.metroButton_close = new MetroFramework.Controls.MetroButton();
			this.metroTextBox_log = new MetroFramework.Controls.MetroTextBox();
			SuspendLayout();
			metroProgressBar_Download.Location = new System.Drawing.Point(16, 184);
			metroProgressBar_Download.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			metroProgressBar_Download.Name = StringResources.StringTable.GetString640();
			metroProgressBar_Download.Size = new System.Drawing.Size(459, 41);
			metroProgressBar_Download.TabIndex = 0;
			metroLabel_LAB1.AutoSize = true;
			metroLabel_LAB1.Location = new System.Drawing.Point(23, 60);
			metroLabel_LAB1.Name = StringResources.StringTable.GetString12();
			metroLabel_LAB1.Size = new System.Drawing.Size(110, 19);
			metroLabel_LAB1.TabIndex = 1;
			metroLabel_LAB1.Text = StringResources.StringTable.GetString600();
			metroLabel_ver.AutoSize = true;
			metroLabel_ver.Location = new System.Drawing.Point(147, 59);
			metroLabel_ver.Name = StringResources.StringTable.GetString641();
			metroLabel_ver.Size = new System.Drawing.Size(44, 19);
			metroLabel_ver.TabIndex = 2;
			metroLabel_ver.Text = StringResources.StringTable.GetString642();
			metroLabel_LAB2.AutoSize = true;
			metroLabel_LAB2.Location = new System.Drawing.Point(40, 80);
			metroLabel_LAB2.Name = StringResources.StringTable.GetString459();
			metroLabel_LAB2.Size = new System.Drawing.Size(97, 19);
			metroLabel_LAB2.TabIndex = 3;
			metroLabel_LAB2.Text = StringResources.StringTable.GetString601();
			metroLabel_NEWVER.AutoSize = true;
			metroLabel_NEWVER.Location = new System.Drawing.Point(147, 85);
			metroLabel_NEWVER.Name = StringResources.StringTable.GetString643();
			metroLabel_NEWVER.Size = new System.Drawing.Size(44, 19);
			metroLabel_NEWVER.TabIndex = 4;
			metroLabel_NEWVER.Text = StringResources.StringTable.GetString642();
			metroButton_Download.FontSize = MetroFramework.MetroButtonSize.Tall;
			metroButton_Download.Location = new System.Drawing.Point(213, 64);
			metroButton_Download.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			metroButton_Download.Name = StringResources.StringTable.GetString644();
			metroButton_Download.Size = new System.Drawing.Size(262, 41);
			metroButton_Download.TabIndex = 5;
			metroButton_Download.Text = StringResources.StringTable.GetString645();
			metroButton_Download.UseSelectable = true;
			metroButton_Download.Click += metroButton_Download_Click;
			metroLink_HomeLink.Location = new System.Drawing.Point(191, 108);
			metroLink_HomeLink.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			metroLink_HomeLink.Name = StringResources.StringTable.GetString646();
			metroLink_HomeLink.Size = new System.Drawing.Size(284, 23);
			metroLink_HomeLink.TabIndex = 6;
			metroLink_HomeLink.UseSelectable = true;
			metroLink_HomeLink.Click += metroLink_HomeLink_Click;
			metroLabel_LAB3.AutoSize = true;
			metroLabel_LAB3.Location = new System.Drawing.Point(23, 108);
			metroLabel_LAB3.Name = StringResources.StringTable.GetString456();
			metroLabel_LAB3.Size = new System.Drawing.Size(151, 19);
			metroLabel_LAB3.TabIndex = 7;
			metroLabel_LAB3.Text = StringResources.StringTable.GetString647();
			metroButton_close.Location = new System.Drawing.Point(465, 18);
			metroButton_close.Name = StringResources.StringTable.GetString605();
			metroButton_close.Size = new System.Drawing.Size(25, 24);
			metroButton_close.TabIndex = 8;
			metroButton_close.Text = StringResources.StringTable.GetString648();
			metroButton_close.UseSelectable = true;
			metroButton_close.Click += metroButton_close_Click;
			metroTextBox_log.CustomButton.Image = null;
			metroTextBox_log.CustomButton.Location = new System.Drawing.Point(391, 2);
			metroTextBox_log.CustomButton.Name = StringResources.StringTable.GetString9();
			metroTextBox_log.CustomButton.Size = new System.Drawing.Size(65, 65);
			metroTextBox_log.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			metroTextBox_log.CustomButton.TabIndex = 1;
			metroTextBox_log.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			metroTextBox_log.CustomButton.UseSelectable = true;
			metroTextBox_log.CustomButton.Visible = false;
			metroTextBox_log.Lines = new string[] { StringResources.StringTable.GetString649() };
			metroTextBox_log.Location = new System.Drawing.Point(16, 231);
			metroTextBox_log.MaxLength = 32767;
			metroTextBox_log.Multiline = true;
			metroTextBox_log.Name = StringResources.StringTable.GetString650();
			metroTextBox_log.PasswordChar = '\0';
			metroTextBox_log.ScrollBars = System.Windows.Forms.ScrollBars.None;
			metroTextBox_log.SelectedText = StringResources.StringTable.GetString9();
			metroTextBox_log.SelectionLength = 0;
			metroTextBox_log.SelectionStart = 0;
			metroTextBox_log.ShortcutsEnabled = true;
			metroTextBox_log.Size = new System.Drawing.Size(459, 70);
			metroTextBox_log.TabIndex = 9;
			metroTextBox_log.Text = StringResources.StringTable.GetString649();
			metroTextBox_log.UseSelectable = true;
			metroTextBox_log.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
			metroTextBox_log.WaterMarkFont = new System.Drawing.Font(StringResources.StringTable.GetString11(), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(498, 333);
			ControlBox = false;
			Controls.Add(metroTextBox_log);
			Controls.Add(metroButton_close);
			Controls.Add(metroLabel_LAB3);
			Controls.Add(metroLink_HomeLink);
			Controls.Add(metroButton_Download);
			Controls.Add(metroLabel_NEWVER);
			Controls.Add(metroLabel_LAB2);
			Controls.Add(metroLabel_ver);
			Controls.Add(metroLabel_LAB1);
			Controls.Add(metroProgressBar_Download);
			Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = StringResources.StringTable.GetString651();
			Padding = new System.Windows.Forms.Padding(20, 74, 20, 20);
			Resizable = false;
			ShowInTaskbar = false;
			Text = StringResources.StringTable.GetString652();
			FormClosed += OnFormClosed;
			ResumeLayout(false);
			PerformLayout();
		}

	}
}
