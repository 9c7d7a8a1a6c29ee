/*
 * Starts the main form through Ui in two licence states: an ended trial and a new user on the
 * trial. Each test types keys into the register controls and checks the warning each key draws. It
 * then checks that Settings.Default.isregistered stays false and that the locked or trial state is
 * unchanged, and each finally block stops the form.
 */
using System.Windows.Forms;
using Client.Properties;
using Xunit;

namespace Client.Tests
{
    // Only refused keys are tried: the key check stays in force.
    public class LicenceTests
    {
        /// <summary>
        /// The full 40 characters and the first 39 (Substring(1)) draw different warnings below, so
        /// both lengths are tried.
        /// </summary>
        private const string WrongKey = "9999999999999999999999999999999999999999";

        [Fact]
        public void An_ended_trial_starts_on_the_register_panel_that_refuses_wrong_keys()
        {
            Ui.TrialEnded();
            Frm_main form = Ui.Start();
            try
            {
                // With the trial over, the form opens on the key box and register button instead
                // of the drive list, and the scan, update and Register now controls stay disabled.
                Assert.True(Ui.On(form, () => form.txt_license_key.Visible && form.btn_register.Visible && !form.drive_list_object.Visible));
                Assert.False(Program.isscanshowing);
                Assert.False(Ui.On(form, () => form.img_search_big.Enabled || form.lbl_search.Enabled || form.img_update_click.Enabled || form.lbl_update_click.Enabled));
                Assert.False(Ui.On(form, () => form.registerNowToolStripMenuItem.Enabled));

                Ui.Click(form, "btn_register_Click");
                // An empty key box draws its own warning, separate from the two invalid-key
                // messages.
                Assert.Equal("Please enter your purchased license key first.", Ui.Answer("Warning", DialogResult.OK));
                Ui.On(form, () => form.txt_license_key.Text = WrongKey.Substring(1));
                Ui.Click(form, "btn_register_Click");
                Assert.Equal("Your entered license key is not valid!", Ui.Answer("Warning", DialogResult.OK));
                Ui.On(form, () => form.txt_license_key.Text = WrongKey);
                Ui.Click(form, "btn_register_Click");
                Assert.Equal("Your license key is not valid!", Ui.Answer("Warning", DialogResult.OK));
                Assert.False(Settings.Default.isregistered);
                // After all three refusals the scan control is still disabled.
                Assert.False(Ui.On(form, () => form.img_search_big.Enabled));
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void The_register_now_dialog_refuses_empty_and_wrong_keys_during_the_trial()
        {
            Ui.NewUser();
            Frm_main form = Ui.Start();
            try
            {
                Ui.Click(form, form.registerNowToolStripMenuItem);
                frm_register_now dialog = Ui.WaitFor<frm_register_now>();
                Ui.Click(dialog, "btn_register_Click");
                Assert.Equal("Please enter your purchased license key first.", Ui.Answer("Warning", DialogResult.OK));
                Ui.On(dialog, () => dialog.txt_license_key.Text = WrongKey);
                Ui.Click(dialog, "btn_register_Click");
                Assert.Equal("Your license key is not valid!", Ui.Answer("Warning", DialogResult.OK));
                Assert.False(Settings.Default.isregistered);
                // A refused key leaves the trial running and its label shown on the main form.
                Assert.True(Settings.Default.trial);
                Assert.True(Ui.On(form, () => form.lbl_show_trial.Visible));
            }
            finally
            {
                Ui.Stop(form);
            }
        }
    }
}
