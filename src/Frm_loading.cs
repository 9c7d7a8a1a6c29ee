/*
 * A borderless, half-transparent splash window that first checks for DLL.dll in the startup
 * folder. It then takes the last three characters of the command line, saves them as the drive
 * name setting and checks whether another process with the same name is running. If one is, it
 * hides the parent form's tray icon and kills its own process; when the saved value holds ":\" it
 * first marks DLL.dll as Temporary. Otherwise a BackgroundWorker waits two seconds, hides the
 * splash and runs a new Frm_main on its own STA thread until that form closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Client.Properties;

namespace Client
{
    public class Frm_loading : Form
    {
        /// <summary>
        /// Holds the whole process command line once Load has run; final_string then holds its last
        /// three characters.
        /// </summary>
        public string arguments;
        public string final_string;
        /// <summary>
        /// The form passed to the constructor; Load only uses it to hide its tray icon before the
        /// process is killed.
        /// </summary>
        private Frm_main fr_main;
        private PictureBox pictureBox1;
        private Label label1;
        private System.Windows.Forms.Timer timer1;
        private BackgroundWorker bg_loading;
        private IContainer components = null;

        public Frm_loading(Frm_main parent)
        {
            // Turns off the check for calls from other threads; DoWork hides the splash through
            // Invoke, on the splash's own thread.
            CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
            fr_main = parent;
        }

        private void bg_loading_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Keeps the splash on screen for two seconds before the main form appears.
            System.Threading.Thread.Sleep(2000);
            Invoke((MethodInvoker)Hide);
            // Application.Run starts a message loop for a new main form on a thread of its own, in the
            // single-threaded apartment that Windows Forms needs; the worker waits until that form closes.
            System.Threading.Thread main_thread = new System.Threading.Thread(() => Application.Run(new Frm_main()));
            main_thread.SetApartmentState(System.Threading.ApartmentState.STA);
            main_thread.Start();
            main_thread.Join();
            // Marks the work as cancelled once the main form's thread has ended.
            e.Cancel = true;
        }

        private void Frm_loading_Load(object sender, EventArgs e)
        {
            Settings.Default.Reload();
            bool file = File.Exists(Application.StartupPath + "\\DLL.dll");
            if (file == false)
            {
                // Without DLL.dll the splash closes, disposes and asks the application to exit,
                // and the return keeps the rest of Load from running.
                MessageBox.Show(
                    "Smart Autorun Cleaner missed 'DLL.dll' and needs to be closed. Sorry for the inconvenience.",
                    "Missing DLL.dll", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                Dispose();
                Application.Exit();
                return;
            }
            arguments = Environment.CommandLine;
            int last_length = arguments.Length - 1;
            // Takes the last 1, 2 and then 3 characters in turn, so only the last pass counts: a
            // command line ending in F:\ leaves final_string as "F:\".
            while (last_length >= arguments.Length - 3)
            {
                final_string = arguments.Substring(last_length);
                last_length--;
            }
            // Saves the value and rereads it, so the checks below test the stored setting.
            Settings.Default.Right_click_drive_name = final_string;
            Settings.Default.Save();
            Settings.Default.Reload();
            Process current = Process.GetCurrentProcess();
            // More than one process with this name means an instance is already running; when the
            // saved value contains ":\" the DLL gets the Temporary attribute before this process
            // kills itself.
            if (Process.GetProcessesByName(current.ProcessName, current.MachineName).Length > 1 &&
                Settings.Default.Right_click_drive_name.LastIndexOf(":\\") != -1)
            {
                fr_main.tray_icon.Visible = false;
                File.SetAttributes(Application.StartupPath + "\\DLL.dll", FileAttributes.Temporary);
                current.Kill();
            }
            else
            {
                // This is the same duplicate test when the value has no ":\" in it, so only the
                // tray icon is hidden before the kill.
                if (Process.GetProcessesByName(current.ProcessName, current.MachineName).Length > 1 &&
                    !(Settings.Default.Right_click_drive_name.LastIndexOf(":\\") != -1))
                {
                    fr_main.tray_icon.Visible = false;
                    current.Kill();
                }
                else
                {
                    // A single running instance is the only case that reaches the worker that
                    // launches the main form.
                    bg_loading.RunWorkerAsync();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TransparencyKey matches the Linen BackColor, so the background drops out and only the
        /// picture and label show, at half opacity, without a border and on top of other windows.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            pictureBox1 = new PictureBox();
            label1 = new Label();
            timer1 = new System.Windows.Forms.Timer(components);
            bg_loading = new BackgroundWorker();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Resources._305;
            pictureBox1.Location = new Point(154, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(170, 170);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Segoe UI", 48F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = SystemColors.ButtonHighlight;
            label1.Location = new Point(99, 175);
            label1.Name = "label1";
            label1.Size = new Size(302, 86);
            label1.TabIndex = 1;
            label1.Text = "Starting...";
            // 
            // bg_loading
            // 
            bg_loading.WorkerReportsProgress = true;
            bg_loading.WorkerSupportsCancellation = true;
            bg_loading.DoWork += bg_loading_DoWork;
            // 
            // Frm_loading
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = Color.Linen;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(464, 263);
            ControlBox = false;
            Controls.Add(label1);
            Controls.Add(pictureBox1);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Frm_loading";
            Opacity = 0.5;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            TransparencyKey = Color.Linen;
            Load += Frm_loading_Load;
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
