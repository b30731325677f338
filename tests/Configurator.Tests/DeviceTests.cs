using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace Configurator.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// The size the cover panel must return to once the device is unplugged.
        /// </summary>
        private static readonly Size Covered = new Size(1067, 700);

        [Fact]
        public void PluggingTheDeviceInRemovesTheCoverAndUnpluggingBringsItBack()
        {
            using (Session session = new Session())
            {
                session.PlugIn(activated: true);
                session.Start();
                // The cover must already be gone while the device is still being read, before the
                // wait panel hides.
                Session.WaitFor(() => session.Ui(() => session.Form.WaitPanel.Visible));
                Assert.Equal(Size.Empty, session.Ui(() => session.Control<MetroPanel>("coverPanel").Size));
                // Unplugging only after reading has ended keeps the cover check from racing the
                // read.
                Session.WaitFor(() => !session.Ui(() => session.Form.WaitPanel.Visible));
                session.Unplug();
                Session.WaitFor(() => session.Ui(() => session.Control<MetroPanel>("coverPanel").Size) == Covered);
                session.PlugIn(activated: true);
                Session.WaitFor(() => session.Ui(() => session.Control<MetroPanel>("coverPanel").Size) == Size.Empty);
            }
        }

        [Fact]
        public void TheActivationCodeComesFromTheIdentityAndADoubleClickCopiesItWithTheSecret()
        {
            using (Session session = new Session())
            {
                session.PlugIn(activated: true);
                session.Start();
                MetroLabel code = session.Control<MetroLabel>("activationCodeLabel");
                // Identity 1A2B3C4D-0F0E0D0C-00C0FFEE: 1A2B3C4D + 00C0FFEE, then 0F0E.
                Session.WaitFor(() => session.Ui(() => code.Text) == "1AEC3C3B0F0E");
                string copied = session.Ui(() =>
                {
                    // Runs on the STA UI thread, so the clipboard can be read there right after
                    // the copy.
                    Session.Raise(code, "OnDoubleClick", EventArgs.Empty);
                    return Clipboard.GetText();
                });
                Assert.Equal("1AEC3C3B0F0E 1A2B3C4D-0F0E0D0C-00C0FFEE", copied);
            }
        }

        [Fact]
        public void ADeviceNotActivatedAsksForACodeRefusesItAndTheSettingsStayLocked()
        {
            using (Session session = new Session())
            {
                DeviceStandIn device = session.PlugIn();
                session.Start();
                Form dialog = Session.WaitForForm<SubmitForm>();
                Assert.Equal("1AEC3C3B0F0E", dialog.Invoke((Func<string>)(() => Session.Field<TextBox>(dialog, "serviceCodeTextBox").Text)));

                TextBox typed = Session.Field<TextBox>(dialog, "codeTextBox");
                // BeginInvoke, because the click opens a modal message box; Invoke would block
                // until it closed, and CloseMessage could never run.
                dialog.BeginInvoke((Action)(() => { typed.Text = "0123456789"; Session.Field<Button>(dialog, "submitButton").PerformClick(); }));
                Assert.Equal("The code must have at least 32 characters.", session.CloseMessage());
                // A code that is too short is refused before anything is sent to the device.
                Assert.Empty(device.RefusedCodes);

                string code = "0123456789ABCDEF0123456789ABCDEF01";
                dialog.Invoke((Action)(() => { typed.Text = code; Session.Field<Button>(dialog, "submitButton").PerformClick(); }));
                Session.WaitFor(() => device.RefusedCodes.Contains(code));

                // Closing without activation must leave the tabs disabled and the settings tab
                // hidden.
                dialog.Invoke((Action)(() => Session.Field<Button>(dialog, "closeButton").PerformClick()));
                Session.WaitFor(() => !session.Ui(() => session.Control<MetroTabControl>("mainTabs").Enabled));
                Assert.False(session.Ui(() => session.Form.SettingsTab.Visible));
            }
        }
    }
}
