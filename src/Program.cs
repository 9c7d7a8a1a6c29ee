using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Client.Properties;

namespace Client
{
    public static class Program
    {
        // The new-drive popup slides up from this height.
        public static int height = 700;
        // "True": the drive list shows removable drives only.
        public static string status = "False";
        // The scan panel is the one shown at start, so the first Scan Drive(s) click scans.
        public static bool is_scan_showoff = true;
        public static bool isscanshowing = true;
        // A scan the user started with Scan Drive(s).
        public static bool handy_scan = false;
        public static bool is_usb_popup_showoff = false;
        // True while Frm_threads_found asks the user what to do with a threat.
        public static bool local_create_thread_show_status = false;
        public static bool is_autorun_available = false;
        public static bool is_virus_available = false;
        public static bool is_just_restore = false;
        public static bool clean_clicked = false;
        public static bool ignore_clicked = false;
        public static string what_is_current_drive;
        public static string clicked_drive;
        // The scan report: four items a row (name, path, status, date).
        public static ArrayList datagrid_arrays = new ArrayList();
        // The newest tab of the new-drive popup.
        public static Label found_drive;
        public static RadioButton let_me_decide;
        public static RadioButton always_scan_silently;
        public static RadioButton dont_prompt_me_again;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Frm_main main = new Frm_main();
            // The splash checks DLL.dll and the running instance, then its worker runs the main form
            // on a thread of its own; when that form's message loop ends, the splash's ends too.
            // Mono's Application.Exit ends only its own thread's loop and disposes every form, the
            // splash too, and a loop is ended only through a living window of its thread: this
            // hidden one, made here on the splash's thread and held by no form list, takes its end.
            ApplicationContext splash = new ApplicationContext(new Frm_loading(main));
            Form splash_thread = new Form();
            IntPtr window = splash_thread.Handle;
            Application.ThreadExit += delegate
            {
                splash_thread.BeginInvoke((MethodInvoker)delegate
                {
                    splash.MainForm = splash_thread;
                    splash.ExitThread();
                });
            };
            Application.Run(splash);
        }

        #region drive list

        private static DriveInfo[] ListedDrives()
        {
            return DriveInfo.GetDrives().Where(d => status != "True" || d.DriveType == DriveType.Removable).ToArray();
        }

        // Counts up from count once per listed drive: Drivecounts(-1) is the last index.
        public static int Drivecounts(int count)
        {
            return count + ListedDrives().Length;
        }

        // The name of the listed drive at that index, e.g. "F:\".
        public static string DriveName(string index)
        {
            return ListedDrives()[int.Parse(index)].Name;
        }

        #endregion

        #region panels

        public static void showscan(Frm_main fr)
        {
            ShowPanel(fr, 0);
        }

        public static void showupdate(Frm_main fr)
        {
            ShowPanel(fr, 1);
        }

        public static void showregister(Frm_main fr)
        {
            is_scan_showoff = false;
            ShowPanel(fr, 2);
            // An ended trial with nothing registered can neither scan nor update.
            if (Settings.Default.trial == false && Settings.Default.isregistered == false)
            {
                SetNavigation(fr, false);
            }
        }

        // Shows one of the three panels in the middle of the main form (0 scan, 1 update,
        // 2 register) and hides the others, on the form's own thread: the update worker calls it too.
        private static void ShowPanel(Frm_main fr, int shown)
        {
            Control[][] panels =
            {
                new Control[] { fr.drive_list_object, fr.img_result, fr.lbl_result_report, fr.grp_status, fr.lbl_queue },
                new Control[] { fr.lbl_chk_update, fr.img_update_progress, fr.update_progress },
                new Control[] { fr.img_key, fr.lbl_license_key, fr.txt_license_key, fr.btn_register, fr.btn_buy_now_license }
            };
            MethodInvoker show = delegate
            {
                for (int p = 0; p < panels.Length; p++)
                {
                    foreach (Control control in panels[p])
                    {
                        control.Visible = p == shown;
                    }
                }
                if (shown != 1)
                {
                    fr.lbl_update_advance.Visible = false;
                    fr.img_cancel_update.Visible = false;
                }
                isscanshowing = shown == 0;
            };
            if (fr.InvokeRequired)
            {
                fr.Invoke(show);
            }
            else
            {
                show();
            }
        }

        private static void SetNavigation(Frm_main fr, bool enabled)
        {
            foreach (Control control in new Control[] { fr.img_search_big, fr.lbl_search, fr.img_update_click, fr.lbl_update_click })
            {
                control.Enabled = enabled;
            }
        }

        #endregion

        #region register

        // Checks the key typed in the main form's register panel with the "Register now!" dialog's own check.
        public static void register_key(Frm_main fr)
        {
            using (frm_register_now check = new frm_register_now(fr))
            {
                check.txt_license_key.Text = fr.txt_license_key.Text;
                check.btn_register_Click(fr.btn_register, EventArgs.Empty);
            }
            if (Settings.Default.isregistered)
            {
                SetNavigation(fr, true);
                is_scan_showoff = true;
                showscan(fr);
            }
        }

        #endregion

        #region scan

