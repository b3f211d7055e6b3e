namespace Conductor
{
	partial class ZoneSelectorForm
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
			if (disposing && (components != null)) components.Dispose();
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
			this.rightPanel = new System.Windows.Forms.Panel();
			this.infoPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.titleImage = new System.Windows.Forms.PictureBox();
			this.okBttn = new System.Windows.Forms.Button();
			this.cancelBttn = new System.Windows.Forms.Button();
			this.sideBar = new System.Windows.Forms.Panel();
			this.mapsBttn = new Solmevo.Utility.CGradientBttn(this.components);
			this.customBttn = new Solmevo.Utility.CGradientBttn(this.components);
			this.devicesBttn = new Solmevo.Utility.CGradientBttn(this.components);
			this.zonesBttn = new Solmevo.Utility.CGradientBttn(this.components);
			this.zoneGroupsBttn = new Solmevo.Utility.CGradientBttn(this.components);
			this.favouritesBttn = new Solmevo.Utility.CGradientBttn(this.components);
			this.allZonesBttn = new Solmevo.Utility.CGradientBttn(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.infoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.titleImage)).BeginInit();
			this.sideBar.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// rightPanel
			// 
			this.rightPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightPanel.Location = new System.Drawing.Point(155, 1);
			this.rightPanel.Margin = new System.Windows.Forms.Padding(0);
			this.rightPanel.Name = "rightPanel";
			this.rightPanel.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.rightPanel.Size = new System.Drawing.Size(414, 318);
			this.rightPanel.TabIndex = 2;
			// 
			// infoPanel
			// 
			this.infoPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(97)))));
			this.infoPanel.Controls.Add(this.label1);
			this.infoPanel.Controls.Add(this.titleImage);
			this.infoPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.infoPanel.Location = new System.Drawing.Point(0, 0);
			this.infoPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.infoPanel.Name = "infoPanel";
			this.infoPanel.Size = new System.Drawing.Size(570, 49);
			this.infoPanel.TabIndex = 19;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(50, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(508, 32);
			this.label1.TabIndex = 1;
			this.label1.Text = "Select where the sound will be output";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// titleImage
			// 
			this.titleImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.titleImage.Image = global::Conductor.Properties.Resources.zone_selector;
			this.titleImage.Location = new System.Drawing.Point(12, 9);
			this.titleImage.Name = "titleImage";
			this.titleImage.Size = new System.Drawing.Size(32, 32);
			this.titleImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.titleImage.TabIndex = 0;
			this.titleImage.TabStop = false;
			// 
			// okBttn
			// 
			this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okBttn.Location = new System.Drawing.Point(402, 381);
			this.okBttn.Name = "okBttn";
			this.okBttn.Size = new System.Drawing.Size(75, 23);
			this.okBttn.TabIndex = 9;
			this.okBttn.Text = "OK";
			this.okBttn.UseVisualStyleBackColor = true;
			this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
			// 
			// cancelBttn
			// 
			this.cancelBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBttn.Location = new System.Drawing.Point(483, 381);
			this.cancelBttn.Name = "cancelBttn";
			this.cancelBttn.Size = new System.Drawing.Size(75, 23);
			this.cancelBttn.TabIndex = 10;
			this.cancelBttn.Text = "Cancel";
			this.cancelBttn.UseVisualStyleBackColor = true;
			// 
			// sideBar
			// 
			this.sideBar.BackColor = System.Drawing.SystemColors.Window;
			this.sideBar.Controls.Add(this.mapsBttn);
			this.sideBar.Controls.Add(this.customBttn);
			this.sideBar.Controls.Add(this.devicesBttn);
			this.sideBar.Controls.Add(this.zonesBttn);
			this.sideBar.Controls.Add(this.zoneGroupsBttn);
			this.sideBar.Controls.Add(this.favouritesBttn);
			this.sideBar.Controls.Add(this.allZonesBttn);
			this.sideBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.sideBar.Location = new System.Drawing.Point(1, 1);
			this.sideBar.Margin = new System.Windows.Forms.Padding(0);
			this.sideBar.Name = "sideBar";
			this.sideBar.Size = new System.Drawing.Size(154, 318);
			this.sideBar.TabIndex = 1;
			// 
			// mapsBttn
			// 
			this.mapsBttn.BorderColour = System.Drawing.Color.DimGray;
			this.mapsBttn.Checked = false;
			this.mapsBttn.Dock = System.Windows.Forms.DockStyle.Top;
			this.mapsBttn.DrawBorder = false;
			this.mapsBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.mapsBttn.Group = 0;
			this.mapsBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.mapsBttn.HighlightForeColour = System.Drawing.Color.Black;
			this.mapsBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.mapsBttn.Image = global::Conductor.Properties.Resources.mapview32;
			this.mapsBttn.ImageMargin = 8;
			this.mapsBttn.Location = new System.Drawing.Point(0, 240);
			this.mapsBttn.Name = "mapsBttn";
			this.mapsBttn.NormalEndColour = System.Drawing.SystemColors.Window;
			this.mapsBttn.NormalStartColour = System.Drawing.SystemColors.Window;
			this.mapsBttn.OverlayText = null;
			this.mapsBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.mapsBttn.SelectedForeColour = System.Drawing.Color.Black;
			this.mapsBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.mapsBttn.ShowOverlay = false;
			this.mapsBttn.Size = new System.Drawing.Size(154, 40);
			this.mapsBttn.TabIndex = 9;
			this.mapsBttn.Text = "&Maps && Images";
			this.mapsBttn.TextMargin = 8;
			this.mapsBttn.UseVisualStyleBackColor = true;
			this.mapsBttn.Click += new System.EventHandler(this.mapsBttn_Click);
			// 
			// customBttn
			// 
			this.customBttn.BorderColour = System.Drawing.Color.DimGray;
			this.customBttn.Checked = false;
			this.customBttn.Dock = System.Windows.Forms.DockStyle.Top;
			this.customBttn.DrawBorder = false;
			this.customBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.customBttn.Group = 0;
			this.customBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.customBttn.HighlightForeColour = System.Drawing.Color.Black;
			this.customBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.customBttn.Image = global::Conductor.Properties.Resources.custom_zone;
			this.customBttn.ImageMargin = 8;
			this.customBttn.Location = new System.Drawing.Point(0, 200);
			this.customBttn.Name = "customBttn";
			this.customBttn.NormalEndColour = System.Drawing.SystemColors.Window;
			this.customBttn.NormalStartColour = System.Drawing.SystemColors.Window;
			this.customBttn.OverlayText = null;
			this.customBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.customBttn.SelectedForeColour = System.Drawing.Color.Black;
			this.customBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.customBttn.ShowOverlay = false;
			this.customBttn.Size = new System.Drawing.Size(154, 40);
			this.customBttn.TabIndex = 8;
			this.customBttn.Text = "A&ttributes";
			this.customBttn.TextMargin = 8;
			this.customBttn.UseVisualStyleBackColor = true;
			this.customBttn.Click += new System.EventHandler(this.customBttn_Click);
			// 
			// devicesBttn
			// 
			this.devicesBttn.BorderColour = System.Drawing.Color.DimGray;
			this.devicesBttn.Checked = false;
			this.devicesBttn.Dock = System.Windows.Forms.DockStyle.Top;
			this.devicesBttn.DrawBorder = false;
			this.devicesBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.devicesBttn.Group = 0;
			this.devicesBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.devicesBttn.HighlightForeColour = System.Drawing.Color.Black;
			this.devicesBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.devicesBttn.Image = global::Conductor.Properties.Resources.devices_icon;
			this.devicesBttn.ImageMargin = 8;
			this.devicesBttn.Location = new System.Drawing.Point(0, 160);
			this.devicesBttn.Name = "devicesBttn";
			this.devicesBttn.NormalEndColour = System.Drawing.SystemColors.Window;
			this.devicesBttn.NormalStartColour = System.Drawing.SystemColors.Window;
			this.devicesBttn.OverlayText = null;
			this.devicesBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.devicesBttn.SelectedForeColour = System.Drawing.Color.Black;
			this.devicesBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.devicesBttn.ShowOverlay = false;
			this.devicesBttn.Size = new System.Drawing.Size(154, 40);
			this.devicesBttn.TabIndex = 7;
			this.devicesBttn.Text = "&Devices";
			this.devicesBttn.TextMargin = 8;
			this.devicesBttn.UseVisualStyleBackColor = true;
			this.devicesBttn.Click += new System.EventHandler(this.devicesBttn_Click);
			// 
			// zonesBttn
			// 
			this.zonesBttn.BorderColour = System.Drawing.Color.DimGray;
			this.zonesBttn.Checked = false;
			this.zonesBttn.Dock = System.Windows.Forms.DockStyle.Top;
			this.zonesBttn.DrawBorder = false;
			this.zonesBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.zonesBttn.Group = 0;
			this.zonesBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.zonesBttn.HighlightForeColour = System.Drawing.Color.Black;
			this.zonesBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.zonesBttn.Image = global::Conductor.Properties.Resources.zones_icon;
			this.zonesBttn.ImageMargin = 8;
			this.zonesBttn.Location = new System.Drawing.Point(0, 120);
			this.zonesBttn.Name = "zonesBttn";
			this.zonesBttn.NormalEndColour = System.Drawing.SystemColors.Window;
			this.zonesBttn.NormalStartColour = System.Drawing.SystemColors.Window;
			this.zonesBttn.OverlayText = null;
			this.zonesBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.zonesBttn.SelectedForeColour = System.Drawing.Color.Black;
			this.zonesBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.zonesBttn.ShowOverlay = false;
			this.zonesBttn.Size = new System.Drawing.Size(154, 40);
			this.zonesBttn.TabIndex = 6;
			this.zonesBttn.Text = "&Zones";
			this.zonesBttn.TextMargin = 8;
			this.zonesBttn.UseVisualStyleBackColor = true;
			this.zonesBttn.Click += new System.EventHandler(this.zonesBttn_Click);
			// 
			// zoneGroupsBttn
			// 
			this.zoneGroupsBttn.BorderColour = System.Drawing.Color.DimGray;
			this.zoneGroupsBttn.Checked = false;
			this.zoneGroupsBttn.Dock = System.Windows.Forms.DockStyle.Top;
			this.zoneGroupsBttn.DrawBorder = false;
			this.zoneGroupsBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.zoneGroupsBttn.Group = 0;
			this.zoneGroupsBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.zoneGroupsBttn.HighlightForeColour = System.Drawing.Color.Black;
			this.zoneGroupsBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.zoneGroupsBttn.Image = global::Conductor.Properties.Resources.zone_labels32;
			this.zoneGroupsBttn.ImageMargin = 8;
			this.zoneGroupsBttn.Location = new System.Drawing.Point(0, 80);
			this.zoneGroupsBttn.Name = "zoneGroupsBttn";
			this.zoneGroupsBttn.NormalEndColour = System.Drawing.SystemColors.Window;
			this.zoneGroupsBttn.NormalStartColour = System.Drawing.SystemColors.Window;
			this.zoneGroupsBttn.OverlayText = null;
			this.zoneGroupsBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.zoneGroupsBttn.SelectedForeColour = System.Drawing.Color.Black;
			this.zoneGroupsBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.zoneGroupsBttn.ShowOverlay = false;
			this.zoneGroupsBttn.Size = new System.Drawing.Size(154, 40);
			this.zoneGroupsBttn.TabIndex = 5;
			this.zoneGroupsBttn.Text = "Zone &Groups";
			this.zoneGroupsBttn.TextMargin = 8;
			this.zoneGroupsBttn.UseVisualStyleBackColor = true;
			this.zoneGroupsBttn.Click += new System.EventHandler(this.zoneGroupsBttn_Click);
			// 
			// favouritesBttn
			// 
			this.favouritesBttn.BorderColour = System.Drawing.Color.DimGray;
			this.favouritesBttn.Checked = false;
			this.favouritesBttn.Dock = System.Windows.Forms.DockStyle.Top;
			this.favouritesBttn.DrawBorder = false;
			this.favouritesBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.favouritesBttn.Group = 0;
			this.favouritesBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.favouritesBttn.HighlightForeColour = System.Drawing.Color.Black;
			this.favouritesBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.favouritesBttn.Image = global::Conductor.Properties.Resources.emblem_favorite;
			this.favouritesBttn.ImageMargin = 8;
			this.favouritesBttn.Location = new System.Drawing.Point(0, 40);
			this.favouritesBttn.Name = "favouritesBttn";
			this.favouritesBttn.NormalEndColour = System.Drawing.SystemColors.Window;
			this.favouritesBttn.NormalStartColour = System.Drawing.SystemColors.Window;
			this.favouritesBttn.OverlayText = null;
			this.favouritesBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.favouritesBttn.SelectedForeColour = System.Drawing.Color.Black;
			this.favouritesBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.favouritesBttn.ShowOverlay = false;
			this.favouritesBttn.Size = new System.Drawing.Size(154, 40);
			this.favouritesBttn.TabIndex = 4;
			this.favouritesBttn.Text = "&Favorites";
			this.favouritesBttn.TextMargin = 8;
			this.favouritesBttn.UseVisualStyleBackColor = true;
			this.favouritesBttn.Click += new System.EventHandler(this.favouritesBttn_Click);
			// 
			// allZonesBttn
			// 
			this.allZonesBttn.BorderColour = System.Drawing.Color.DimGray;
			this.allZonesBttn.Checked = false;
			this.allZonesBttn.Dock = System.Windows.Forms.DockStyle.Top;
			this.allZonesBttn.DrawBorder = false;
			this.allZonesBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.allZonesBttn.Group = 0;
			this.allZonesBttn.HighlightEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.allZonesBttn.HighlightForeColour = System.Drawing.Color.Black;
			this.allZonesBttn.HighlightStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.allZonesBttn.Image = global::Conductor.Properties.Resources.all_zones32;
			this.allZonesBttn.ImageMargin = 8;
			this.allZonesBttn.Location = new System.Drawing.Point(0, 0);
			this.allZonesBttn.Name = "allZonesBttn";
			this.allZonesBttn.NormalEndColour = System.Drawing.SystemColors.Window;
			this.allZonesBttn.NormalStartColour = System.Drawing.SystemColors.Window;
			this.allZonesBttn.OverlayText = null;
			this.allZonesBttn.SelectedEndColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.allZonesBttn.SelectedForeColour = System.Drawing.Color.Black;
			this.allZonesBttn.SelectedStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.allZonesBttn.ShowOverlay = false;
			this.allZonesBttn.Size = new System.Drawing.Size(154, 40);
			this.allZonesBttn.TabIndex = 3;
			this.allZonesBttn.Text = "&All Zones";
			this.allZonesBttn.TextMargin = 8;
			this.allZonesBttn.UseVisualStyleBackColor = true;
			this.allZonesBttn.Click += new System.EventHandler(this.allZonesBttn_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panel1.Controls.Add(this.rightPanel);
			this.panel1.Controls.Add(this.sideBar);
			this.panel1.Location = new System.Drawing.Point(0, 50);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(1);
			this.panel1.Size = new System.Drawing.Size(570, 320);
			this.panel1.TabIndex = 0;
			// 
			// ZoneSelectorForm
			// 
			this.AcceptButton = this.okBttn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBttn;
			this.ClientSize = new System.Drawing.Size(570, 416);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.okBttn);
			this.Controls.Add(this.cancelBttn);
			this.Controls.Add(this.infoPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(350, 350);
			this.Name = "ZoneSelectorForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zone Selector";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZoneSelectorForm_FormClosing);
			this.Load += new System.EventHandler(this.ZoneSelectorForm_Load);
			this.Shown += new System.EventHandler(this.ZoneSelectorForm_Shown);
			this.infoPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.titleImage)).EndInit();
			this.sideBar.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel rightPanel;
		private System.Windows.Forms.Panel infoPanel;
		private System.Windows.Forms.PictureBox titleImage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button okBttn;
		private System.Windows.Forms.Button cancelBttn;
		private System.Windows.Forms.Panel sideBar;
		private Solmevo.Utility.CGradientBttn allZonesBttn;
		private Solmevo.Utility.CGradientBttn customBttn;
		private Solmevo.Utility.CGradientBttn zonesBttn;
		private Solmevo.Utility.CGradientBttn zoneGroupsBttn;
		private Solmevo.Utility.CGradientBttn favouritesBttn;
		private System.Windows.Forms.Panel panel1;
		private Solmevo.Utility.CGradientBttn devicesBttn;
		private Solmevo.Utility.CGradientBttn mapsBttn;
	}
}
