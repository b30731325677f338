/*
 * Drives the configurator's settings page through Session against an activated DeviceStandIn and
 * checks what the form reads, edits and writes. Each test opens its own Session in a using block,
 * plugs the device in and starts the form connected. It then clicks controls or raises their
 * events and reads results back through session.Ui on the form's thread. Answers queued on the
 * device decide what a read on connect or a re-read shows, and the device's replies after a write
 * tell what it kept. Polling waits are used where the form updates after the click has returned.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FontAwesome.Sharp;
using Xunit;

namespace Configurator.Tests
{
    /// <summary>The settings jobs, behind the licence check: the device is activated by the test.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// Copies the mode list's item texts into an array on the form's thread, because the items
        /// belong to the control; callers compare the array with an expected order.
        /// </summary>
        private static string[] Modes(Session session)
        {
            return session.Ui(() => session.Form.ModeList.Items.Cast<object>().Select(mode => mode.ToString()).ToArray());
        }

        [Fact]
        public void TheDevicesModesAndSettingsAreReadAndReadAgainWhenTheFocusComesBackIntoThePage()
        {
            using (Session session = new Session())
            {
                DeviceStandIn device = session.PlugIn(activated: true);
                // Queued before the start, so the read on connect takes this answer; the next two
                // asserts check the list and controls it produced, which differ from the three
                // default modes seen in the next test.
                device.Answer(Session.Frame(0x31, 3, 5, 200, 1));
                session.StartConnected();
                Assert.Equal(new[] { "Скорость", "Требуется обновление", "Передние шины" }, Modes(session));
                // All four values are read in one Ui call, so they come from the same moment on
                // the form's thread.
                Assert.Equal(new object[] { true, false, 2, true }, session.Ui(() => new object[] { session.Form.FirstOptionToggle.Checked, session.Form.SecondOptionToggle.Checked, session.Form.PortCombo.SelectedIndex, session.Form.DeviceToggle.Checked }));

                // This first click into the page re-reads with the answers already in place; the
                // three answers queued next serve the read after focus leaves for languageCombo
                // and comes back with the second click.
                session.Click(session.Form.ModeList);
                device.Answer(Session.Frame(0x71, 0x10, 0x12, 0, 1));
                device.Answer(Session.Frame(0x71, 0x10, 0x13, 0, 5));
                device.Answer(Session.Frame(0x31, 1, 0));
                session.Ui(() => session.Control<Control>("languageCombo").Focus());
                session.Click(session.Form.ModeList);
                // The re-read finishes after the click returns, so the test polls until
                // SecondOptionToggle is on and PortCombo shows index 4, then until the list holds
                // only Давление в шинах.
                Session.WaitFor(() => session.Ui(() => session.Form.SecondOptionToggle.Checked && session.Form.PortCombo.SelectedIndex == 4));
                Session.WaitFor(() => Modes(session).SequenceEqual(new[] { "Давление в шинах" }));
            }
        }

        [Fact]
        public void TheModeListIsEditedWithItsButtonsMenuAndDeleteKey()
        {
            using (Session session = new Session())
            {
                session.PlugIn(activated: true);
                session.StartConnected();
                // With no answers queued, the device gives these three modes, which the steps
                // below edit.
                Assert.Equal(new[] { "Давление в шинах", "Передние шины", "Задние шины" }, Modes(session));

                session.Click("addModeButton");
                ContextMenuStrip menu = session.Control<ContextMenuStrip>("addModeMenu");
                string[] offered = session.Ui(() => menu.Items.Cast<ToolStripItem>().Select(item => item.Text).ToArray());
                // BCModes is read only once the program has made its names (a lambda is compiled when
                // it runs), or Mono may build the names before the program's resources are set.
                Assert.Equal(session.Ui(() => mibeRio.BC.BCModes.AllModes.Count) - 3, offered.Length);
                // The menu leaves out the three modes already listed, so Передние шины must be
                // missing.
                Assert.DoesNotContain("Передние шины", offered);
                // Clicking Скорость in the menu appends it, at index 3 in a list of four.
                session.Ui(() => menu.Items.Cast<ToolStripItem>().Single(item => item.Text == "Скорость").PerformClick());
                Assert.Equal("Скорость", Modes(session)[3]);

                session.SelectMode(3);
                // From index 3, up moves Скорость to index 2; the first down moves it back to 3,
                // and the second, at the end of the list, leaves the order as it is.
                session.Click("moveUpButton");
                Assert.Equal(new[] { "Давление в шинах", "Передние шины", "Скорость", "Задние шины" }, Modes(session));
                session.Click("moveDownButton");
                session.Click("moveDownButton");
                Assert.Equal(new[] { "Давление в шинах", "Передние шины", "Задние шины", "Скорость" }, Modes(session));

                session.SelectMode(0);
                // Removing index 0 by button leaves Передние шины, Задние шины, Скорость; the
                // Delete key then removes the new index 0, so two modes remain.
                session.Click("removeModeButton");
                session.SelectMode(0);
                // Raises the list's key-up with Delete directly, so the key handling runs without
                // keyboard input.
                session.Ui(() => Session.Raise(session.Form.ModeList, "OnKeyUp", new KeyEventArgs(Keys.Delete)));
                Assert.Equal(new[] { "Задние шины", "Скорость" }, Modes(session));

                session.Click("loadAllModesButton");
                // Load all fills the list with every mode in AllModes order; clear then empties
                // it.
                Assert.Equal(session.Ui(() => mibeRio.BC.BCModes.AllModes.Select(mode => mode.Name).ToArray()), Modes(session));
                session.Click("clearModesButton");
                Assert.Empty(Modes(session));
            }
        }

        [Fact]
        public void TheAddMenuLeavesOutModesAboveTheFirmwareVersion()
        {
            using (Session session = new Session())
            {
                // Online with no firmware offered, so that an older firmware opens no flash window.
                session.GoOnline();
                // By the test's name, firmware 1.005 is too old for some modes: Ток батареи is
                // still offered and ОЖ и масло is left out.
                session.PlugIn(firmware: "1.005", activated: true);
                session.StartConnected();
                session.Click("addModeButton");
                ContextMenuStrip menu = session.Control<ContextMenuStrip>("addModeMenu");
                string[] offered = session.Ui(() => menu.Items.Cast<ToolStripItem>().Select(item => item.Text).ToArray());
                Assert.Contains("Ток батареи", offered);
                Assert.DoesNotContain("ОЖ и масло", offered);
            }
        }

        [Fact]
        public void WriteSendsTheRegistersAndTheModeListAndTheDeviceKeepsThem()
        {
            using (Session session = new Session())
            {
                DeviceStandIn device = session.PlugIn(activated: true);
                session.StartConnected();
                // The first click into the page reads the device again; the clicks after it edit.
                session.SelectMode(0);
                session.Click("removeModeButton");
                // Both toggles and port index 5 change what the write must send and the device
                // must keep.
                session.Click(session.Form.FirstOptionToggle);
                session.Click(session.Form.SecondOptionToggle);
                session.Click(session.Form.PortCombo);
                session.Ui(() => session.Form.PortCombo.SelectedIndex = 5);
                IconButton write = session.Control<IconButton>("writeButton");
                // Posted with BeginInvoke so the test thread stays free to read and close the
                // confirmation box; an Invoke would wait on the modal box.
                session.Form.BeginInvoke((Action)(() => { write.Focus(); write.PerformClick(); }));
                Assert.Equal("Настройки сохранены.", session.CloseMessage());
                // The device's replies to a 0x32 and a 0x70 frame are compared byte for byte with
                // the expected registers and mode list, checking what it kept after the write.
                Assert.Equal(Session.Reply(0x32, 1, 2), device.Answer(Session.Frame(0x32, 0)));
                Assert.Equal(Session.Reply(0x70, 0x10, 0x11, 0, 0, 0x10, 0x12, 0, 1, 0x10, 0x13, 0, 6, 0x10, 0x14, 0, 1), device.Answer(Session.Frame(0x70, 0)));
            }
        }

        [Fact]
        public void WriteRefusesAnEmptyListAndOneOver31()
        {
            using (Session session = new Session())
            {
                session.PlugIn(activated: true);
                session.StartConnected();
                // The first click into the page does the re-read, so the clear below edits the
                // list that was read.
                session.Click(session.Form.ModeList);
                session.Click("clearModesButton");
                // Zero modes is below the 1 to 31 range; after load all the count must fall
                // outside it as well for the same message to appear.
                session.Form.BeginInvoke((Action)(() => session.Control<IconButton>("writeButton").PerformClick()));
                Assert.Equal("Выберите от 1 до 31 режима.", session.CloseMessage());
                session.Click("loadAllModesButton");
                session.Form.BeginInvoke((Action)(() => session.Control<IconButton>("writeButton").PerformClick()));
                Assert.Equal("Выберите от 1 до 31 режима.", session.CloseMessage());
            }
        }
    }
}
