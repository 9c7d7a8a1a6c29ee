/*
 * A modal registration dialog checks a 40-character license key in five 8-digit groups. Digit sums
 * of groups 4, 3, 0 and 1 are written, as two-digit numbers, into mirrored positions of the
 * template "12345678"; the result must equal group 2. On a match it reads the processor ID and the
 * disk and baseboard serials through WMI, stores them with the registered flags in application
 * settings, and writes three values under an HKCU registry key. It then stops and disposes the
 * main form's trial timer, hides its trial and buy controls, and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.ComponentModel;
using System.Management;
using System.Text;

namespace Client
{
    public class frm_register_now : Form
    {
        /// <summary>
        /// Static and reassigned on each successful registration; it is closed right after its
        /// three values are written.
        /// </summary>
        public static Microsoft.Win32.RegistryKey pRegKey;
        Frm_main frm;

        /// <summary>
        /// These fields are static, so their values carry over between clicks. sum must be zero on
        /// entry, and each group resets it after use.
        /// </summary>
        public static string[] numbers = new string[5];
        public static byte sum = 0;

        private System.Windows.Forms.PictureBox img_close;
        private System.Windows.Forms.Label lbl_program_name;
        public System.Windows.Forms.MenuStrip mnu_top;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.PictureBox img_key;
        public System.Windows.Forms.Button btn_register;
        public System.Windows.Forms.TextBox txt_license_key;
        public System.Windows.Forms.Label lbl_license_key;
        private System.ComponentModel.IContainer components = null;

        //Tooltip Declaration
        private System.Windows.Forms.ToolTip tool_tip = new System.Windows.Forms.ToolTip();

        public frm_register_now(Frm_main parent)
        {
            InitializeComponent();
            tool_tip.IsBalloon = true;
            tool_tip.UseFading = true;
            tool_tip.UseAnimation = true;
            tool_tip.ToolTipTitle = "Smart Autorun Cleaner " + ProductVersion.Substring(0, 3);
            tool_tip.ToolTipIcon = ToolTipIcon.Info;
            tool_tip.ReshowDelay = 500;
            tool_tip.SetToolTip(this.img_close, "Close");
            frm = parent;
        }

        private void img_close_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown as a modal dialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private void frm_register_now_Load(object sender, EventArgs e)
        {
            lbl_program_name.Text = "Smart Autorun Cleaner " + ProductVersion.Substring(0, 3);
        }
        
        public void btn_register_Click(object sender, EventArgs e)
        {
            string serial = txt_license_key.Text;
            int i = -8;
            String producingserial = "12345678";
            if (serial.Length == 0)
            {
                MessageBox.Show("Please enter your purchased license key first.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (serial.Length != 40)
            {
                MessageBox.Show("Your entered license key is not valid!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The key is cut into five consecutive 8-character groups starting at offsets 0,
                // 8, 16, 24 and 32, because i starts at -8.
                for (int k = 0; k < 5; k++)
                {
                    i = i + 8;
                    numbers[k] = serial.Substring(i, 8);
                }
                for (int m = 0; m < numbers[4].Length; m++)
                {
                    // Convert.ToByte throws FormatException on a non-digit character. Eight digits
                    // sum to at most 72, so the byte cannot overflow.
                    sum += Convert.ToByte(numbers[4].Substring(m, 1));
                }
                // The sum's tens digit replaces position 0 and its units digit replaces position
                // 7. For example, a group "12345678" sums to 36 and turns the template into
                // "32345676". A sum below 10 has one character, so Substring(1, 1) throws
                // ArgumentOutOfRangeException.
                StringBuilder sb1 = new StringBuilder(producingserial);
                sb1.Remove(0, 1);
                sb1.Insert(0, sum.ToString().Substring(0, 1));
                sb1.Remove(producingserial.Length - 1, 1);
                sb1.Insert(sb1.Length, sum.ToString().Substring(1, 1));
                producingserial = sb1.ToString();
                sum = 0;
                for (int m = 0; m < numbers[3].Length; m++)
                {
                    sum += Convert.ToByte(numbers[3].Substring(m, 1));
                }
                StringBuilder sb2 = new StringBuilder(producingserial);
                sb2.Remove(1, 1);
                sb2.Insert(1, sum.ToString().Substring(0, 1));
                sb2.Remove(producingserial.Length - 2, 1);
                // The string stays 8 characters long after each remove and insert pair, so
                // sb1.Length equals the current length. Group 3 therefore fills positions 1 and 6,
                // group 0 positions 2 and 5, and group 1 positions 3 and 4.
                sb2.Insert(sb1.Length - 2, sum.ToString().Substring(1, 1));
                producingserial = sb2.ToString();
                sum = 0;
                for (int m = 0; m < numbers[0].Length; m++)
                {
                    sum += Convert.ToByte(numbers[0].Substring(m, 1));
                }
                StringBuilder sb3 = new StringBuilder(producingserial);
                sb3.Remove(2, 1);
                sb3.Insert(2, sum.ToString().Substring(0, 1));
                sb3.Remove(producingserial.Length - 3, 1);
                sb3.Insert(sb1.Length - 3, sum.ToString().Substring(1, 1));
                producingserial = sb3.ToString();
                sum = 0;
                for (int m = 0; m < numbers[1].Length; m++)
                {
                    sum += Convert.ToByte(numbers[1].Substring(m, 1));
                }
                StringBuilder sb4 = new StringBuilder(producingserial);
                sb4.Remove(3, 1);
                sb4.Insert(3, sum.ToString().Substring(0, 1));
                sb4.Remove(producingserial.Length - 4, 1);
                sb4.Insert(sb1.Length - 4, sum.ToString().Substring(1, 1));
                producingserial = sb4.ToString();
                sum = 0;
                // The comparison is ordinal and case-sensitive against the middle group of the
                // key.
                if (producingserial == numbers[2])
                {
                    //Processor ID
                    string cpuInfo = "";
                    //Harddisk Serial
                    string diskInfo = "";
                    //Mainboard Serial
                    string boardInfo = "";
                    
                    //          CPU                //
                    //*************************************
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select ProcessorID From Win32_processor");
                    ManagementObjectCollection mobCol = searcher.Get();
                    // When a query returns several objects, the last one overwrites the earlier
                    // values. Any property that returns null makes ToString throw.
                    foreach (ManagementObject mObject in mobCol)
                    {
                        cpuInfo = mObject["ProcessorID"].ToString();
                    }
                    //*************************************

                    //          Harddrive          //
                    //*************************************
                    ManagementObjectSearcher searcher1 = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_DiskDrive");
                    foreach (ManagementObject wmi_HD in searcher1.Get())
                    {
                        diskInfo = wmi_HD["SerialNumber"].ToString();
                    }
                    //*************************************

                    //          Mainboard          //
                    //*************************************
                    ManagementObjectSearcher searcher2 = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");
                    foreach (ManagementObject wmi_HD in searcher2.Get())
                    {
                        boardInfo = wmi_HD["SerialNumber"].ToString();
                    }
                    //*************************************

                    MessageBox.Show("Thanks for your purchase.", "Registered Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Stopping and disposing the main form's trial timer ends trial handling for
                    // this session; the saved flags keep that state for later runs.
                    frm.tmr_trial.Enabled = false;
                    frm.tmr_trial.Stop();
                    frm.tmr_trial.Dispose();

                    Properties.Settings.Default.isregistered = true;
                    Properties.Settings.Default.trial = false;
                    Properties.Settings.Default.cpuid = cpuInfo;
                    Properties.Settings.Default.mainboardserial = boardInfo;
                    Properties.Settings.Default.hardserial = diskInfo;
                    Properties.Settings.Default.Save();

                    frm.promptMeEachTimeNewDriveAttachedToolStripMenuItem.Checked = true;

                    // OpenSubKey returns null when the key does not exist, in which case SetValue
                    // throws. The key is opened writable because of the true argument.
                    pRegKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\HPL", true);
                    pRegKey.SetValue("Microsoft", "false"); pRegKey.SetValue("Windows", "true"); pRegKey.SetValue("Network", "0");
                    pRegKey.Close();
                    
                    frm.lbl_show_trial.Visible = false;
                    frm.btn_buy.Visible = false;
                    frm.registerNowToolStripMenuItem.Enabled = false;
                    
                    // Setting OK closes the dialog and tells the caller registration succeeded. A
                    // wrong key leaves the dialog open for another try.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Your license key is not valid!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }


            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_register_now));
            this.img_close = new System.Windows.Forms.PictureBox();
            this.lbl_program_name = new System.Windows.Forms.Label();
            this.mnu_top = new System.Windows.Forms.MenuStrip();
            this.label1 = new System.Windows.Forms.Label();
            this.img_key = new System.Windows.Forms.PictureBox();
            this.btn_register = new System.Windows.Forms.Button();
            this.txt_license_key = new System.Windows.Forms.TextBox();
            this.lbl_license_key = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.img_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_key)).BeginInit();
            this.SuspendLayout();
            // 
            // img_close
            // 
            this.img_close.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.img_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.img_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.img_close.Image = ((System.Drawing.Image)(resources.GetObject("img_close.Image")));
            this.img_close.Location = new System.Drawing.Point(559, -1);
            this.img_close.Name = "img_close";
            this.img_close.Size = new System.Drawing.Size(24, 24);
            this.img_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_close.TabIndex = 21;
            this.img_close.TabStop = false;
            this.img_close.Click += new System.EventHandler(this.img_close_Click);
            // 
            // lbl_program_name
            // 
            this.lbl_program_name.AutoSize = true;
            this.lbl_program_name.BackColor = System.Drawing.Color.Transparent;
            this.lbl_program_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_program_name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_program_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_program_name.ForeColor = System.Drawing.Color.White;
            this.lbl_program_name.Location = new System.Drawing.Point(235, 3);
            this.lbl_program_name.Name = "lbl_program_name";
            this.lbl_program_name.Size = new System.Drawing.Size(139, 17);
            this.lbl_program_name.TabIndex = 20;
            this.lbl_program_name.Text = "Smart Autorun Cleaner";
            // 
            // mnu_top
            // 
            this.mnu_top.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.mnu_top.Location = new System.Drawing.Point(0, 0);
            this.mnu_top.Name = "mnu_top";
            this.mnu_top.Size = new System.Drawing.Size(584, 24);
            this.mnu_top.TabIndex = 19;
            this.mnu_top.Text = "Menu";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(2, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 17);
            this.label1.TabIndex = 23;
            this.label1.Text = "Register now";
            // 
            // img_key
            // 
            this.img_key.BackColor = System.Drawing.Color.Transparent;
            this.img_key.Image = global::Client.Properties.Resources.key;
            this.img_key.Location = new System.Drawing.Point(55, 58);
            this.img_key.Name = "img_key";
            this.img_key.Size = new System.Drawing.Size(25, 26);
            this.img_key.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.img_key.TabIndex = 40;
            this.img_key.TabStop = false;
            // 
            // btn_register
            // 
            this.btn_register.BackColor = System.Drawing.Color.OrangeRed;
            this.btn_register.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_register.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btn_register.Location = new System.Drawing.Point(256, 90);
            this.btn_register.Name = "btn_register";
            this.btn_register.Size = new System.Drawing.Size(90, 23);
            this.btn_register.TabIndex = 39;
            this.btn_register.Text = "Validate now";
            this.btn_register.UseVisualStyleBackColor = false;
            this.btn_register.Click += new System.EventHandler(this.btn_register_Click);
            // 
            // txt_license_key
            // 
            this.txt_license_key.Location = new System.Drawing.Point(86, 63);
            this.txt_license_key.MaxLength = 100;
            this.txt_license_key.Name = "txt_license_key";
            this.txt_license_key.Size = new System.Drawing.Size(444, 20);
            this.txt_license_key.TabIndex = 38;
            this.txt_license_key.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_license_key
            // 
            this.lbl_license_key.AutoSize = true;
            this.lbl_license_key.BackColor = System.Drawing.Color.Transparent;
            this.lbl_license_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_license_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_license_key.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_license_key.ForeColor = System.Drawing.Color.White;
            this.lbl_license_key.Location = new System.Drawing.Point(221, 40);
            this.lbl_license_key.Name = "lbl_license_key";
            this.lbl_license_key.Size = new System.Drawing.Size(151, 18);
            this.lbl_license_key.TabIndex = 41;
            this.lbl_license_key.Text = "Enter your license key";
            this.lbl_license_key.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frm_register_now
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Client.Properties.Resources.Small_windows_back;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(584, 123);
            this.Controls.Add(this.lbl_license_key);
            this.Controls.Add(this.img_key);
            this.Controls.Add(this.btn_register);
            this.Controls.Add(this.txt_license_key);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.img_close);
            this.Controls.Add(this.lbl_program_name);
            this.Controls.Add(this.mnu_top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_register_now";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frm_register_now_Load);
            ((System.ComponentModel.ISupportInitialize)(this.img_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_key)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
