/*
 * Fixed tool window that shows an image with a close button and a hint label.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Configurator
{
    public class SplashForm : Form
    {
        public SplashForm()
        {
            InitializeComponent();
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closing this window by any means calls Application.Exit, which ends the whole
        /// application and not just this form.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
            pictureBox = new PictureBox();
            closeButton = new Button();
            hintLabel = new Label();
            ((ISupportInitialize)(pictureBox)).BeginInit();
            SuspendLayout();
            pictureBox.Image = mibeRio.Properties.Resources.DpiImage;
            pictureBox.Location = new System.Drawing.Point(12, 44);
            pictureBox.Name = StringResources.StringTable.GetString29();
            pictureBox.Size = new System.Drawing.Size(1212, 578);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.TabIndex = 0;
            pictureBox.TabStop = false;
            closeButton.Location = new System.Drawing.Point(12, 12);
            closeButton.Name = StringResources.StringTable.GetString30();
            closeButton.Size = new System.Drawing.Size(75, 23);
            closeButton.TabIndex = 1;
            closeButton.Text = StringResources.StringTable.GetString31();
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new System.EventHandler(this.OnCloseClick);
            hintLabel.AutoSize = true;
            hintLabel.Location = new System.Drawing.Point(94, 17);
            hintLabel.Name = StringResources.StringTable.GetString32();
            hintLabel.Size = new System.Drawing.Size(336, 17);
            hintLabel.TabIndex = 2;
            hintLabel.Text = StringResources.StringTable.GetString33();
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1446, 738);
            Controls.Add(hintLabel);
            Controls.Add(closeButton);
            Controls.Add(pictureBox);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.StringTable.GetString34())));
            Name = StringResources.StringTable.GetString35();
            this.Text = StringResources.StringTable.GetString36();
            FormClosed += new FormClosedEventHandler(this.OnFormClosed);
            ((ISupportInitialize)(pictureBox)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private PictureBox pictureBox;
        private IContainer components;
        private Button closeButton;
        private Label hintLabel;
    }
}
