/*
 * Shows one threat's name and path and waits for a choice. Clean sets Program.clean_clicked and
 * passes the pair to Program.Clean; Ignore sets Program.ignore_clicked and records the pair as
 * "Ignored" in the report. Either button then closes the form, and with no border, no control box
 * and TopMost set, the two buttons are its only way out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    // Asks the user, in "Let me decide" mode, what to do with a file that a drive's autorun.inf starts.
    public class Frm_threads_found : Form
    {
        private readonly string thread_name;
        private readonly string thread_path;
        private Label lbl_title;
        private Label lbl_thread_name;
        private Label lbl_thread_path;
        public Button btn_clean;
        public Button btn_ignore;
        private IContainer components = null;

        public Frm_threads_found(string name, string path)
        {
            // InitializeComponent has to run first, because the two labels written below are
            // created there.
            InitializeComponent();
            thread_name = name;
            thread_path = path;
            lbl_thread_name.Text = "Name: " + name;
            lbl_thread_path.Text = "Path: " + path;
        }

        private void btn_clean_Click(object sender, EventArgs e)
        {
            Program.clean_clicked = true;
            Program.Clean(thread_name, thread_path);
            Close();
        }

        private void btn_ignore_Click(object sender, EventArgs e)
        {
            Program.ignore_clicked = true;
            Program.AddReport(thread_name, thread_path, "Ignored");
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbl_title = new Label();
            lbl_thread_name = new Label();
            lbl_thread_path = new Label();
            btn_clean = new Button();
            btn_ignore = new Button();
            SuspendLayout();
            // 
            // lbl_title
            // 
            lbl_title.AutoSize = true;
            lbl_title.BackColor = Color.Transparent;
            lbl_title.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl_title.ForeColor = SystemColors.ControlLightLight;
            lbl_title.Location = new Point(12, 9);
            lbl_title.Name = "lbl_title";
            lbl_title.Text = "Threat found";
            // 
            // lbl_thread_name
            // 
            lbl_thread_name.BackColor = Color.Transparent;
            lbl_thread_name.ForeColor = SystemColors.ControlLightLight;
            lbl_thread_name.Location = new Point(12, 36);
            lbl_thread_name.Name = "lbl_thread_name";
            lbl_thread_name.Size = new Size(336, 18);
            // 
            // lbl_thread_path
            // 
            lbl_thread_path.BackColor = Color.Transparent;
            lbl_thread_path.ForeColor = SystemColors.ControlLightLight;
            lbl_thread_path.Location = new Point(12, 58);
            lbl_thread_path.Name = "lbl_thread_path";
            lbl_thread_path.Size = new Size(336, 18);
            // 
            // btn_clean
            // 
            btn_clean.BackColor = Color.OrangeRed;
            btn_clean.FlatStyle = FlatStyle.Flat;
            btn_clean.ForeColor = SystemColors.ButtonHighlight;
            btn_clean.Location = new Point(92, 88);
            btn_clean.Name = "btn_clean";
            btn_clean.Size = new Size(80, 23);
            btn_clean.TabIndex = 0;
            btn_clean.Text = "Clean";
            btn_clean.UseVisualStyleBackColor = false;
            btn_clean.Click += btn_clean_Click;
            // 
            // btn_ignore
            // 
            btn_ignore.BackColor = Color.OrangeRed;
            btn_ignore.FlatStyle = FlatStyle.Flat;
            btn_ignore.ForeColor = SystemColors.ButtonHighlight;
            btn_ignore.Location = new Point(188, 88);
            btn_ignore.Name = "btn_ignore";
            btn_ignore.Size = new Size(80, 23);
            btn_ignore.TabIndex = 1;
            btn_ignore.Text = "Ignore";
            btn_ignore.UseVisualStyleBackColor = false;
            btn_ignore.Click += btn_ignore_Click;
            // 
            // Frm_threads_found
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Properties.Resources.Small_windows_back;
            BackgroundImageLayout = ImageLayout.Stretch;
            BackColor = Color.Black;
            ClientSize = new Size(360, 123);
            ControlBox = false;
            Controls.Add(btn_ignore);
            Controls.Add(btn_clean);
            Controls.Add(lbl_thread_path);
            Controls.Add(lbl_thread_name);
            Controls.Add(lbl_title);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Frm_threads_found";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Threat found";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
