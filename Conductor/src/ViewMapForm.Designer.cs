namespace Conductor {
    partial class ViewMapForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("2");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewMapForm));
            this.sidePanel = new System.Windows.Forms.Panel();
            this.thumbView = new System.Windows.Forms.ListView();
            this.thumbImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainPanel = new System.Windows.Forms.Panel();
            this.scrollPanel = new System.Windows.Forms.Panel();
            this.opacitySlider = new System.Windows.Forms.TrackBar();
            this.picture = new System.Windows.Forms.PictureBox();
            this.toolbar = new Conductor.CToolStrip(this.components);
            this.actualSizeBttn = new System.Windows.Forms.ToolStripButton();
            this.fitBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInBttn = new System.Windows.Forms.ToolStripButton();
            this.zoomOutBttn = new System.Windows.Forms.ToolStripButton();
            this.closeBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.actionsMenuItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.selectAllRelatedHotspotsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectRelatedSeparatorItem = new System.Windows.Forms.ToolStripSeparator();
            this.showZoneHotspotsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDeviceHotspotsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.defineHotspotsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.addHotspotBttn = new System.Windows.Forms.ToolStripButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.callDevicePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectCallMicrophoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intercomTopPanel = new System.Windows.Forms.Panel();
            this.intercomTitleLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.paTopPanel = new System.Windows.Forms.Panel();
            this.paCallBttn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.sidePanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opacitySlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.toolbar.SuspendLayout();
            this.callDevicePopupMenu.SuspendLayout();
            this.intercomTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.paTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // sidePanel
            // 
            this.sidePanel.Controls.Add(this.thumbView);
            this.sidePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.sidePanel.Location = new System.Drawing.Point(0, 88);
            this.sidePanel.Name = "sidePanel";
            this.sidePanel.Size = new System.Drawing.Size(120, 431);
            this.sidePanel.TabIndex = 0;
            // 
            // thumbView
            // 
            this.thumbView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thumbView.HideSelection = false;
            this.thumbView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.thumbView.LargeImageList = this.thumbImageList;
            this.thumbView.Location = new System.Drawing.Point(0, 0);
            this.thumbView.MultiSelect = false;
            this.thumbView.Name = "thumbView";
            this.thumbView.ShowGroups = false;
            this.thumbView.Size = new System.Drawing.Size(120, 431);
            this.thumbView.TabIndex = 0;
            this.thumbView.TabStop = false;
            this.thumbView.UseCompatibleStateImageBehavior = false;
            this.thumbView.SelectedIndexChanged += new System.EventHandler(this.thumbView_SelectedIndexChanged);
            // 
            // thumbImageList
            // 
            this.thumbImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.thumbImageList.ImageSize = new System.Drawing.Size(64, 64);
            this.thumbImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.scrollPanel);
            this.mainPanel.Controls.Add(this.toolbar);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(120, 88);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(529, 431);
            this.mainPanel.TabIndex = 1;
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            this.scrollPanel.AutoSize = true;
            this.scrollPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.scrollPanel.Controls.Add(this.opacitySlider);
            this.scrollPanel.Controls.Add(this.picture);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 29);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(529, 402);
            this.scrollPanel.TabIndex = 1;
            this.scrollPanel.Enter += new System.EventHandler(this.scrollPanel_Enter);
            // 
            // opacitySlider
            // 
            this.opacitySlider.AutoSize = false;
            this.opacitySlider.BackColor = System.Drawing.SystemColors.Control;
            this.opacitySlider.Location = new System.Drawing.Point(26, 21);
            this.opacitySlider.Maximum = 255;
            this.opacitySlider.Minimum = 20;
            this.opacitySlider.Name = "opacitySlider";
            this.opacitySlider.Size = new System.Drawing.Size(104, 22);
            this.opacitySlider.TabIndex = 1;
            this.opacitySlider.TickFrequency = 20;
            this.opacitySlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.opacitySlider, "Hotspot opacity");
            this.opacitySlider.Value = 20;
            this.opacitySlider.Visible = false;
            this.opacitySlider.ValueChanged += new System.EventHandler(this.opacitySlider_ValueChanged);
            // 
            // picture
            // 
            this.picture.Location = new System.Drawing.Point(0, 0);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(509, 462);
            this.picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picture.TabIndex = 0;
            this.picture.TabStop = false;
            this.picture.Paint += new System.Windows.Forms.PaintEventHandler(this.picture_Paint);
            this.picture.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picture_MouseClick);
            this.picture.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picture_MouseDoubleClick);
            this.picture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picture_MouseDown);
            this.picture.MouseEnter += new System.EventHandler(this.picture_MouseEnter);
            this.picture.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
            this.picture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picture_MouseMove);
            this.picture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picture_MouseUp);
            // 
            // toolbar
            // 
            this.toolbar.AutoSize = false;
            this.toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actualSizeBttn,
            this.fitBttn,
            this.toolStripSeparator1,
            this.zoomInBttn,
            this.zoomOutBttn,
            this.closeBttn,
            this.toolStripSeparator2,
            this.actionsMenuItem,
            this.toolStripSeparator4,
            this.addHotspotBttn});
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Padding = new System.Windows.Forms.Padding(3);
            this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbar.Size = new System.Drawing.Size(529, 29);
            this.toolbar.TabIndex = 0;
            this.toolbar.Text = "Tools";
            // 
            // actualSizeBttn
            // 
            this.actualSizeBttn.Image = global::Conductor.Properties.Resources.actual_size;
            this.actualSizeBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.actualSizeBttn.Name = "actualSizeBttn";
            this.actualSizeBttn.Size = new System.Drawing.Size(84, 20);
            this.actualSizeBttn.Text = "Actual Size";
            this.actualSizeBttn.Click += new System.EventHandler(this.actualSizeBttn_Click);
            // 
            // fitBttn
            // 
            this.fitBttn.Image = global::Conductor.Properties.Resources.fit_image;
            this.fitBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fitBttn.Name = "fitBttn";
            this.fitBttn.Size = new System.Drawing.Size(40, 20);
            this.fitBttn.Text = "Fit";
            this.fitBttn.Click += new System.EventHandler(this.fitBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // zoomInBttn
            // 
            this.zoomInBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInBttn.Image = global::Conductor.Properties.Resources.zoom_in_16;
            this.zoomInBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInBttn.Name = "zoomInBttn";
            this.zoomInBttn.Size = new System.Drawing.Size(23, 20);
            this.zoomInBttn.Text = "Zoom In";
            this.zoomInBttn.Click += new System.EventHandler(this.zoomInBttn_Click);
            // 
            // zoomOutBttn
            // 
            this.zoomOutBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutBttn.Image = global::Conductor.Properties.Resources.zoom_out_16;
            this.zoomOutBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutBttn.Name = "zoomOutBttn";
            this.zoomOutBttn.Size = new System.Drawing.Size(23, 20);
            this.zoomOutBttn.Text = "Zoom Out";
            this.zoomOutBttn.Click += new System.EventHandler(this.zoomOutBttn_Click);
            // 
            // closeBttn
            // 
            this.closeBttn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.closeBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.closeBttn.Image = ((System.Drawing.Image)(resources.GetObject("closeBttn.Image")));
            this.closeBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeBttn.Margin = new System.Windows.Forms.Padding(8, 1, 8, 2);
            this.closeBttn.Name = "closeBttn";
            this.closeBttn.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.closeBttn.Size = new System.Drawing.Size(56, 20);
            this.closeBttn.Text = "Close";
            this.closeBttn.Click += new System.EventHandler(this.closeBttn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // actionsMenuItem
            // 
            this.actionsMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.actionsMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.actionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllRelatedHotspotsMenuItem,
            this.selectRelatedSeparatorItem,
            this.showZoneHotspotsItem,
            this.showDeviceHotspotsItem,
            this.actionMenuSeparator,
            this.defineHotspotsItem});
            this.actionsMenuItem.Image = global::Conductor.Properties.Resources.small_black_gear16x16;
            this.actionsMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.actionsMenuItem.Name = "actionsMenuItem";
            this.actionsMenuItem.Size = new System.Drawing.Size(29, 20);
            // 
            // selectAllRelatedHotspotsMenuItem
            // 
            this.selectAllRelatedHotspotsMenuItem.Name = "selectAllRelatedHotspotsMenuItem";
            this.selectAllRelatedHotspotsMenuItem.Size = new System.Drawing.Size(215, 22);
            this.selectAllRelatedHotspotsMenuItem.Text = "Select All Related Hotspots";
            this.selectAllRelatedHotspotsMenuItem.Click += new System.EventHandler(this.selectAllRelatedHotspotsMenuItem_Click);
            // 
            // selectRelatedSeparatorItem
            // 
            this.selectRelatedSeparatorItem.Name = "selectRelatedSeparatorItem";
            this.selectRelatedSeparatorItem.Size = new System.Drawing.Size(212, 6);
            this.selectRelatedSeparatorItem.Click += new System.EventHandler(this.selectRelatedSeparatorItem_Click);
            // 
            // showZoneHotspotsItem
            // 
            this.showZoneHotspotsItem.Checked = true;
            this.showZoneHotspotsItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showZoneHotspotsItem.Name = "showZoneHotspotsItem";
            this.showZoneHotspotsItem.Size = new System.Drawing.Size(215, 22);
            this.showZoneHotspotsItem.Text = "Show Zone Hotspots";
            this.showZoneHotspotsItem.Click += new System.EventHandler(this.showZoneHotspotsItem_Click);
            // 
            // showDeviceHotspotsItem
            // 
            this.showDeviceHotspotsItem.Checked = true;
            this.showDeviceHotspotsItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showDeviceHotspotsItem.Name = "showDeviceHotspotsItem";
            this.showDeviceHotspotsItem.Size = new System.Drawing.Size(215, 22);
            this.showDeviceHotspotsItem.Text = "Show Device Hotspots";
            this.showDeviceHotspotsItem.Click += new System.EventHandler(this.showDeviceHotspotsItem_Click);
            // 
            // actionMenuSeparator
            // 
            this.actionMenuSeparator.Name = "actionMenuSeparator";
            this.actionMenuSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // defineHotspotsItem
            // 
            this.defineHotspotsItem.Name = "defineHotspotsItem";
            this.defineHotspotsItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.defineHotspotsItem.Size = new System.Drawing.Size(215, 22);
            this.defineHotspotsItem.Text = "Define Hotspots";
            this.defineHotspotsItem.Click += new System.EventHandler(this.defineHotspotsItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 23);
            // 
            // addHotspotBttn
            // 
            this.addHotspotBttn.Image = global::Conductor.Properties.Resources.add_hotspot;
            this.addHotspotBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addHotspotBttn.Name = "addHotspotBttn";
            this.addHotspotBttn.Size = new System.Drawing.Size(95, 20);
            this.addHotspotBttn.Text = "Add Hotspot";
            this.addHotspotBttn.Visible = false;
            this.addHotspotBttn.Click += new System.EventHandler(this.addHotspotBttn_Click);
            // 
            // callDevicePopupMenu
            // 
            this.callDevicePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectCallMicrophoneToolStripMenuItem});
            this.callDevicePopupMenu.Name = "intercomCallPopupMenu";
            this.callDevicePopupMenu.Size = new System.Drawing.Size(197, 26);
            // 
            // selectCallMicrophoneToolStripMenuItem
            // 
            this.selectCallMicrophoneToolStripMenuItem.Enabled = false;
            this.selectCallMicrophoneToolStripMenuItem.Name = "selectCallMicrophoneToolStripMenuItem";
            this.selectCallMicrophoneToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.selectCallMicrophoneToolStripMenuItem.Text = "Select Call Microphone";
            // 
            // intercomTopPanel
            // 
            this.intercomTopPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(97)))));
            this.intercomTopPanel.Controls.Add(this.intercomTitleLabel);
            this.intercomTopPanel.Controls.Add(this.pictureBox1);
            this.intercomTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.intercomTopPanel.Location = new System.Drawing.Point(0, 44);
            this.intercomTopPanel.Name = "intercomTopPanel";
            this.intercomTopPanel.Size = new System.Drawing.Size(649, 44);
            this.intercomTopPanel.TabIndex = 1;
            this.intercomTopPanel.Visible = false;
            // 
            // intercomTitleLabel
            // 
            this.intercomTitleLabel.AutoSize = true;
            this.intercomTitleLabel.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.intercomTitleLabel.ForeColor = System.Drawing.Color.White;
            this.intercomTitleLabel.Location = new System.Drawing.Point(50, 12);
            this.intercomTitleLabel.Name = "intercomTitleLabel";
            this.intercomTitleLabel.Size = new System.Drawing.Size(227, 20);
            this.intercomTitleLabel.TabIndex = 1;
            this.intercomTitleLabel.Text = "Intercom - Select Hotspot to Call";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Conductor.Properties.Resources.intercom_icon;
            this.pictureBox1.Location = new System.Drawing.Point(12, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // paTopPanel
            // 
            this.paTopPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(97)))));
            this.paTopPanel.Controls.Add(this.paCallBttn);
            this.paTopPanel.Controls.Add(this.label2);
            this.paTopPanel.Controls.Add(this.pictureBox2);
            this.paTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.paTopPanel.Location = new System.Drawing.Point(0, 0);
            this.paTopPanel.Name = "paTopPanel";
            this.paTopPanel.Size = new System.Drawing.Size(649, 44);
            this.paTopPanel.TabIndex = 2;
            this.paTopPanel.Visible = false;
            // 
            // paCallBttn
            // 
            this.paCallBttn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.paCallBttn.Enabled = false;
            this.paCallBttn.Location = new System.Drawing.Point(482, 3);
            this.paCallBttn.Name = "paCallBttn";
            this.paCallBttn.Size = new System.Drawing.Size(164, 39);
            this.paCallBttn.TabIndex = 2;
            this.paCallBttn.Text = "Speak";
            this.paCallBttn.UseVisualStyleBackColor = true;
            this.paCallBttn.Click += new System.EventHandler(this.paCallBttn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(50, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(241, 20);
            this.label2.TabIndex = 1;
            this.label2.Tag = "";
            this.label2.Text = "P.A. - Select Zones and Press Speak";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Conductor.Properties.Resources.pa_icon;
            this.pictureBox2.Location = new System.Drawing.Point(12, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // ViewMapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 519);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.sidePanel);
            this.Controls.Add(this.intercomTopPanel);
            this.Controls.Add(this.paTopPanel);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(520, 260);
            this.Name = "ViewMapForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View Maps & Images";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewMapForm_FormClosing);
            this.Load += new System.EventHandler(this.ViewMapForm_Load);
            this.Shown += new System.EventHandler(this.ViewMapForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewMapForm_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ViewMapForm_KeyPress);
            this.Resize += new System.EventHandler(this.ViewMapForm_Resize);
            this.sidePanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.scrollPanel.ResumeLayout(false);
            this.scrollPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opacitySlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.callDevicePopupMenu.ResumeLayout(false);
            this.intercomTopPanel.ResumeLayout(false);
            this.intercomTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.paTopPanel.ResumeLayout(false);
            this.paTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel sidePanel;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel scrollPanel;
        private CToolStrip toolbar;
        private System.Windows.Forms.PictureBox picture;
        private System.Windows.Forms.ToolStripButton actualSizeBttn;
        private System.Windows.Forms.ToolStripButton fitBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton zoomInBttn;
        private System.Windows.Forms.ToolStripButton zoomOutBttn;
        private System.Windows.Forms.ToolStripButton closeBttn;
        private System.Windows.Forms.ListView thumbView;
        private System.Windows.Forms.ImageList thumbImageList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton actionsMenuItem;
        private System.Windows.Forms.ToolStripSeparator actionMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem defineHotspotsItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton addHotspotBttn;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TrackBar opacitySlider;
        private System.Windows.Forms.ToolStripMenuItem showZoneHotspotsItem;
        private System.Windows.Forms.ToolStripMenuItem showDeviceHotspotsItem;
        private System.Windows.Forms.ContextMenuStrip callDevicePopupMenu;
        private System.Windows.Forms.ToolStripMenuItem selectCallMicrophoneToolStripMenuItem;
        private System.Windows.Forms.Panel intercomTopPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label intercomTitleLabel;
        private System.Windows.Forms.Panel paTopPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button paCallBttn;
        private System.Windows.Forms.ToolStripMenuItem selectAllRelatedHotspotsMenuItem;
        private System.Windows.Forms.ToolStripSeparator selectRelatedSeparatorItem;
    }
}
