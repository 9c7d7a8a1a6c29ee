/*
 * Scan tests run the main form against a scratch directory "/:", which the form lists as drive
 * "/". Each test plants files there, starts the form, triggers a scan, and then checks the
 * dialogs, the files left on disk, the shared Program.datagrid_arrays report and the form's state.
 * The constructor calls Ui.NewUser and then recreates the directory, and Dispose deletes it. Every
 * test stops its form in a finally block, so a failed assertion still ends the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Client.Properties;
using Xunit;

namespace Client.Tests
{
    // The drive "/" is listed here; its autorun.inf is /:/autorun.inf (Windows' "/:\autorun.inf").
    public class ScanTests : IDisposable
    {
        /// <summary>
        /// Files are planted as Root plus a forward-slash name, but the report rows are expected as
        /// "/:\\name", so the program must join the drive and file name with a backslash.
        /// </summary>
        private const string Root = "/:";

        public ScanTests()
        {
            Ui.NewUser();
            // Dispose is reused to delete a directory left by an earlier run, because
            // CreateDirectory on an existing directory would keep its old files.
            Dispose();
            Directory.CreateDirectory(Root);
        }

        public void Dispose()
        {
            if (Directory.Exists(Root))
            {
                // The delete is recursive because tests leave files inside, and a non-recursive
                // Delete throws on a non-empty directory.
                Directory.Delete(Root, true);
            }
        }

        private static void Infected()
        {
            // The autorun.inf names x.exe in both an Open line and a shell\\open\\command entry,
            // and the first test expects both files to be deleted and reported.
            File.WriteAllText(Root + "/autorun.inf", "[autorun]\r\nOpen=x.exe\r\nshell\\open\\command=\"x.exe\"\r\n");
            File.WriteAllText(Root + "/x.exe", "MZ");
        }

        private static Frm_main StartAndScan(bool let_me_decide = false)
        {
            Frm_main form = Ui.Start();
            Ui.On(form, () =>
            {
                if (let_me_decide)
                {
                    // This switches the form to asking before it cleans; without it, the first
                    // test expects cleaning with no prompt.
                    form.letMeDecideToolStripMenuItem.PerformClick();
                }
                // Only the "/" entry is checked. IndexOf gives -1 if the form did not list the
                // scratch drive, and SetItemChecked then throws ArgumentOutOfRangeException.
                form.drive_list_object.SetItemChecked(form.drive_list_object.Items.IndexOf("/"), true);
                form.img_search_big_Click(null, null);
                form.img_search_big_Click(null, null);
            });
            return form;
        }

        private static string[] Rows()
        {
            // Each detected item takes four entries (name, path, status, time). Dropping the
            // indexes where i % 4 == 3 removes the time, so rows compare as text. For example,
            // eight entries for x.exe and autorun.inf give six strings.
            return Program.datagrid_arrays.Cast<object>().Where((item, i) => i % 4 != 3).Select(item => item.ToString()).ToArray();
        }

        [Fact]
        public void Clean_automatically_deletes_the_started_file_and_autorun_inf_and_the_report_shows_them()
        {
            Infected();
            Frm_main form = StartAndScan();
            try
            {
                Assert.Equal("Scan completed successfully for drive '/'", Ui.Answer("Scan completed", DialogResult.OK));
                Assert.False(File.Exists(Root + "/x.exe"));
                Assert.False(File.Exists(Root + "/autorun.inf"));
                // The order is the started file first and then the inf, which the report names
                // "Autorun.inf" while its path keeps the planted lowercase name.
                Assert.Equal(new[] { "x.exe", "/:\\x.exe", "Cleaned", "Autorun.inf", "/:\\autorun.inf", "Cleaned" }, Rows());
                // The fourth entry must be a DateTime, because its ToString is compared with the
                // report grid's fourth cell below.
                Assert.IsType<DateTime>(Program.datagrid_arrays[3]);

                Ui.Click(form, "lbl_result_report_Click");
                Frm_report report = Ui.WaitFor<Frm_report>();
                // Mono may run the read while Load still adds the rows: read until each cell holds its value.
                string[][] shown = null;
                Ui.Until(() => (shown = Ui.On(report, () => report.grid_report.Rows.Cast<DataGridViewRow>()
                    .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => Convert.ToString(cell.Value)).ToArray()).ToArray()))
                    .Length == 2 && shown.All(row => row.All(value => value != "")));
                // Only the first grid row is compared cell by cell; for the second row, only its
                // name is checked.
                Assert.Equal(2, shown.Length);
                Assert.Equal(new[] { "x.exe", "/:\\x.exe", "Cleaned", Program.datagrid_arrays[3].ToString() }, shown[0]);
                Assert.Equal("Autorun.inf", shown[1][0]);
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Theory]
        [InlineData("Ignore")]
        [InlineData("Clean")]
        public void Let_me_decide_asks_and_does_what_the_user_chose(string choice)
        {
            File.WriteAllText(Root + "/autorun.inf", "[autorun]\r\nopen=x.exe\r\n");
            File.WriteAllText(Root + "/x.exe", "MZ");
            Frm_main form = StartAndScan(true);
            try
            {
                Frm_threads_found asked = Ui.WaitFor<Frm_threads_found>();
                // The flag must be true while the question window is open and false once the scan
                // has completed.
                Assert.True(Program.local_create_thread_show_status);
                Ui.On(asked, () => (choice == "Clean" ? asked.btn_clean : asked.btn_ignore).PerformClick());
                Ui.Answer("Scan completed", DialogResult.OK);
                Assert.False(Program.local_create_thread_show_status);
                bool cleaned = choice == "Clean";
                // Ignoring leaves both files and reports only x.exe as Ignored, with no inf row;
                // cleaning removes both files and reports two Cleaned rows.
                Assert.Equal(!cleaned, File.Exists(Root + "/x.exe"));
                Assert.Equal(!cleaned, File.Exists(Root + "/autorun.inf"));
                Assert.Equal(cleaned
                    ? new[] { "x.exe", "/:\\x.exe", "Cleaned", "Autorun.inf", "/:\\Autorun.inf", "Cleaned" }
                    : new[] { "x.exe", "/:\\x.exe", "Ignored" }, Rows());
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void A_clean_drive_offers_the_restore_and_the_restore_ends_the_scan()
        {
            File.WriteAllText(Root + "/hidden.doc", "text");
            // The ReadOnly attribute on a harmless file is what the restore has to clear, and the
            // test checks that it is gone afterwards.
            File.SetAttributes(Root + "/hidden.doc", FileAttributes.ReadOnly);
            Frm_main form = StartAndScan();
            try
            {
                // Answering Yes on the completion dialog accepts the restore offer, and a "Restore
                // completed" dialog must follow.
                Assert.StartsWith("Scan completed successfully!, No fishy thread found on drive /", Ui.Answer("Scan completed", DialogResult.Yes));
                Assert.Contains("restored", Ui.Answer("Restore completed", DialogResult.OK));
                Assert.False(File.GetAttributes(Root + "/hidden.doc").HasFlag(FileAttributes.ReadOnly));
                // The scan flag can clear after the dialogs close, so the test waits for it before
                // reading the idle labels.
                Ui.Until(() => !form.is_scaning);
                Assert.Equal("Idle", Ui.On(form, () => form.grp_status.Text));
                Assert.Equal("Ready", Ui.On(form, () => form.lbl_process_status.Text));
                Assert.Empty(Ui.On(form, () => form.drive_list_object.CheckedItems.Cast<object>().ToArray()));
                // Only the date prefix is matched, so the time shown after it does not affect the
                // result.
                Assert.StartsWith("Last scan: " + DateTime.Now.ToString("M/d/yyyy"), Ui.On(form, () => form.lbl_last_scan_date.Text));
                // The restore path must also leave the shared report array empty.
                Assert.Empty(Program.datagrid_arrays);
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void Scan_with_no_drive_checked_asks_for_one()
        {
            Frm_main form = Ui.Start();
            try
            {
                // With nothing checked, the scan handler must only ask for a drive and must not
                // set is_scaning.
                Ui.Click(form, "img_search_big_Click");
                Assert.Equal("Please select a drive first.", Ui.Answer("Select drive", DialogResult.OK));
                Assert.False(form.is_scaning);
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void A_drive_given_at_the_start_is_scanned_once_the_window_has_appeared()
        {
            // Frm_loading keeps the command line's last characters, the drive given, here.
            Settings.Default.Right_click_drive_name = "/";
            // The setting is saved before Ui.Start so it is in place when the form loads, and the
            // scan then starts with no click.
            Settings.Default.Save();
            Frm_main form = Ui.Start();
            try
            {
                // Answering No declines the restore offer that follows a clean scan.
                Assert.Contains("No fishy thread found on drive /", Ui.Answer("Scan completed", DialogResult.No));
                Ui.Until(() => !form.is_scaning);
            }
            finally
            {
                Ui.Stop(form);
            }
        }
    }
}
