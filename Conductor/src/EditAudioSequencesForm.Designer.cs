namespace Conductor {
    partial class EditAudioSequencesForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.backPanel = new System.Windows.Forms.Panel();
            this.grid = new Solmevo.Utility.CDataGridView(this.components);
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Priority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.addButton = new System.Windows.Forms.ToolStripButton();
            this.duplicateBttn = new System.Windows.Forms.ToolStripButton();
            this.editBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.testBttn = new System.Windows.Forms.ToolStripButton();
            this.closeBttn = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.backPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            //
            // backPanel
            //
            this.backPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.backPanel.Controls.Add(this.grid);
            this.backPanel.Controls.Add(this.toolBar);
            this.backPanel.Location = new System.Drawing.Point(66, 12);
            this.backPanel.Name = "backPanel";
            this.backPanel.Size = new System.Drawing.Size(550, 327);
            this.backPanel.TabIndex = 0;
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
            this.col_Name,
            this.col_Priority,
            this.col_Description});
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(550, 302);
            this.grid.StoresColumnWidths = true;
            this.grid.TabIndex = 1;
            this.grid.EditKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler(this.grid_EditKeyDown);
            this.grid.DeleteKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler(this.grid_DeleteKeyDown);
            this.grid.InsertKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler(this.grid_InsertKeyDown);
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            //
            // col_Name
            //
            this.col_Name.DataPropertyName = "col_Name";
            this.col_Name.HeaderText = "Name";
            this.col_Name.Name = "col_Name";
            this.col_Name.ReadOnly = true;
            this.col_Name.Width = 150;
            //
            // col_Priority
            //
            this.col_Priority.DataPropertyName = "col_Priority";
            this.col_Priority.HeaderText = "Priority";
            this.col_Priority.Name = "col_Priority";
            this.col_Priority.ReadOnly = true;
            this.col_Priority.Width = 60;
            //
            // col_Description
            //
            this.col_Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Description.DataPropertyName = "col_Description";
            this.col_Description.HeaderText = "Description";
            this.col_Description.Name = "col_Description";
            this.col_Description.ReadOnly = true;
            //
            // toolBar
            //
            this.toolBar.BackColor = System.Drawing.SystemColors.Window;
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addButton,
            this.duplicateBttn,
            this.editBttn,
            this.toolStripSeparator1,
            this.deleteBttn,
            this.toolStripSeparator3,
            this.testBttn});
            this.toolBar.Location = new System.Drawing.Point(0, 302);
            this.toolBar.Name = "toolBar";
            this.toolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolBar.Size = new System.Drawing.Size(550, 25);
            this.toolBar.TabIndex = 0;
            this.toolBar.Text = "toolStrip1";
            //
            // addButton
            //
            this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addButton.Image = global::Conductor.Properties.Resources.small_black_plus;
            this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(23, 22);
            this.addButton.Text = "Add Audio Sequence...";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            //
            // duplicateBttn
            //
            this.duplicateBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.duplicateBttn.Image = global::Conductor.Properties.Resources.small_black_copy;
            this.duplicateBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.duplicateBttn.Name = "duplicateBttn";
            this.duplicateBttn.Size = new System.Drawing.Size(23, 22);
            this.duplicateBttn.Text = "Duplicate selected";
            this.duplicateBttn.Click += new System.EventHandler(this.duplicateBttn_Click);
            //
            // editBttn
            //
            this.editBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editBttn.Image = global::Conductor.Properties.Resources.small_black_pencil;
            this.editBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editBttn.Name = "editBttn";
            this.editBttn.Size = new System.Drawing.Size(23, 22);
            this.editBttn.Text = "Edit selected";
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
            this.deleteBttn.Text = "Delete selected";
            this.deleteBttn.Click += new System.EventHandler(this.deleteBttn_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            //
            // testBttn
            //
            this.testBttn.Image = global::Conductor.Properties.Resources.play16;
            this.testBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.testBttn.Name = "testBttn";
            this.testBttn.Size = new System.Drawing.Size(49, 22);
            this.testBttn.Text = "Test";
            this.testBttn.ToolTipText = "Test selected";
            this.testBttn.Click += new System.EventHandler(this.testBttn_Click);
            //
            // closeBttn
            //
            this.closeBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBttn.Location = new System.Drawing.Point(541, 348);
            this.closeBttn.Name = "closeBttn";
            this.closeBttn.Size = new System.Drawing.Size(75, 23);
            this.closeBttn.TabIndex = 8;
            this.closeBttn.Text = "Close";
            this.closeBttn.UseVisualStyleBackColor = true;
            //
            // pictureBox
            //
            this.pictureBox.Image = global::Conductor.Properties.Resources.audio_sequences_48;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 10;
            this.pictureBox.TabStop = false;
            //
            // EditAudioSequencesForm
            //
            this.AcceptButton = this.closeBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.closeBttn;
            this.ClientSize = new System.Drawing.Size(628, 383);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.closeBttn);
            this.Controls.Add(this.backPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "EditAudioSequencesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Audio Sequences";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditAudioSequencesForm_FormClosing);
            this.Load += new System.EventHandler(this.EditAudioSequencesForm_Load);
            this.backPanel.ResumeLayout(false);
            this.backPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel backPanel;
        private System.Windows.Forms.Button closeBttn;
        private System.Windows.Forms.PictureBox pictureBox;
        private Solmevo.Utility.CDataGridView grid;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton duplicateBttn;
        private System.Windows.Forms.ToolStripButton editBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton deleteBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton testBttn;
        private System.Windows.Forms.ToolStripButton addButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Priority;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Description;
    }
}
