/*
 * A borderless, always-on-top popup holds one tab per attached drive and slides up from near the
 * bottom-right of the virtual screen. Its vertical position comes from the shared Program.height:
 * Load places the form there, and each timer tick moves it up until it is 300 pixels above the
 * screen bottom. Device-change messages remove the tab of a drive that has just been removed. The
 * action button writes the chosen prompt or scan settings, then either queues the drive or starts
 * a scan on the main form, and finally closes the current tab. When the last tab goes, the form
 * resets Program.height to 700, clears Program.is_usb_popup_showoff and closes itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Client
{
    /// <summary>
    /// Tab pages are matched in three ways: by ToString() on device removal, by Text on close, and
    /// by Name for the drive label. The handlers therefore expect each page's Name to equal its
    /// Text.
    /// </summary>
    public class Frm_popup : Form
    {
        /// <summary>
        /// This instance is created once when the type is first used and is separate from fr_main.
        /// The handlers in this class reach the main form only through fr_main.
        /// </summary>
        public static Frm_main frm_main = new Frm_main();
        public static bool check_scan_active = false;
        /// <summary>
        /// These are the standard Windows device-change message and event codes, together with the
        /// volume device type found in the broadcast header.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x219;
        private const int DBT_DEVNODES_CHANGED = 7;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_VOLUME = 2;

        /// <summary>
        /// This is the main form passed to the constructor, and it is the one whose settings menu
        /// items, drive list and queue label the action button updates.
        /// </summary>
        private Frm_main fr_main;
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Timer tmr_popup_active;
        public System.Windows.Forms.TabControl tabControl1;
        
        /// <summary>
        /// The sequential layout matches the native volume broadcast record. The first three ints
        /// are the common header (size, device type, reserved), followed by the drive bitmask and
        /// the flags.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DEV_BROADCAST_VOLUME
        {
            public int dbcv_size;
            public int dbcv_devicetype;
            public int dbcv_reserved;
            public int dbcv_unitmask;
            public short dbcv_flags;
        }
        
        protected override void WndProc(ref Message m)
        {
            
            if(m.Msg == WM_DEVICECHANGE)
            {
                int flags = m.WParam.ToInt32();

                switch (flags) {
                    case DBT_DEVNODES_CHANGED:
                        break;

                    case DBT_DEVICEARRIVAL:
                    case DBT_DEVICEREMOVECOMPLETE:
                        // The int at byte offset 4 of the header is the device type. Only volume
                        // notifications are marshalled into the struct; other device types fall
                        // through untouched.
                        if (Marshal.ReadInt32(m.LParam, 4) == DBT_DEVTYP_VOLUME) 
                        {
                            DEV_BROADCAST_VOLUME dbcv = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME));
                            // On arrival this letter is stored in drivename but nothing else
                            // happens. Only the removal branch below acts on it.
                            drivename = GetDriveLetter(dbcv.dbcv_unitmask);

                            if (flags == (DBT_DEVICEREMOVECOMPLETE) )
                            {
                                // Response on Device REMOVE code
                                foreach (var x in tabControl1.TabPages)
                                {
                                    // TabPage.ToString() yields "TabPage: {text}". The character
                                    // six from the end, which is five before the closing brace, is
                                    // taken as the page's drive letter.
                                    if (x.ToString().Substring(x.ToString().Length - 6, 1) == drivename.ToString())
                                    {
                                        // Skipping the 10-character "TabPage: {" prefix and the
                                        // trailing brace recovers the page Text. That Text is used
                                        // as the RemoveByKey key, which matches page Names.
                                        tabControl1.TabPages.RemoveByKey(x.ToString().Substring(10, x.ToString().Length - 11));
                                    }
                                }
                                // With no tabs left, the start height is reset so the next popup
                                // begins low again, and the shown flag is cleared before closing.
                                if (tabControl1.TabCount < 1)
                                {
                                    Program.height = 700;
                                    Program.is_usb_popup_showoff = false;
                                    this.Close();
                                    this.Dispose();
                                }
                                else
                                {
                                    if (tabControl1.TabCount >= 1)
                                    {
                                        Program.is_usb_popup_showoff = true;
                                    }
                                }
                            }
                        }
                    break;
                }
            }
            // Every message, device-change or not, still reaches the default handler.
            base.WndProc(ref m);
        }
        
        /// <summary>
        /// Used to get the drive letter of changed drive.
        /// </summary>
        private char GetDriveLetter(int unitmask)
        {
            // The bit-string length minus one is the index of the highest set bit. For example,
            // mask 0x10 is "10000", so i is 4, which gives 'E'. Bit 0 and indices of 26 or more
            // both give '?'; a negative mask yields a 32-character string and also '?'.
            int i = Convert.ToString(unitmask, 2).Length - 1;
            return (char)(i < 26 && i > 0 ? 'A' + i : '?');
        }
        
        public int count;
        public int cnt_drives;
        public char drivename;
        public TabPage tabPage;
        public Frm_popup(Frm_main parent)
        {
            InitializeComponent();
            fr_main = parent;
        }

        private void Frm_popup_Load(object sender, EventArgs e)
        {
            // The form sits 216 pixels left of the virtual screen's right edge, with its top at
            // the shared Program.height.
            this.Location = new Point(SystemInformation.VirtualScreen.Width - 216, Program.height);
        }

        /// <summary>
        /// Each tick moves the form up by a fixed step chosen by the virtual screen height, and
        /// stops once the top is at or above height minus 300. For example, at 768 starting from
        /// 700 in steps of 30, the stop threshold is 468, so the eighth tick lands at 460 and
        /// disables the timer.
        /// </summary>
        private void tmr_popup_active_Tick(object sender, EventArgs e)
        {
            if (SystemInformation.VirtualScreen.Height == 900)
            {
                Program.height -= 27;
                this.Location = new Point(SystemInformation.VirtualScreen.Width - 216,Program.height);
                if (Program.height <= SystemInformation.VirtualScreen.Height - 300)
                {
                    // The form keeps its final position; only the shared start value returns to
                    // 700 for the next popup.
                    Program.height = 700;
                    tmr_popup_active.Enabled = false;
                }
            }
            else if (SystemInformation.VirtualScreen.Height == 768)
            {
                Program.height -= 30;
                this.Location = new Point(SystemInformation.VirtualScreen.Width - 216, Program.height);
                if (Program.height <= SystemInformation.VirtualScreen.Height - 300)
                {
                    Program.height = 700;
                    tmr_popup_active.Enabled = false;
                }
            }
            else if (SystemInformation.VirtualScreen.Height == 800)
            {
                Program.height -= 30;
                this.Location = new Point(SystemInformation.VirtualScreen.Width - 216, Program.height);
                if (Program.height <= SystemInformation.VirtualScreen.Height - 300)
                {
                    Program.height = 700;
                    tmr_popup_active.Enabled = false;
                }
            }
            else if (SystemInformation.VirtualScreen.Height == 864)
            {
                Program.height -= 29;
                this.Location = new Point(SystemInformation.VirtualScreen.Width - 216, Program.height);
                if (Program.height <= SystemInformation.VirtualScreen.Height - 300)
                {
                    Program.height = 700;
                    tmr_popup_active.Enabled = false;
                }
            }
            else if (SystemInformation.VirtualScreen.Height == 600)
            {
                Program.height -= 29;
                this.Location = new Point(SystemInformation.VirtualScreen.Width - 216, Program.height);
                if (Program.height <= SystemInformation.VirtualScreen.Height - 300)
                {
                    Program.height = 700;
                    tmr_popup_active.Enabled = false;
                }
            }
            else if (SystemInformation.VirtualScreen.Height == 720)
            {
                Program.height -= 29;
                this.Location = new Point(SystemInformation.VirtualScreen.Width - 216, Program.height);
                if (Program.height <= SystemInformation.VirtualScreen.Height - 300)
                {
                    Program.height = 700;
                    tmr_popup_active.Enabled = false;
                }
            }
            else
            {
                Program.height -= 30;
                this.Location = new Point(SystemInformation.VirtualScreen.Width - 216, Program.height);
                if (Program.height <= SystemInformation.VirtualScreen.Height - 300)
                {
                    Program.height = 700;
                    tmr_popup_active.Enabled = false;
                }
            }
        }

        public void img_close_Click(object sender, EventArgs e)
        {
            // The selected page is removed using its Text as the key, so this removal works only
            // when the page's Name equals its Text.
            tabControl1.TabPages.RemoveByKey(tabControl1.SelectedTab.Text);
            if (tabControl1.TabCount< 1)
            {
                Program.height = 700;
                Program.is_usb_popup_showoff = false;
                this.Close();
                this.Dispose();
            }
        }

        public void btn_do_it_now_Click(object sender, EventArgs e)
        {
            // The first checked option wins. Each option writes both autodetectusb and
            // silentsearch and mirrors them onto the main form's two menu checkmarks.
            if (Program.let_me_decide.Checked == true)
            {
                Properties.Settings.Default.autodetectusb = true;
                Properties.Settings.Default.Save();

                fr_main.promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked = true;

                Properties.Settings.Default.silentsearch = false;
                Properties.Settings.Default.Save();

                fr_main.silenScanToolStripMenuItem.Checked = false;
            }
            else if(Program.always_scan_silently.Checked == true)
            {
                Properties.Settings.Default.autodetectusb = false;
                Properties.Settings.Default.Save();

                fr_main.promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked = false;

                Properties.Settings.Default.silentsearch = true;
                Properties.Settings.Default.Save();

                fr_main.silenScanToolStripMenuItem.Checked = true;
            }
            else if (Program.dont_prompt_me_again.Checked == true)
            {
                Properties.Settings.Default.autodetectusb = false;
                Properties.Settings.Default.Save();

                fr_main.promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked = false;

                Properties.Settings.Default.silentsearch = false;
                Properties.Settings.Default.Save();

                fr_main.silenScanToolStripMenuItem.Checked = false;
            }

            // A scan counts as running if either the main form's flag or Program's status flag is
            // set. In that case the drive is only checked in the list, which queues it.
            if (fr_main.is_scaning == true || Program.local_create_thread_show_status == true)
            {
                MessageBox.Show("Scan is running now, the disk drive '" + tabControl1.SelectedTab.Name.Substring(2, tabControl1.SelectedTab.Name.Length - 4) + "' will be added to the scan queue.", "Scan is running now", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The page Name minus its first two and last two characters is the drive label
                // searched in the list. FindString returns -1 when no item matches, so the check
                // is guarded.
                int index = fr_main.drive_list_object.FindString(tabControl1.SelectedTab.Name.Substring(2, tabControl1.SelectedTab.Name.Length - 4));
                if (index >= 0)
                { fr_main.drive_list_object.SetItemChecked(index, true); }

                // The queue label counts checked items beyond the one being scanned. For example,
                // 3 checked items give "+2 New scan is in queue", while 1 or fewer clear the
                // label.
                if (fr_main.drive_list_object.CheckedItems.Count <= 1 && Program.local_create_thread_show_status == true || fr_main.drive_list_object.CheckedItems.Count <= 1 && fr_main.is_scaning == true)
                { fr_main.lbl_queue.Text = ""; }
                else if (fr_main.drive_list_object.CheckedItems.Count == 2 && Program.local_create_thread_show_status == true || fr_main.drive_list_object.CheckedItems.Count == 2 && fr_main.is_scaning == true)
                { fr_main.lbl_queue.Text = "+1 New scan is in queue"; }
                else if (fr_main.drive_list_object.CheckedItems.Count >= 3 && Program.local_create_thread_show_status == true || fr_main.drive_list_object.CheckedItems.Count >= 3 && fr_main.is_scaning == true)
                { fr_main.lbl_queue.Text = "+" + (fr_main.drive_list_object.CheckedItems.Count - 1) + " New scan is in queue"; }
            }
            else
            {
                int index = fr_main.drive_list_object.FindString(tabControl1.SelectedTab.Name.Substring(2, tabControl1.SelectedTab.Name.Length - 4));
                if (index >= 0)
                { fr_main.drive_list_object.SetItemChecked(index, true); }
                // The main form's search handler is invoked twice in a row with null arguments,
                // after which the scan option menu items are disabled.
                fr_main.img_search_big_Click(null, null);
                fr_main.img_search_big_Click(null, null);
                fr_main.silenScanToolStripMenuItem.Enabled = false;
                fr_main.promptMeEachTimeNewDriveAttachedToolStripMenuItem.Enabled = false;
                if (fr_main.drive_list_object.CheckedItems.Count <= 1 && fr_main.is_scaning == true)
                { fr_main.lbl_queue.Text = ""; }
                else if (fr_main.drive_list_object.CheckedItems.Count == 2 && fr_main.is_scaning == true)
                { fr_main.lbl_queue.Text = "+1 New scan is in queue"; }
                else if (fr_main.drive_list_object.CheckedItems.Count > 2 && fr_main.is_scaning == true)
                { fr_main.lbl_queue.Text = "+" + (fr_main.drive_list_object.CheckedItems.Count - 1) + " New scan is in queue"; }
            }
            // This runs last because the steps above read SelectedTab.Name, and it closes the form
            // if this was the only tab.
            img_close_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            // The component container owns the slide timer, so disposing it also disposes the
            // timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmr_popup_active = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tmr_popup_active
            // 
            this.tmr_popup_active.Interval = 1;
            this.tmr_popup_active.Tick += new System.EventHandler(this.tmr_popup_active_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(219, 270);
            this.tabControl1.TabIndex = 10;
            // 
            // Frm_popup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::Client.Properties.Resources.Small_windows_back;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(219, 270);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_popup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "USB DRIVES";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_popup_Load);
            this.ResumeLayout(false);
        }
    }
}
