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
                Assert.Equal(new System.Drawing.Size(1067, 700), session.Ui(() => session.Control<MetroPanel>("coverPanel").Size));
                Assert.Equal("Подключите устройство", session.Ui(() => session.Control<MetroTile>("coverTile").Text));
                Assert.Equal("v1.01", session.Ui(() => session.Control<MetroLabel>("versionLabel").Text));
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
                    session.Form.BeginInvoke((Action)(() => session.Control<MetroComboBox>("languageCombo").SelectedIndex = 1));
                    Assert.Equal("The language is saved. Start the program again.", session.CloseMessage());
                    Session.WaitFor(() => !session.Form.Visible);
                    Assert.Equal(1, mibeRio.Properties.Settings.Default.Language);
                }
                using (Session session = new Session())
                {
                    session.Start();
                    Assert.Equal("Connect the device", session.Ui(() => session.Control<MetroTile>("coverTile").Text));
                    Assert.Equal(1, session.Ui(() => session.Control<MetroComboBox>("languageCombo").SelectedIndex));
                }
            }
            finally
            {
                mibeRio.Properties.Settings.Default.Language = 0;
                mibeRio.Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void AScaledDesktopShowsTheHelpPictureInsteadAndClosingItExits()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(MainForm).Assembly.Location + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["CONFIGURATOR_DISPLAY_SCALE"] = "1.25";
            using (Process program = Process.Start(start))
            {
                string help = null;
                Session.WaitFor(() => (help = XDoTool("search --name ^Help$")) != "");
                XDoTool("windowfocus " + help);
                XDoTool("key space");
                Assert.True(program.WaitForExit(10000));
                Assert.Equal(0, program.ExitCode);
            }
        }

        private static string XDoTool(string arguments)
        {
            using (Process tool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = tool.StandardOutput.ReadToEnd().Trim();
                tool.WaitForExit();
                return output;
            }
        }
    }
}
