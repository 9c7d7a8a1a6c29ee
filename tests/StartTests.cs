/*
 * Start-up tests. The first checks that the main form lists exactly the drives from
 * DriveInfo.GetDrives, shows the trial countdown, writes values under the Ui.Hpl registry key, and
 * that its private drag handlers run without throwing. The second deletes DLL.dll and expects the
 * loading form to show a refusal and its message loop to end.
 */
using System;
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
    public class StartTests
    {
        [Fact]
        public void Main_form_lists_the_drives_counts_the_trial_down_and_can_be_dragged()
        {
            Ui.NewUser();
            Frm_main form = Ui.Start(true);
            try
            {
                string[] drives = DriveInfo.GetDrives().Select(d => d.Name).ToArray();
                Assert.NotEmpty(drives);
                // The order and text must match DriveInfo exactly, one list item per drive Name.
                Assert.Equal(drives, Ui.On(form, () => form.drive_list_object.Items.Cast<object>().Select(i => i.ToString()).ToArray()));
                Ui.Until(() => Ui.On(form, () => form.lbl_show_trial.Text) == "Trial activated: 500 minute(s) left");
                using (RegistryKey hpl = Registry.CurrentUser.OpenSubKey(Ui.Hpl))
                {
                    // Only a range is asserted, so any value from 30000 to 30059 inclusive passes.
                    Assert.InRange((int)hpl.GetValue("Network"), 30000, 30059);
                    Assert.Equal("True", hpl.GetValue("Microsoft"));
                }
                // The borderless window's drag handlers call User32 (the stand-in here).
                foreach (string handler in new[] { "Frm_main_MouseDown", "mnu_top_MouseDown", "lbl_program_name_MouseDown", "status_strip_MouseDown" })
                {
                    // The handlers are private, so reflection needs Instance | NonPublic;
                    // GetMethod returns null for a renamed handler, and Invoke then throws.
                    MethodInfo drag = typeof(Frm_main).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
                    Ui.On(form, () => drag.Invoke(form, new object[] { form, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) }));
                }
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void Start_without_DLL_dll_is_refused()
        {
            Ui.NewUser();
            File.Delete(Path.Combine(Ui.Dir, "DLL.dll"));
            bool ended = false;
            // A separate thread runs its own message loop so the test thread can answer the
            // dialog, and IsBackground keeps a stuck loop from holding the process open.
            Thread thread = new Thread(() =>
            {
                using (Frm_main main = new Frm_main())
                {
                    Application.Run(new Frm_loading(main));
                }
                ended = true;
            });
            thread.IsBackground = true;
            thread.Start();
            Assert.Contains("missed 'DLL.dll'", Ui.Answer("Missing DLL.dll", DialogResult.OK));
            // Both must hold: Join returns within ten seconds and the flag is set, which proves
            // Application.Run returned and the main form was disposed.
            Assert.True(thread.Join(10000) && ended);
        }
    }
}
