/*
 * This About dialog shows the product name with a short version and the registration status read
 * from settings. It also has a label that opens the website and an image that closes the dialog.
 * The constructor sets balloon tooltips for the link and close image. Load fills the title and
 * status text and adds a tooltip that matches the status.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;

namespace Client
{
    public class frm_about : Form
    {
        private readonly ToolTip tool_tip = new ToolTip();
        private Frm_main frm_main;
        private PictureBox img_close_about;
        private Label label1;
        private PictureBox pictureBox1;
        private Label lbl_register_status;
        private LineShape lineShape1;
        private ShapeContainer shapeContainer1;
        private Label lbl_site_address;
        private TextBox textBox1;
        public PictureBox img_tick_last_update;
        private IContainer components = null;

        public frm_about(Frm_main parent)
        {
            InitializeComponent();
            tool_tip.IsBalloon = true;
            tool_tip.UseFading = true;
            tool_tip.UseAnimation = true;
            tool_tip.ToolTipTitle = "Smart Autorun Cleaner " + ProductVersion.Substring(0, 3);
            tool_tip.ToolTipIcon = ToolTipIcon.Info;
            tool_tip.ReshowDelay = 500;
            tool_tip.SetToolTip(lbl_site_address, "Click here to visit our website.");
            tool_tip.SetToolTip(img_close_about, "Close");
            frm_main = parent;
        }

        private void img_close_Click(object sender, EventArgs e)
        {
            // Ends the dialog, which only hides it, so the same instance can be shown again.
            DialogResult = DialogResult.Cancel;
        }

        private void lbl_site_address_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.startup-tool.example");
        }

        private void frm_about_Load(object sender, EventArgs e)
        {
            label1.Text = "Smart Autorun Cleaner " + ProductVersion.Substring(0, 3);
            // Rereads the settings before isregistered is tested, so the status follows the last
            // saved value each time the dialog loads.
            Properties.Settings.Default.Reload();
            if (Properties.Settings.Default.isregistered)
            {
                lbl_register_status.Text = "Registered successfully";
                tool_tip.SetToolTip(lbl_register_status, "You have successfully registered this program");
            }
            else
            {
                lbl_register_status.Text = "You are using trial version";
                tool_tip.SetToolTip(lbl_register_status, "You need to buy a license key");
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
        /// The texts given here to label1 and lbl_register_status are replaced in Load.
        /// shapeContainer1 is added last, so it sits behind the other controls and its dashed line
        /// is drawn underneath them. textBox1 is disabled, so its resource text can't be edited.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_about));
            label1 = new Label();
            img_close_about = new PictureBox();
            pictureBox1 = new PictureBox();
            lbl_register_status = new Label();
            lineShape1 = new LineShape();
            shapeContainer1 = new ShapeContainer();
            lbl_site_address = new Label();
            textBox1 = new TextBox();
            img_tick_last_update = new PictureBox();
            ((ISupportInitialize)img_close_about).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)img_tick_last_update).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = SystemColors.ControlLightLight;
            label1.Location = new Point(52, 17);
            label1.Name = "label1";
            label1.Size = new Size(137, 15);
            label1.TabIndex = 4;
            label1.Text = "Smart Autorun Cleaner";
            // 
            // img_close_about
            // 
            img_close_about.BackColor = Color.Transparent;
            img_close_about.Cursor = Cursors.Hand;
            img_close_about.Image = Properties.Resources.Close_popup;
            img_close_about.Location = new Point(222, 9);
            img_close_about.Name = "img_close_about";
            img_close_about.Size = new Size(16, 16);
            img_close_about.SizeMode = PictureBoxSizeMode.AutoSize;
            img_close_about.TabIndex = 5;
            img_close_about.TabStop = false;
            img_close_about.Click += img_close_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.Image = Properties.Resources.Smart_Autorun_Cleaner_Icon;
            pictureBox1.Location = new Point(2, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(39, 41);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            // 
            // lbl_register_status
            // 
            lbl_register_status.AutoSize = true;
            lbl_register_status.BackColor = Color.Transparent;
            lbl_register_status.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl_register_status.ForeColor = SystemColors.ControlLightLight;
            lbl_register_status.Location = new Point(47, 64);
            lbl_register_status.Name = "lbl_register_status";
            lbl_register_status.Size = new Size(153, 15);
            lbl_register_status.TabIndex = 6;
            lbl_register_status.Text = "This product is registered";
            // 
            // lineShape1
            // 
            lineShape1.BorderColor = SystemColors.ButtonHighlight;
            lineShape1.BorderStyle = DashStyle.DashDot;
            lineShape1.BorderWidth = 2;
            lineShape1.Name = "lineShape1";
            lineShape1.X1 = -1;
            lineShape1.X2 = 272;
            lineShape1.Y1 = 49;
            lineShape1.Y2 = 48;
            // 
            // shapeContainer1
            // 
            shapeContainer1.Location = new Point(0, 0);
            shapeContainer1.Margin = new Padding(0);
            shapeContainer1.Name = "shapeContainer1";
            shapeContainer1.Shapes.AddRange(new Shape[] { lineShape1 });
            shapeContainer1.Size = new Size(248, 257);
            shapeContainer1.TabIndex = 8;
            shapeContainer1.TabStop = false;
            // 
            // lbl_site_address
            // 
            lbl_site_address.AutoSize = true;
            lbl_site_address.BackColor = Color.Transparent;
            lbl_site_address.Cursor = Cursors.Hand;
            lbl_site_address.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl_site_address.ForeColor = SystemColors.ControlLightLight;
            lbl_site_address.Location = new Point(12, 81);
            lbl_site_address.Name = "lbl_site_address";
            lbl_site_address.Size = new Size(222, 45);
            lbl_site_address.TabIndex = 9;
            lbl_site_address.Text = "                 \r\n                          Home Site\r\n http://www.startup-tool.example";
            lbl_site_address.Click += lbl_site_address_Click;
            // 
            // textBox1
            // 
            textBox1.Enabled = false;
            textBox1.Location = new Point(6, 146);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(237, 106);
            textBox1.TabIndex = 10;
            textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // img_tick_last_update
            // 
            img_tick_last_update.BackColor = Color.Transparent;
            img_tick_last_update.Image = Properties.Resources.tick;
            img_tick_last_update.Location = new Point(30, 62);
            img_tick_last_update.Name = "img_tick_last_update";
            img_tick_last_update.Size = new Size(16, 16);
            img_tick_last_update.SizeMode = PictureBoxSizeMode.AutoSize;
            img_tick_last_update.TabIndex = 44;
            img_tick_last_update.TabStop = false;
            // 
            // frm_about
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Properties.Resources.Small_windows_back;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(248, 257);
            Controls.Add(img_tick_last_update);
            Controls.Add(textBox1);
            Controls.Add(lbl_site_address);
            Controls.Add(lbl_register_status);
            Controls.Add(img_close_about);
            Controls.Add(label1);
            Controls.Add(pictureBox1);
            Controls.Add(shapeContainer1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frm_about";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About";
            Load += frm_about_Load;
            ((ISupportInitialize)img_close_about).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)img_tick_last_update).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
