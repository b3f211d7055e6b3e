namespace Conductor
{
    partial class ManageMapsForm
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
            this.okBttn = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.backPanel = new System.Windows.Forms.Panel();
            this.waitLabel = new System.Windows.Forms.Label();
            this.grid = new Solmevo.Utility.CDataGridView(this.components);
            this.col_Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.addBttn = new System.Windows.Forms.ToolStripButton();
            this.editBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteBttn = new System.Windows.Forms.ToolStripButton();
            this.downBttn = new System.Windows.Forms.ToolStripButton();
            this.upBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewBttn = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.backPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // okBttn
            // 
            this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBttn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBttn.Location = new System.Drawing.Point(345, 397);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 14;
            this.okBttn.Text = "Close";
            this.okBttn.UseVisualStyleBackColor = true;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Conductor.Properties.Resources.Globe;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 16;
            this.pictureBox.TabStop = false;
            // 
            // backPanel
            // 
            this.backPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.backPanel.Controls.Add(this.waitLabel);
            this.backPanel.Controls.Add(this.grid);
            this.backPanel.Controls.Add(this.toolBar);
            this.backPanel.Location = new System.Drawing.Point(66, 12);
            this.backPanel.Name = "backPanel";
            this.backPanel.Size = new System.Drawing.Size(354, 379);
            this.backPanel.TabIndex = 17;
            // 
            // waitLabel
            // 
            this.waitLabel.AutoSize = true;
            this.waitLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.waitLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.waitLabel.ForeColor = System.Drawing.Color.Gray;
            this.waitLabel.Location = new System.Drawing.Point(120, 167);
            this.waitLabel.Name = "waitLabel";
            this.waitLabel.Padding = new System.Windows.Forms.Padding(4);
            this.waitLabel.Size = new System.Drawing.Size(96, 36);
            this.waitLabel.TabIndex = 32;
            this.waitLabel.Text = "Saving to Server\r\nPlease Wait...";
            this.waitLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.waitLabel.Visible = false;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Image,
            this.col_Name});
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 84;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(354, 354);
            this.grid.StoresColumnWidths = false;
            this.grid.TabIndex = 1;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEndEdit);
            this.grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grid_CellValidating);
            this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            // 
            // col_Image
            // 
            this.col_Image.DataPropertyName = "col_Image";
            this.col_Image.HeaderText = "Image";
            this.col_Image.Name = "col_Image";
            this.col_Image.ReadOnly = true;
            // 
            // col_Name
            // 
            this.col_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Name.DataPropertyName = "col_Name";
            this.col_Name.HeaderText = "Name";
            this.col_Name.Name = "col_Name";
            // 
            // toolBar
            // 
            this.toolBar.BackColor = System.Drawing.SystemColors.Window;
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBttn,
            this.editBttn,
            this.toolStripSeparator1,
            this.deleteBttn,
            this.downBttn,
            this.upBttn,
            this.toolStripSeparator2,
            this.viewBttn});
            this.toolBar.Location = new System.Drawing.Point(0, 354);
            this.toolBar.Name = "toolBar";
            this.toolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolBar.Size = new System.Drawing.Size(354, 25);
            this.toolBar.TabIndex = 0;
            this.toolBar.Text = "toolStrip1";
            // 
            // addBttn
            // 
            this.addBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addBttn.Image = global::Conductor.Properties.Resources.small_black_plus;
            this.addBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addBttn.Name = "addBttn";
            this.addBttn.Size = new System.Drawing.Size(23, 22);
            this.addBttn.Text = "Add Image";
            this.addBttn.Click += new System.EventHandler(this.addBttn_Click);
            // 
            // editBttn
            // 
            this.editBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editBttn.Image = global::Conductor.Properties.Resources.small_black_pencil;
            this.editBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editBttn.Name = "editBttn";
            this.editBttn.Size = new System.Drawing.Size(23, 22);
            this.editBttn.Text = "Edit Image";
            this.editBttn.ToolTipText = "Edit Image Name";
            this.editBttn.Click += new System.EventHandler(this.editBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // deleteBttn
            // 
            this.deleteBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteBttn.Image = global::Conductor.Properties.Resources.small_black_minus;
            this.deleteBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteBttn.Name = "deleteBttn";
            this.deleteBttn.Size = new System.Drawing.Size(23, 22);
            this.deleteBttn.Text = "Delete";
            this.deleteBttn.Click += new System.EventHandler(this.deleteBttn_Click);
            // 
            // downBttn
            // 
            this.downBttn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.downBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.downBttn.Image = global::Conductor.Properties.Resources.small_down_arrow;
            this.downBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.downBttn.Name = "downBttn";
            this.downBttn.Size = new System.Drawing.Size(23, 22);
            this.downBttn.Text = "Down";
            this.downBttn.Click += new System.EventHandler(this.downBttn_Click);
            // 
            // upBttn
            // 
            this.upBttn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.upBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.upBttn.Image = global::Conductor.Properties.Resources.small_up_arrow;
            this.upBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.upBttn.Name = "upBttn";
            this.upBttn.Size = new System.Drawing.Size(23, 22);
            this.upBttn.Text = "Up";
            this.upBttn.Click += new System.EventHandler(this.upBttn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // viewBttn
            // 
            this.viewBttn.Image = global::Conductor.Properties.Resources.small_eye;
            this.viewBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewBttn.Name = "viewBttn";
            this.viewBttn.Size = new System.Drawing.Size(52, 22);
            this.viewBttn.Text = "View";
            this.viewBttn.Click += new System.EventHandler(this.viewBttn_Click);
            // 
            // ManageMapsForm
            // 
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(432, 432);
            this.Controls.Add(this.backPanel);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageMapsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Maps & Images";
            this.Load += new System.EventHandler(this.ManageMapsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.backPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Panel backPanel;
        private Solmevo.Utility.CDataGridView grid;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton addBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton deleteBttn;
        private System.Windows.Forms.ToolStripButton downBttn;
        private System.Windows.Forms.ToolStripButton upBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton viewBttn;
        private System.Windows.Forms.DataGridViewImageColumn col_Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.Label waitLabel;
        private System.Windows.Forms.ToolStripButton editBttn;
    }
}
