namespace Conductor
{
   partial class MainForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
         this.menuBar = new System.Windows.Forms.MenuStrip();
         this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
         this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.logoutItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.exitItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
         this.audioToolsItem = new System.Windows.Forms.ToolStripMenuItem();
         this.audioSequencesItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
         this.optionsItem = new System.Windows.Forms.ToolStripMenuItem();
         this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
         this.contentsItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.aboutItem = new System.Windows.Forms.ToolStripMenuItem();
         this.statusBar = new System.Windows.Forms.StatusStrip();
         this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.bellsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.pasStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.intercomsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.actionsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.deviceOnlineStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.connectionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.leftPanel = new System.Windows.Forms.Panel();
         this.diagnosticsBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.systemOptionsBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.activityBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.toolsHeadingLabel = new Solmevo.Utility.CGradientLabel(this.components);
         this.monthViewBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.templateViewBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.zonesBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.devicesBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.configurationHeadingLabel = new Solmevo.Utility.CGradientLabel(this.components);
         this.controlBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.paBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.intercomBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.emergencyAlertsBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.bellsBttn = new Solmevo.Utility.CGradientBttn(this.components);
         this.tasksHeadingLabel = new Solmevo.Utility.CGradientLabel(this.components);
         this.splitter = new System.Windows.Forms.Splitter();
         this.contentPanel = new System.Windows.Forms.Panel();
         this.global32ImageList = new System.Windows.Forms.ImageList(this.components);
         this.emergencyPanel = new System.Windows.Forms.Panel();
         this.infoPanel = new System.Windows.Forms.Panel();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.topicViewer = new System.Windows.Forms.RichTextBox();
         this.topicList = new System.Windows.Forms.ListBox();
         this.cGradientLabel1 = new Solmevo.Utility.CGradientLabel(this.components);
         this.infoSplitter = new System.Windows.Forms.Splitter();
         this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
         this.checkIntercomDevicesTimer = new System.Windows.Forms.Timer(this.components);
         this.statusUpdateTimer = new System.Windows.Forms.Timer(this.components);
         this.menuBar.SuspendLayout();
         this.statusBar.SuspendLayout();
         this.leftPanel.SuspendLayout();
         this.infoPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // menuBar
         // 
         this.menuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.toolsMenu,
            this.helpMenu});
         this.menuBar.Location = new System.Drawing.Point(0, 0);
         this.menuBar.Name = "menuBar";
         this.menuBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
         this.menuBar.Size = new System.Drawing.Size(910, 24);
         this.menuBar.TabIndex = 0;
         this.menuBar.Text = "menuBar";
         // 
         // fileMenu
         // 
         this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changePasswordToolStripMenuItem,
            this.toolStripSeparator3,
            this.logoutItem,
            this.toolStripSeparator2,
            this.exitItem});
         this.fileMenu.Name = "fileMenu";
         this.fileMenu.Size = new System.Drawing.Size(37, 20);
         this.fileMenu.Text = "&File";
         // 
         // changePasswordToolStripMenuItem
         // 
         this.changePasswordToolStripMenuItem.Image = global::Conductor.Properties.Resources.set_password;
         this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
         this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
         this.changePasswordToolStripMenuItem.Text = "Change Password...";
         this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
         // 
         // toolStripSeparator3
         // 
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         this.toolStripSeparator3.Size = new System.Drawing.Size(174, 6);
         // 
         // logoutItem
         // 
         this.logoutItem.Image = global::Conductor.Properties.Resources.system_log_out;
         this.logoutItem.Name = "logoutItem";
         this.logoutItem.Size = new System.Drawing.Size(177, 22);
         this.logoutItem.Text = "Logout";
         this.logoutItem.Click += new System.EventHandler(this.logoutItem_Click);
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new System.Drawing.Size(174, 6);
         // 
         // exitItem
         // 
         this.exitItem.Image = global::Conductor.Properties.Resources.system_shutdown;
         this.exitItem.Name = "exitItem";
         this.exitItem.Size = new System.Drawing.Size(177, 22);
         this.exitItem.Text = "E&xit";
         this.exitItem.Click += new System.EventHandler(this.exitItem_Click);
         // 
         // toolsMenu
         // 
         this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.audioToolsItem,
            this.audioSequencesItem,
            this.toolStripSeparator5,
            this.optionsItem});
         this.toolsMenu.Name = "toolsMenu";
         this.toolsMenu.Size = new System.Drawing.Size(48, 20);
         this.toolsMenu.Text = "&Tools";
         // 
         // audioToolsItem
         // 
         this.audioToolsItem.Name = "audioToolsItem";
         this.audioToolsItem.Size = new System.Drawing.Size(248, 22);
         this.audioToolsItem.Text = "Audio Conversion && Recording...";
         this.audioToolsItem.Click += new System.EventHandler(this.audioToolsItem_Click);
         // 
         // audioSequencesItem
         // 
         this.audioSequencesItem.Name = "audioSequencesItem";
         this.audioSequencesItem.Size = new System.Drawing.Size(248, 22);
         this.audioSequencesItem.Text = "Audio Sequences...";
         this.audioSequencesItem.Click += new System.EventHandler(this.audioSequencesToolStripMenuItem_Click);
         // 
         // toolStripSeparator5
         // 
         this.toolStripSeparator5.Name = "toolStripSeparator5";
         this.toolStripSeparator5.Size = new System.Drawing.Size(245, 6);
         // 
         // optionsItem
         // 
         this.optionsItem.Image = global::Conductor.Properties.Resources.preferences_system;
         this.optionsItem.Name = "optionsItem";
         this.optionsItem.Size = new System.Drawing.Size(248, 22);
         this.optionsItem.Text = "&Options...";
         this.optionsItem.Click += new System.EventHandler(this.optionsItem_Click);
         // 
         // helpMenu
         // 
         this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsItem,
            this.toolStripSeparator1,
            this.aboutItem});
         this.helpMenu.Name = "helpMenu";
         this.helpMenu.Size = new System.Drawing.Size(44, 20);
         this.helpMenu.Text = "&Help";
         // 
         // contentsItem
         // 
         this.contentsItem.Image = global::Conductor.Properties.Resources.help_browser;
         this.contentsItem.Name = "contentsItem";
         this.contentsItem.Size = new System.Drawing.Size(155, 22);
         this.contentsItem.Text = "&Obtaining Help";
         this.contentsItem.Visible = false;
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(152, 6);
         this.toolStripSeparator1.Visible = false;
         // 
         // aboutItem
         // 
         this.aboutItem.Name = "aboutItem";
         this.aboutItem.Size = new System.Drawing.Size(155, 22);
         this.aboutItem.Text = "About...";
         this.aboutItem.Click += new System.EventHandler(this.aboutItem_Click);
         // 
         // statusBar
         // 
         this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.bellsStatusLabel,
            this.pasStatusLabel,
            this.intercomsStatusLabel,
            this.actionsStatusLabel,
            this.deviceOnlineStatusLabel,
            this.connectionStatusLabel});
         this.statusBar.Location = new System.Drawing.Point(0, 662);
         this.statusBar.Name = "statusBar";
         this.statusBar.ShowItemToolTips = true;
         this.statusBar.Size = new System.Drawing.Size(910, 25);
         this.statusBar.TabIndex = 1;
         this.statusBar.Text = "statusBar";
         // 
         // statusLabel
         // 
         this.statusLabel.AutoSize = false;
         this.statusLabel.Name = "statusLabel";
         this.statusLabel.Size = new System.Drawing.Size(100, 20);
         this.statusLabel.Text = "No User Logged In";
         this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // bellsStatusLabel
         // 
         this.bellsStatusLabel.AutoSize = false;
         this.bellsStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
         this.bellsStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
         this.bellsStatusLabel.Image = global::Conductor.Properties.Resources.bell;
         this.bellsStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.bellsStatusLabel.Name = "bellsStatusLabel";
         this.bellsStatusLabel.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
         this.bellsStatusLabel.Size = new System.Drawing.Size(110, 20);
         this.bellsStatusLabel.Text = "No bells or alarms";
         this.bellsStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.bellsStatusLabel.ToolTipText = "The number of Bells, Tones or Announcements currently playing.";
         this.bellsStatusLabel.Click += new System.EventHandler(this.statusBarActivityClick);
         // 
         // pasStatusLabel
         // 
         this.pasStatusLabel.AutoSize = false;
         this.pasStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
         this.pasStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
         this.pasStatusLabel.Image = global::Conductor.Properties.Resources.statusbar_pa;
         this.pasStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.pasStatusLabel.Name = "pasStatusLabel";
         this.pasStatusLabel.Size = new System.Drawing.Size(106, 20);
         this.pasStatusLabel.Text = "No P.A. active";
         this.pasStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.pasStatusLabel.ToolTipText = "The number of P.A.'s currently being broadcast.";
         this.pasStatusLabel.Click += new System.EventHandler(this.statusBarActivityClick);
         // 
         // intercomsStatusLabel
         // 
         this.intercomsStatusLabel.AutoSize = false;
         this.intercomsStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
         this.intercomsStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
         this.intercomsStatusLabel.Image = global::Conductor.Properties.Resources.intercomm_status;
         this.intercomsStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.intercomsStatusLabel.Name = "intercomsStatusLabel";
         this.intercomsStatusLabel.Size = new System.Drawing.Size(110, 20);
         this.intercomsStatusLabel.Text = "No intercom active";
         this.intercomsStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.intercomsStatusLabel.ToolTipText = "The number of Intercoms currently being used.";
         this.intercomsStatusLabel.Click += new System.EventHandler(this.statusBarActivityClick);
         // 
         // actionsStatusLabel
         // 
         this.actionsStatusLabel.AutoSize = false;
         this.actionsStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
         this.actionsStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
         this.actionsStatusLabel.Image = global::Conductor.Properties.Resources.action_status;
         this.actionsStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.actionsStatusLabel.Margin = new System.Windows.Forms.Padding(2, 3, 0, 2);
         this.actionsStatusLabel.Name = "actionsStatusLabel";
         this.actionsStatusLabel.Size = new System.Drawing.Size(110, 20);
         this.actionsStatusLabel.Text = "No actions";
         this.actionsStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.actionsStatusLabel.ToolTipText = "The number of actions executing";
         this.actionsStatusLabel.Click += new System.EventHandler(this.statusBarActivityClick);
         // 
         // deviceOnlineStatusLabel
         // 
         this.deviceOnlineStatusLabel.AutoSize = false;
         this.deviceOnlineStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
         this.deviceOnlineStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
         this.deviceOnlineStatusLabel.Image = global::Conductor.Properties.Resources.device_status;
         this.deviceOnlineStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.deviceOnlineStatusLabel.Name = "deviceOnlineStatusLabel";
         this.deviceOnlineStatusLabel.Size = new System.Drawing.Size(70, 20);
         this.deviceOnlineStatusLabel.Text = "--/--";
         this.deviceOnlineStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.deviceOnlineStatusLabel.ToolTipText = "Number of devices online/Total number of devices";
         this.deviceOnlineStatusLabel.Click += new System.EventHandler(this.deviceOnlineStatusLabel_Click);
         // 
         // connectionStatusLabel
         // 
         this.connectionStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
         this.connectionStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
         this.connectionStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.connectionStatusLabel.Name = "connectionStatusLabel";
         this.connectionStatusLabel.Size = new System.Drawing.Size(287, 20);
         this.connectionStatusLabel.Spring = true;
         this.connectionStatusLabel.Text = "Connecting...";
         this.connectionStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // leftPanel
         // 
         this.leftPanel.AutoScroll = true;
         this.leftPanel.BackColor = System.Drawing.SystemColors.Window;
         this.leftPanel.Controls.Add(this.diagnosticsBttn);
         this.leftPanel.Controls.Add(this.systemOptionsBttn);
         this.leftPanel.Controls.Add(this.activityBttn);
         this.leftPanel.Controls.Add(this.toolsHeadingLabel);
         this.leftPanel.Controls.Add(this.monthViewBttn);
         this.leftPanel.Controls.Add(this.templateViewBttn);
         this.leftPanel.Controls.Add(this.zonesBttn);
         this.leftPanel.Controls.Add(this.devicesBttn);
         this.leftPanel.Controls.Add(this.configurationHeadingLabel);
         this.leftPanel.Controls.Add(this.controlBttn);
         this.leftPanel.Controls.Add(this.paBttn);
         this.leftPanel.Controls.Add(this.intercomBttn);
         this.leftPanel.Controls.Add(this.emergencyAlertsBttn);
         this.leftPanel.Controls.Add(this.bellsBttn);
         this.leftPanel.Controls.Add(this.tasksHeadingLabel);
         this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
         this.leftPanel.Location = new System.Drawing.Point(0, 52);
         this.leftPanel.MinimumSize = new System.Drawing.Size(64, 0);
         this.leftPanel.Name = "leftPanel";
         this.leftPanel.Size = new System.Drawing.Size(194, 610);
         this.leftPanel.TabIndex = 2;
         // 
         // diagnosticsBttn
         // 
         this.diagnosticsBttn.BorderColour = System.Drawing.Color.DimGray;
         this.diagnosticsBttn.Checked = false;
         this.diagnosticsBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.diagnosticsBttn.DrawBorder = false;
         this.diagnosticsBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.diagnosticsBttn.Group = 0;
         this.diagnosticsBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.diagnosticsBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.diagnosticsBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.diagnosticsBttn.Image = global::Conductor.Properties.Resources.diag_icon;
         this.diagnosticsBttn.ImageMargin = 8;
         this.diagnosticsBttn.Location = new System.Drawing.Point(0, 558);
         this.diagnosticsBttn.Name = "diagnosticsBttn";
         this.diagnosticsBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.diagnosticsBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.diagnosticsBttn.OverlayText = null;
         this.diagnosticsBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.diagnosticsBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.diagnosticsBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.diagnosticsBttn.ShowOverlay = false;
         this.diagnosticsBttn.Size = new System.Drawing.Size(194, 42);
         this.diagnosticsBttn.TabIndex = 31;
         this.diagnosticsBttn.Text = "DIAGNOSTICS";
         this.diagnosticsBttn.TextMargin = 8;
         this.diagnosticsBttn.Click += new System.EventHandler(this.diagnosticsBttn_Click);
         // 
         // systemOptionsBttn
         // 
         this.systemOptionsBttn.BorderColour = System.Drawing.Color.DimGray;
         this.systemOptionsBttn.Checked = false;
         this.systemOptionsBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.systemOptionsBttn.DrawBorder = false;
         this.systemOptionsBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.systemOptionsBttn.Group = 0;
         this.systemOptionsBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.systemOptionsBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.systemOptionsBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.systemOptionsBttn.Image = global::Conductor.Properties.Resources.preferencessystem32;
         this.systemOptionsBttn.ImageMargin = 8;
         this.systemOptionsBttn.Location = new System.Drawing.Point(0, 516);
         this.systemOptionsBttn.Name = "systemOptionsBttn";
         this.systemOptionsBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.systemOptionsBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.systemOptionsBttn.OverlayText = null;
         this.systemOptionsBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.systemOptionsBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.systemOptionsBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.systemOptionsBttn.ShowOverlay = false;
         this.systemOptionsBttn.Size = new System.Drawing.Size(194, 42);
         this.systemOptionsBttn.TabIndex = 30;
         this.systemOptionsBttn.Text = "SYSTEM OPTIONS";
         this.systemOptionsBttn.TextMargin = 8;
         this.systemOptionsBttn.Click += new System.EventHandler(this.systemOptionsBttn_Click);
         // 
         // activityBttn
         // 
         this.activityBttn.BorderColour = System.Drawing.Color.DimGray;
         this.activityBttn.Checked = false;
         this.activityBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.activityBttn.DrawBorder = false;
         this.activityBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.activityBttn.Group = 0;
         this.activityBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.activityBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.activityBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.activityBttn.Image = global::Conductor.Properties.Resources.activity_button;
         this.activityBttn.ImageMargin = 8;
         this.activityBttn.Location = new System.Drawing.Point(0, 474);
         this.activityBttn.Name = "activityBttn";
         this.activityBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.activityBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.activityBttn.OverlayText = null;
         this.activityBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.activityBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.activityBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.activityBttn.ShowOverlay = false;
         this.activityBttn.Size = new System.Drawing.Size(194, 42);
         this.activityBttn.TabIndex = 29;
         this.activityBttn.Text = "ACTIVITY";
         this.activityBttn.TextMargin = 8;
         this.activityBttn.Click += new System.EventHandler(this.activityBttn_Click);
         // 
         // toolsHeadingLabel
         // 
         this.toolsHeadingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(97)))));
         this.toolsHeadingLabel.BackColourLight = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(97)))));
         this.toolsHeadingLabel.Dock = System.Windows.Forms.DockStyle.Top;
         this.toolsHeadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.toolsHeadingLabel.ForeColor = System.Drawing.Color.White;
         this.toolsHeadingLabel.Image = null;
         this.toolsHeadingLabel.ImageIndex = 0;
         this.toolsHeadingLabel.ImageKey = null;
         this.toolsHeadingLabel.Location = new System.Drawing.Point(0, 442);
         this.toolsHeadingLabel.Name = "toolsHeadingLabel";
         this.toolsHeadingLabel.Size = new System.Drawing.Size(194, 32);
         this.toolsHeadingLabel.TabIndex = 16;
         this.toolsHeadingLabel.Text = "Tools";
         this.toolsHeadingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.toolsHeadingLabel.TextIndent = 4;
         this.toolsHeadingLabel.useColourScheme = true;
         // 
         // monthViewBttn
         // 
         this.monthViewBttn.AutoSize = true;
         this.monthViewBttn.BorderColour = System.Drawing.Color.DimGray;
         this.monthViewBttn.Checked = false;
         this.monthViewBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.monthViewBttn.DrawBorder = false;
         this.monthViewBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.monthViewBttn.Group = 0;
         this.monthViewBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.monthViewBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.monthViewBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.monthViewBttn.Image = global::Conductor.Properties.Resources.schedule_month_bttn;
         this.monthViewBttn.ImageMargin = 8;
         this.monthViewBttn.Location = new System.Drawing.Point(0, 400);
         this.monthViewBttn.Name = "monthViewBttn";
         this.monthViewBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.monthViewBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.monthViewBttn.OverlayText = null;
         this.monthViewBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.monthViewBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.monthViewBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.monthViewBttn.ShowOverlay = false;
         this.monthViewBttn.Size = new System.Drawing.Size(194, 42);
         this.monthViewBttn.TabIndex = 26;
         this.monthViewBttn.Text = "CALENDAR";
         this.monthViewBttn.TextMargin = 8;
         this.monthViewBttn.UseVisualStyleBackColor = true;
         this.monthViewBttn.Click += new System.EventHandler(this.monthViewBttn_Click);
         // 
         // templateViewBttn
         // 
         this.templateViewBttn.AutoSize = true;
         this.templateViewBttn.BorderColour = System.Drawing.Color.DimGray;
         this.templateViewBttn.Checked = false;
         this.templateViewBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.templateViewBttn.DrawBorder = false;
         this.templateViewBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.templateViewBttn.Group = 0;
         this.templateViewBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.templateViewBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.templateViewBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.templateViewBttn.Image = global::Conductor.Properties.Resources.schedule_template_bttn;
         this.templateViewBttn.ImageMargin = 8;
         this.templateViewBttn.Location = new System.Drawing.Point(0, 358);
         this.templateViewBttn.Name = "templateViewBttn";
         this.templateViewBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.templateViewBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.templateViewBttn.OverlayText = null;
         this.templateViewBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.templateViewBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.templateViewBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.templateViewBttn.ShowOverlay = false;
         this.templateViewBttn.Size = new System.Drawing.Size(194, 42);
         this.templateViewBttn.TabIndex = 25;
         this.templateViewBttn.Text = "SCHEDULES";
         this.templateViewBttn.TextMargin = 8;
         this.templateViewBttn.UseVisualStyleBackColor = true;
         this.templateViewBttn.Click += new System.EventHandler(this.templateViewBttn_Click);
         // 
         // zonesBttn
         // 
         this.zonesBttn.BorderColour = System.Drawing.Color.DimGray;
         this.zonesBttn.Checked = false;
         this.zonesBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.zonesBttn.DrawBorder = false;
         this.zonesBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.zonesBttn.Group = 0;
         this.zonesBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.zonesBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.zonesBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.zonesBttn.Image = global::Conductor.Properties.Resources.zones_icon;
         this.zonesBttn.ImageMargin = 8;
         this.zonesBttn.Location = new System.Drawing.Point(0, 316);
         this.zonesBttn.Name = "zonesBttn";
         this.zonesBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.zonesBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.zonesBttn.OverlayText = null;
         this.zonesBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.zonesBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.zonesBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.zonesBttn.ShowOverlay = false;
         this.zonesBttn.Size = new System.Drawing.Size(194, 42);
         this.zonesBttn.TabIndex = 24;
         this.zonesBttn.Text = "ZONES";
         this.zonesBttn.TextMargin = 8;
         this.zonesBttn.Click += new System.EventHandler(this.zonesBttn_Click);
         // 
         // devicesBttn
         // 
         this.devicesBttn.BorderColour = System.Drawing.Color.DimGray;
         this.devicesBttn.Checked = false;
         this.devicesBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.devicesBttn.DrawBorder = false;
         this.devicesBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.devicesBttn.Group = 0;
         this.devicesBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.devicesBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.devicesBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.devicesBttn.Image = global::Conductor.Properties.Resources.devices_icon;
         this.devicesBttn.ImageMargin = 8;
         this.devicesBttn.Location = new System.Drawing.Point(0, 274);
         this.devicesBttn.Name = "devicesBttn";
         this.devicesBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.devicesBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.devicesBttn.OverlayText = null;
         this.devicesBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.devicesBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.devicesBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.devicesBttn.ShowOverlay = false;
         this.devicesBttn.Size = new System.Drawing.Size(194, 42);
         this.devicesBttn.TabIndex = 23;
         this.devicesBttn.Text = "DEVICES";
         this.devicesBttn.TextMargin = 8;
         this.devicesBttn.Click += new System.EventHandler(this.devicesBttn_Click);
         // 
         // configurationHeadingLabel
         // 
         this.configurationHeadingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(97)))));
         this.configurationHeadingLabel.BackColourLight = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(97)))));
         this.configurationHeadingLabel.Dock = System.Windows.Forms.DockStyle.Top;
         this.configurationHeadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.configurationHeadingLabel.ForeColor = System.Drawing.Color.White;
         this.configurationHeadingLabel.Image = null;
         this.configurationHeadingLabel.ImageIndex = 0;
         this.configurationHeadingLabel.ImageKey = null;
         this.configurationHeadingLabel.Location = new System.Drawing.Point(0, 242);
         this.configurationHeadingLabel.Name = "configurationHeadingLabel";
         this.configurationHeadingLabel.Size = new System.Drawing.Size(194, 32);
         this.configurationHeadingLabel.TabIndex = 15;
         this.configurationHeadingLabel.Text = "Configuration";
         this.configurationHeadingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.configurationHeadingLabel.TextIndent = 4;
         this.configurationHeadingLabel.useColourScheme = true;
         // 
         // controlBttn
         // 
         this.controlBttn.BorderColour = System.Drawing.Color.DimGray;
         this.controlBttn.Checked = false;
         this.controlBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.controlBttn.DrawBorder = false;
         this.controlBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.controlBttn.Group = 0;
         this.controlBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.controlBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.controlBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.controlBttn.Image = global::Conductor.Properties.Resources.control_icon;
         this.controlBttn.ImageMargin = 8;
         this.controlBttn.Location = new System.Drawing.Point(0, 200);
         this.controlBttn.Name = "controlBttn";
         this.controlBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.controlBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.controlBttn.OverlayText = null;
         this.controlBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.controlBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.controlBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.controlBttn.ShowOverlay = false;
         this.controlBttn.Size = new System.Drawing.Size(194, 42);
         this.controlBttn.TabIndex = 21;
         this.controlBttn.Text = "CONTROL";
         this.controlBttn.TextMargin = 8;
         this.controlBttn.Click += new System.EventHandler(this.controlBttn_Click);
         // 
         // paBttn
         // 
         this.paBttn.BorderColour = System.Drawing.Color.DimGray;
         this.paBttn.Checked = false;
         this.paBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.paBttn.DrawBorder = false;
         this.paBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.paBttn.Group = 0;
         this.paBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.paBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.paBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.paBttn.Image = global::Conductor.Properties.Resources.pa_icon;
         this.paBttn.ImageMargin = 8;
         this.paBttn.Location = new System.Drawing.Point(0, 158);
         this.paBttn.Name = "paBttn";
         this.paBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.paBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.paBttn.OverlayText = null;
         this.paBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.paBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.paBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.paBttn.ShowOverlay = false;
         this.paBttn.Size = new System.Drawing.Size(194, 42);
         this.paBttn.TabIndex = 20;
         this.paBttn.Text = "P.A.";
         this.paBttn.TextMargin = 8;
         this.paBttn.Click += new System.EventHandler(this.paBttn_Click);
         // 
         // intercomBttn
         // 
         this.intercomBttn.BorderColour = System.Drawing.Color.DimGray;
         this.intercomBttn.Checked = false;
         this.intercomBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.intercomBttn.DrawBorder = false;
         this.intercomBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.intercomBttn.Group = 0;
         this.intercomBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.intercomBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.intercomBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.intercomBttn.Image = global::Conductor.Properties.Resources.intercom_icon;
         this.intercomBttn.ImageMargin = 8;
         this.intercomBttn.Location = new System.Drawing.Point(0, 116);
         this.intercomBttn.Name = "intercomBttn";
         this.intercomBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.intercomBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.intercomBttn.OverlayText = null;
         this.intercomBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.intercomBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.intercomBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.intercomBttn.ShowOverlay = false;
         this.intercomBttn.Size = new System.Drawing.Size(194, 42);
         this.intercomBttn.TabIndex = 19;
         this.intercomBttn.Text = "INTERCOM";
         this.intercomBttn.TextMargin = 8;
         this.intercomBttn.Click += new System.EventHandler(this.intercomBttn_Click);
         // 
         // emergencyAlertsBttn
         // 
         this.emergencyAlertsBttn.BorderColour = System.Drawing.Color.DimGray;
         this.emergencyAlertsBttn.Checked = false;
         this.emergencyAlertsBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.emergencyAlertsBttn.DrawBorder = false;
         this.emergencyAlertsBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.emergencyAlertsBttn.Group = 0;
         this.emergencyAlertsBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.emergencyAlertsBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.emergencyAlertsBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.emergencyAlertsBttn.Image = global::Conductor.Properties.Resources.emergency_bell_icon;
         this.emergencyAlertsBttn.ImageMargin = 8;
         this.emergencyAlertsBttn.Location = new System.Drawing.Point(0, 74);
         this.emergencyAlertsBttn.Name = "emergencyAlertsBttn";
         this.emergencyAlertsBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.emergencyAlertsBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.emergencyAlertsBttn.OverlayText = null;
         this.emergencyAlertsBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.emergencyAlertsBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.emergencyAlertsBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.emergencyAlertsBttn.ShowOverlay = false;
         this.emergencyAlertsBttn.Size = new System.Drawing.Size(194, 42);
         this.emergencyAlertsBttn.TabIndex = 18;
         this.emergencyAlertsBttn.Text = "ALERTS";
         this.emergencyAlertsBttn.TextMargin = 8;
         this.emergencyAlertsBttn.Click += new System.EventHandler(this.emergencyAlertsBttn_Click);
         // 
         // bellsBttn
         // 
         this.bellsBttn.BorderColour = System.Drawing.Color.DimGray;
         this.bellsBttn.Checked = false;
         this.bellsBttn.Dock = System.Windows.Forms.DockStyle.Top;
         this.bellsBttn.DrawBorder = false;
         this.bellsBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.bellsBttn.Group = 0;
         this.bellsBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.bellsBttn.HighlightForeColour = System.Drawing.Color.Black;
         this.bellsBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
         this.bellsBttn.Image = global::Conductor.Properties.Resources.bells_icon;
         this.bellsBttn.ImageMargin = 8;
         this.bellsBttn.Location = new System.Drawing.Point(0, 32);
         this.bellsBttn.Name = "bellsBttn";
         this.bellsBttn.NormalEndColour = System.Drawing.SystemColors.Window;
         this.bellsBttn.NormalStartColour = System.Drawing.SystemColors.Window;
         this.bellsBttn.OverlayText = null;
         this.bellsBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.bellsBttn.SelectedForeColour = System.Drawing.Color.Black;
         this.bellsBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
         this.bellsBttn.ShowOverlay = false;
         this.bellsBttn.Size = new System.Drawing.Size(194, 42);
         this.bellsBttn.TabIndex = 17;
         this.bellsBttn.Text = "BELLS";
         this.bellsBttn.TextMargin = 8;
         this.bellsBttn.Click += new System.EventHandler(this.bellsBttn_Click);
         // 
         // tasksHeadingLabel
         // 
         this.tasksHeadingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(97)))));
         this.tasksHeadingLabel.BackColourLight = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(97)))));
         this.tasksHeadingLabel.Dock = System.Windows.Forms.DockStyle.Top;
         this.tasksHeadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.tasksHeadingLabel.ForeColor = System.Drawing.Color.White;
         this.tasksHeadingLabel.Image = null;
         this.tasksHeadingLabel.ImageIndex = 0;
         this.tasksHeadingLabel.ImageKey = null;
         this.tasksHeadingLabel.Location = new System.Drawing.Point(0, 0);
         this.tasksHeadingLabel.Name = "tasksHeadingLabel";
         this.tasksHeadingLabel.Size = new System.Drawing.Size(194, 32);
         this.tasksHeadingLabel.TabIndex = 28;
         this.tasksHeadingLabel.Text = "Tasks";
         this.tasksHeadingLabel.TextIndent = 4;
         this.tasksHeadingLabel.useColourScheme = true;
         // 
         // splitter
         // 
         this.splitter.BackColor = System.Drawing.Color.Silver;
         this.splitter.Enabled = false;
         this.splitter.Location = new System.Drawing.Point(194, 52);
         this.splitter.Name = "splitter";
         this.splitter.Size = new System.Drawing.Size(3, 610);
         this.splitter.TabIndex = 3;
         this.splitter.TabStop = false;
         // 
         // contentPanel
         // 
         this.contentPanel.BackColor = System.Drawing.SystemColors.Window;
         this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.contentPanel.Location = new System.Drawing.Point(197, 52);
         this.contentPanel.Name = "contentPanel";
         this.contentPanel.Size = new System.Drawing.Size(463, 610);
         this.contentPanel.TabIndex = 4;
         // 
         // global32ImageList
         // 
         this.global32ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("global32ImageList.ImageStream")));
         this.global32ImageList.TransparentColor = System.Drawing.Color.Transparent;
         this.global32ImageList.Images.SetKeyName(0, "Waterdrop.png");
         this.global32ImageList.Images.SetKeyName(1, "Cloud.png");
         this.global32ImageList.Images.SetKeyName(2, "Fire.png");
         this.global32ImageList.Images.SetKeyName(3, "Lightning.png");
         this.global32ImageList.Images.SetKeyName(4, "Simley.png");
         this.global32ImageList.Images.SetKeyName(5, "Stop.png");
         this.global32ImageList.Images.SetKeyName(6, "Umbrella.png");
         this.global32ImageList.Images.SetKeyName(7, "");
         this.global32ImageList.Images.SetKeyName(8, "");
         this.global32ImageList.Images.SetKeyName(9, "");
         this.global32ImageList.Images.SetKeyName(10, "");
         this.global32ImageList.Images.SetKeyName(11, "");
         this.global32ImageList.Images.SetKeyName(12, "");
         this.global32ImageList.Images.SetKeyName(13, "");
         this.global32ImageList.Images.SetKeyName(14, "");
         this.global32ImageList.Images.SetKeyName(15, "");
         this.global32ImageList.Images.SetKeyName(16, "");
         this.global32ImageList.Images.SetKeyName(17, "");
         this.global32ImageList.Images.SetKeyName(18, "");
         this.global32ImageList.Images.SetKeyName(19, "");
         this.global32ImageList.Images.SetKeyName(20, "");
         this.global32ImageList.Images.SetKeyName(21, "");
         this.global32ImageList.Images.SetKeyName(22, "");
         this.global32ImageList.Images.SetKeyName(23, "");
         this.global32ImageList.Images.SetKeyName(24, "");
         this.global32ImageList.Images.SetKeyName(25, "");
         this.global32ImageList.Images.SetKeyName(26, "");
         this.global32ImageList.Images.SetKeyName(27, "");
         this.global32ImageList.Images.SetKeyName(28, "");
         this.global32ImageList.Images.SetKeyName(29, "");
         this.global32ImageList.Images.SetKeyName(30, "");
         this.global32ImageList.Images.SetKeyName(31, "");
         this.global32ImageList.Images.SetKeyName(32, "");
         this.global32ImageList.Images.SetKeyName(33, "");
         this.global32ImageList.Images.SetKeyName(34, "");
         this.global32ImageList.Images.SetKeyName(35, "");
         this.global32ImageList.Images.SetKeyName(36, "");
         this.global32ImageList.Images.SetKeyName(37, "");
         this.global32ImageList.Images.SetKeyName(38, "");
         this.global32ImageList.Images.SetKeyName(39, "");
         this.global32ImageList.Images.SetKeyName(40, "");
         this.global32ImageList.Images.SetKeyName(41, "");
         this.global32ImageList.Images.SetKeyName(42, "");
         this.global32ImageList.Images.SetKeyName(43, "");
         this.global32ImageList.Images.SetKeyName(44, "");
         this.global32ImageList.Images.SetKeyName(45, "");
         this.global32ImageList.Images.SetKeyName(46, "");
         this.global32ImageList.Images.SetKeyName(47, "");
         this.global32ImageList.Images.SetKeyName(48, "");
         this.global32ImageList.Images.SetKeyName(49, "");
         this.global32ImageList.Images.SetKeyName(50, "");
         this.global32ImageList.Images.SetKeyName(51, "");
         this.global32ImageList.Images.SetKeyName(52, "");
         this.global32ImageList.Images.SetKeyName(53, "");
         this.global32ImageList.Images.SetKeyName(54, "");
         this.global32ImageList.Images.SetKeyName(55, "");
         this.global32ImageList.Images.SetKeyName(56, "");
         this.global32ImageList.Images.SetKeyName(57, "");
         this.global32ImageList.Images.SetKeyName(58, "");
         this.global32ImageList.Images.SetKeyName(59, "");
         this.global32ImageList.Images.SetKeyName(60, "");
         this.global32ImageList.Images.SetKeyName(61, "");
         this.global32ImageList.Images.SetKeyName(62, "");
         this.global32ImageList.Images.SetKeyName(63, "");
         this.global32ImageList.Images.SetKeyName(64, "");
         this.global32ImageList.Images.SetKeyName(65, "");
         this.global32ImageList.Images.SetKeyName(66, "");
         this.global32ImageList.Images.SetKeyName(67, "");
         this.global32ImageList.Images.SetKeyName(68, "");
         this.global32ImageList.Images.SetKeyName(69, "");
         // 
         // emergencyPanel
         // 
         this.emergencyPanel.AutoScroll = true;
         this.emergencyPanel.Dock = System.Windows.Forms.DockStyle.Top;
         this.emergencyPanel.Location = new System.Drawing.Point(0, 24);
         this.emergencyPanel.Name = "emergencyPanel";
         this.emergencyPanel.Size = new System.Drawing.Size(910, 28);
         this.emergencyPanel.TabIndex = 0;
         // 
         // infoPanel
         // 
         this.infoPanel.Controls.Add(this.splitter1);
         this.infoPanel.Controls.Add(this.topicViewer);
         this.infoPanel.Controls.Add(this.topicList);
         this.infoPanel.Controls.Add(this.cGradientLabel1);
         this.infoPanel.Dock = System.Windows.Forms.DockStyle.Right;
         this.infoPanel.Location = new System.Drawing.Point(660, 52);
         this.infoPanel.Name = "infoPanel";
         this.infoPanel.Size = new System.Drawing.Size(250, 610);
         this.infoPanel.TabIndex = 0;
         // 
         // splitter1
         // 
         this.splitter1.BackColor = System.Drawing.Color.Silver;
         this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
         this.splitter1.Location = new System.Drawing.Point(0, 162);
         this.splitter1.Name = "splitter1";
         this.splitter1.Size = new System.Drawing.Size(250, 3);
         this.splitter1.TabIndex = 32;
         this.splitter1.TabStop = false;
         // 
         // topicViewer
         // 
         this.topicViewer.BackColor = System.Drawing.SystemColors.Window;
         this.topicViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.topicViewer.DetectUrls = false;
         this.topicViewer.Dock = System.Windows.Forms.DockStyle.Fill;
         this.topicViewer.Location = new System.Drawing.Point(0, 162);
         this.topicViewer.Name = "topicViewer";
         this.topicViewer.ReadOnly = true;
         this.topicViewer.Size = new System.Drawing.Size(250, 448);
         this.topicViewer.TabIndex = 31;
         this.topicViewer.Text = "";
         this.topicViewer.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.topicViewer_LinkClicked);
         // 
         // topicList
         // 
         this.topicList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.topicList.Dock = System.Windows.Forms.DockStyle.Top;
         this.topicList.FormattingEnabled = true;
         this.topicList.Location = new System.Drawing.Point(0, 32);
         this.topicList.Name = "topicList";
         this.topicList.Size = new System.Drawing.Size(250, 130);
         this.topicList.TabIndex = 30;
         this.topicList.SelectedIndexChanged += new System.EventHandler(this.topicList_SelectedIndexChanged);
         // 
         // cGradientLabel1
         // 
         this.cGradientLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(97)))));
         this.cGradientLabel1.BackColourLight = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(97)))));
         this.cGradientLabel1.Dock = System.Windows.Forms.DockStyle.Top;
         this.cGradientLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.cGradientLabel1.ForeColor = System.Drawing.Color.White;
         this.cGradientLabel1.Image = null;
         this.cGradientLabel1.ImageIndex = 0;
         this.cGradientLabel1.ImageKey = null;
         this.cGradientLabel1.Location = new System.Drawing.Point(0, 0);
         this.cGradientLabel1.Name = "cGradientLabel1";
         this.cGradientLabel1.Size = new System.Drawing.Size(250, 32);
         this.cGradientLabel1.TabIndex = 29;
         this.cGradientLabel1.Text = "Text Notes";
         this.cGradientLabel1.TextIndent = 4;
         this.cGradientLabel1.useColourScheme = true;
         // 
         // infoSplitter
         // 
         this.infoSplitter.BackColor = System.Drawing.Color.Silver;
         this.infoSplitter.Dock = System.Windows.Forms.DockStyle.Right;
         this.infoSplitter.Location = new System.Drawing.Point(657, 52);
         this.infoSplitter.MinSize = 0;
         this.infoSplitter.Name = "infoSplitter";
         this.infoSplitter.Size = new System.Drawing.Size(3, 610);
         this.infoSplitter.TabIndex = 0;
         this.infoSplitter.TabStop = false;
         this.toolTip1.SetToolTip(this.infoSplitter, "Click to show or hide the info panel");
         this.infoSplitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.infoSplitter_SplitterMoved);
         // 
         // checkIntercomDevicesTimer
         // 
         this.checkIntercomDevicesTimer.Interval = 600000;
         this.checkIntercomDevicesTimer.Tick += new System.EventHandler(this.checkIntercomDevicesTimer_Tick);
         // 
         // statusUpdateTimer
         // 
         this.statusUpdateTimer.Interval = 1000;
         this.statusUpdateTimer.Tick += new System.EventHandler(this.statusUpdateTimer_Tick);
         // 
         // MainForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(910, 687);
         this.Controls.Add(this.infoSplitter);
         this.Controls.Add(this.contentPanel);
         this.Controls.Add(this.infoPanel);
         this.Controls.Add(this.splitter);
         this.Controls.Add(this.leftPanel);
         this.Controls.Add(this.emergencyPanel);
         this.Controls.Add(this.statusBar);
         this.Controls.Add(this.menuBar);
         this.DoubleBuffered = true;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MainMenuStrip = this.menuBar;
         this.MinimumSize = new System.Drawing.Size(720, 400);
         this.Name = "MainForm";
         this.Text = "Conductor Console";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
         this.Load += new System.EventHandler(this.MainForm_Load);
         this.Shown += new System.EventHandler(this.MainForm_Shown);
         this.menuBar.ResumeLayout(false);
         this.menuBar.PerformLayout();
         this.statusBar.ResumeLayout(false);
         this.statusBar.PerformLayout();
         this.leftPanel.ResumeLayout(false);
         this.leftPanel.PerformLayout();
         this.infoPanel.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.MenuStrip menuBar;
      private System.Windows.Forms.ToolStripMenuItem fileMenu;
      private System.Windows.Forms.ToolStripMenuItem exitItem;
      private System.Windows.Forms.ToolStripMenuItem toolsMenu;
      private System.Windows.Forms.ToolStripMenuItem optionsItem;
      private System.Windows.Forms.ToolStripMenuItem helpMenu;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripMenuItem aboutItem;
      private System.Windows.Forms.ToolStripMenuItem contentsItem;
      private System.Windows.Forms.StatusStrip statusBar;
      private System.Windows.Forms.ToolStripStatusLabel statusLabel;
      private System.Windows.Forms.Panel leftPanel;
      private System.Windows.Forms.Splitter splitter;
      private System.Windows.Forms.Panel contentPanel;
      private System.Windows.Forms.ToolStripMenuItem logoutItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripStatusLabel bellsStatusLabel;
      private System.Windows.Forms.ToolStripStatusLabel pasStatusLabel;
      private System.Windows.Forms.ToolStripStatusLabel intercomsStatusLabel;
      private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private System.Windows.Forms.ImageList global32ImageList;
      private Solmevo.Utility.CGradientLabel configurationHeadingLabel;
      private Solmevo.Utility.CGradientLabel toolsHeadingLabel;
      private Solmevo.Utility.CGradientBttn bellsBttn;
      private Solmevo.Utility.CGradientBttn emergencyAlertsBttn;
      private Solmevo.Utility.CGradientBttn paBttn;
      private Solmevo.Utility.CGradientBttn intercomBttn;
      private Solmevo.Utility.CGradientBttn diagnosticsBttn;
      private Solmevo.Utility.CGradientBttn systemOptionsBttn;
      private Solmevo.Utility.CGradientBttn zonesBttn;
      private Solmevo.Utility.CGradientBttn devicesBttn;
      private Solmevo.Utility.CGradientLabel tasksHeadingLabel;
      private Solmevo.Utility.CGradientBttn activityBttn;
      private Solmevo.Utility.CGradientBttn monthViewBttn;
      private Solmevo.Utility.CGradientBttn templateViewBttn;
      private System.Windows.Forms.ToolStripStatusLabel connectionStatusLabel;
      private Solmevo.Utility.CGradientBttn controlBttn;
      private System.Windows.Forms.Panel emergencyPanel;
      private System.Windows.Forms.ToolStripStatusLabel deviceOnlineStatusLabel;
      private System.Windows.Forms.Panel infoPanel;
      private System.Windows.Forms.Splitter infoSplitter;
      private System.Windows.Forms.ToolTip toolTip1;
      private Solmevo.Utility.CGradientLabel cGradientLabel1;
      private System.Windows.Forms.ListBox topicList;
      private System.Windows.Forms.RichTextBox topicViewer;
      private System.Windows.Forms.Splitter splitter1;
      private System.Windows.Forms.ToolStripStatusLabel actionsStatusLabel;
      private System.Windows.Forms.ToolStripMenuItem audioToolsItem;
      private System.Windows.Forms.Timer checkIntercomDevicesTimer;
      private System.Windows.Forms.ToolStripMenuItem audioSequencesItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
      private System.Windows.Forms.Timer statusUpdateTimer;
   }
}
