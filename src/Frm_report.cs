/*
 * Fills a borderless, read-only four-column grid from Program.datagrid_arrays each time the form
 * loads; with no border there is no title bar or close box, so the close image is the only way
 * out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    // The scan report: a row for each threat and autorun.inf that the scans dealt with.
    public class Frm_report : Form
    {
        private Label label1;
        private PictureBox img_close_report;
        public DataGridView grid_report;
        private IContainer components = null;

        public Frm_report()
        {
            InitializeComponent();
        }

        private void Frm_report_Load(object sender, EventArgs e)
        {
            label1.Text = "Scan report(s) - Smart Autorun Cleaner " + ProductVersion.Substring(0, 3);
            grid_report.Rows.Clear();
            // Program.datagrid_arrays holds four items a row: name, path, status and date.
            for (int i = 0; i + 3 < Program.datagrid_arrays.Count; i += 4)
            {
                // The loop runs only while i + 3 is inside the list, so a trailing group of fewer
                // than four items gets no row: with 10 items, rows start at 0 and 4, and items 8
                // and 9 are left out.
                grid_report.Rows.Add(Program.datagrid_arrays[i], Program.datagrid_arrays[i + 1],
                    Program.datagrid_arrays[i + 2], Program.datagrid_arrays[i + 3]);
            }
        }

        private void img_close_Click(object sender, EventArgs e)
        {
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
            label1 = new Label();
            img_close_report = new PictureBox();
            grid_report = new DataGridView();
            ((ISupportInitialize)img_close_report).BeginInit();
            ((ISupportInitialize)grid_report).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = SystemColors.ControlLightLight;
            label1.Location = new Point(8, 8);
            label1.Name = "label1";
            label1.Text = "Scan report(s)";
            // 
            // img_close_report
            // 
            img_close_report.BackColor = Color.Transparent;
            img_close_report.Cursor = Cursors.Hand;
            img_close_report.Image = Properties.Resources.Close_popup;
            img_close_report.Location = new Point(574, 8);
            img_close_report.Name = "img_close_report";
            img_close_report.Size = new Size(16, 16);
            img_close_report.SizeMode = PictureBoxSizeMode.AutoSize;
            img_close_report.TabStop = false;
            img_close_report.Click += img_close_Click;
            // 
            // grid_report
            // 
            grid_report.AllowUserToAddRows = false;
            grid_report.AllowUserToDeleteRows = false;
            grid_report.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid_report.Columns.Add("col_name", "Name");
            grid_report.Columns.Add("col_path", "Path");
            grid_report.Columns.Add("col_status", "Status");
            grid_report.Columns.Add("col_date", "Date");
            grid_report.Location = new Point(8, 32);
            grid_report.Name = "grid_report";
            grid_report.ReadOnly = true;
            grid_report.RowHeadersVisible = false;
            grid_report.Size = new Size(584, 230);
            grid_report.TabIndex = 0;
            // 
            // Frm_report
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Properties.Resources.Small_windows_back;
            BackgroundImageLayout = ImageLayout.Stretch;
            BackColor = Color.Black;
            ClientSize = new Size(600, 270);
            Controls.Add(grid_report);
            Controls.Add(img_close_report);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Frm_report";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Scan report(s)";
            Load += Frm_report_Load;
            ((ISupportInitialize)img_close_report).EndInit();
            ((ISupportInitialize)grid_report).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
