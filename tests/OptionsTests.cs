/*
 * Each test drives a menu item or handler on the form's own thread through Ui. It then reads the
 * effect back from Settings.Default, the registry, the drive list or the window's state. The
 * finally blocks stop the form, so a failed assert does not leave its thread running. Tests that
 * start a second form stop the first one beforehand, and the second form starts on whatever the
 * first one saved.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Client.Properties;
using Microsoft.Win32;
using Xunit;

namespace Client.Tests
{
    // The menus, the tray and About, through the real main form; settings and registry read back.
    public class OptionsTests
    {
        /// <summary>
        /// Clicks the named menu item, looked up by its name, on the form's thread, as a user's
        /// click would.
        /// </summary>
        private static void Toggle(Frm_main form, string item)
        {
            Ui.On(form, () => Ui.Item(form, item).PerformClick());
        }

        /// <summary>
        /// Reads an item's check mark on the form's thread; the exclusive-option test uses it to
        /// see that turning one item on clears its partner.
        /// </summary>
        private static bool Checked(Frm_main form, string item)
        {
            return Ui.On(form, () => Ui.Item(form, item).Checked);
        }

        /// <summary>
        /// Calls Ui.NewUser before the start. The second form in the startup test starts without
        /// it, so that form runs on the gototray setting the first form saved.
        /// </summary>
        private static Frm_main Start()
        {
            Ui.NewUser();
            return Ui.Start();
        }

        [Fact]
        public void Show_removable_drives_filters_the_list_and_is_kept()
        {
            Frm_main form = Start();
            try
            {
                Toggle(form, "showMeJustRemovableDrivesToolStripMenuItem");
                Assert.True(Settings.Default.showusb);
                // The expected list comes from DriveInfo here, in its order, so the test holds on
                // any machine; with no removable drive, both arrays are empty.
                string[] removable = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable).Select(d => d.Name).ToArray();
                Assert.Equal(removable, Ui.On(form, () => form.drive_list_object.Items.Cast<object>().Select(i => i.ToString()).ToArray()));
                Toggle(form, "showMeJustRemovableDrivesToolStripMenuItem");
                Assert.False(Settings.Default.showusb);
                // Turned off again, the list holds every drive and the setting is saved as false.
                Assert.Equal(DriveInfo.GetDrives().Length, Ui.On(form, () => form.drive_list_object.Items.Count));
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void Always_on_top_follows_the_check_mark()
        {
            Frm_main form = Start();
            try
            {
                Toggle(form, "alwaysOnTopToolStripMenuItem");
                // Both the live window and the saved setting must follow each click, on and off.
                Assert.True(Ui.On(form, () => form.TopMost) && Settings.Default.alwaysontop);
                Toggle(form, "alwaysOnTopToolStripMenuItem");
                Assert.False(Ui.On(form, () => form.TopMost) || Settings.Default.alwaysontop);
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void Startup_mode_starts_with_the_computer_and_goes_to_the_tray()
        {
            Frm_main form = Start();
            try
            {
                Toggle(form, "startWithWindowsStartupToolStripMenuItem1");
                // The Run key stays open across the second click; GetValue reads the key as it is
                // at the call, so the removed value shows as null without reopening.
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
                {
                    Assert.Equal(Application.ExecutablePath, run.GetValue("Smart Autorun Cleaner"));
                    Toggle(form, "startWithWindowsStartupToolStripMenuItem1");
                    Assert.Null(run.GetValue("Smart Autorun Cleaner"));
                }
                // Startup was turned on and then off, so its setting ends false before gototray is
                // turned on for the next start.
                Assert.False(Settings.Default.startwithwindows);
                Toggle(form, "gototray");
                Assert.True(Settings.Default.gototray);
            }
            finally
            {
                Ui.Stop(form);
            }
            // The second start, with gototray saved, must hide the window and show only the tray
            // icon; Until keeps polling until both hold, and is_minimized records the tray state.
            Frm_main next = Ui.Start();
            try
            {
                Ui.Until(() => Ui.On(next, () => !next.Visible && next.tray_icon.Visible));
                Assert.True(Settings.Default.is_minimized);
            }
            finally
            {
                Ui.Stop(next);
            }
        }

        [Fact]
        public void Auto_detect_and_cleaning_options_each_exclude_the_other()
        {
            Frm_main form = Start();
            try
            {
                // Each pair is exclusive both ways: clicking one item sets its setting and clears
                // the partner's setting and check mark, first for silent scan and prompt, then for
                // let me decide and clean automatically.
                Toggle(form, "silenScanToolStripMenuItem");
                Assert.True(Settings.Default.silentsearch && !Settings.Default.autodetectusb);
                Assert.False(Checked(form, "promptMeEachTimeNewDriveAttachedToolStripMenuItem"));
                Toggle(form, "promptMeEachTimeNewDriveAttachedToolStripMenuItem");
                Assert.True(Settings.Default.autodetectusb && !Settings.Default.silentsearch);
                Assert.False(Checked(form, "silenScanToolStripMenuItem"));

                Toggle(form, "letMeDecideToolStripMenuItem");
                Assert.True(Settings.Default.letmedecide && !Settings.Default.cleanautomatically);
                Assert.False(Checked(form, "cleanAutomaticallyToolStripMenuItem"));
                Toggle(form, "cleanAutomaticallyToolStripMenuItem");
                Assert.True(Settings.Default.cleanautomatically && !Settings.Default.letmedecide);
                Assert.False(Checked(form, "letMeDecideToolStripMenuItem"));
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void Freeze_USB_and_block_USB_ports_write_the_registry()
        {
            Frm_main form = Start();
            try
            {
                // Enabled on Windows XP or lower: the version reads 2.6 here.
                Assert.True(Ui.On(form, () => Ui.Item(form, "freezeDriveToolStripMenuItem").Enabled && Ui.Item(form, "blockUSBPortsToolStripMenuItem").Enabled));
                const string explorer = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";
                const string usbstor = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\USBSTOR";
                // Each item is clicked twice, so the values for both on and off are read from the
                // registry.
                Toggle(form, "freezeDriveToolStripMenuItem");
                Assert.Equal(0x5F, Registry.GetValue(explorer, "NoDriveTypeAutoRun", null));
                Toggle(form, "freezeDriveToolStripMenuItem");
                Assert.Equal(0x91, Registry.GetValue(explorer, "NoDriveTypeAutoRun", null));
                Toggle(form, "blockUSBPortsToolStripMenuItem");
                Assert.Equal(4, Registry.GetValue(usbstor, "Start", null));
                Assert.True(Settings.Default.block_usb_ports);
                Toggle(form, "blockUSBPortsToolStripMenuItem");
                Assert.Equal(3, Registry.GetValue(usbstor, "Start", null));
            }
            finally
            {
                // Removes the USBSTOR key tree whatever the asserts did; false as the second
                // argument means a missing key throws nothing.
                Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Services\USBSTOR", false);
                Ui.Stop(form);
            }
        }

        [Fact]
        public void The_tray_hides_and_brings_back_the_window_shows_About_and_exits()
        {
            Frm_main form = Start();
            try
            {
                // The minimize handler hides the window to the tray and saves is_minimized as
                // true.
                Ui.Click(form, "img_minimize_Click");
                Ui.Until(() => Ui.On(form, () => !form.Visible && form.tray_icon.Visible));
                Assert.True(Settings.Default.is_minimized);
                // tray_icon_MouseDoubleClick is private, so it is called by reflection on the UI
                // thread with a left-button, two-click MouseEventArgs.
                Ui.On(form, () => typeof(Frm_main).GetMethod("tray_icon_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form.tray_icon, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) }));
                Assert.True(Ui.On(form, () => form.Visible));
                Ui.On(form, () => form.img_minimize.Visible = true);
                Ui.Click(form, "img_minimize_Click");
                Ui.Until(() => Ui.On(form, () => !form.Visible));
                // The second hiding is undone through the tray menu's restore item, which must
                // also clear is_minimized.
                Toggle(form, "restoreToolStripMenuItem");
                Assert.True(Ui.On(form, () => form.Visible) && !Settings.Default.is_minimized);

                // About is opened here from the tray menu's item, aboutToolStripMenuItem2, which
                // is separate from aboutToolStripMenuItem1 used in the About test below.
                Ui.Click(form, Ui.Item(form, "aboutToolStripMenuItem2"));
                frm_about about = Ui.WaitFor<frm_about>();
                Ui.Click(about, "img_close_Click");
                Ui.Until(() => Ui.On(form, () => !about.Visible));
                Toggle(form, "exitToolStripMenuItem1");
                // Exit must end the thread the form runs on and hide the tray icon, so no icon is
                // left once the program ends.
                Ui.Until(() => !Ui.Threads[form].IsAlive);
                Assert.False(form.tray_icon.Visible);
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        // The program as it starts: Main on its own thread, the splash, the main form on the splash's worker.
        [Theory]
        [InlineData("exitToolStripMenuItem_Click")]
        [InlineData("img_close_Click")]
        public void File_exit_and_the_close_image_end_the_program(string handler)
        {
            Ui.NewUser();
            // Main runs on a background thread, so a Main that never returns cannot keep the test
            // process alive.
            Thread main = new Thread(Program.Main);
            main.IsBackground = true;
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Frm_main form = Ui.WaitFor<Frm_main>();
            // Windows Forms needs its UI threads in the single-threaded apartment.
            Assert.Equal(ApartmentState.STA, Ui.On(form, () => Thread.CurrentThread.GetApartmentState()));
            // The exit click waits until tmr_appearance has stopped.
            Ui.Until(() => Ui.On(form, () => !form.tmr_appearance.Enabled));
            Ui.Click(form, handler);
            // Main must return within 30 seconds of the click, which shows that the handler ended
            // the whole program and did not only close a window.
            Assert.True(main.Join(30000), "Program.Main did not return");
        }

        [Fact]
        public void About_shows_the_version_and_the_trial_and_closing_it_or_Register_now_enables_the_main_form()
        {
            Frm_main form = Start();
            try
            {
                Ui.Click(form, Ui.Item(form, "aboutToolStripMenuItem1"));
                frm_about about = Ui.WaitFor<frm_about>();
                Assert.Equal("Smart Autorun Cleaner 1.0", Ui.On(about, () => about.Controls["label1"].Text));
                // The register status text is polled with Until rather than read once; the main
                // form must stay disabled while About is open.
                Ui.Until(() => Ui.On(about, () => about.Controls["lbl_register_status"].Text) == "You are using trial version");
                Assert.False(Ui.On(form, () => form.Enabled));
                Ui.Click(about, "img_close_Click");
                Ui.Until(() => Ui.On(form, () => form.Enabled));

                // Register now, opened from the trial menu item, disables the main form in the
                // same way until its close image is clicked.
                Ui.Click(form, form.registerNowToolStripMenuItem);
                frm_register_now register = Ui.WaitFor<frm_register_now>();
                Assert.False(Ui.On(form, () => form.Enabled));
                Ui.Click(register, "img_close_Click");
                Ui.Until(() => Ui.On(form, () => form.Enabled));
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void Guide_starts_the_help_program_during_the_trial_only()
        {
            Frm_main form = Start();
            try
            {
                Ui.Click(form, Ui.Item(form, "guideToolStripMenuItem"));
                // Help.exe is found among the started processes and killed in finally, so no help
                // window outlives the test, pass or fail.
                Ui.Until(() => Ui.Started("Help.exe").Any());
            }
            finally
            {
                foreach (Process help in Ui.Started("Help.exe"))
                {
                    help.Kill();
                }
                Ui.Stop(form);
            }
            // The second half runs on an ended trial, where clicking Guide must start nothing;
            // Sleep gives any Help.exe a second to appear before the check.
            Ui.TrialEnded();
            Frm_main ended = Ui.Start();
            try
            {
                Ui.On(ended, () => Ui.Item(ended, "guideToolStripMenuItem").PerformClick());
                Thread.Sleep(1000);
                Assert.Empty(Ui.Started("Help.exe"));
            }
            finally
            {
                Ui.Stop(ended);
            }
        }
    }
}
