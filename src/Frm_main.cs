/*
 * Runs the main window. It fills a checked list of drives, reacts when volumes are plugged in or
 * removed, and scans the checked drives on a background worker through Program.Scan and
 * Program.RecoveryFiles, deleting a drive's autorun.inf when one is found. It also downloads a
 * newer executable and swaps it in. Every menu option, the trial counter and the registration
 * flags persist in Client.Properties.Settings, and the trial values are mirrored into an HPL
 * registry subkey under the current user. The constructor must run before Load: it creates that
 * subkey and resets the trial settings, which Load then overrides from the registry. Shared flags
 * such as is_scaning, isupdating and plz_upgrade, plus static fields on Program, coordinate the
 * window procedure, menu handlers, timers and both workers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Media;
using System.Xml;
using System.Net;
using System.Security.Principal;

namespace Client
{
    public partial class Frm_main : Form
    {
        #region dll file to allow form move like taskbar(Drag and drop)

        /// <summary>
        /// HT_CAPTION is the caption hit-test code. Sent with WM_NCLBUTTONDOWN, it makes Windows
        /// start a drag of this borderless form as if its title bar had been pressed.
        /// </summary>
        private const int HT_CAPTION = 0x2;
        private const int WM_NCLBUTTONDOWN = 0xA1;

        #endregion
        #region DLL file to move the main form around on the screen

        /// <summary>
        /// The MouseDown handlers call ReleaseCapture and then SendMessage. The capture taken by
        /// the clicked control is released first, so the synthetic non-client press can take over
        /// the mouse for the move.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("User32.dll")]
        public extern static bool ReleaseCapture();

        #endregion

        #region usb

        /// <summary>
        /// WndProc compares the message number and its wParam against these device-change values.
        /// It reads the broadcast structure only for volume arrival and removal, and ignores
        /// node-change notices.
        /// </summary>
        const int WM_DEVICECHANGE = 0x0219; //see msdn site
        const int DBT_DEVNODES_CHANGED = 0x0007;
        const int DBT_DEVICEARRIVAL = 0x8000;
        const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        const int DBT_DEVTYP_VOLUME = 0x00000002; //refer msdn doc. for structure _DEV_BROADCAST_VOLUME

        #endregion

        #region auto update variables and functions
        //Update
        decimal onlinever, conver;
        /// <summary>
        /// localver holds the first three characters of ProductVersion, which the update worker
        /// parses into conver. onlinever is read from the version element of the downloaded XML.
        /// </summary>
        string localver;
        /// <summary>
        /// request, response and web are reused across runs of the update worker and the download
        /// callbacks, which abort, close or dispose them in several branches. Each run assigns them
        /// again before use.
        /// </summary>
        public HttpWebRequest request;
        public HttpWebResponse response;
        public WebClient web;
        #endregion

        /// <summary>
        /// A single balloon tooltip serves every control. Its title is built from the first three
        /// characters of ProductVersion.
        /// </summary>
        private ToolTip tool_tip = new ToolTip();
        /// <summary>
        /// isupdating is true from an accepted download until it completes, is cancelled or fails.
        /// While it is true, img_update_click_Click will not start another update worker and
        /// tray_icon_MouseMove leaves the progress text in the tray tooltip alone.
        /// </summary>
        public bool isupdating = false;
        /// <summary>
        /// is_lbl_update_advance remembers that a download is running. When the update panel is
        /// reopened, the percent label and cancel icon are shown again.
        /// </summary>
        private bool is_lbl_update_advance = false;
        /// <summary>
        /// plz_upgrade is set only after a successful download. From then on, volume arrivals start
        /// no silent scan and open no popup, and Load's automatic scan needs it to be false.
        /// </summary>
        private bool plz_upgrade = false;
        /// <summary>
        /// manual_update_cancel is set by the cancel icon before it calls CancelAsync. Both a user
        /// cancel and a dropped download reach the completion handler with progress below 100, and
        /// this flag is what tells them apart.
        /// </summary>
        public bool manual_update_cancel = false;
        /// <summary>
        /// A single Frm_popup is reused while Program.is_usb_popup_showoff is true. Later drives
        /// add tabs to it instead of opening a new window.
        /// </summary>
        public Frm_popup popup;
        public Microsoft.Win32.RegistryKey Rkey;
        public Frm_threads_found frm_thread;
        /// <summary>
        /// tabname takes the form "( E:\ )". The scan worker removes a tab by a key built the same
        /// way from the list entry, so both formats must stay in step.
        /// </summary>
        public String tabname = "No name", arguments;
        /// <summary>
        /// This instance is replaced with a new one each time the report label is clicked.
        /// </summary>
        private Frm_report frm_report = new Frm_report();
        public byte tmr_count;

        public String final_string;
        /// <summary>
        /// is_scaning is true from the start of a scan until the worker finishes a drive or runs
        /// out of checked drives. It routes new arrivals into the queue instead of a second
        /// RunWorkerAsync, and it drives the queue label.
        /// </summary>
        public bool is_scaning = false;
        /// <summary>
        /// pRegKey is reopened whenever it is needed. Under HPL, the values Microsoft, Windows and
        /// Network hold the trial flag, the registered flag and the remaining seconds;
        /// tmr_trial_Tick writes them and the constructor and Load read them back.
        /// </summary>
        public static RegistryKey pRegKey;
        /// <summary>
        /// target holds the outcome of the constructor's search of the CurrentVersion subkey names
        /// for HPL.
        /// </summary>
        public static String target = null;
        #region usb
        #region Message params
        /// <summary>
        /// The sequential layout mirrors the volume broadcast so PtrToStructure can copy it from
        /// LParam. dbcv_devicetype follows the Int32 size field at byte offset 4, which WndProc
        /// reads before converting. dbcv_unitmask carries one bit per drive letter.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DEV_BROADCAST_VOLUME
        {
            public Int32 dbcv_size;
            public Int32 dbcv_devicetype;
            public Int32 dbcv_reserved;
            public Int32 dbcv_unitmask;
            public Int16 dbcv_flags;
        }
        #endregion
        #endregion
        /// <summary>
        /// count is passed to Program.Drivecounts as count-1 wherever the drive list is filled.
        /// </summary>
        public int count;
        /// <summary>
        /// drivename holds the letter taken from the last volume message, or '?' when the mask
        /// could not be mapped. It is compared with list entries by appending ":\".
        /// </summary>
        public char drivename; //this to be flag for usb device
        /// <summary>
        /// The constructor builds the controls, sets up tooltips and the workers, fills the drive
        /// list, makes sure the HPL subkey exists and resets the trial settings before Load runs.
        /// </summary>
        public Frm_main()
        {
            InitializeComponent();
            // The form starts almost transparent. Load either fades it in with tmr_appearance or
            // hides it to the tray when go-to-tray is checked.
            Opacity = 0.01;
            tool_tip.IsBalloon = true;
            tool_tip.UseFading = true;
            tool_tip.UseAnimation = true;
            tool_tip.ToolTipTitle = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
            tool_tip.ToolTipIcon = ToolTipIcon.Info;
            tool_tip.ReshowDelay = 500;

            tool_tip.SetToolTip(img_close, "Close the program");
            tool_tip.SetToolTip(img_minimize, "Minimize program to tray");
            tool_tip.SetToolTip(drive_list_object, "Select your dirve(s) and then press 'Scan Drive(s)' button to begin the manually scan");

            // Both workers report progress and accept CancelAsync. Their DoWork handlers call
            // CancelAsync on themselves when a run ends.
            update_bgworker.WorkerReportsProgress = true;
            update_bgworker.WorkerSupportsCancellation = true;
            scan_bgworker.WorkerReportsProgress = true;
            scan_bgworker.WorkerSupportsCancellation = true;

            // Both DoWork handlers run on pool threads and read and set controls directly. This
            // switch turns off the cross-thread check that would otherwise raise on those
            // accesses.
            Control.CheckForIllegalCrossThreadCalls = false;

            drive_list_object.Items.Clear();
            // Adds one entry per drive index from Program.DriveName. Entries are later compared as
            // text such as "E:\", and the same loop is repeated wherever the list is refreshed.
            for (int i = 0; i <= Program.Drivecounts(count-1); i++)
            { 
                drive_list_object.Items.Add(Program.DriveName(i.ToString()));
            }
            //create HPL key in registry
            RegistryKey Rkey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion",true);
            // Each pass overwrites target, so only the last subkey name enumerated decides whether
            // HPL is created. CreateSubKey also opens a key that already exists, so the call does
            // not fail if HPL is present.
            string[] totalsubkey = Rkey.GetSubKeyNames();
            foreach (string name in totalsubkey)
            {
                if (name == "HPL")
                {
                    target = "HPL";
                }
                else
                {
                    target = "Not";
                }
            }
            if (target == "Not")
            {
                Rkey.CreateSubKey("HPL");
                Rkey.Close();
            }
            Rkey.Close();
            //finshed creating 
            //get the remining time of user
            Client.Properties.Settings.Default.Reload();
            // These defaults are written on every start: trial on, unregistered, 30060 seconds.
            // The loop below replaces the seconds with the stored Network value, and Load replaces
            // both flags from the registry. The defaults therefore stand only when HPL holds no
            // such values. For example, 30060 is shown by tmr_trial_Tick as 501 minutes.
            Client.Properties.Settings.Default.trial = true;
            Client.Properties.Settings.Default.isregistered = false;
            Client.Properties.Settings.Default.remaining_seconds = 30060;
            Client.Properties.Settings.Default.Save();
            pRegKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\HPL",true);
            string[] test = pRegKey.GetValueNames();
           
            foreach (string name in test)
            {
               
                try
                {
                // Only the Network value is read here; the trial and registered flags stored
                // beside it are read in Load.
                if (name == "Network")
                    {
                        
                        
                        // The (int) cast unboxes a DWORD value. A value stored as another kind
                        // throws, and the empty catch then keeps the 30060 default.
                        Client.Properties.Settings.Default.remaining_seconds = (int)pRegKey.GetValue(name);
                        Client.Properties.Settings.Default.Save();
                        
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #region usb

        /// <summary>
        /// Sees every message sent to the form. Device changes are handled first, and the message
        /// is always passed on to base.WndProc so normal processing continues.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_DEVICECHANGE)
            {
                int wParam = (int)m.WParam;
                switch (wParam)
                {
                    case DBT_DEVNODES_CHANGED:
                        break;
                    // Arrival and removal share the structure check. After that, the wParam value
                    // picks between the two branches.
                    case DBT_DEVICEARRIVAL:
                    case DBT_DEVICEREMOVECOMPLETE: //catch both cases 
                        // Reads dbcv_devicetype straight from the broadcast. Only volumes carry a
                        // unit mask, so port and interface notices are skipped before the
                        // structure is copied.
                        if (Marshal.ReadInt32(m.LParam, 4) == DBT_DEVTYP_VOLUME)
                        {
                            //structure may alter depending on OS. See msdn.
                            DEV_BROADCAST_VOLUME wrap = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME));
                            //convert unitmask to drive letter
                            drivename = GetDriveLetter(wrap.dbcv_unitmask);

                            // On arrival the list is rebuilt first, so the new drive's entry
                            // exists before it is checked. Then either a silent scan starts or
                            // queues, or the prompt popup gets a tab; which one depends on the
                            // saved mode.
                            if (wParam == DBT_DEVICEARRIVAL)
                            {
                                drive_list_object.Items.Clear();
                                for (int i = 0; i <= Program.Drivecounts(count-1); i++)
                                {
                                    drive_list_object.Items.Add(Program.DriveName(i.ToString()));

                                }
                                // The silent mode checks the entry matching the new letter. If a
                                // scan is already running, the drive joins the queue, because the
                                // worker walks CheckedItems. Otherwise a new scan starts.
                                if (Client.Properties.Settings.Default.silentsearch == true && plz_upgrade == false)
                                {
                                    for (int m1 = 0; m1 < drive_list_object.Items.Count; m1++)
                                    {
                                        // List entries read like "E:\", so the letter from
                                        // GetDriveLetter is given ":\" before comparison.
                                        if (drive_list_object.Items[m1].ToString() == drivename.ToString() + ":\\")
                                        {
                                            drive_list_object.SetItemChecked(m1, true);
                                        }
                                    }
                                    if (is_scaning == true)
                                    {
                                        MessageBox.Show("Scan is running now, the disk drive '" + drivename.ToString() + ":\\' will be added to the scan queue.", "Scan is running now", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        for (int n = 0; n < drive_list_object.Items.Count; n++)
                                        {

                                            if (drive_list_object.Items[n].ToString() == drivename.ToString() + ":\\'")
                                            {

                                                drive_list_object.SetItemChecked(n, true);

                                            }

                                        }
                                        // The queue count leaves out the drive being scanned. With
                                        // D:\ being scanned and E:\ just checked,
                                        // CheckedItems.Count is 2 and the label reads "+1 New scan
                                        // is in queue".
                                        lbl_queue.Text = "+" + (drive_list_object.CheckedItems.Count - 1) + " New scan is in queue";
                                    }
                                    else
                                    {
                                        // is_scaning is set just after the start, and the branch
                                        // above keeps a second RunWorkerAsync from being made
                                        // while it is true. That call would throw on a busy
                                        // worker.
                                        scan_bgworker.RunWorkerAsync();
                                        is_scaning = true;
                                        silenScanToolStripMenuItem.Enabled = false;
                                        promptMeEachTimeNewDriveAttachedToolStripMenuItem.Enabled = false;
                                    }
                                }

                                else if (promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked == true && plz_upgrade == false)
                                {
                                    // The first prompt creates and shows the popup. Later arrivals
                                    // reuse the open popup and only add a tab named after the
                                    // drive.
                                    if (Program.is_usb_popup_showoff == false)
                                    {
                                        SoundPlayer snd;
                                        // SoundPlayer.Play plays asynchronously, so the popup is
                                        // built while the notice sounds.
                                        snd = new SoundPlayer(Properties.Resources.notify);
                                        snd.Play();
                                        tabname = "( " + drivename.ToString() + ":\\ )";
                                        Program.is_usb_popup_showoff = true;
                                        popup = new Frm_popup(this);
                                        Program.CreateTab(popup, tabname);
                                       popup.tmr_popup_active.Enabled = true;
                                        popup.Show();
                                        // Program.found_drive is a control whose text always shows
                                        // the most recent drive, even when earlier drives already
                                        // have tabs.
                                        Program.found_drive.Text = "New device found: " + drivename.ToString() + ":\\";
                                    }
                                    else
                                    {
                                        SoundPlayer snd;
                                        snd = new SoundPlayer(Properties.Resources.notify);
                                        snd.Play();
                                        tabname = "( " + drivename.ToString() + ":\\ )";
                                        Program.is_usb_popup_showoff = true;

                                        Program.CreateTab(popup, tabname);
                                        Program.found_drive.Text = "New device found: " + drivename.ToString() + ":\\";
                                    }
                                }

                            }
                            else
                            {
                                // On removal the list is rebuilt from the current drives.
                                // Items.Clear drops every check mark, including those of drives
                                // still attached.
                                drive_list_object.Items.Clear();
                                for (int i = 0; i <= Program.Drivecounts(count-1); i++)
                                {
                                    drive_list_object.Items.Add(Program.DriveName(i.ToString()));
                                }
                            }
                        }
                        break;
                }
            }

            base.WndProc(ref m);
        }
        /// <summary>
        /// Maps a unit mask to a letter from the position of its highest set bit. For example, mask
        /// 16 is binary 10000, a string of length 5, so i is 4 and the letter is 'A' + 4 = 'E'.
        /// Only i from 1 to 25 produces a letter, so mask 1 gives '?'; when several bits are set,
        /// the highest one wins.
        /// </summary>
        private char GetDriveLetter(int unitmask)
        {
            char drive = '?';
            int i;
            i = Convert.ToString(unitmask, 2).Length - 1;
            if (i < 26 && i > 0)
            {
                drive = Convert.ToChar(65 + i);
            }

            return drive;
        }

        #endregion
        #region form move
        /// <summary>
        /// The four MouseDown handlers are identical. A left press on the form, menu strip, title
        /// label or status strip drags the borderless window.
        /// </summary>
        private void Frm_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void mnu_top_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void lbl_program_name_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void status_strip_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        #endregion
        /// <summary>
        /// Load applies the saved options, reads the trial and registration state, and decides
        /// between the register panel and the scan panel. It then fades the form in or hides it to
        /// the tray, and may start a silent scan or prompt for drives already attached. Any
        /// exception closes the form.
        /// </summary>
        public void Frm_main_Load(object sender, EventArgs e)
        {
            try
            {
                // The trial timer starts right away. It is stopped below for registered machines
                // and for unregistered machines whose trial has ended.
                tmr_trial.Enabled = true;
                tmr_trial.Start();
               
                Client.Properties.Settings.Default.is_minimized = false;
                Client.Properties.Settings.Default.Save();
                tray_icon.Visible = true;
                // Upgrade copies user settings from a previous version's config. Reload then makes
                // sure the values used below come from storage.
                Client.Properties.Settings.Default.Upgrade();
                Client.Properties.Settings.Default.Reload();
                // Concatenates the major and minor version digits. Version 6.1 gives "61", which
                // is at least 60, so freeze and block are disabled; version 5.1 gives "51", which
                // enables them and shortens their captions. Version 10.0 gives "100", which also
                // disables them.
                if (Convert.ToByte(System.Environment.OSVersion.Version.Major.ToString() + System.Environment.OSVersion.Version.Minor.ToString()) >= 60)
                {
                    freezeDriveToolStripMenuItem.Enabled = false;
                    blockUSBPortsToolStripMenuItem.Enabled = false;
                }
                else
                {
                    if (Convert.ToByte(System.Environment.OSVersion.Version.Major.ToString() + System.Environment.OSVersion.Version.Minor.ToString()) <= 60)
                    {
                        freezeDriveToolStripMenuItem.Enabled = true;
                        freezeDriveToolStripMenuItem.Text = "Freeze USB (Recommended)";
                        blockUSBPortsToolStripMenuItem.Enabled = true;
                        blockUSBPortsToolStripMenuItem.Text = "Block USB Ports";
                    }
                }
                // Removes what an earlier update left behind: old.exe is the previous executable
                // renamed by web_DownloadFileCompleted, and new.exe is a download that was not
                // swapped in.
                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\old.exe"))
                {
                    File.Delete(System.Windows.Forms.Application.StartupPath + "\\old.exe");
                }
                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\new.exe"))
                {
                    File.Delete(System.Windows.Forms.Application.StartupPath + "\\new.exe");
                }
                //set tool tips 
                tool_tip.SetToolTip(img_update_click, "Update Smart Autorun Cleaner (Highly recommended).");
                tool_tip.SetToolTip(img_search_big, "Scan your drives manually and keep them safe.");
                tool_tip.SetToolTip(img_register, "Enter your license in below box to use the features.");
                tool_tip.SetToolTip(lbl_result_report, "See scan reports(Cleaned, Ignored and failed to clean threads after each scan.");
                tool_tip.SetToolTip(btn_buy, "If you are happy with Smart Autorun Cleaner, click here to buy a lifetime license key.");
                tool_tip.SetToolTip(btn_buy_now_license, "If you are happy with Smart Autorun Cleaner, click here to buy a lifetime license key.");
                tool_tip.SetToolTip(btn_register, "Enter your license key in above text field then click on me.");
                
                lbl_update_advance.Visible = false;
                img_cancel_update.Visible = false;
                pRegKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\HPL",true);
                string[] test = pRegKey.GetValueNames();

                // The stored trial and registered flags replace the defaults the constructor
                // wrote. Each flag is saved as soon as it is read.
                foreach (string name in test)
                {

                    if (name == "Microsoft")
                    {
                        
                        Client.Properties.Settings.Default.trial = Convert.ToBoolean(pRegKey.GetValue(name));
                        Client.Properties.Settings.Default.Save();

                    }
                    else if (name == "Windows")
                    {
                        Client.Properties.Settings.Default.isregistered = Convert.ToBoolean(pRegKey.GetValue(name));
                        Client.Properties.Settings.Default.Save();
                    }
                }
                Client.Properties.Settings.Default.Reload();
                // With the trial over, the processor ID, disk serial and baseboard serial are read
                // through WMI. Each loop keeps the last row it sees, so on a machine with several
                // disks the last disk's serial is used.
                if (Client.Properties.Settings.Default.trial == false)
                {
                    registerNowToolStripMenuItem.Enabled = false;

                    String hardserial = "", cpuid = "", mainboardserial = "";



                    lbl_update_advance.Visible = false;
                    img_cancel_update.Visible = false;
                    lbl_program_name.Text = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
                    this.Text = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select ProcessorID From Win32_processor");
                    ManagementObjectCollection mbsList = searcher.Get();
                    foreach (ManagementObject mo in mbsList)
                    {
                        cpuid = mo["ProcessorID"].ToString();
                    }
                    //Serial Key
                    ManagementObjectSearcher searcher3 = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_DiskDrive");
                    ManagementObjectCollection queryCollection3 = searcher3.Get();
                    foreach (ManagementObject mo in queryCollection3)
                    {
                        hardserial = mo["SerialNumber"].ToString();
                    }
                    //Serial Key for mainboard
                    ManagementObjectSearcher searcher4 = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");
                    ManagementObjectCollection queryCollection4 = searcher4.Get();
                    foreach (ManagementObject mo in queryCollection4)
                    {
                        mainboardserial = mo["SerialNumber"].ToString();
                    }
                    // Not registered and not in trial: the countdown stops and the registration
                    // panel is shown.
                    if (Client.Properties.Settings.Default.isregistered == false)
                    {
                        registerNowToolStripMenuItem.Enabled = false;
                        tmr_trial.Stop();
                        tmr_trial.Enabled = false;
                        Program.showregister(this);
                    }
                    else if (Client.Properties.Settings.Default.isregistered == true && Client.Properties.Settings.Default.cpuid == cpuid && Client.Properties.Settings.Default.mainboardserial == mainboardserial && Client.Properties.Settings.Default.hardserial == hardserial)
                    {
                        // Registered, and all three hardware values equal the ones stored in
                        // settings: the trial label and buy button are hidden and the scan panel
                        // is shown. If any value differs, neither panel is shown here.
                        registerNowToolStripMenuItem.Enabled = false;
                        lbl_show_trial.Visible = false;
                        tmr_trial.Enabled = false;
                        tmr_trial.Stop();
                        btn_buy.Visible = false;
                        Program.showscan(this);
                    }
                }
                // The menu check marks are restored from settings. The handlers below flip them,
                // so they must reflect saved state before the first click.
                showMeJustRemovableDrivesToolStripMenuItem.Checked = Client.Properties.Settings.Default.showusb;
                alwaysOnTopToolStripMenuItem.Checked = Client.Properties.Settings.Default.alwaysontop;
                gototray.Checked = Client.Properties.Settings.Default.gototray;
                startWithWindowsStartupToolStripMenuItem1.Checked = Client.Properties.Settings.Default.startwithwindows;
                promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked = Client.Properties.Settings.Default.autodetectusb;
                silenScanToolStripMenuItem.Checked = Client.Properties.Settings.Default.silentsearch;
                cleanAutomaticallyToolStripMenuItem.Checked = Client.Properties.Settings.Default.cleanautomatically;
                letMeDecideToolStripMenuItem.Checked = Client.Properties.Settings.Default.letmedecide;
                freezeDriveToolStripMenuItem.Checked = Client.Properties.Settings.Default.dirve_freeze;
                blockUSBPortsToolStripMenuItem.Checked = Client.Properties.Settings.Default.block_usb_ports;
              
                // An unset lastupdate is DateTime.MinValue. Its ToString text depends on culture,
                // so both the ISO-like and the US forms are tested.
                if (Client.Properties.Settings.Default.lastupdate.ToString().Contains("0001-01-01 00:00:00") || Client.Properties.Settings.Default.lastupdate.ToString().Contains("1/1/0001 12:00:00"))
                {
                    img_tick_last_update.Image = Properties.Resources.not_operated;
                    lbl_last_update_date.Text = "Last update:No update operated yet.";
                }
                else if (!Client.Properties.Settings.Default.lastupdate.ToString().Contains("1/1/0001 12:00:00") && !Client.Properties.Settings.Default.lastupdate.ToString().Contains("0001-01-01 00:00:00"))
                {
                    img_tick_last_update.Image = Properties.Resources.tick;
                    lbl_last_update_date.Text = "Last update: " + Client.Properties.Settings.Default.lastupdate.ToString();
                }

                // The same culture-dependent test as above, applied to lastscan.
                if (Client.Properties.Settings.Default.lastscan.ToString().Contains("0001-01-01 00:00:00") || Client.Properties.Settings.Default.lastscan.ToString().Contains("1/1/0001 12:00:00"))
                {
                    img_tick_last_scan.Image = Properties.Resources.not_operated;
                    lbl_last_scan_date.Text = "Last scan:No scan operated yet.";
                }
                else if (!Client.Properties.Settings.Default.lastscan.ToString().Contains("1/1/0001 12:00:00") && !Client.Properties.Settings.Default.lastscan.ToString().Contains("0001-01-01 00:00:00"))
                {
                    img_tick_last_scan.Image = Properties.Resources.tick;
                    lbl_last_scan_date.Text = "Last scan: " + Client.Properties.Settings.Default.lastscan.ToString();
                }

                // Both branches fill the list the same way. Program.status gets the check state as
                // "True" or "False" before the refill, in the same order the menu handler uses.
                if (showMeJustRemovableDrivesToolStripMenuItem.Checked == false)
                {
                    showMeJustRemovableDrivesToolStripMenuItem.Checked = false;
                    Program.status = "False";
                    drive_list_object.Items.Clear();
                    for (int i = 0; i <= Program.Drivecounts(count-1); i++)
                    {
                        drive_list_object.Items.Add(Program.DriveName(i.ToString()));

                    }
                }
                else
                {
                    showMeJustRemovableDrivesToolStripMenuItem.Checked = true;
                    Program.status = "True";
                    drive_list_object.Items.Clear();
                    for (int i = 0; i <= Program.Drivecounts(count-1); i++)
                    {

                        drive_list_object.Items.Add(Program.DriveName(i.ToString()));
                    }
                }

                Program.status = showMeJustRemovableDrivesToolStripMenuItem.Checked.ToString();
                // If go-to-tray is off, the form fades in from 0.01. If it is on, the form is
                // marked minimized and kept invisible, and the one-shot timer hides it again once
                // it has loaded, then restores its opacity.
                if (gototray.Checked == false)
                {
                    Opacity = 0.01;
                    tmr_appearance.Enabled = true;
                    tmr_appearance.Start();
                }
                else if (gototray.Checked == true)
                {
                    tray_icon.Visible = true;
                    Client.Properties.Settings.Default.is_minimized = true;
                    Client.Properties.Settings.Default.Save();
                    Opacity = 0;
                    tmr_invisible_main_form.Enabled = true;
                    this.Visible = false;

                }
                // The automatic silent scan runs in two cases: a licensed machine started
                // minimized, or an unregistered trial started visible. Every removable drive found
                // in the list is checked, and the worker starts only when at least one was
                // checked.
                if ((Client.Properties.Settings.Default.silentsearch && plz_upgrade == false && Client.Properties.Settings.Default.is_minimized && Client.Properties.Settings.Default.trial == false && Client.Properties.Settings.Default.isregistered == true) || (Client.Properties.Settings.Default.silentsearch && plz_upgrade == false && Client.Properties.Settings.Default.is_minimized == false && Client.Properties.Settings.Default.trial == true && Client.Properties.Settings.Default.isregistered == false))
                {
                    DriveInfo[] allDrives = DriveInfo.GetDrives();
                    foreach (DriveInfo d in allDrives)
                    {
                        // DriveType.ToString() equals "Removable" exactly when the drive type is
                        // DriveType.Removable.
                        if (d.DriveType.ToString() == "Removable")
                        {
                            for (int i = 0; i < drive_list_object.Items.Count; i++)
                            {
                                if (drive_list_object.Items[i].ToString() == d.Name)
                                {
                                    drive_list_object.SetItemChecked(i, true);
                                }
                            }
                        }
                    }
                    if (drive_list_object.CheckedItems.Count > 0)
                    {
                        scan_bgworker.RunWorkerAsync();
                        is_scaning = true;
                        silenScanToolStripMenuItem.Enabled = false;
                        promptMeEachTimeNewDriveAttachedToolStripMenuItem.Enabled = false;
                    }
                }
                else if ((promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked == true && Client.Properties.Settings.Default.trial == false && Client.Properties.Settings.Default.isregistered == true) || (promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked == true && Client.Properties.Settings.Default.trial == true && Client.Properties.Settings.Default.isregistered == false))
                {
                    // In prompt mode, each removable drive already attached at startup gets the
                    // same sound and popup tab as a newly plugged drive. The first one creates the
                    // popup.
                    DriveInfo[] allDrives = DriveInfo.GetDrives();
                    foreach (DriveInfo d in allDrives)
                    {
                        if (d.DriveType.ToString() == "Removable")
                        {
                            SoundPlayer snd;
                            snd = new SoundPlayer(Properties.Resources.notify);
                            snd.Play();

                            if (Program.is_usb_popup_showoff == false)
                            {
                                tabname = "( " + d.Name + " )";
                                Program.is_usb_popup_showoff = true;
                                popup = new Frm_popup(this);
                                Program.CreateTab(popup, tabname);
                                popup.tmr_popup_active.Enabled = true;
                                popup.Show();
                                Program.found_drive.Text = "New device found: " + d.Name;
                            }
                            else
                            {
                                tabname = "( " +  d.Name + " )";
                                Program.is_usb_popup_showoff = true;

                                Program.CreateTab(popup, tabname);
                                Program.found_drive.Text = "New device found: " + d.Name;
                            }
                        }
                    }
                }
                // TopMost follows the saved always-on-top setting.
                if (alwaysOnTopToolStripMenuItem.Checked == true)
                {
                    this.TopMost = true;
                }
                else if (alwaysOnTopToolStripMenuItem.Checked == false)
                {
                    this.TopMost = false;
                }
                // is_new_version is set by the completed download just before the new executable
                // starts. The new process shows the balloon once and clears the flag.
                if (Client.Properties.Settings.Default.is_new_version == true)
                {
                    tray_icon.Visible = true;
                    tray_icon.BalloonTipTitle = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
                    tray_icon.BalloonTipText = "Congratulation, you've successfully migrated to new version " + this.ProductVersion.Substring(0, 3);
                    tray_icon.ShowBalloonTip(5000);
                    Client.Properties.Settings.Default.is_new_version = false;
                    Client.Properties.Settings.Default.Save();
                }
                // When all three main tiles' labels are enabled, the register tile and its label
                // are disabled.
                if (lbl_search.Enabled == true && lbl_update_click.Enabled == true && lbl_register.Enabled == true)
                {
                    img_register.Enabled = false;
                    lbl_register.Enabled = false;
                }
            }
            catch (Exception)
            {
                // Any failure during Load shows a message and closes and disposes the form.
                MessageBox.Show("Smart Autorun Cleaner has encountered a problem and needs to be closed. Sorry for the inconvenience.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                this.Close();
                this.Dispose();
               
            }
        }
       
        /// <summary>
        /// The tray icon is hidden before closing so it does not stay in the notification area
        /// after exit.
        /// </summary>
        private void img_close_Click(object sender, EventArgs e)
        {
            tray_icon.Visible = false;
            Program.CloseProgram(this);
        }
        /// <summary>
        /// Flips the removable-only option, saves it, sets Program.status to the new state as text
        /// and rebuilds the list. The rebuild clears all check marks.
        /// </summary>
        private void showMeJustRemovableDrivesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (showMeJustRemovableDrivesToolStripMenuItem.Checked == true)
            {
                Client.Properties.Settings.Default.showusb = false;
                Client.Properties.Settings.Default.Save();
                showMeJustRemovableDrivesToolStripMenuItem.Checked = false;
                Program.status = "False";
                drive_list_object.Items.Clear();
                for (int i = 0; i <= Program.Drivecounts(count-1); i++)
                {
                    drive_list_object.Items.Add(Program.DriveName(i.ToString()));

                }
            }

            else if (showMeJustRemovableDrivesToolStripMenuItem.Checked == false)
            {
                Client.Properties.Settings.Default.showusb = true;
                Client.Properties.Settings.Default.Save();
                showMeJustRemovableDrivesToolStripMenuItem.Checked = true;
                Program.status = "True";
                drive_list_object.Items.Clear();
                for (int i = 0; i <= Program.Drivecounts(count-1); i++)
                {
                    drive_list_object.Items.Add(Program.DriveName(i.ToString()));
                }
            }
            Program.status = showMeJustRemovableDrivesToolStripMenuItem.Checked.ToString();
        }

        /// <summary>
        /// Toggles TopMost and keeps the saved setting and the check mark in step.
        /// </summary>
        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (alwaysOnTopToolStripMenuItem.Checked == true)
            {
                this.TopMost = false;
                Client.Properties.Settings.Default.alwaysontop = false;
                Client.Properties.Settings.Default.Save();
                alwaysOnTopToolStripMenuItem.Checked = false;
            }
            else if (alwaysOnTopToolStripMenuItem.Checked == false)
            {
                this.TopMost = true;
                Client.Properties.Settings.Default.alwaysontop = true;
                Client.Properties.Settings.Default.Save();
                alwaysOnTopToolStripMenuItem.Checked = true;
            }

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.CloseProgram(this);
        }

        /// <summary>
        /// Both branches hide the form to the tray and mark it minimized; only the balloon text
        /// differs. The restore handlers and the update worker read is_minimized.
        /// </summary>
        private void img_minimize_Click(object sender, EventArgs e)
        {

            if (isupdating == true)
            {
                this.Visible = false;
                tray_icon.Visible = true;
                tray_icon.BalloonTipTitle = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
                tray_icon.BalloonTipText = "Smart Autorun Cleaner is working in background (Update in progress)";
                tray_icon.ShowBalloonTip(2000);
                Client.Properties.Settings.Default.is_minimized = true;
                Client.Properties.Settings.Default.Save();
            }
            else if (isupdating == false)
            {
                this.Visible = false;
                tray_icon.Visible = true;
                tray_icon.BalloonTipTitle = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
                tray_icon.BalloonTipText = "Smart Autorun Cleaner is working in background.";
                tray_icon.ShowBalloonTip(2000);
                Client.Properties.Settings.Default.is_minimized = true;
                Client.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// The form is restored only when it was marked minimized. The flag is cleared first, so a
        /// second double-click does nothing.
        /// </summary>
        private void tray_icon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Client.Properties.Settings.Default.is_minimized == true)
            {
                Client.Properties.Settings.Default.is_minimized = false;
                Client.Properties.Settings.Default.Save();
                this.Visible = true;
            }
        }

        /// <summary>
        /// After a successful download, the tray menu's Exit item reads "Upgrade now". Clicking it
        /// then starts the swapped-in executable instead of just closing.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (exitToolStripMenuItem1.Text == "Upgrade now")
            {
                tray_icon.Visible = false;
                this.lbl_update_advance.Visible = false;
                this.img_cancel_update.Visible = false;
                this.Close();
                // The new process is started after Close, using the file name that
                // web_DownloadFileCompleted moved new.exe to.
                System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "Smart Autorun Cleaner.exe"));
                this.Dispose();
            }
            else if (exitToolStripMenuItem1.Text == "Exit")
            {
                tray_icon.Visible = false;
                Program.CloseProgram(this);
            }
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Client.Properties.Settings.Default.is_minimized == true)
            {
                Client.Properties.Settings.Default.is_minimized = false;
                Client.Properties.Settings.Default.Save();
                this.Visible = true;
            }
        }

        private void aboutToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The tray About item reuses the menu-bar handler, which ignores its arguments.
            aboutToolStripMenuItem1_Click(null, null);
        }

        /// <summary>
        /// Adds or removes a value under the current user's Run key that holds this executable's
        /// path. If removal fails, for example because the value is missing, the catch still clears
        /// the setting and the check mark.
        /// </summary>
        private void startWithWindowsStartupToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Microsoft.Win32.RegistryKey key;
            if (startWithWindowsStartupToolStripMenuItem1.Checked == false)
            {
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                key.SetValue("Smart Autorun Cleaner", Application.ExecutablePath);
                key.Close();
                Client.Properties.Settings.Default.startwithwindows = true;
                Client.Properties.Settings.Default.Save();
                startWithWindowsStartupToolStripMenuItem1.Checked = true;
            }
            else if (startWithWindowsStartupToolStripMenuItem1.Checked == true)
            {
                try
                {
                    key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    key.DeleteValue("Smart Autorun Cleaner");
                    key.Close();
                    Client.Properties.Settings.Default.startwithwindows = false;
                    Client.Properties.Settings.Default.Save();
                    startWithWindowsStartupToolStripMenuItem1.Checked = false;
                }
                catch (Exception)
                {
                    Client.Properties.Settings.Default.startwithwindows = false;
                    Client.Properties.Settings.Default.Save();
                    startWithWindowsStartupToolStripMenuItem1.Checked = false;
                }
            }
        }

        /// <summary>
        /// Toggles the go-to-tray option. It is read on the next start by Load, not applied now.
        /// </summary>
        private void gototray_Click(object sender, EventArgs e)
        {
            if (gototray.Checked == false)
            {
                Client.Properties.Settings.Default.gototray = true;
                Client.Properties.Settings.Default.Save();
                gototray.Checked = true;
            }
            else if (gototray.Checked == true)
            {
                Client.Properties.Settings.Default.gototray = false;
                Client.Properties.Settings.Default.Save();
                gototray.Checked = false;
            }
        }

        /// <summary>
        /// Opens the about dialog modally, passing this form.
        /// </summary>
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frm_about abut = new frm_about(this);
            abut.ShowDialog();
        }

        /// <summary>
        /// Prompt and silent modes exclude each other. Turning prompt on turns silent off; turning
        /// prompt off leaves silent off, so both may end up off.
        /// </summary>
        public void promptMeEachTimeNewDriveAttachedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked == false)
            {
                Client.Properties.Settings.Default.autodetectusb = true;
                Client.Properties.Settings.Default.Save();
                promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked = true;
                Client.Properties.Settings.Default.silentsearch = false;
                Client.Properties.Settings.Default.Save();
                silenScanToolStripMenuItem.Checked = false;
            }
            else if (promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked == true)
            {
                Client.Properties.Settings.Default.autodetectusb = false;
                Client.Properties.Settings.Default.Save();
                promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked = false;
            }

        }

        /// <summary>
        /// This handler only turns silent scan on and prompt off. Clicking it while it is checked
        /// does nothing; it is cleared only through the prompt handler.
        /// </summary>
        public void silenScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (silenScanToolStripMenuItem.Checked == false)
            {
                silenScanToolStripMenuItem.Checked = true;
                Client.Properties.Settings.Default.silentsearch = true;
                Client.Properties.Settings.Default.Save();
                silenScanToolStripMenuItem.Checked = true;
                promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked = false;
                Client.Properties.Settings.Default.autodetectusb = false;
                Client.Properties.Settings.Default.Save();

            }
        }

        /// <summary>
        /// Clean-automatically and let-me-decide act as a radio pair. Clicking the checked one does
        /// nothing, so exactly one stays selected.
        /// </summary>
        private void cleanAutomaticallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cleanAutomaticallyToolStripMenuItem.Checked == false)
            {
                Client.Properties.Settings.Default.cleanautomatically = true;
                Client.Properties.Settings.Default.letmedecide = false;
                Client.Properties.Settings.Default.Save();
                cleanAutomaticallyToolStripMenuItem.Checked = true;
                letMeDecideToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// The other half of the radio pair. The scan worker reads
        /// letMeDecideToolStripMenuItem.Checked to pick how autorun.inf is removed.
        /// </summary>
        private void letMeDecideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (letMeDecideToolStripMenuItem.Checked == false)
            {
                Client.Properties.Settings.Default.cleanautomatically = false;
                Client.Properties.Settings.Default.letmedecide = true;
                Client.Properties.Settings.Default.Save();
                cleanAutomaticallyToolStripMenuItem.Checked = false;
                letMeDecideToolStripMenuItem.Checked = true;
            }
        }


        #region Scans
        /// <summary>
        /// Works in two steps. The first click only shows the scan panel and sets
        /// Program.is_scan_showoff. Later clicks start a scan when neither the worker nor
        /// is_scaning says one is running.
        /// </summary>
        public void img_search_big_Click(object sender, EventArgs e)
        {
            if (Program.is_scan_showoff == false)
            {
                Program.showscan(this);
                Program.is_scan_showoff = true;
            }
            else if (Program.is_scan_showoff == true && (scan_bgworker.IsBusy == false && is_scaning == false))
            {

                // An empty selection stops here and leaves the scan panel shown.
                if (drive_list_object.CheckedItems.Count == 0)
                {
                    MessageBox.Show("Please select a drive first.", "Select drive", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Program.is_scan_showoff = true;
                    return;
                }
          
                {
                    scan_bgworker.RunWorkerAsync();
                    is_scaning = true;
                    // handy_scan marks a scan started by hand, so the worker skips the silent-scan
                    // balloon. The worker clears it again when the scan ends.
                    Program.handy_scan = true;
                    silenScanToolStripMenuItem.Enabled = false;
                    promptMeEachTimeNewDriveAttachedToolStripMenuItem.Enabled = false;
                }
            }
        }
        #endregion

        #region auto update
        /// <summary>
        /// Shows the update panel and clears is_scan_showoff, so the next scan click only switches
        /// panels. If a download is already in progress, its percent label and cancel icon are
        /// shown again.
        /// </summary>
        private void img_update_click_Click(object sender, EventArgs e)
        {
            Program.is_scan_showoff = false;
            tool_tip.SetToolTip(img_cancel_update, "Cancel update operation");
            Program.showupdate(this);
            if (is_lbl_update_advance == true)
            {
                lbl_update_advance.Visible = true;
                img_cancel_update.Visible = true;
            }
            // A new update check starts only when the worker is idle and no download is running.
            if (update_bgworker.IsBusy == false && isupdating == false)
            {
                update_bgworker.RunWorkerAsync();
            }

        }
        #endregion

        #region register

        /// <summary>
        /// Shows the registration panel through Program.
        /// </summary>
        private void img_register_Click(object sender, EventArgs e)
        {
            Program.showregister(this);
        }



        private void btn_register_Click(object sender, EventArgs e)
        {
            // Program.register_key reads the key entered on this form.
            Program.register_key(this);
        }
        #endregion

        /// <summary>
        /// Runs on a pool thread. Each pass probes the network, reads the online version and either
        /// offers a download or reports the current version. A failure asks Retry or Cancel, and
        /// Retry repeats the pass through continue.
        /// </summary>
        private void update_bgworker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                lbl_chk_update.Text = "                     Checking your connection";
                img_update_progress.Image = Properties.Resources._3;
                is_lbl_update_advance = false;
                update_progress.Value = 0;
                // Probes connectivity with a 15-second timeout before fetching the version file. A
                // timeout or an error status throws into the catch below.
                request = (HttpWebRequest)WebRequest.Create("http://www.google.com" );
                request.Timeout = 15000;
                request.Credentials = CredentialCache.DefaultNetworkCredentials;

                try
                {
                    response = (HttpWebResponse)request.GetResponse();

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        lbl_chk_update.Text = "                    Now Checking for updates...";
                        request.Abort();
                        update_bgworker.CancelAsync();
                        update_bgworker.Dispose();
                        // Streams the version XML. Only elements named version are examined, and
                        // ReadElementContentAsDecimal reads the number inside them.
                        XmlReader reader = XmlReader.Create("http://www.product-site.example/Update/updateinfo.xml");
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                switch (reader.Name)
                                {
                                    case "version":
                                        onlinever = reader.ReadElementContentAsDecimal();
                                        localver = System.Windows.Forms.Application.ProductVersion.Substring(0, 3);
                                        conver = decimal.Parse(localver, System.Globalization.CultureInfo.InvariantCulture);

                                        if (onlinever > conver)
                                        {
                                            
                                            lbl_chk_update.Text = "                       New version is available";
                                            // This dialog is shown from the worker thread. Yes
                                            // starts the download; No returns to the scan panel.
                                            if (MessageBox.Show("Smart Autorun Cleaner '" + onlinever + "' is available " +  System.Environment.NewLine + "Do you want to upgrade now?" + System.Environment.NewLine, "New Update available", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                isupdating = true;
                                                img_update_progress.Image = Properties.Resources.Downloading;
                                                lbl_chk_update.Text = "                                  Updating Now...";

                                                // The panel flags are set before Program.showupdate,
                                                // so the percent label and cancel icon appear only
                                                // while the scan panel is not showing.
                                                isupdating = true;
                                                is_lbl_update_advance = true;
                                                img_cancel_update.Visible = true;
                                                Program.is_scan_showoff = false;
                                                Program.showupdate(this);
                                                if (Program.isscanshowing == false)
                                                {
                                                    lbl_update_advance.Visible = true;
                                                    img_cancel_update.Visible = true;
                                                }
                                                // Downloads to new.exe beside the running
                                                // executable. web_DownloadFileCompleted later
                                                // renames it into place, and Load deletes any copy
                                                // left over.
                                                web = new WebClient();

                                                web.DownloadFileAsync(new Uri("http://www.product-site.example/Update/Smart Autorun Cleaner.exe"), Application.StartupPath + "\\new.exe");
                                                // Both run on the form's own thread: Completed hides, closes and restarts the program.
                                                web.DownloadProgressChanged += (s, progress) => BeginInvoke(new DownloadProgressChangedEventHandler(web_DownloadProgressChanged), s, progress);
                                                web.DownloadFileCompleted += (s, done) => BeginInvoke(new AsyncCompletedEventHandler(web_DownloadFileCompleted), s, done);

                                                // When the form is hidden in the tray, a balloon
                                                // tells the user the download has begun.
                                                if (Client.Properties.Settings.Default.is_minimized == true)
                                                {
                                                    tray_icon.Visible = true;
                                                    tray_icon.BalloonTipTitle = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
                                                    tray_icon.BalloonTipText = "Update is running now.";
                                                    tray_icon.ShowBalloonTip(2000);
                                                }
                                            }

                                            else
                                            {
                                                // Both branches of the decline path do the same
                                                // thing: return to the scan panel, clear the update
                                                // flags and close the probe.
                                                if (Client.Properties.Settings.Default.is_minimized == false)
                                                {
                                                    Program.is_scan_showoff = true;
                                                    Program.showscan(this);
                                                    isupdating = false;
                                                    is_lbl_update_advance = false;
                                                    response.Close();
                                                    request.Abort();
                                                    update_bgworker.CancelAsync();
                                                    update_bgworker.Dispose();
                                                }
                                                else if (Client.Properties.Settings.Default.is_minimized == true)
                                                {
                                                    Program.is_scan_showoff = true;
                                                    Program.showscan(this);
                                                    isupdating = false;
                                                    is_lbl_update_advance = false;
                                                    response.Close();
                                                    request.Abort();
                                                    update_bgworker.CancelAsync();
                                                    update_bgworker.Dispose();
                                                }

                                            }
                                        }
                                        else
                                        {
                                            // Already current: the Updated image and a message are
                                            // shown, then the panel returns to the scan view.
                                            img_update_progress.Image = Properties.Resources.Updated;
                                            lbl_chk_update.Text = "                     You are using latest version ";
                                            isupdating = false;
                                            response.Close();
                                            request.Abort();
                                            update_bgworker.CancelAsync();
                                            update_bgworker.Dispose();
                                            MessageBox.Show("You are using latest version.", "No Updates Available", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            img_update_progress.Image = Properties.Resources._3;
                                            Program.is_scan_showoff = true;
                                            Program.showscan(this);
                                        }
                                        break;
                                }
                            }
                        }
                        // Reached after the version element is handled. The reader and response
                        // are closed here; earlier branches may already have closed the response.
                        reader.Close();
                        response.Close();
                    }
                }
                catch (Exception)
                {
                    // Any failure in the pass lands here, whether connecting, reading the XML or
                    // parsing the version. Cancel resets the update state and deletes a partial
                    // new.exe; Retry resets the panel and repeats the loop.
                    lbl_chk_update.Text = "                   Update Error, You can try again";
                    img_update_progress.Image = Properties.Resources.update_error;
                    tray_icon.Text = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
                   
                    if (MessageBox.Show("No connection established, Please check your connection status or your firewall settings then try again!" + System.Environment.NewLine + System.Environment.NewLine + "                             Do you want to try again now?", "Connection failed", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                    {
                        Client.Properties.Settings.Default.is_new_version = false;
                        Client.Properties.Settings.Default.Save();
                        request.Abort();
                         update_bgworker.CancelAsync();
                        update_bgworker.Dispose();
                        isupdating = false;
                        manual_update_cancel = false;
                        is_lbl_update_advance = false;
                        Program.showscan(this);
                        Program.is_scan_showoff = true;
                        lbl_update_advance.Text = "0%";
                        if (File.Exists(Application.StartupPath + "\\new.exe"))
                        {
                            File.Delete(Application.StartupPath + "\\new.exe");
                        }
                        tool_tip.SetToolTip(img_update_click, "Update Smart Autorun Cleaner (Highly recommended)");
                    }
                    else
                    {
                        Client.Properties.Settings.Default.is_new_version = false;
                        Client.Properties.Settings.Default.Save();
                        Program.is_scan_showoff = false;
                        tool_tip.SetToolTip(img_update_click, "Update Smart Autorun Cleaner (Highly recommended)");
                        isupdating = false;
                        is_lbl_update_advance = false;
                        update_bgworker.CancelAsync();
                        update_bgworker.Dispose();
                        lbl_update_advance.Visible = false;
                        img_cancel_update.Visible = false;
                        lbl_update_advance.Text = "0%";
                        Program.showupdate(this);
                        // continue restarts the while loop with a fresh request. The break below
                        // is reached only after a pass that did not throw, or after Cancel.
                        continue;
                    }


                }
                break;
            }
        }



        /// <summary>
        /// Runs on the form thread through BeginInvoke. The three outcomes are told apart by the
        /// final progress value and the cancel flag.
        /// </summary>
        private void web_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // A user cancel: the download stopped below 100 with manual_update_cancel set. State
            // is reset and the partial new.exe is deleted.
            if (update_progress.Value < 100 && manual_update_cancel == true)
            {
                lbl_chk_update.Text = "         Update operation canceled successfully.";
                img_update_progress.Image = Properties.Resources.Updated;
                MessageBox.Show("Update operation canceled successfully.", "Update canceled", MessageBoxButtons.OK, MessageBoxIcon.Information);

                Client.Properties.Settings.Default.is_new_version = false;
                Client.Properties.Settings.Default.Save();

                manual_update_cancel = false;
                isupdating = false;
                is_lbl_update_advance = false;
                update_bgworker.CancelAsync();
                update_bgworker.Dispose();
                lbl_update_advance.Text = "0%";
                request.Abort();
                Program.showscan(this);
                if (File.Exists(Application.StartupPath + "\\new.exe"))
                {
                    File.Delete(Application.StartupPath + "\\new.exe");
                }
                tool_tip.SetToolTip(img_update_click, "Update Smart Autorun Cleaner (Highly recommended)");
            }
            else if (update_progress.Value < 100 && manual_update_cancel == false)
            {
                // A download that stopped below 100 without a user cancel counts as a dropped
                // connection. Cancel resets the state; Retry starts a fresh check.
                lbl_chk_update.Text = "                   Update Error, You can try again";
                img_update_progress.Image = Properties.Resources.update_error;
                tray_icon.Text = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
                if (MessageBox.Show("Oops,Update failed! disconnectivity occured." + System.Environment.NewLine + "Do you want to try again?", "Update failed", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                {
                    Client.Properties.Settings.Default.is_new_version = false;
                    Client.Properties.Settings.Default.Save();
                    manual_update_cancel = false;
                    isupdating = false;
                    is_lbl_update_advance = false;
                    update_bgworker.CancelAsync();
                    update_bgworker.Dispose();
                    
                    Program.showscan(this);
                    Program.is_scan_showoff = true;
                    lbl_update_advance.Text = "0%";
                    if (File.Exists(Application.StartupPath + "\\new.exe"))
                    {
                        File.Delete(Application.StartupPath + "\\new.exe");
                    }
                    tool_tip.SetToolTip(img_update_click, "Update Smart Autorun Cleaner (Highly recommended)");
                }
                else
                {
                    Client.Properties.Settings.Default.is_new_version = false;
                    Client.Properties.Settings.Default.Save();
                    Program.is_scan_showoff = false;
                    tool_tip.SetToolTip(img_update_click, "Update Smart Autorun Cleaner (Highly recommended)");
                    isupdating = false;
                    is_lbl_update_advance = false;
                    update_bgworker.CancelAsync();
                    update_bgworker.Dispose();
                    lbl_update_advance.Visible = false;
                    img_cancel_update.Visible = false;
                    lbl_update_advance.Text = "0%";
                    // Retry goes back through the update click, which starts a new worker because
                    // isupdating was just cleared.
                    img_update_click_Click(null, null);
                }
            }
            else
            {
                // A complete download swaps the files before restarting. The running executable
                // can be renamed but not overwritten, so it is moved aside as hidden old.exe, and
                // new.exe takes its name. The new process deletes old.exe in Load.
                Client.Properties.Settings.Default.is_minimized = false;
                Client.Properties.Settings.Default.Save();
                isupdating = false;
                is_lbl_update_advance = false;
                update_bgworker.CancelAsync();
                update_bgworker.Dispose();
                lbl_chk_update.Text = "          You are safe against any Autorun virus";
                img_update_progress.Image = Properties.Resources.Updated;
                // plz_upgrade and the disabled form stop further scans and clicks until the
                // restart, and is_new_version tells the next process to show its balloon.
                plz_upgrade = true;
                this.Enabled = false;
                Client.Properties.Settings.Default.is_new_version = true;
                Client.Properties.Settings.Default.Save();
                tray_icon.Visible = true;
                tray_icon.BalloonTipTitle = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
                tray_icon.BalloonTipText = "Update Successfully.";
                tray_icon.ShowBalloonTip(2000);
                exitToolStripMenuItem1.Text = "Upgrade now";
                File.Move(Application.ExecutablePath, Application.StartupPath + "\\old.exe");
                File.SetAttributes(Application.StartupPath + "\\old.exe", System.IO.FileAttributes.Hidden);
                File.Move(Application.StartupPath + "\\new.exe", Application.StartupPath + "\\Smart Autorun Cleaner.exe");

                // lastupdate is stamped only on a successful swap. Load shows it as the last
                // update time.
                Client.Properties.Settings.Default.lastupdate = DateTime.Now;
                Client.Properties.Settings.Default.Save();
                MessageBox.Show("Update successfully, Click ok to start upgrade.", "Congratulation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lbl_update_advance.Visible = false;
                img_cancel_update.Visible = false;
                this.Visible = false;
                this.Opacity = 0;
                // The swapped-in executable is started before this process closes and exits.
                System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "Smart Autorun Cleaner.exe"));
                this.Close();
                this.Dispose();
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// Mirrors the download percentage in the tray text, the progress bar, the label and the
        /// update tile's tooltip. update_progress.Value reaching 100 is what the completion handler
        /// treats as success.
        /// </summary>
        private void web_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            tray_icon.Text = " Update is running now " + e.ProgressPercentage.ToString() + "%";
            update_progress.Value = e.ProgressPercentage;
            lbl_update_advance.Text = e.ProgressPercentage.ToString() + "%";
            tool_tip.SetToolTip(img_update_click, "Update is running now " + lbl_update_advance.Text);

        }



        /// <summary>
        /// Yes sets manual_update_cancel before CancelAsync, so the completion that follows takes
        /// the cancel branch. No leaves the download running.
        /// </summary>
        private void img_cancel_update_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Update is running, Do you want to cancel it?", "Cancel update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                tray_icon.Text = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
                Program.is_scan_showoff = true;
                manual_update_cancel = true;
                web.CancelAsync();
                web.Dispose();

            }
            else
            {
                Program.is_scan_showoff = false;
            }
        }

        /// <summary>
        /// Fires once after Load when the form starts in the tray. It hides the form and shows the
        /// tray icon, the Opacity setter clamps 100 to full opacity, and the timer then disables
        /// itself.
        /// </summary>
        private void tmr_invisible_main_form_Tick(object sender, EventArgs e)
        {
            this.Visible = false;
            tray_icon.Visible = true;
            this.Opacity = 100;
            tmr_invisible_main_form.Enabled = false;
        }

        /// <summary>
        /// While no update is running, hovering the tray icon puts the plain title back in its
        /// tooltip, replacing any progress text left from a download.
        /// </summary>
        private void tray_icon_MouseMove(object sender, MouseEventArgs e)
        {
            if (isupdating == false)
            {
                tray_icon.Text = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
            }
        }

        /// <summary>
        /// Walks every checked drive and hands its letter to Program.Scan four times. Afterwards it
        /// either offers a restore when nothing was found, or removes autorun.inf and runs
        /// Program.RecoveryFiles. On an exception it unchecks the current drive and starts the walk
        /// again.
        /// </summary>
        private void scan_bgworker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Both halves of the test differ only in is_minimized, so the balloon shows for any
            // silent-mode scan not started by hand.
            if ((silenScanToolStripMenuItem.Checked && Client.Properties.Settings.Default.is_minimized == false && Program.handy_scan == false) || (silenScanToolStripMenuItem.Checked && Client.Properties.Settings.Default.is_minimized == true && Program.handy_scan == false))
            {
                tray_icon.Visible = true;
                tray_icon.BalloonTipTitle = "Smart Autorun Cleaner " + this.ProductVersion.Substring(0, 3);
                tray_icon.BalloonTipText = "Silent scan started";
                tray_icon.ShowBalloonTip(5000);
            }
            while (true)
            {
            try
            {
                if (drive_list_object.CheckedItems.Count > 1)
                {
                    // The queue label counts the checked drives other than the one being scanned.
                    lbl_queue.Text = "+" + (drive_list_object.CheckedItems.Count - 1) + " New scan is in queue";
                }
                else
                {
                    lbl_queue.Text = "";
                }
                foreach (object item in drive_list_object.CheckedItems)
                {
                    if (Program.is_usb_popup_showoff == true)
                    {
                        // If the prompt popup is open, this drive's tab is removed by its "( E:\
                        // )" key. The popup closes once no tab is left.
                        popup.tabControl1.TabPages.RemoveByKey("( " + item + " )");
                        if (popup.tabControl1.TabCount < 1)
                        {
                            Program.height = 700;
                            Program.is_usb_popup_showoff = false;
                            popup.Close();
                            popup.Dispose();
                        }
                    }
                    // what_is_current_drive lets the catch below find and uncheck the drive whose
                    // scan threw.
                    Program.what_is_current_drive = item.ToString();

                    // The first character of an entry such as "E:\" is the drive letter. The four
                    // calls differ only in the key text and the numeric arguments passed to
                    // Program.Scan.
                    Program.Scan(item.ToString().Substring(0, 1), 5, "open=", "+2", "+1", "-2", "-4", this);
                    Program.Scan(item.ToString().Substring(0, 1), 8, "explore=", "+5", "+4", "+1", "-1", this);
                    Program.Scan(item.ToString().Substring(0, 1), 8, "command=", "+5", "+4", "+1", "-1", this);
                    Program.Scan(item.ToString().Substring(0, 1), 9, "autoplay=", "+6", "+5", "+2", "+0", this);

                    //restore files and folders
                    if (Program.is_autorun_available == false)
                    {
                        // Nothing was found on this drive, so lastscan is stamped and saved before
                        // the labels are updated.
                        Client.Properties.Settings.Default.lastscan = DateTime.Now;
                        Client.Properties.Settings.Default.Save();
                        if (Client.Properties.Settings.Default.lastscan.ToString() == "1/1/0001 12:00:00 AM")
                        {
                            img_tick_last_scan.Image = Properties.Resources.not_operated;
                            lbl_last_scan_date.Text = "Last scan:No scan operated yet.";
                        }
                        else if (Client.Properties.Settings.Default.lastscan.ToString() != "1/1/0001 12:00:00 AM")
                        {
                            img_tick_last_scan.Image = Properties.Resources.tick;
                            lbl_last_scan_date.Text = "Last scan: " + Client.Properties.Settings.Default.lastscan.ToString();
                        }
                        lbl_process_status.Text = "Scan Completed";
                        img_loading_step2.Image = Properties.Resources.tick;
                        // Yes runs only the restore step for this drive, with is_just_restore set.
                        // No resets the scan state and unchecks the drive.
                        if (MessageBox.Show("Scan completed successfully!, No fishy thread found on drive " + item + System.Environment.NewLine + System.Environment.NewLine + "If you feel you need to restore hidden files and folders due to viruses for this drive, please press 'Yes' button.", "Scan completed", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            scan_bgworker.CancelAsync();
                            scan_bgworker.Dispose();
                            silenScanToolStripMenuItem.Enabled = true;
                            promptMeEachTimeNewDriveAttachedToolStripMenuItem.Enabled = true;
                            // These flags are set before RecoveryFiles, which receives this form
                            // and the drive letter.
                            Program.is_autorun_available = true;
                            Program.is_just_restore = true;

                            Program.RecoveryFiles(item.ToString().Substring(0, 1), this);
                        }
                        else
                        {
                            scan_bgworker.CancelAsync();
                            scan_bgworker.Dispose();
                            silenScanToolStripMenuItem.Enabled = true;
                            promptMeEachTimeNewDriveAttachedToolStripMenuItem.Enabled = true;
                            grp_status.Text = "Idle";
                            lbl_process_status.Text = "Ready";
                            is_scaning = false;
                            Program.handy_scan = false;
                            if (Client.Properties.Settings.Default.lastscan.ToString() == "1/1/0001 12:00:00 AM")
                            {
                                img_tick_last_scan.Image = Properties.Resources.not_operated;
                                lbl_last_scan_date.Text = "Last scan:No scan operated yet.";
                            }
                            else if (Client.Properties.Settings.Default.lastscan.ToString() != "1/1/0001 12:00:00 AM")
                            {
                                img_tick_last_scan.Image = Properties.Resources.tick;
                                lbl_last_scan_date.Text = "Last scan: " + Client.Properties.Settings.Default.lastscan.ToString();
                            }
                            // Unchecking the scanned drive removes it from the queue for later
                            // passes.
                            for (int n = 0; n < drive_list_object.Items.Count; n++)
                            {

                                if (drive_list_object.Items[n].ToString() == item.ToString())
                                {
                                    drive_list_object.SetItemChecked(n, false);
                                }
                            }
                        }
                    }
                    else if (Program.is_autorun_available == true)
                    {
                        // Something was found. In let-me-decide mode, autorun.inf is deleted only
                        // if the user pressed Clean and not Ignore. Otherwise it is deleted when
                        // Program.is_virus_available is set.
                        if (letMeDecideToolStripMenuItem.Checked == true)
                        {
                            if (Program.clean_clicked == true && Program.ignore_clicked == false)
                            {
                                if (File.Exists(item.ToString().Substring(0, 1) + ":\\autorun.inf"))
                                {
                                    try
                                    {
                                        File.Delete(item.ToString().Substring(0, 1) + ":\\autorun.inf");
                                        Program.is_virus_available = false;
                                        // Each result adds four entries in a fixed order: file
                                        // name, path, status text, time. Any reader of
                                        // datagrid_arrays depends on that grouping of four.
                                        Program.datagrid_arrays.Add("Autorun.inf");
                                        Program.datagrid_arrays.Add(item.ToString().Substring(0, 1) + ":\\Autorun.inf");
                                        Program.datagrid_arrays.Add("Cleaned");
                                        Program.datagrid_arrays.Add(DateTime.Now);
                                    }
                                    catch (Exception)
                                    {
                                        // A delete that throws is logged as access denied with the
                                        // same four-entry shape, and the scan goes on.
                                        Program.is_virus_available = false;
                                        Program.datagrid_arrays.Add("Autorun.inf");
                                        Program.datagrid_arrays.Add(item.ToString().Substring(0, 1) + ":\\Autorun.inf");
                                        Program.datagrid_arrays.Add("Failed to clean (Access denied)");
                                        Program.datagrid_arrays.Add(DateTime.Now);
                                    }
                                }
                            }
                        }
                        else if (letMeDecideToolStripMenuItem.Checked == false)
                        {
                            if (Program.is_virus_available == true)
                            {
                                if (File.Exists(item.ToString().Substring(0, 1) + ":\\autorun.inf"))
                                {
                                    try
                                    {
                                        File.Delete(item.ToString().Substring(0, 1) + ":\\autorun.inf");
                                        Program.is_virus_available = false;
                                        Program.datagrid_arrays.Add("Autorun.inf");
                                        Program.datagrid_arrays.Add(item.ToString().Substring(0, 1) + ":\\autorun.inf");
                                        Program.datagrid_arrays.Add("Cleaned");
                                        Program.datagrid_arrays.Add(DateTime.Now);
                                    }
                                    catch (Exception)
                                    {
                                        Program.is_virus_available = false;
                                        Program.datagrid_arrays.Add("Autorun.inf");
                                        Program.datagrid_arrays.Add(item.ToString().Substring(0, 1) + ":\\autorun.inf");
                                        Program.datagrid_arrays.Add("Failed to clean (Access denied)");
                                        Program.datagrid_arrays.Add(DateTime.Now);
                                    }
                                }
                            }
                        }

                        // The drive is unchecked before RecoveryFiles runs, so it leaves the queue
                        // even if the restore step takes long.
                        for (int n = 0; n < drive_list_object.Items.Count; n++)
                        {

                            if (drive_list_object.Items[n].ToString() == item.ToString())
                            {
                                drive_list_object.SetItemChecked(n, false);
                            }
                        }
                        lbl_process_status.Text = "Scan Completed";
                        Program.is_just_restore = false;
                        // is_just_restore is cleared so RecoveryFiles runs as part of a full
                        // clean, not a restore-only request.
                        Program.RecoveryFiles(item.ToString().Substring(0, 1), this);
                        img_loading_step2.Image = Properties.Resources.tick;
                        img_loading_step3.Image = Properties.Resources.Loading;
                        img_loading_step3.Image = Properties.Resources.tick;
                        silenScanToolStripMenuItem.Enabled = true;
                        promptMeEachTimeNewDriveAttachedToolStripMenuItem.Enabled = true;
                        // The result is marked as cancelled and the worker is asked to stop once
                        // this drive finishes.
                        e.Cancel = true;
                        MessageBox.Show("Scan completed successfully for drive '" + item.ToString() + "'", "Scan completed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        scan_bgworker.CancelAsync();
                        this.Refresh();
                        this.Update();
                        lbl_process_status.Text = "Ready";
                        is_scaning = false;
                        Program.handy_scan = false;


                        // The Clean and Ignore choices are cleared so the next drive starts
                        // without the previous answer.
                        Program.ignore_clicked = false;
                        Program.clean_clicked = false;
                    }
                }
            }
            catch (Exception)
            {
                // The drive that failed is unchecked, so the walk goes on with the drives left and the
                // scan ends when none is left, rather than failing on it again for good.
                for (int n = 0; n < drive_list_object.Items.Count; n++)
                {
                    if (drive_list_object.Items[n].ToString() == Program.what_is_current_drive)
                    {
                        drive_list_object.SetItemChecked(n, false);
                    }
                }
                if (drive_list_object.CheckedItems.Count == 0)
                {
                    silenScanToolStripMenuItem.Enabled = true;
                    promptMeEachTimeNewDriveAttachedToolStripMenuItem.Enabled = true;
                    lbl_process_status.Text = "Ready";
                    is_scaning = false;
                    Program.handy_scan = false;
                }
                continue;
            }
            break;
            }

        }

        /// <summary>
        /// Toggles the saved freeze flag and the check mark, then writes NoDriveTypeAutoRun under
        /// the current user's Explorer policies key. Any exception is swallowed after the setting
        /// and check mark have already changed.
        /// </summary>
        private void freezeDriveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (freezeDriveToolStripMenuItem.Checked == false)
                {
                    Client.Properties.Settings.Default.dirve_freeze = true;
                    Client.Properties.Settings.Default.Save();
                    freezeDriveToolStripMenuItem.Checked = true;
                    Rkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer", true);
                    // The two values written for on and off are fixed constants of this handler.
                    Rkey.SetValue("NoDriveTypeAutoRun", 0x5F);
                    Rkey.Close();

                }
                else if (freezeDriveToolStripMenuItem.Checked == true)
                {
                    Client.Properties.Settings.Default.dirve_freeze = false;
                    Client.Properties.Settings.Default.Save();
                    freezeDriveToolStripMenuItem.Checked = false;
                    Rkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer", true);
                    Rkey.SetValue("NoDriveTypeAutoRun", 0x91);
                    Rkey.Close();
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Toggles the saved flag and the check mark, then writes the Start value of the USBSTOR
        /// service under HKEY_LOCAL_MACHINE. That write needs administrative rights, and when it
        /// throws the empty catch ignores it.
        /// </summary>
        private void blockUSBPortsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (blockUSBPortsToolStripMenuItem.Checked == false)
                {
                    Client.Properties.Settings.Default.block_usb_ports = true;
                    Client.Properties.Settings.Default.Save();
                    blockUSBPortsToolStripMenuItem.Checked = true;
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\USBSTOR",
                                                            "Start", 4, RegistryValueKind.DWord);

                }
                else if (blockUSBPortsToolStripMenuItem.Checked == true)
                {
                    Client.Properties.Settings.Default.block_usb_ports = false;
                    Client.Properties.Settings.Default.Save();
                    blockUSBPortsToolStripMenuItem.Checked = false;
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\USBSTOR",
                                                            "Start", 3, RegistryValueKind.DWord);
                }
            }
            catch (Exception)
            {
            }

        }

        #region Help
        /// <summary>
        /// The bundled help program starts only while the trial is running or the copy is
        /// registered.
        /// </summary>
        private void guideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Client.Properties.Settings.Default.trial == true || Client.Properties.Settings.Default.isregistered == true)
            {
              System.Diagnostics.Process.Start(Application.StartupPath + "\\Help\\Help.exe");
            }
        
        }
        #endregion

        /// <summary>
        /// Each click builds a fresh report dialog and shows it modally.
        /// </summary>
        private void lbl_result_report_Click(object sender, EventArgs e)
        {
            frm_report = new Frm_report();
            frm_report.ShowDialog();
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so CheckedItems still holds the old
        /// count. The label only updates while a scan runs or the local thread status is shown.
        /// With three drives already checked, it reads "+2 New scan is in queue".
        /// </summary>
        private void drive_list_object_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (drive_list_object.CheckedItems.Count <= 1 && Program.local_create_thread_show_status == true || drive_list_object.CheckedItems.Count <= 1 && is_scaning == true)
            {
                lbl_queue.Text = "";
            }
            else if (drive_list_object.CheckedItems.Count == 2 && Program.local_create_thread_show_status == true || drive_list_object.CheckedItems.Count == 2 && is_scaning == true)
            {
                lbl_queue.Text = "+1 New scan is in queue";
            }
            else if (drive_list_object.CheckedItems.Count >= 3 && Program.local_create_thread_show_status == true || drive_list_object.CheckedItems.Count >= 3 && is_scaning == true)
            {
                lbl_queue.Text = "+" + (drive_list_object.CheckedItems.Count - 1) + " New scan is in queue";
            }

        }

        /// <summary>
        /// The same label rule as ItemCheck. This event fires after the click, once the new check
        /// state can be counted.
        /// </summary>
        private void drive_list_object_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (drive_list_object.CheckedItems.Count <= 1 && Program.local_create_thread_show_status == true || drive_list_object.CheckedItems.Count <= 1 && is_scaning == true)
            {
                lbl_queue.Text = "";
            }
            else if (drive_list_object.CheckedItems.Count == 2 && Program.local_create_thread_show_status == true || drive_list_object.CheckedItems.Count == 2 && is_scaning == true)
            {
                lbl_queue.Text = "+1 New scan is in queue";
            }
            else if (drive_list_object.CheckedItems.Count >= 3 && Program.local_create_thread_show_status == true || drive_list_object.CheckedItems.Count >= 3 && is_scaning == true)
            {
                lbl_queue.Text = "+" + (drive_list_object.CheckedItems.Count - 1) + " New scan is in queue";
            }

        }

        /// <summary>
        /// Raises opacity by 0.04 per tick until it passes 0.99; starting from 0.01, that takes 25
        /// ticks. At full opacity it looks for the saved Right_click_drive_name in the list, checks
        /// it and calls the scan click.
        /// </summary>
        private void tmr_appearance_Tick(object sender, EventArgs e)
        {
            Opacity += 0.04;
            if (Opacity > 0.99)
            {
                Opacity = 1;
                tmr_appearance.Enabled = false;
                tmr_appearance.Stop();
                // FindString matches entries by prefix and returns -1 when none matches. The scan
                // click then starts a scan only if the scan panel was already marked shown.
                int check = drive_list_object.FindString(Client.Properties.Settings.Default.Right_click_drive_name);
                if (check >= 0)
                {
                    drive_list_object.SetItemChecked(check, true);
                    img_search_big_Click(null, null);
                }
            }
        }


        private void timer1_Tick_1(object sender, EventArgs e)
        {
            MessageBox.Show(Program.clicked_drive);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Client.Properties.Settings.Default.Reload();
           MessageBox.Show(Client.Properties.Settings.Default.Right_click_drive_name);
        }

        private void file_watcher_Changed(object sender, FileSystemEventArgs e)
        {
        }

        /// <summary>
        /// Counts the trial down one second per tick, saving the count each time and copying both
        /// flags and the count into the HPL values so the constructor and Load can read them on the
        /// next start.
        /// </summary>
        private void tmr_trial_Tick(object sender, EventArgs e)
        {
                    Client.Properties.Settings.Default.remaining_seconds -= 1;
                    Client.Properties.Settings.Default.Save();
                    Client.Properties.Settings.Default.Reload();
           
            // At zero, the trial and registered flags are cleared, the registry copy is updated
            // and the timer stops. The label then offers a license instead of the countdown.
            if (Client.Properties.Settings.Default.remaining_seconds == 0)
            {
                lbl_show_trial.Text = "Trial time ended up, if you are satisfied with Smart Autorun Cleaner you can buy a lifetime license key";
                
                Client.Properties.Settings.Default.trial = false;
                Client.Properties.Settings.Default.isregistered = false;
                Client.Properties.Settings.Default.remaining_seconds = 0;
                Client.Properties.Settings.Default.Save();
                Client.Properties.Settings.Default.Reload();
       
                    pRegKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\HPL",true);
                    pRegKey.SetValue("Microsoft", Client.Properties.Settings.Default.trial);
                    pRegKey.SetValue("Windows", Client.Properties.Settings.Default.isregistered);
                    pRegKey.SetValue("Network", Client.Properties.Settings.Default.remaining_seconds);
                    pRegKey.Close();
                    
                tmr_trial.Enabled = false;
                tmr_trial.Stop();
            }
            else
            {
                try
                {

                    // Minutes come from integer division. For example, 30060 seconds shows 501
                    // minutes and 59 seconds shows 0.
                    lbl_show_trial.Text = "Trial activated: " + (Client.Properties.Settings.Default.remaining_seconds / 60).ToString() + " minute(s) left";
                    
             
                    // Rewrites the three HPL values every second. A failure to open or write the
                    // key is ignored, and the countdown continues from settings.
                    pRegKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\HPL",true);
                    pRegKey.SetValue("Microsoft", Client.Properties.Settings.Default.trial);
                    pRegKey.SetValue("Windows", Client.Properties.Settings.Default.isregistered);
                    pRegKey.SetValue("Network", Client.Properties.Settings.Default.remaining_seconds);
                    
                }
                catch (Exception)
                {
                }

            
            }
        }


        /// <summary>
        /// Process.Start with a web address opens it in the default browser.
        /// </summary>
        private void btn_buy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.product-site.example");
        }

        private void btn_buy_now_license_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.product-site.example");

        }

        /// <summary>
        /// Opens the register-now dialog modally, passing this form.
        /// </summary>
        private void registerNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_register_now register_new = new frm_register_now(this);
            register_new.ShowDialog();

        }

    }


}
