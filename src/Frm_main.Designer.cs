namespace Client
{

    public partial class Frm_main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_main));
            this.mnu_top = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showMeJustRemovableDrivesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startWithWindowsStartupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gototray = new System.Windows.Forms.ToolStripMenuItem();
            this.startWithWindowsStartupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.autoDetectUSBPluggedinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.promptMeEachTimeNewDriveAttachedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.silenScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cleaningOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanAutomaticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.letMeDecideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freezeDriveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blockUSBPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.guideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.registerNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.status_strip = new System.Windows.Forms.StatusStrip();
            this.lbl_process_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_program_name = new System.Windows.Forms.Label();
            this.img_close = new System.Windows.Forms.PictureBox();
            this.img_minimize = new System.Windows.Forms.PictureBox();
            this.tray_icon = new System.Windows.Forms.NotifyIcon(this.components);
            this.mnu_rightclick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.grp_main_operations = new System.Windows.Forms.GroupBox();
            this.lbl_queue = new System.Windows.Forms.Label();
            this.img_register = new System.Windows.Forms.PictureBox();
            this.lbl_register = new System.Windows.Forms.Label();
            this.img_update_click = new System.Windows.Forms.PictureBox();
            this.img_search_big = new System.Windows.Forms.PictureBox();
            this.lbl_update_click = new System.Windows.Forms.Label();
            this.lbl_search = new System.Windows.Forms.Label();
            this.img_key = new System.Windows.Forms.PictureBox();
            this.btn_register = new System.Windows.Forms.Button();
            this.lbl_license_key = new System.Windows.Forms.Label();
            this.txt_license_key = new System.Windows.Forms.TextBox();
            this.drive_list_object = new System.Windows.Forms.CheckedListBox();
            this.img_result = new System.Windows.Forms.PictureBox();
            this.lbl_result_report = new System.Windows.Forms.Label();
            this.lbl_chk_update = new System.Windows.Forms.Label();
            this.img_update_progress = new System.Windows.Forms.PictureBox();
            this.update_bgworker = new System.ComponentModel.BackgroundWorker();
            this.lbl_update_advance = new System.Windows.Forms.Label();
            this.lbl_last_update_date = new System.Windows.Forms.Label();
            this.img_tick_last_update = new System.Windows.Forms.PictureBox();
            this.img_tick_last_scan = new System.Windows.Forms.PictureBox();
            this.lbl_last_scan_date = new System.Windows.Forms.Label();
            this.update_progress = new System.Windows.Forms.ProgressBar();
            this.grp_status = new System.Windows.Forms.GroupBox();
            this.img_loading_step3 = new System.Windows.Forms.PictureBox();
            this.lbl_restore_step = new System.Windows.Forms.Label();
            this.img_loading_step2 = new System.Windows.Forms.PictureBox();
            this.lbl_scan_step = new System.Windows.Forms.Label();
            this.img_loading_step1 = new System.Windows.Forms.PictureBox();
            this.lbl_collecting_required_information = new System.Windows.Forms.Label();
            this.img_cancel_update = new System.Windows.Forms.PictureBox();
            this.tmr_invisible_main_form = new System.Windows.Forms.Timer(this.components);
            this.scan_bgworker = new System.ComponentModel.BackgroundWorker();
            this.tmr_appearance = new System.Windows.Forms.Timer(this.components);
            this.file_watcher = new System.IO.FileSystemWatcher();
            this.lbl_show_trial = new System.Windows.Forms.Label();
            this.tmr_trial = new System.Windows.Forms.Timer(this.components);
            this.btn_buy = new System.Windows.Forms.Button();
            this.btn_buy_now_license = new System.Windows.Forms.Button();
            this.mnu_top.SuspendLayout();
            this.status_strip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_minimize)).BeginInit();
            this.mnu_rightclick.SuspendLayout();
            this.grp_main_operations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_register)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_update_click)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_search_big)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_key)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_update_progress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_tick_last_update)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_tick_last_scan)).BeginInit();
            this.grp_status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_loading_step3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_loading_step2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_loading_step1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_cancel_update)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_watcher)).BeginInit();
            this.SuspendLayout();
            // 
            // mnu_top
            // 
            this.mnu_top.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.mnu_top.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mnu_top.Location = new System.Drawing.Point(0, 0);
            this.mnu_top.Name = "mnu_top";
            this.mnu_top.Size = new System.Drawing.Size(640, 24);
            this.mnu_top.TabIndex = 7;
            this.mnu_top.Text = "Menu";
            this.mnu_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mnu_top_MouseDown);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem1
            // 
            this.viewToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showMeJustRemovableDrivesToolStripMenuItem,
            this.languagesToolStripMenuItem,
            this.alwaysOnTopToolStripMenuItem});
            this.viewToolStripMenuItem1.Name = "viewToolStripMenuItem1";
            this.viewToolStripMenuItem1.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem1.Text = "View";
            // 
            // showMeJustRemovableDrivesToolStripMenuItem
            // 
            this.showMeJustRemovableDrivesToolStripMenuItem.Name = "showMeJustRemovableDrivesToolStripMenuItem";
            this.showMeJustRemovableDrivesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.showMeJustRemovableDrivesToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.showMeJustRemovableDrivesToolStripMenuItem.Text = "Show Removable Drives";
            this.showMeJustRemovableDrivesToolStripMenuItem.Click += new System.EventHandler(this.showMeJustRemovableDrivesToolStripMenuItem_Click);
            // 
            // languagesToolStripMenuItem
            // 
            this.languagesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem});
            this.languagesToolStripMenuItem.Name = "languagesToolStripMenuItem";
            this.languagesToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.languagesToolStripMenuItem.Text = "Languages";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Checked = true;
            this.englishToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.englishToolStripMenuItem.Text = "English";
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.alwaysOnTopToolStripMenuItem.Text = "Always On Top";
            this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startWithWindowsStartupToolStripMenuItem,
            this.autoDetectUSBPluggedinToolStripMenuItem,
            this.cleaningOptionsToolStripMenuItem,
            this.freezeDriveToolStripMenuItem,
            this.blockUSBPortsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.ShowShortcutKeys = false;
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.viewToolStripMenuItem.Text = "Options";
            // 
            // startWithWindowsStartupToolStripMenuItem
            // 
            this.startWithWindowsStartupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gototray,
            this.startWithWindowsStartupToolStripMenuItem1});
            this.startWithWindowsStartupToolStripMenuItem.Name = "startWithWindowsStartupToolStripMenuItem";
            this.startWithWindowsStartupToolStripMenuItem.ShowShortcutKeys = false;
            this.startWithWindowsStartupToolStripMenuItem.Size = new System.Drawing.Size(378, 22);
            this.startWithWindowsStartupToolStripMenuItem.Text = "Startup mode";
            // 
            // gototray
            // 
            this.gototray.Name = "gototray";
            this.gototray.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T)));
            this.gototray.Size = new System.Drawing.Size(377, 22);
            this.gototray.Text = "Go to tray when application starts";
            this.gototray.Click += new System.EventHandler(this.gototray_Click);
            // 
            // startWithWindowsStartupToolStripMenuItem1
            // 
            this.startWithWindowsStartupToolStripMenuItem1.Name = "startWithWindowsStartupToolStripMenuItem1";
            this.startWithWindowsStartupToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R)));
            this.startWithWindowsStartupToolStripMenuItem1.Size = new System.Drawing.Size(377, 22);
            this.startWithWindowsStartupToolStripMenuItem1.Text = "Start Smart Autorun Cleaner when computer starts";
            this.startWithWindowsStartupToolStripMenuItem1.Click += new System.EventHandler(this.startWithWindowsStartupToolStripMenuItem1_Click);
            // 
            // autoDetectUSBPluggedinToolStripMenuItem
            // 
            this.autoDetectUSBPluggedinToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.promptMeEachTimeNewDriveAttachedToolStripMenuItem,
            this.silenScanToolStripMenuItem});
            this.autoDetectUSBPluggedinToolStripMenuItem.Name = "autoDetectUSBPluggedinToolStripMenuItem";
            this.autoDetectUSBPluggedinToolStripMenuItem.Size = new System.Drawing.Size(378, 22);
            this.autoDetectUSBPluggedinToolStripMenuItem.Text = "Auto detect USB when plugged-in";
            // 
            // promptMeEachTimeNewDriveAttachedToolStripMenuItem
            // 
            this.promptMeEachTimeNewDriveAttachedToolStripMenuItem.Name = "promptMeEachTimeNewDriveAttachedToolStripMenuItem";
            this.promptMeEachTimeNewDriveAttachedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.promptMeEachTimeNewDriveAttachedToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.promptMeEachTimeNewDriveAttachedToolStripMenuItem.Text = "Prompt me";
            this.promptMeEachTimeNewDriveAttachedToolStripMenuItem.Click += new System.EventHandler(this.promptMeEachTimeNewDriveAttachedToolStripMenuItem_Click);
            // 
            // silenScanToolStripMenuItem
            // 
            this.silenScanToolStripMenuItem.Name = "silenScanToolStripMenuItem";
            this.silenScanToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.silenScanToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.silenScanToolStripMenuItem.Text = "Silent Scan (Highly Recomended)";
            this.silenScanToolStripMenuItem.Click += new System.EventHandler(this.silenScanToolStripMenuItem_Click);
            // 
            // cleaningOptionsToolStripMenuItem
            // 
            this.cleaningOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cleanAutomaticallyToolStripMenuItem,
            this.letMeDecideToolStripMenuItem});
            this.cleaningOptionsToolStripMenuItem.Name = "cleaningOptionsToolStripMenuItem";
            this.cleaningOptionsToolStripMenuItem.Size = new System.Drawing.Size(378, 22);
            this.cleaningOptionsToolStripMenuItem.Text = "Cleaning Options";
            // 
            // cleanAutomaticallyToolStripMenuItem
            // 
            this.cleanAutomaticallyToolStripMenuItem.Name = "cleanAutomaticallyToolStripMenuItem";
            this.cleanAutomaticallyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.cleanAutomaticallyToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.cleanAutomaticallyToolStripMenuItem.Text = "Clean automatically";
            this.cleanAutomaticallyToolStripMenuItem.Click += new System.EventHandler(this.cleanAutomaticallyToolStripMenuItem_Click);
            // 
            // letMeDecideToolStripMenuItem
            // 
            this.letMeDecideToolStripMenuItem.Name = "letMeDecideToolStripMenuItem";
            this.letMeDecideToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.letMeDecideToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.letMeDecideToolStripMenuItem.Text = "Let me decide";
            this.letMeDecideToolStripMenuItem.Click += new System.EventHandler(this.letMeDecideToolStripMenuItem_Click);
            // 
            // freezeDriveToolStripMenuItem
            // 
            this.freezeDriveToolStripMenuItem.Name = "freezeDriveToolStripMenuItem";
            this.freezeDriveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.freezeDriveToolStripMenuItem.Size = new System.Drawing.Size(378, 22);
            this.freezeDriveToolStripMenuItem.Text = "Freeze USB (Recommended) XP OR LOWER ONLY!";
            this.freezeDriveToolStripMenuItem.Click += new System.EventHandler(this.freezeDriveToolStripMenuItem_Click);
            // 
            // blockUSBPortsToolStripMenuItem
            // 
            this.blockUSBPortsToolStripMenuItem.Name = "blockUSBPortsToolStripMenuItem";
            this.blockUSBPortsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.blockUSBPortsToolStripMenuItem.Size = new System.Drawing.Size(378, 22);
            this.blockUSBPortsToolStripMenuItem.Text = "Block USB Ports (XP OR LOWER ONLY!)";
            this.blockUSBPortsToolStripMenuItem.Click += new System.EventHandler(this.blockUSBPortsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.guideToolStripMenuItem,
            this.toolStripSeparator1,
            this.aboutToolStripMenuItem1,
            this.registerNowToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // guideToolStripMenuItem
            // 
            this.guideToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("guideToolStripMenuItem.Image")));
            this.guideToolStripMenuItem.Name = "guideToolStripMenuItem";
            this.guideToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.guideToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.guideToolStripMenuItem.Text = "Guide";
            this.guideToolStripMenuItem.Click += new System.EventHandler(this.guideToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(142, 6);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem1.Image")));
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // registerNowToolStripMenuItem
            // 
            this.registerNowToolStripMenuItem.Image = global::Client.Properties.Resources.key;
            this.registerNowToolStripMenuItem.Name = "registerNowToolStripMenuItem";
            this.registerNowToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.registerNowToolStripMenuItem.Text = "Register now!";
            this.registerNowToolStripMenuItem.Click += new System.EventHandler(this.registerNowToolStripMenuItem_Click);
            // 
            // status_strip
            // 
            this.status_strip.BackColor = System.Drawing.Color.Transparent;
            this.status_strip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.status_strip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_process_status});
            this.status_strip.Location = new System.Drawing.Point(0, 381);
            this.status_strip.Name = "status_strip";
            this.status_strip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.status_strip.Size = new System.Drawing.Size(640, 22);
            this.status_strip.SizingGrip = false;
            this.status_strip.TabIndex = 9;
            this.status_strip.Text = "0%";
            this.status_strip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.status_strip_MouseDown);
            // 
            // lbl_process_status
            // 
            this.lbl_process_status.BackColor = System.Drawing.Color.Transparent;
            this.lbl_process_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_process_status.ForeColor = System.Drawing.Color.White;
            this.lbl_process_status.Name = "lbl_process_status";
            this.lbl_process_status.Size = new System.Drawing.Size(38, 17);
            this.lbl_process_status.Text = "Ready";
            // 
            // lbl_program_name
            // 
            this.lbl_program_name.AutoSize = true;
            this.lbl_program_name.BackColor = System.Drawing.Color.Transparent;
            this.lbl_program_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_program_name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_program_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_program_name.ForeColor = System.Drawing.Color.White;
            this.lbl_program_name.Location = new System.Drawing.Point(263, 4);
            this.lbl_program_name.Name = "lbl_program_name";
            this.lbl_program_name.Size = new System.Drawing.Size(139, 17);
            this.lbl_program_name.TabIndex = 13;
            this.lbl_program_name.Text = "Smart Autorun Cleaner";
            this.lbl_program_name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_program_name_MouseDown);
            // 
            // img_close
            // 
            this.img_close.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.img_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.img_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.img_close.Image = ((System.Drawing.Image)(resources.GetObject("img_close.Image")));
            this.img_close.Location = new System.Drawing.Point(607, 0);
            this.img_close.Name = "img_close";
            this.img_close.Size = new System.Drawing.Size(24, 24);
            this.img_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_close.TabIndex = 17;
            this.img_close.TabStop = false;
            this.img_close.Click += new System.EventHandler(this.img_close_Click);
            // 
            // img_minimize
            // 
            this.img_minimize.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.img_minimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.img_minimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.img_minimize.Image = ((System.Drawing.Image)(resources.GetObject("img_minimize.Image")));
            this.img_minimize.Location = new System.Drawing.Point(575, 0);
            this.img_minimize.Name = "img_minimize";
            this.img_minimize.Size = new System.Drawing.Size(24, 24);
            this.img_minimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_minimize.TabIndex = 18;
            this.img_minimize.TabStop = false;
            this.img_minimize.Click += new System.EventHandler(this.img_minimize_Click);
            // 
            // tray_icon
            // 
            this.tray_icon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tray_icon.ContextMenuStrip = this.mnu_rightclick;
            this.tray_icon.Icon = ((System.Drawing.Icon)(resources.GetObject("tray_icon.Icon")));
            this.tray_icon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tray_icon_MouseDoubleClick);
            this.tray_icon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tray_icon_MouseMove);
            // 
            // mnu_rightclick
            // 
            this.mnu_rightclick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem2,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem1});
            this.mnu_rightclick.Name = "mnu_rightclick";
            this.mnu_rightclick.Size = new System.Drawing.Size(114, 82);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("restoreToolStripMenuItem.Image")));
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(110, 6);
            // 
            // aboutToolStripMenuItem2
            // 
            this.aboutToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem2.Image")));
            this.aboutToolStripMenuItem2.Name = "aboutToolStripMenuItem2";
            this.aboutToolStripMenuItem2.Size = new System.Drawing.Size(113, 22);
            this.aboutToolStripMenuItem2.Text = "About";
            this.aboutToolStripMenuItem2.Click += new System.EventHandler(this.aboutToolStripMenuItem2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(110, 6);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem1.Image")));
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(113, 22);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // grp_main_operations
            // 
            this.grp_main_operations.BackColor = System.Drawing.Color.Transparent;
            this.grp_main_operations.Controls.Add(this.lbl_queue);
            this.grp_main_operations.Controls.Add(this.img_register);
            this.grp_main_operations.Controls.Add(this.lbl_register);
            this.grp_main_operations.Controls.Add(this.img_update_click);
            this.grp_main_operations.Controls.Add(this.img_search_big);
            this.grp_main_operations.Controls.Add(this.lbl_update_click);
            this.grp_main_operations.Controls.Add(this.lbl_search);
            this.grp_main_operations.ForeColor = System.Drawing.Color.White;
            this.grp_main_operations.Location = new System.Drawing.Point(19, 42);
            this.grp_main_operations.Name = "grp_main_operations";
            this.grp_main_operations.Size = new System.Drawing.Size(603, 185);
            this.grp_main_operations.TabIndex = 17;
            this.grp_main_operations.TabStop = false;
            // 
            // lbl_queue
            // 
            this.lbl_queue.AutoSize = true;
            this.lbl_queue.Location = new System.Drawing.Point(10, 162);
            this.lbl_queue.Name = "lbl_queue";
            this.lbl_queue.Size = new System.Drawing.Size(0, 13);
            this.lbl_queue.TabIndex = 51;
            // 
            // img_register
            // 
            this.img_register.BackColor = System.Drawing.Color.Transparent;
            this.img_register.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.img_register.Cursor = System.Windows.Forms.Cursors.Hand;
            this.img_register.Image = global::Client.Properties.Resources.Report;
            this.img_register.Location = new System.Drawing.Point(463, 14);
            this.img_register.Name = "img_register";
            this.img_register.Size = new System.Drawing.Size(110, 114);
            this.img_register.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.img_register.TabIndex = 33;
            this.img_register.TabStop = false;
            this.img_register.Click += new System.EventHandler(this.img_register_Click);
            // 
            // lbl_register
            // 
            this.lbl_register.AutoSize = true;
            this.lbl_register.BackColor = System.Drawing.Color.Transparent;
            this.lbl_register.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_register.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_register.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_register.ForeColor = System.Drawing.Color.White;
            this.lbl_register.Location = new System.Drawing.Point(472, 134);
            this.lbl_register.Name = "lbl_register";
            this.lbl_register.Size = new System.Drawing.Size(87, 22);
            this.lbl_register.TabIndex = 32;
            this.lbl_register.Text = "Register";
            // 
            // img_update_click
            // 
            this.img_update_click.BackColor = System.Drawing.Color.Transparent;
            this.img_update_click.BackgroundImage = global::Client.Properties.Resources.Update;
            this.img_update_click.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.img_update_click.Cursor = System.Windows.Forms.Cursors.Hand;
            this.img_update_click.Location = new System.Drawing.Point(247, 25);
            this.img_update_click.Name = "img_update_click";
            this.img_update_click.Size = new System.Drawing.Size(124, 103);
            this.img_update_click.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_update_click.TabIndex = 29;
            this.img_update_click.TabStop = false;
            this.img_update_click.Click += new System.EventHandler(this.img_update_click_Click);
            // 
            // img_search_big
            // 
            this.img_search_big.BackColor = System.Drawing.Color.Transparent;
            this.img_search_big.BackgroundImage = global::Client.Properties.Resources.Hard_Drive1;
            this.img_search_big.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.img_search_big.Cursor = System.Windows.Forms.Cursors.Hand;
            this.img_search_big.Location = new System.Drawing.Point(42, 14);
            this.img_search_big.Name = "img_search_big";
            this.img_search_big.Size = new System.Drawing.Size(100, 115);
            this.img_search_big.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_search_big.TabIndex = 28;
            this.img_search_big.TabStop = false;
            this.img_search_big.Click += new System.EventHandler(this.img_search_big_Click);
            // 
            // lbl_update_click
            // 
            this.lbl_update_click.AutoSize = true;
            this.lbl_update_click.BackColor = System.Drawing.Color.Transparent;
            this.lbl_update_click.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_update_click.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_update_click.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_update_click.ForeColor = System.Drawing.Color.White;
            this.lbl_update_click.Location = new System.Drawing.Point(254, 134);
            this.lbl_update_click.Name = "lbl_update_click";
            this.lbl_update_click.Size = new System.Drawing.Size(120, 22);
            this.lbl_update_click.TabIndex = 27;
            this.lbl_update_click.Text = "Update Now";
            // 
            // lbl_search
            // 
            this.lbl_search.AutoSize = true;
            this.lbl_search.BackColor = System.Drawing.Color.Transparent;
            this.lbl_search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_search.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_search.ForeColor = System.Drawing.Color.White;
            this.lbl_search.Location = new System.Drawing.Point(34, 134);
            this.lbl_search.Name = "lbl_search";
            this.lbl_search.Size = new System.Drawing.Size(134, 22);
            this.lbl_search.TabIndex = 24;
            this.lbl_search.Text = "Scan Drive(s)";
            // 
            // img_key
            // 
            this.img_key.BackColor = System.Drawing.Color.Transparent;
            this.img_key.Image = global::Client.Properties.Resources.key;
            this.img_key.Location = new System.Drawing.Point(184, 262);
            this.img_key.Name = "img_key";
            this.img_key.Size = new System.Drawing.Size(28, 30);
            this.img_key.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.img_key.TabIndex = 37;
            this.img_key.TabStop = false;
            this.img_key.Visible = false;
            // 
            // btn_register
            // 
            this.btn_register.BackColor = System.Drawing.Color.OrangeRed;
            this.btn_register.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_register.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btn_register.Location = new System.Drawing.Point(260, 335);
            this.btn_register.Name = "btn_register";
            this.btn_register.Size = new System.Drawing.Size(90, 23);
            this.btn_register.TabIndex = 36;
            this.btn_register.Text = "Validate now";
            this.btn_register.UseVisualStyleBackColor = false;
            this.btn_register.Visible = false;
            this.btn_register.Click += new System.EventHandler(this.btn_register_Click);
            // 
            // lbl_license_key
            // 
            this.lbl_license_key.AutoSize = true;
            this.lbl_license_key.BackColor = System.Drawing.Color.Transparent;
            this.lbl_license_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_license_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_license_key.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_license_key.ForeColor = System.Drawing.Color.White;
            this.lbl_license_key.Location = new System.Drawing.Point(208, 266);
            this.lbl_license_key.Name = "lbl_license_key";
            this.lbl_license_key.Size = new System.Drawing.Size(217, 22);
            this.lbl_license_key.TabIndex = 34;
            this.lbl_license_key.Text = "Enter your license key";
            this.lbl_license_key.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_license_key.Visible = false;
            // 
            // txt_license_key
            // 
            this.txt_license_key.Location = new System.Drawing.Point(89, 300);
            this.txt_license_key.MaxLength = 100;
            this.txt_license_key.Name = "txt_license_key";
            this.txt_license_key.Size = new System.Drawing.Size(413, 20);
            this.txt_license_key.TabIndex = 35;
            this.txt_license_key.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_license_key.Visible = false;
            // 
            // drive_list_object
            // 
            this.drive_list_object.BackColor = System.Drawing.Color.White;
            this.drive_list_object.CheckOnClick = true;
            this.drive_list_object.FormattingEnabled = true;
            this.drive_list_object.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.drive_list_object.Location = new System.Drawing.Point(329, 271);
            this.drive_list_object.Name = "drive_list_object";
            this.drive_list_object.Size = new System.Drawing.Size(293, 94);
            this.drive_list_object.TabIndex = 25;
            this.drive_list_object.UseCompatibleTextRendering = true;
            this.drive_list_object.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.drive_list_object_ItemCheck);
            this.drive_list_object.SelectedIndexChanged += new System.EventHandler(this.drive_list_object_SelectedIndexChanged);
            // 
            // img_result
            // 
            this.img_result.BackColor = System.Drawing.Color.Transparent;
            this.img_result.Image = global::Client.Properties.Resources.tick_shield;
            this.img_result.Location = new System.Drawing.Point(19, 231);
            this.img_result.Name = "img_result";
            this.img_result.Size = new System.Drawing.Size(36, 32);
            this.img_result.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.img_result.TabIndex = 26;
            this.img_result.TabStop = false;
            // 
            // lbl_result_report
            // 
            this.lbl_result_report.AutoSize = true;
            this.lbl_result_report.BackColor = System.Drawing.Color.Transparent;
            this.lbl_result_report.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_result_report.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_result_report.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_result_report.ForeColor = System.Drawing.Color.White;
            this.lbl_result_report.Location = new System.Drawing.Point(54, 239);
            this.lbl_result_report.Name = "lbl_result_report";
            this.lbl_result_report.Size = new System.Drawing.Size(101, 13);
            this.lbl_result_report.TabIndex = 34;
            this.lbl_result_report.Text = "Show scan report(s)";
            this.lbl_result_report.Click += new System.EventHandler(this.lbl_result_report_Click);
            // 
            // lbl_chk_update
            // 
            this.lbl_chk_update.AutoSize = true;
            this.lbl_chk_update.BackColor = System.Drawing.Color.Transparent;
            this.lbl_chk_update.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_chk_update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_chk_update.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_chk_update.ForeColor = System.Drawing.Color.White;
            this.lbl_chk_update.Location = new System.Drawing.Point(184, 306);
            this.lbl_chk_update.Name = "lbl_chk_update";
            this.lbl_chk_update.Size = new System.Drawing.Size(154, 15);
            this.lbl_chk_update.TabIndex = 38;
            this.lbl_chk_update.Text = "Checking your connection";
            this.lbl_chk_update.Visible = false;
            // 
            // img_update_progress
            // 
            this.img_update_progress.BackColor = System.Drawing.Color.Transparent;
            this.img_update_progress.Image = global::Client.Properties.Resources._3;
            this.img_update_progress.Location = new System.Drawing.Point(298, 242);
            this.img_update_progress.Name = "img_update_progress";
            this.img_update_progress.Size = new System.Drawing.Size(40, 40);
            this.img_update_progress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_update_progress.TabIndex = 40;
            this.img_update_progress.TabStop = false;
            this.img_update_progress.Visible = false;
            // 
            // update_bgworker
            // 
            this.update_bgworker.WorkerReportsProgress = true;
            this.update_bgworker.WorkerSupportsCancellation = true;
            this.update_bgworker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.update_bgworker_DoWork);
            // 
            // lbl_update_advance
            // 
            this.lbl_update_advance.AutoSize = true;
            this.lbl_update_advance.BackColor = System.Drawing.Color.Transparent;
            this.lbl_update_advance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_update_advance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_update_advance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_update_advance.ForeColor = System.Drawing.Color.White;
            this.lbl_update_advance.Location = new System.Drawing.Point(473, 330);
            this.lbl_update_advance.Name = "lbl_update_advance";
            this.lbl_update_advance.Size = new System.Drawing.Size(26, 16);
            this.lbl_update_advance.TabIndex = 41;
            this.lbl_update_advance.Text = "0%";
            // 
            // lbl_last_update_date
            // 
            this.lbl_last_update_date.AutoSize = true;
            this.lbl_last_update_date.BackColor = System.Drawing.Color.Transparent;
            this.lbl_last_update_date.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_last_update_date.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_last_update_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_last_update_date.ForeColor = System.Drawing.Color.White;
            this.lbl_last_update_date.Location = new System.Drawing.Point(226, 239);
            this.lbl_last_update_date.Name = "lbl_last_update_date";
            this.lbl_last_update_date.Size = new System.Drawing.Size(66, 13);
            this.lbl_last_update_date.TabIndex = 42;
            this.lbl_last_update_date.Text = "Last update:";
            // 
            // img_tick_last_update
            // 
            this.img_tick_last_update.BackColor = System.Drawing.Color.Transparent;
            this.img_tick_last_update.Image = global::Client.Properties.Resources.not_operated;
            this.img_tick_last_update.Location = new System.Drawing.Point(209, 237);
            this.img_tick_last_update.Name = "img_tick_last_update";
            this.img_tick_last_update.Size = new System.Drawing.Size(16, 16);
            this.img_tick_last_update.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_tick_last_update.TabIndex = 43;
            this.img_tick_last_update.TabStop = false;
            // 
            // img_tick_last_scan
            // 
            this.img_tick_last_scan.BackColor = System.Drawing.Color.Transparent;
            this.img_tick_last_scan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.img_tick_last_scan.Image = global::Client.Properties.Resources.not_operated;
            this.img_tick_last_scan.Location = new System.Drawing.Point(431, 237);
            this.img_tick_last_scan.Name = "img_tick_last_scan";
            this.img_tick_last_scan.Size = new System.Drawing.Size(16, 16);
            this.img_tick_last_scan.TabIndex = 45;
            this.img_tick_last_scan.TabStop = false;
            // 
            // lbl_last_scan_date
            // 
            this.lbl_last_scan_date.AutoSize = true;
            this.lbl_last_scan_date.BackColor = System.Drawing.Color.Transparent;
            this.lbl_last_scan_date.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_last_scan_date.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_last_scan_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_last_scan_date.ForeColor = System.Drawing.Color.White;
            this.lbl_last_scan_date.Location = new System.Drawing.Point(447, 239);
            this.lbl_last_scan_date.Name = "lbl_last_scan_date";
            this.lbl_last_scan_date.Size = new System.Drawing.Size(56, 13);
            this.lbl_last_scan_date.TabIndex = 44;
            this.lbl_last_scan_date.Text = "Last scan:";
            // 
            // update_progress
            // 
            this.update_progress.Location = new System.Drawing.Point(182, 326);
            this.update_progress.Name = "update_progress";
            this.update_progress.Size = new System.Drawing.Size(285, 23);
            this.update_progress.TabIndex = 38;
            this.update_progress.Visible = false;
            // 
            // grp_status
            // 
            this.grp_status.BackColor = System.Drawing.Color.Transparent;
            this.grp_status.Controls.Add(this.img_loading_step3);
            this.grp_status.Controls.Add(this.lbl_restore_step);
            this.grp_status.Controls.Add(this.img_loading_step2);
            this.grp_status.Controls.Add(this.lbl_scan_step);
            this.grp_status.Controls.Add(this.img_loading_step1);
            this.grp_status.Controls.Add(this.lbl_collecting_required_information);
            this.grp_status.ForeColor = System.Drawing.Color.White;
            this.grp_status.Location = new System.Drawing.Point(19, 265);
            this.grp_status.Name = "grp_status";
            this.grp_status.Size = new System.Drawing.Size(304, 100);
            this.grp_status.TabIndex = 50;
            this.grp_status.TabStop = false;
            this.grp_status.Text = "Idle";
            // 
            // img_loading_step3
            // 
            this.img_loading_step3.Image = global::Client.Properties.Resources.not_operated;
            this.img_loading_step3.Location = new System.Drawing.Point(9, 75);
            this.img_loading_step3.Name = "img_loading_step3";
            this.img_loading_step3.Size = new System.Drawing.Size(16, 16);
            this.img_loading_step3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_loading_step3.TabIndex = 15;
            this.img_loading_step3.TabStop = false;
            // 
            // lbl_restore_step
            // 
            this.lbl_restore_step.AutoSize = true;
            this.lbl_restore_step.BackColor = System.Drawing.Color.Transparent;
            this.lbl_restore_step.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_restore_step.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_restore_step.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_restore_step.Location = new System.Drawing.Point(28, 77);
            this.lbl_restore_step.Name = "lbl_restore_step";
            this.lbl_restore_step.Size = new System.Drawing.Size(120, 13);
            this.lbl_restore_step.TabIndex = 14;
            this.lbl_restore_step.Text = "Restore files and folders";
            // 
            // img_loading_step2
            // 
            this.img_loading_step2.Image = global::Client.Properties.Resources.not_operated;
            this.img_loading_step2.Location = new System.Drawing.Point(9, 49);
            this.img_loading_step2.Name = "img_loading_step2";
            this.img_loading_step2.Size = new System.Drawing.Size(16, 16);
            this.img_loading_step2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_loading_step2.TabIndex = 13;
            this.img_loading_step2.TabStop = false;
            // 
            // lbl_scan_step
            // 
            this.lbl_scan_step.AutoSize = true;
            this.lbl_scan_step.BackColor = System.Drawing.Color.Transparent;
            this.lbl_scan_step.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_scan_step.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_scan_step.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_scan_step.Location = new System.Drawing.Point(28, 51);
            this.lbl_scan_step.Name = "lbl_scan_step";
            this.lbl_scan_step.Size = new System.Drawing.Size(72, 13);
            this.lbl_scan_step.TabIndex = 12;
            this.lbl_scan_step.Text = "Scaning drive";
            // 
            // img_loading_step1
            // 
            this.img_loading_step1.Image = global::Client.Properties.Resources.not_operated;
            this.img_loading_step1.Location = new System.Drawing.Point(9, 23);
            this.img_loading_step1.Name = "img_loading_step1";
            this.img_loading_step1.Size = new System.Drawing.Size(16, 16);
            this.img_loading_step1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_loading_step1.TabIndex = 11;
            this.img_loading_step1.TabStop = false;
            // 
            // lbl_collecting_required_information
            // 
            this.lbl_collecting_required_information.AutoSize = true;
            this.lbl_collecting_required_information.BackColor = System.Drawing.Color.Transparent;
            this.lbl_collecting_required_information.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_collecting_required_information.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_collecting_required_information.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_collecting_required_information.Location = new System.Drawing.Point(28, 25);
            this.lbl_collecting_required_information.Name = "lbl_collecting_required_information";
            this.lbl_collecting_required_information.Size = new System.Drawing.Size(118, 13);
            this.lbl_collecting_required_information.TabIndex = 10;
            this.lbl_collecting_required_information.Text = "Collecting required data";
            // 
            // img_cancel_update
            // 
            this.img_cancel_update.BackColor = System.Drawing.Color.Transparent;
            this.img_cancel_update.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.img_cancel_update.Image = global::Client.Properties.Resources.cancel_update;
            this.img_cancel_update.Location = new System.Drawing.Point(145, 326);
            this.img_cancel_update.Name = "img_cancel_update";
            this.img_cancel_update.Size = new System.Drawing.Size(24, 24);
            this.img_cancel_update.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_cancel_update.TabIndex = 48;
            this.img_cancel_update.TabStop = false;
            this.img_cancel_update.Click += new System.EventHandler(this.img_cancel_update_Click);
            // 
            // tmr_invisible_main_form
            // 
            this.tmr_invisible_main_form.Interval = 1;
            this.tmr_invisible_main_form.Tick += new System.EventHandler(this.tmr_invisible_main_form_Tick);
            // 
            // scan_bgworker
            // 
            this.scan_bgworker.WorkerReportsProgress = true;
            this.scan_bgworker.WorkerSupportsCancellation = true;
            this.scan_bgworker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.scan_bgworker_DoWork);
            // 
            // tmr_appearance
            // 
            this.tmr_appearance.Interval = 1;
            this.tmr_appearance.Tick += new System.EventHandler(this.tmr_appearance_Tick);
            // 
            // file_watcher
            // 
            this.file_watcher.EnableRaisingEvents = true;
            this.file_watcher.Filter = "*.dll";
            this.file_watcher.NotifyFilter = System.IO.NotifyFilters.Attributes;
            this.file_watcher.SynchronizingObject = this;
            this.file_watcher.Changed += new System.IO.FileSystemEventHandler(this.file_watcher_Changed);
            // 
            // lbl_show_trial
            // 
            this.lbl_show_trial.AutoSize = true;
            this.lbl_show_trial.BackColor = System.Drawing.Color.Transparent;
            this.lbl_show_trial.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_show_trial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_show_trial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbl_show_trial.ForeColor = System.Drawing.Color.GreenYellow;
            this.lbl_show_trial.Location = new System.Drawing.Point(13, 28);
            this.lbl_show_trial.Name = "lbl_show_trial";
            this.lbl_show_trial.Size = new System.Drawing.Size(68, 13);
            this.lbl_show_trial.TabIndex = 51;
            this.lbl_show_trial.Text = "Processing...";
            // 
            // tmr_trial
            // 
            this.tmr_trial.Interval = 1000;
            this.tmr_trial.Tick += new System.EventHandler(this.tmr_trial_Tick);
            // 
            // btn_buy
            // 
            this.btn_buy.BackColor = System.Drawing.Color.OrangeRed;
            this.btn_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_buy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_buy.ForeColor = System.Drawing.Color.White;
            this.btn_buy.Location = new System.Drawing.Point(554, 24);
            this.btn_buy.Name = "btn_buy";
            this.btn_buy.Size = new System.Drawing.Size(68, 23);
            this.btn_buy.TabIndex = 52;
            this.btn_buy.Text = "Buy Now";
            this.btn_buy.UseVisualStyleBackColor = false;
            this.btn_buy.Click += new System.EventHandler(this.btn_buy_Click);
            // 
            // btn_buy_now_license
            // 
            this.btn_buy_now_license.BackColor = System.Drawing.Color.OrangeRed;
            this.btn_buy_now_license.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_buy_now_license.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_buy_now_license.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btn_buy_now_license.Location = new System.Drawing.Point(510, 299);
            this.btn_buy_now_license.Name = "btn_buy_now_license";
            this.btn_buy_now_license.Size = new System.Drawing.Size(90, 23);
            this.btn_buy_now_license.TabIndex = 53;
            this.btn_buy_now_license.Text = "Buy Now";
            this.btn_buy_now_license.UseVisualStyleBackColor = false;
            this.btn_buy_now_license.Visible = false;
            this.btn_buy_now_license.Click += new System.EventHandler(this.btn_buy_now_license_Click);
            // 
            // Frm_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Crimson;
            this.BackgroundImage = global::Client.Properties.Resources.Back;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(640, 403);
            this.Controls.Add(this.btn_buy_now_license);
            this.Controls.Add(this.btn_buy);
            this.Controls.Add(this.lbl_show_trial);
            this.Controls.Add(this.img_cancel_update);
            this.Controls.Add(this.grp_status);
            this.Controls.Add(this.img_tick_last_scan);
            this.Controls.Add(this.lbl_last_scan_date);
            this.Controls.Add(this.img_tick_last_update);
            this.Controls.Add(this.update_progress);
            this.Controls.Add(this.lbl_last_update_date);
            this.Controls.Add(this.lbl_update_advance);
            this.Controls.Add(this.img_update_progress);
            this.Controls.Add(this.img_key);
            this.Controls.Add(this.btn_register);
            this.Controls.Add(this.lbl_chk_update);
            this.Controls.Add(this.lbl_result_report);
            this.Controls.Add(this.lbl_license_key);
            this.Controls.Add(this.img_result);
            this.Controls.Add(this.txt_license_key);
            this.Controls.Add(this.drive_list_object);
            this.Controls.Add(this.grp_main_operations);
            this.Controls.Add(this.img_minimize);
            this.Controls.Add(this.img_close);
            this.Controls.Add(this.lbl_program_name);
            this.Controls.Add(this.mnu_top);
            this.Controls.Add(this.status_strip);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnu_top;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_main";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Autorun Cleaner";
            this.Load += new System.EventHandler(this.Frm_main_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Frm_main_MouseDown);
            this.mnu_top.ResumeLayout(false);
            this.mnu_top.PerformLayout();
            this.status_strip.ResumeLayout(false);
            this.status_strip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_minimize)).EndInit();
            this.mnu_rightclick.ResumeLayout(false);
            this.grp_main_operations.ResumeLayout(false);
            this.grp_main_operations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_register)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_update_click)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_search_big)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_key)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_update_progress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_tick_last_update)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_tick_last_scan)).EndInit();
            this.grp_status.ResumeLayout(false);
            this.grp_status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_loading_step3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_loading_step2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_loading_step1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_cancel_update)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_watcher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem guideToolStripMenuItem;
        public  System.Windows.Forms.MenuStrip mnu_top;
        private System.Windows.Forms.StatusStrip status_strip;
        private System.Windows.Forms.Label lbl_program_name;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.PictureBox img_close;
        private System.Windows.Forms.ToolStripMenuItem startWithWindowsStartupToolStripMenuItem;
        public  System.Windows.Forms.NotifyIcon tray_icon;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem autoDetectUSBPluggedinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showMeJustRemovableDrivesToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mnu_rightclick;
        private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem2;
        public  System.Windows.Forms.ToolStripMenuItem gototray;
        private System.Windows.Forms.ToolStripMenuItem startWithWindowsStartupToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cleaningOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.GroupBox grp_main_operations;
        public System.Windows.Forms.PictureBox img_register;
        public System.Windows.Forms.Label lbl_register;
        private System.Windows.Forms.ToolStripMenuItem cleanAutomaticallyToolStripMenuItem;
        public System.Windows.Forms.PictureBox img_update_click;
        public System.Windows.Forms.PictureBox img_search_big;
        public System.Windows.Forms.Label lbl_update_click;
        public System.Windows.Forms.Label lbl_search;
        public System.Windows.Forms.PictureBox img_minimize;
        public  System.Windows.Forms.CheckedListBox drive_list_object;
        public System.Windows.Forms.PictureBox img_result;
        public System.Windows.Forms.Label lbl_result_report;
        public System.Windows.Forms.Label lbl_license_key;
        public  System.Windows.Forms.TextBox txt_license_key;
        public System.Windows.Forms.Button btn_register;
        public System.Windows.Forms.PictureBox img_key;
        public System.Windows.Forms.Label lbl_chk_update;
        public System.Windows.Forms.PictureBox img_update_progress;
        public System.ComponentModel.BackgroundWorker update_bgworker;
        public System.Windows.Forms.Label lbl_update_advance;
        public System.Windows.Forms.Label lbl_last_update_date;
        public System.Windows.Forms.PictureBox img_tick_last_update;
        public  System.Windows.Forms.PictureBox img_tick_last_scan;
        public System.Windows.Forms.Label lbl_last_scan_date;
        public System.Windows.Forms.GroupBox grp_status;
        private System.Windows.Forms.Label lbl_restore_step;
        private System.Windows.Forms.Label lbl_scan_step;
        private System.Windows.Forms.Label lbl_collecting_required_information;
        public System.Windows.Forms.PictureBox img_cancel_update;
        public System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        public System.Windows.Forms.Timer tmr_invisible_main_form;
        public System.ComponentModel.BackgroundWorker scan_bgworker;
        public System.Windows.Forms.ProgressBar update_progress;
        private System.Windows.Forms.ToolStripMenuItem freezeDriveToolStripMenuItem;
        public System.Windows.Forms.ToolStripStatusLabel lbl_process_status;
        private System.Windows.Forms.ToolStripMenuItem blockUSBPortsToolStripMenuItem;
        public System.Windows.Forms.PictureBox img_loading_step3;
        public System.Windows.Forms.PictureBox img_loading_step2;
        public System.Windows.Forms.PictureBox img_loading_step1;
        public System.Windows.Forms.Label lbl_queue;
        public System.Windows.Forms.ToolStripMenuItem silenScanToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem promptMeEachTimeNewDriveAttachedToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem letMeDecideToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        public System.Windows.Forms.Label lbl_show_trial;
        public System.Windows.Forms.Timer tmr_appearance;
        private System.IO.FileSystemWatcher file_watcher;
        public System.Windows.Forms.Timer tmr_trial;
        public System.Windows.Forms.Button btn_buy;
        public System.Windows.Forms.Button btn_buy_now_license;
        public System.Windows.Forms.ToolStripMenuItem registerNowToolStripMenuItem;
    }
}
