/*
 * Checks the configurator at start: with no device only the settings tab and a cover show, a
 * language choice persists to the next start, and a scaled desktop gets a help picture and then an
 * exit. The first two tests run the form in this process through Session. The last starts the
 * program as its own process and finds its window by title.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace Configurator.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheSettingsTabAndTheCoverWhileNoDeviceIsConnected()
        {
            using (Session session = new Session())
            {
                session.Start();
                Assert.Equal(new[] { "tabPage_settings" }, session.Ui(() => session.Control<MetroTabControl>("mainTabs").TabPages.Cast<TabPage>().Select(page => page.Name).ToArray()));
                // The cover panel is 1067 by 700 pixels, and its tile asks for the device while
                // none is connected.
                Assert.Equal(new System.Drawing.Size(1067, 700), session.Ui(() => session.Control<MetroPanel>("coverPanel").Size));
                Assert.Equal("Подключите устройство", session.Ui(() => session.Control<MetroTile>("coverTile").Text));
                Assert.Equal("v1.01", session.Ui(() => session.Control<MetroLabel>("versionLabel").Text));
                // No GoOnline call here, so the network label reads as unavailable.
                Assert.Equal("Сеть недоступна", session.Ui(() => session.Control<MetroLabel>("networkStatusLabel").Text));
            }
        }

        [Fact]
        public void ChoosingTheOtherLanguageSavesItExitsAndTheNextStartShowsIt()
        {
            try
            {
                using (Session session = new Session())
                {
                    session.Start();
                    Assert.Equal(0, session.Ui(() => session.Control<MetroComboBox>("languageCombo").SelectedIndex));
                    // Posted with BeginInvoke because the change shows a modal message that the
                    // test closes; the form then hides, and the saved setting holds 1.
                    session.Form.BeginInvoke((Action)(() => session.Control<MetroComboBox>("languageCombo").SelectedIndex = 1));
                    Assert.Equal("The language is saved. Start the program again.", session.CloseMessage());
                    Session.WaitFor(() => !session.Form.Visible);
                    Assert.Equal(1, mibeRio.Properties.Settings.Default.Language);
                }
                // A second Session in the same test process reads the saved Language, so the cover
                // text comes out in English and the combo starts at index 1.
                using (Session session = new Session())
                {
                    session.Start();
                    Assert.Equal("Connect the device", session.Ui(() => session.Control<MetroTile>("coverTile").Text));
                    Assert.Equal(1, session.Ui(() => session.Control<MetroComboBox>("languageCombo").SelectedIndex));
                }
            }
            finally
            {
                // Restores the first language and saves it, so tests run after this one start with
                // the default texts even if an assert failed.
                mibeRio.Properties.Settings.Default.Language = 0;
                mibeRio.Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void AScaledDesktopShowsTheHelpPictureInsteadAndClosingItExits()
        {
            // Set in this process before StartProcess so the started program inherits it; the
            // finally block clears it for later tests.
            Environment.SetEnvironmentVariable("CONFIGURATOR_DISPLAY_SCALE", "1.25");
            try
            {
                using (Session session = new Session())
                {
                    Process program = session.StartProcess();
                    // Pressing space on the Help window closes it, and the program must then exit
                    // with code 0 within ten seconds.
                    Session.Type(Session.WaitForWindow("Help"), "space");
                    Assert.True(program.WaitForExit(10000));
                    Assert.Equal(0, program.ExitCode);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("CONFIGURATOR_DISPLAY_SCALE", null);
            }
        }
    }
}
