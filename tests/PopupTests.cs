/*
 * Sends drive messages through Ui.DeviceChange to the main form and the popup, then checks the
 * popup they open. It checks one tab per drive and the found-drive text that Program holds. It
 * checks the answers Do it now gives with and without a scan running. It also checks that with
 * silent scan saved, a drive is scanned and no popup opens.
 */
using System.Linq;
using System.Windows.Forms;
using Client.Properties;
using Xunit;

namespace Client.Tests
{
    public class PopupTests
    {
        /// <summary>
        /// Each tab comes back as "Name|Text", so one array compares both the name and the title.
        /// </summary>
        private static string[] Tabs(Frm_popup popup)
        {
            return Ui.On(popup, () => popup.tabControl1.TabPages.Cast<TabPage>().Select(t => t.Name + "|" + t.Text).ToArray());
        }

        [Fact]
        public void A_plugged_in_drive_opens_the_popup_and_a_second_one_adds_a_tab()
        {
            Ui.NewUser();
            Frm_main form = Ui.Start();
            try
            {
                Ui.DeviceChange(form, 'F');
                Frm_popup popup = Ui.WaitFor<Frm_popup>();
                // Drive F gives a tab named and titled "( F:\ )", and for a new user the let me
                // decide choice starts checked.
                Assert.Equal(new[] { "( F:\\ )|( F:\\ )" }, Tabs(popup));
                Assert.Equal("New device found: F:\\", Ui.On(popup, () => Program.found_drive.Text));
                Assert.True(Program.let_me_decide.Checked);

                // A second drive reuses the open popup: Same shows that no second Frm_popup was
                // made, and the new tab is selected with the label moved to G.
                Ui.DeviceChange(form, 'G');
                Ui.Until(() => Tabs(popup).Length == 2);
                Assert.Same(popup, Ui.WaitFor<Frm_popup>());
                Assert.Equal("( G:\\ )", Ui.On(popup, () => popup.tabControl1.SelectedTab.Name));
                Assert.Equal("New device found: G:\\", Ui.On(popup, () => Program.found_drive.Text));

                // The drive removed drops its tab; closing the last tab closes the popup.
                Ui.DeviceChange(popup, 'F', 0x8004);
                Ui.Until(() => Tabs(popup).SequenceEqual(new[] { "( G:\\ )|( G:\\ )" }));
                // img_close_Click is public and is called directly on the popup's thread with null
                // arguments; afterwards the popup is disposed and Program.is_usb_popup_showoff is
                // false.
                Ui.On(popup, () => popup.img_close_Click(null, null));
                Assert.True(popup.IsDisposed);
                Assert.False(Program.is_usb_popup_showoff);
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void Do_it_now_with_always_scan_silently_saves_the_choice_and_closes_the_popup()
        {
            Ui.NewUser();
            Frm_main form = Ui.Start();
            try
            {
                Ui.DeviceChange(form, 'F');
                Frm_popup popup = Ui.WaitFor<Frm_popup>();
                // With always scan silently ticked, Do it now saves silent scan in place of the
                // prompt choice.
                Ui.On(popup, () => Program.always_scan_silently.Checked = true);
                Ui.Click(popup, "btn_do_it_now_Click");
                // F: is not in this machine's list: both of the handler's Scan clicks find no drive checked.
                Assert.Equal("Please select a drive first.", Ui.Answer("Select drive", DialogResult.OK));
                Assert.Equal("Please select a drive first.", Ui.Answer("Select drive", DialogResult.OK));
                // After both answers the popup is disposed, and the choice shows in both settings
                // and in the main menu's check marks.
                Ui.Until(() => popup.IsDisposed);
                Assert.True(Settings.Default.silentsearch);
                Assert.False(Settings.Default.autodetectusb);
                Assert.True(Ui.On(form, () => form.silenScanToolStripMenuItem.Checked));
                Assert.False(Ui.On(form, () => form.promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked));
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        // Do it now checks the tab's drive when it is the first in the list too (on Windows often the
        // only removable one): with a scan running it is queued, else it is scanned.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Do_it_now_checks_the_drive_first_in_the_list(bool scan_running)
        {
            Ui.NewUser();
            Frm_main form = Ui.Start();
            try
            {
                Ui.DeviceChange(form, 'F');
                Frm_popup popup = Ui.WaitFor<Frm_popup>();
                string first = Ui.On(form, () => form.drive_list_object.Items[0].ToString());
                // A tab named as WndProc names it, for the first drive listed here.
                Ui.On(popup, () => Program.CreateTab(popup, "( " + first + " )"));
                // is_scaning is a field set straight from the test thread, and it picks which
                // branch Do it now takes.
                form.is_scaning = scan_running;
                Ui.Click(popup, "btn_do_it_now_Click");
                if (scan_running)
                {
                    Assert.Equal("Scan is running now, the disk drive '" + first + "' will be added to the scan queue.", Ui.Answer("Scan is running now", DialogResult.OK));
                    // While a scan runs, the drive's tab goes (two tabs down to one, F's left) and
                    // the drive's list entry is checked to queue it.
                    Ui.Until(() => Ui.On(popup, () => popup.tabControl1.TabCount == 1));
                    Assert.True(Ui.On(form, () => form.drive_list_object.GetItemChecked(0)));
                }
                else
                {
                    // With no scan running, the drive is scanned at once and the completion dialog
                    // is answered No; only the start of its text, up to the newline, is compared.
                    Assert.StartsWith("Scan completed successfully!, No fishy thread found on drive " + first + System.Environment.NewLine, Ui.Answer("Scan completed", DialogResult.No));
                }
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void With_silent_scan_a_plugged_in_drive_is_scanned_with_no_popup()
        {
            Ui.NewUser();
            // The silent choice is saved before Start, so the form already has it when the drive
            // arrives.
            Settings.Default.silentsearch = true;
            Settings.Default.autodetectusb = false;
            Settings.Default.Save();
            Frm_main form = Ui.Start();
            try
            {
                Ui.DeviceChange(form, 'F');
                // The plugged-in drive starts a scan with no popup: during the scan the silent
                // scan item is disabled, the popup flag stays false and no Frm_popup is open.
                Ui.Until(() => form.is_scaning);
                Assert.False(Ui.On(form, () => form.silenScanToolStripMenuItem.Enabled));
                Assert.False(Program.is_usb_popup_showoff);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>().ToArray(), f => f is Frm_popup);
            }
            finally
            {
                Ui.Stop(form);
            }
        }
    }
}
