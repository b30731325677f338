/*
 * Exercises program updates, firmware flashing and online activation against a web service and a
 * device driven by Session. Tests that need the program to exit, to show native windows or to be
 * timed start it as its own process and act on its windows by title, key and click position. The
 * rest run the form in this process and read its fields through Invoke. Flash presses Update,
 * re-plugs the device in boot mode and returns the pages file that the device wrote. Each test
 * compares that file with PagesOf's slice of the expected image.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace Configurator.Tests
{
    /// <summary>The web service jobs: program and firmware updates, flashing, online activation.</summary>
    public class UpdateTests
    {
        /// <summary>
        /// An image is a 2057-byte header then 49 pages of 2048 bytes: 100352 page bytes ending at
        /// offset 102409, so a 102413-byte file leaves 4 trailing bytes outside the comparison.
        /// </summary>
        private const int Pages = 49, PageSize = 2048, Header = 2057;

        [Fact]
        public void AnOfferedProgramUpdateDownloadsAndStartsTheInstallerThenTheProgramExits()
        {
            using (Session session = new Session())
            {
                WebServiceStandIn web = session.GoOnline();
                web.AppVersion = "1.05";
                web.Installer = "offered-setup.exe";
                // The offered installer is a copy of the assembly holding InstallerStandIn; the
                // test later waits for installer-ran.txt to show that the downloaded setup.exe was
                // started.
                File.Copy(typeof(InstallerStandIn).Assembly.Location, Path.Combine(session.Folder, web.Installer));
                Process program = session.StartProcess();
                Session.Type(Session.WaitForWindow("Program update"), "space");
                Assert.True(program.WaitForExit(15000));
                Assert.Equal(0, program.ExitCode);
                // The saved setup.exe must match the offered file byte for byte; the marker file
                // may appear after the exit, hence the wait.
                Assert.Equal(File.ReadAllBytes(Path.Combine(session.Folder, web.Installer)), File.ReadAllBytes(Path.Combine(session.Folder, "setup.exe")));
                Session.WaitFor(() => File.Exists(Path.Combine(session.Folder, "installer-ran.txt")));
            }
        }

        [Fact]
        public void AFailedProgramUpdateDownloadIsShownAndNothingIsStarted()
        {
            using (Session session = new Session())
            {
                WebServiceStandIn web = session.GoOnline();
                web.AppVersion = "1.05";
                // No file by this name is put in the folder, so the download fails.
                web.Installer = "missing-setup.exe";
                Process program = session.StartProcess();
                Session.Type(Session.WaitForWindow("Program update"), "space");
                // The message box's OK button.
                Session.Type(Session.WaitForWindow("OK"), "Return");
                // After OK the update window must still be open and the program still running,
                // with no installer started.
                Session.WaitFor(() => Session.FindWindow("OK") == "");
                Assert.NotEqual("", Session.FindWindow("Program update"));
                Assert.False(program.HasExited);
                Assert.False(File.Exists(Path.Combine(session.Folder, "installer-ran.txt")));
            }
        }

        [Fact]
        public void AnEqualProgramVersionStartsTheProgramAsUsual()
        {
            using (Session session = new Session())
            {
                // A service version equal to the program's v1.01 gives no update window; waiting
                // for the main window first keeps the check from running too early.
                session.GoOnline().AppVersion = "1.01";
                Process program = session.StartProcess();
                Session.WaitFor(() => Session.FindWindow("Configurator") != "");
                Assert.Equal("", Session.FindWindow("Program update"));
            }
        }

        private static string Text(Form form, string field)
        {
            // Reads a control's text by field name on the form's own thread through Invoke.
            return (string)form.Invoke((Func<string>)(() => Session.Field<Control>(form, field).Text));
        }

        /// <summary>Presses Update in the flash window of the program that runs as its own process
        /// (the flasher ends the process), then puts the device in boot mode as the window asks,
        /// waits until the program has exited, and returns the pages that the device kept.</summary>
        private static byte[] Flash(Session session, Process program, string window)
        {
            Session.Click(window, 395, 207);
            Session.WaitForWindow("Connect the device in boot mode.");
            // While it waits for the device, the program does not keep a processor busy.
            double waiting = ProcessorSeconds(program);
            // Three seconds of waiting may use at most one processor second.
            System.Threading.Thread.Sleep(3000);
            Assert.InRange(ProcessorSeconds(program) - waiting, 0, 1);
            session.Unplug();
            // The boot loader misses the first start command (5 bytes); the flasher sends it again.
            session.PlugIn(boot: true, missed: 5);
            Assert.True(program.WaitForExit(120000));
            Assert.Equal(0, program.ExitCode);
            // The device writes its pages to a file named after the port in the session folder.
            return File.ReadAllBytes(Path.Combine(session.Folder, Session.Port + ".pages"));
        }

        /// <summary>The processor time that the process has used (Mono's Process tells none for
        /// another process): its user and system clock ticks, a hundred a second.</summary>
        private static double ProcessorSeconds(Process program)
        {
            // Splitting after the closing parenthesis of the command name leaves an empty first
            // item and the state at index 1, so indexes 12 and 13 are fields 14 and 15 of
            // /proc/pid/stat, user and system time.
            string[] stat = File.ReadAllText("/proc/" + program.Id + "/stat").Split(')')[1].Split(' ');
            return (long.Parse(stat[12]) + long.Parse(stat[13])) / 100.0;
        }

        private static byte[] PagesOf(byte[] image)
        {
            // Skips the header and keeps exactly the 100352 page bytes, the length that the device
            // keeps.
            return image.Skip(Header).Take(Pages * PageSize).ToArray();
        }

        [Fact]
        public void OnlineANewerFirmwareIsOfferedWithItsVersionAndLog()
        {
            // The program runs where the decimal separator is a comma; the service reads 1.02.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("ru-RU");
            try
            {
                using (Session session = new Session())
                {
                    WebServiceStandIn web = session.GoOnline();
                    // The offered 1.05 makes the flash window open after start, showing this
                    // version and the log text.
                    web.FirmwareVersion = 1.05f;
                    web.FirmwareLog = "Faster start";
                    web.Firmware = "firmware.bin";
                    session.PlugIn(activated: true);
                    session.Start();
                    FlashForm flash = Session.WaitForForm<FlashForm>();
                    Assert.Equal("1.05", Text(flash, "versionLabel"));
                    Assert.Equal("Changes: Faster start", Text(flash, "logTextBox"));
                }
            }
            finally
            {
                // Resets the default culture so threads started by later tests use the system
                // culture again.
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }

        [Fact]
        public void OfflineADeviceOlderThanExpectedGetsTheFlashWindowWithTheLanguageChoice()
        {
            using (Session session = new Session())
            {
                session.PlugIn(firmware: "1.01", activated: true);
                session.Start();
                FlashForm flash = Session.WaitForForm<FlashForm>();
                // Offline the version offered is 1.02 against the device's v1.01, and the language
                // group lets the user choose which image to flash.
                Assert.Equal("1.02", Text(flash, "versionLabel"));
                Assert.Equal("v1.01", Text(flash, "readingLabel"));
                Assert.True((bool)flash.Invoke((Func<bool>)(() => Session.Field<GroupBox>(flash, "languageGroupBox").Visible)));
            }
        }

        [Fact]
        public void OnlineTheFirmwareForTheChosenLanguageIsDownloadedAndFlashed()
        {
            using (Session session = new Session())
            {
                WebServiceStandIn web = session.GoOnline();
                web.FirmwareVersion = 1.05f;
                web.Firmware = "firmware.bin";
                byte[] english = new byte[102413];
                // A seeded random image makes the English pages distinct and the same on every
                // run, while the Russian file is all zero bytes, so the kept pages show which file
                // was flashed.
                new Random(7).NextBytes(english);
                File.WriteAllBytes(Path.Combine(session.Folder, "firmware_en.bin"), english);
                File.WriteAllBytes(Path.Combine(session.Folder, "firmware_ru.bin"), new byte[102413]);
                session.PlugIn(activated: true);
                Process program = session.StartProcess();
                string window = Session.WaitForWindow("Firmware update");
                // The click at 314, 102 must pick English, because the kept pages are compared
                // with the English image.
                Session.Click(window, 314, 102);
                Assert.Equal(PagesOf(english), Flash(session, program, window));
            }
        }

        [Fact]
        public void OfflineTheEmbeddedFirmwareIsFlashed()
        {
            using (Session session = new Session())
            {
                session.PlugIn(firmware: "1.01", activated: true);
                Process program = session.StartProcess();
                // With no service, the pages must match the Russian firmware built into the
                // program.
                Assert.Equal(PagesOf(mibeRio.Properties.Resources.FirmwareRussian), Flash(session, program, Session.WaitForWindow("Firmware update")));
            }
        }

        [Fact]
        public void AFlashCutOffMidWriteEndsWithNoAnswerShown()
        {
            using (Session session = new Session())
            {
                session.PlugIn(firmware: "1.01", activated: true);
                Process program = session.StartProcess();
                Session.Click(Session.WaitForWindow("Firmware update"), 395, 207);
                Session.WaitForWindow("Connect the device in boot mode.");
                session.Unplug();
                session.PlugIn(boot: true);
                string pages = Path.Combine(session.Folder, Session.Port + ".pages");
                // Unplugging once the pages file has its first bytes cuts the flash mid-write; the
                // program must then show No answer. and keep running.
                Session.WaitFor(() => new FileInfo(pages).Length > 0);
                session.Unplug();
                Session.WaitFor(() => Session.FindWindow("No answer.") != "", 30);
                Assert.False(program.HasExited);
            }
        }

        private static void Drop(Session session, string file)
        {
            // Each dropped file is 1000 bytes, far from the 102409 bytes of header and pages, so a
            // .bin file opens the flash window but is refused at Update.
            File.WriteAllBytes(Path.Combine(session.Folder, file), new byte[1000]);
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(session.Folder, file) });
            // OnDragDrop is raised on the form's thread with BeginInvoke, because the drop may
            // open a window that would block an Invoke.
            session.Form.BeginInvoke((Action)(() => Session.Raise(session.Form, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All))));
        }

        [Fact]
        public void ADroppedFirmwareFileOpensTheFlashWindowAndOneOfTheWrongSizeIsRefused()
        {
            using (Session session = new Session())
            {
                session.PlugIn(activated: true);
                session.StartConnected();
                Drop(session, "notes.txt");
                // A .txt file is ignored: after a second no FlashForm is open.
                System.Threading.Thread.Sleep(1000);
                Assert.Empty(Session.OpenForms().OfType<FlashForm>());

                Drop(session, "bad.bin");
                FlashForm flash = Session.WaitForForm<FlashForm>();
                Button update = Session.Field<Button>(flash, "updateButton");
                // Clicking through BeginInvoke keeps the test thread free to close the message;
                // afterwards Update is enabled again for another try.
                flash.BeginInvoke((Action)update.PerformClick);
                Assert.Equal("The firmware file is not valid.", session.CloseMessage());
                Assert.True((bool)flash.Invoke((Func<bool>)(() => update.Enabled)));
            }
        }

        [Fact]
        public void TheOnlineActivationRequestIsRefusedAndTheSettingsStayLocked()
        {
            using (Session session = new Session())
            {
                session.GoOnline();
                // PlugIn without activated: true leaves the device locked, so the start opens the
                // activation dialog.
                session.PlugIn();
                session.Start();
                Form dialog = Session.WaitForForm<SubmitForm>();
                dialog.BeginInvoke((Action)(() => Session.Field<Button>(dialog, "onlineButton").PerformClick()));
                Session.WaitFor(() => !Session.OpenForms().OfType<SubmitForm>().Any());
                // The refusal closes the dialog, and mainTabs ends up disabled, keeping the
                // settings locked.
                Session.WaitFor(() => !session.Ui(() => session.Control<MetroTabControl>("mainTabs").Enabled));
            }
        }
    }
}
