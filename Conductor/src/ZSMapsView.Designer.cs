namespace Conductor
{
    partial class ZSMapsView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("2");
            this.bodyPanel = new System.Windows.Forms.Panel();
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
            this.actionsMenuItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.selectAllRelatedHotspotsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectRelatedSeparatorItem = new System.Windows.Forms.ToolStripSeparator();
            this.showZoneHotspotsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDeviceHotspotsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.sidePanel = new System.Windows.Forms.Panel();
            this.thumbView = new System.Windows.Forms.ListView();
            this.thumbImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.bodyPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opacitySlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.toolbar.SuspendLayout();
            this.sidePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.Location = new System.Drawing.Point(51, 15);
            // 
            // iconBox
            // 
            this.iconBox.Image = Conductor.Properties.Resources.mapview32;
            // 
            // bodyPanel
            // 
            this.bodyPanel.BackColor = System.Drawing.SystemColors.Control;
            this.bodyPanel.Controls.Add(this.mainPanel);
            this.bodyPanel.Controls.Add(this.sidePanel);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point(0, 53);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(687, 480);
            this.bodyPanel.TabIndex = 14;
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.scrollPanel);
            this.mainPanel.Controls.Add(this.toolbar);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(120, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(567, 480);
            this.mainPanel.TabIndex = 2;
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
            this.scrollPanel.Size = new System.Drawing.Size(567, 451);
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
            this.opacitySlider.Value = 20;
            this.opacitySlider.Visible = false;
            this.opacitySlider.ValueChanged += new System.EventHandler(this.opacitySlider_ValueChanged);
            // 
            // picture
            // 
            this.picture.Location = new System.Drawing.Point(0, 0);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(509, 350);
            this.picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picture.TabIndex = 0;
            this.picture.TabStop = false;
            this.picture.Paint += new System.Windows.Forms.PaintEventHandler(this.picture_Paint);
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
            this.actionsMenuItem,
            this.toolStripSeparator4});
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbar.Size = new System.Drawing.Size(567, 29);
            this.toolbar.TabIndex = 0;
            this.toolbar.Text = "Tools";
            // 
            // actualSizeBttn
            // 
            this.actualSizeBttn.AutoSize = false;
            this.actualSizeBttn.Image = global::Conductor.Properties.Resources.actual_size;
            this.actualSizeBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.actualSizeBttn.Name = "actualSizeBttn";
            this.actualSizeBttn.Size = new System.Drawing.Size(84, 22);
            this.actualSizeBttn.Text = "Actual Size";
            this.actualSizeBttn.Click += new System.EventHandler(this.actualSizeBttn_Click);
            // 
            // fitBttn
            // 
            this.fitBttn.AutoSize = false;
            this.fitBttn.Image = global::Conductor.Properties.Resources.fit_image;
            this.fitBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fitBttn.Name = "fitBttn";
            this.fitBttn.Size = new System.Drawing.Size(50, 22);
            this.fitBttn.Text = "Fit";
            this.fitBttn.Click += new System.EventHandler(this.fitBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // zoomInBttn
            // 
            this.zoomInBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInBttn.Image = global::Conductor.Properties.Resources.zoom_in_16;
            this.zoomInBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInBttn.Name = "zoomInBttn";
            this.zoomInBttn.Size = new System.Drawing.Size(23, 26);
            this.zoomInBttn.Text = "Zoom In";
            this.zoomInBttn.Click += new System.EventHandler(this.zoomInBttn_Click);
            // 
            // zoomOutBttn
            // 
            this.zoomOutBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutBttn.Image = global::Conductor.Properties.Resources.zoom_out_16;
            this.zoomOutBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutBttn.Name = "zoomOutBttn";
            this.zoomOutBttn.Size = new System.Drawing.Size(23, 26);
            this.zoomOutBttn.Text = "Zoom Out";
            this.zoomOutBttn.Click += new System.EventHandler(this.zoomOutBttn_Click);
            // 
            // actionsMenuItem
            // 
            this.actionsMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.actionsMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.actionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllRelatedHotspotsMenuItem,
            this.selectRelatedSeparatorItem,
            this.showZoneHotspotsItem,
            this.showDeviceHotspotsItem});
            this.actionsMenuItem.Image = global::Conductor.Properties.Resources.small_black_gear16x16;
            this.actionsMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.actionsMenuItem.Name = "actionsMenuItem";
            this.actionsMenuItem.Size = new System.Drawing.Size(29, 26);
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 29);
            // 
            // sidePanel
            // 
            this.sidePanel.Controls.Add(this.thumbView);
            this.sidePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.sidePanel.Location = new System.Drawing.Point(0, 0);
            this.sidePanel.Name = "sidePanel";
            this.sidePanel.Size = new System.Drawing.Size(120, 480);
            this.sidePanel.TabIndex = 1;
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
            this.thumbView.Size = new System.Drawing.Size(120, 480);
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
            // ZSMapsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bodyPanel);
            this.Name = "ZSMapsView";
            this.Load += new System.EventHandler(this.ZSMapsView_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZSMapsView_KeyDown);
            this.Resize += new System.EventHandler(this.ZSMapsView_Resize);
            this.Controls.SetChildIndex(this.bodyPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.scrollPanel.ResumeLayout(false);
            this.scrollPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opacitySlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.sidePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel bodyPanel;
        private System.Windows.Forms.Panel sidePanel;
        private System.Windows.Forms.ListView thumbView;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel scrollPanel;
        private System.Windows.Forms.TrackBar opacitySlider;
        private System.Windows.Forms.PictureBox picture;
        private Conductor.CToolStrip toolbar;
        private System.Windows.Forms.ToolStripButton actualSizeBttn;
        private System.Windows.Forms.ToolStripButton fitBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton zoomInBttn;
        private System.Windows.Forms.ToolStripButton zoomOutBttn;
        private System.Windows.Forms.ToolStripDropDownButton actionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showZoneHotspotsItem;
        private System.Windows.Forms.ToolStripMenuItem showDeviceHotspotsItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ImageList thumbImageList;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem selectAllRelatedHotspotsMenuItem;
        private System.Windows.Forms.ToolStripSeparator selectRelatedSeparatorItem;
    }
}