        // Reads the drive's autorun.inf, finds the entry of key ("open=", "explore=", "command=",
        // "autoplay=") and deals with the file it starts: cleaned at once, or as the user decides.
        // The four offsets are not needed to read the entry.
        public static void Scan(string letter, int key_length, string key, string offset1, string offset2, string offset3, string offset4, Frm_main fr)
        {
            string autorun = letter + ":\\autorun.inf";
            fr.grp_status.Text = "Drive " + letter + ":\\";
            fr.lbl_process_status.Text = "Scanning " + letter + ":\\ for '" + key + "'";
            fr.img_loading_step1.Image = Resources.Loading;
            is_autorun_available = File.Exists(autorun);
            fr.img_loading_step1.Image = Resources.tick;
            if (is_autorun_available == false)
            {
                return;
            }
            fr.img_loading_step2.Image = Resources.Loading;
            foreach (string line in File.ReadAllLines(autorun))
            {
                int at = line.IndexOf(key, StringComparison.OrdinalIgnoreCase);
                if (at < 0)
                {
                    continue;
                }
                string name = line.Substring(at + key_length).Trim().Trim('"').Trim();
                string path = letter + ":\\" + name;
                if (name.Length == 0 || !File.Exists(path))
                {
                    continue;
                }
                is_virus_available = true;
                if (fr.letMeDecideToolStripMenuItem.Checked == false)
                {
                    Clean(name, path);
                }
                else
                {
                    fr.frm_thread = new Frm_threads_found(name, path);
                    local_create_thread_show_status = true;
                    fr.frm_thread.ShowDialog();
                    fr.frm_thread.Dispose();
                    local_create_thread_show_status = false;
                }
            }
            fr.img_loading_step2.Image = Resources.tick;
        }

        // Deletes a threat and records it in the report.
        public static void Clean(string name, string path)
        {
            try
            {
                File.Delete(path);
                AddReport(name, path, "Cleaned");
            }
            catch (Exception)
            {
                AddReport(name, path, "Failed to clean (Access denied)");
            }
        }

        public static void AddReport(string name, string path, string result)
        {
            datagrid_arrays.Add(name);
            datagrid_arrays.Add(path);
            datagrid_arrays.Add(result);
            datagrid_arrays.Add(DateTime.Now);
        }

        // Restores the hidden files and folders at the drive's root. After a clean scan
        // (is_just_restore) it also ends the scan.
        public static void RecoveryFiles(string letter, Frm_main fr)
        {
            DirectoryInfo root = new DirectoryInfo(letter + ":\\");
            fr.img_loading_step3.Image = Resources.Loading;
            fr.lbl_process_status.Text = "Restoring hidden files and folders on " + letter + ":\\";
            // A drive that is gone has nothing left to restore.
            if (root.Exists)
            {
                foreach (FileSystemInfo entry in root.GetFileSystemInfos())
                {
                    try
                    {
                        entry.Attributes &= ~(FileAttributes.Hidden | FileAttributes.System | FileAttributes.ReadOnly);
                    }
                    catch (Exception)
                    {
                        // An entry that can't be changed stays as it is; the others are restored.
                    }
                }
            }
            fr.img_loading_step3.Image = Resources.tick;
            if (is_just_restore == false)
            {
                return;
            }
            MessageBox.Show("Hidden files and folders on drive " + letter + ":\\ have been restored.", "Restore completed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            fr.is_scaning = false;
            handy_scan = false;
            fr.grp_status.Text = "Idle";
            fr.lbl_process_status.Text = "Ready";
            for (int n = 0; n < fr.drive_list_object.Items.Count; n++)
            {
                if (fr.drive_list_object.Items[n].ToString() == what_is_current_drive)
                {
                    fr.drive_list_object.SetItemChecked(n, false);
                }
            }
            fr.img_tick_last_scan.Image = Resources.tick;
            fr.lbl_last_scan_date.Text = "Last scan: " + Settings.Default.lastscan.ToString();
        }

        #endregion

        #region new-drive popup

        // Adds a tab for a new drive to the popup, named and titled name, e.g. "( F:\ )", with the
        // choices for what to do; the four public fields point at the newest tab's controls.
        public static void CreateTab(Frm_popup popup, string name)
        {
            TabPage tab = new TabPage(name);
            tab.Name = name;
            tab.BackColor = Color.Black;
            found_drive = new Label { Location = new Point(6, 10), Size = new Size(180, 20), ForeColor = Color.White };
            let_me_decide = new RadioButton { Text = "Let me decide (prompt me each time)", Checked = true };
            always_scan_silently = new RadioButton { Text = "Always scan silently" };
            dont_prompt_me_again = new RadioButton { Text = "Don't prompt me again" };
            RadioButton[] choices = { let_me_decide, always_scan_silently, dont_prompt_me_again };
            for (int i = 0; i < choices.Length; i++)
            {
                choices[i].Location = new Point(10, 44 + i * 28);
                choices[i].Size = new Size(195, 24);
                choices[i].ForeColor = Color.White;
            }
            Button btn_do_it_now = new Button
            {
                Text = "Do it now",
                Location = new Point(60, 140),
                Size = new Size(90, 23),
                BackColor = Color.OrangeRed,
                ForeColor = SystemColors.ButtonHighlight,
                FlatStyle = FlatStyle.Flat
            };
            btn_do_it_now.Click += popup.btn_do_it_now_Click;
            PictureBox img_close = new PictureBox
            {
                Image = Resources.Close_popup,
                Location = new Point(190, 4),
                Size = new Size(16, 16),
                Cursor = Cursors.Hand
            };
            img_close.Click += popup.img_close_Click;
            tab.Controls.Add(found_drive);
            tab.Controls.AddRange(choices);
            tab.Controls.Add(btn_do_it_now);
            tab.Controls.Add(img_close);
            popup.tabControl1.TabPages.Add(tab);
            popup.tabControl1.SelectedTab = tab;
        }

        #endregion

        // Saves the settings, hides the tray icon and ends the program: its forms and the main form's
        // message loop, whose end ends the splash's (Main).
        public static void CloseProgram(Frm_main fr)
        {
            Settings.Default.Save();
            fr.tray_icon.Visible = false;
            Application.Exit();
        }
    }
}
