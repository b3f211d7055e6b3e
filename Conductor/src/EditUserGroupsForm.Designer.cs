namespace Conductor
{
	partial class EditUserGroupsForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			this.pictureBox = new System.Windows.Forms.PictureBox ();
			this.closeBttn = new System.Windows.Forms.Button ();
			this.backPanel = new System.Windows.Forms.Panel ();
			this.grid = new Solmevo.Utility.CDataGridView (this.components);
			this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.col_Description = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.toolBar = new System.Windows.Forms.ToolStrip ();
			this.addBttn = new System.Windows.Forms.ToolStripButton ();
			this.editBttn = new System.Windows.Forms.ToolStripButton ();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator ();
			this.deleteBttn = new System.Windows.Forms.ToolStripButton ();
			((System.ComponentModel.ISupportInitialize) (this.pictureBox)).BeginInit ();
			this.backPanel.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize) (this.grid)).BeginInit ();
			this.toolBar.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// pictureBox
			// 
			this.pictureBox.Image = global::Conductor.Properties.Resources.edit_user_group;
			this.pictureBox.Location = new System.Drawing.Point (12, 12);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size (48, 48);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox.TabIndex = 11;
			this.pictureBox.TabStop = false;
			// 
			// closeBttn
			// 
			this.closeBttn.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeBttn.Location = new System.Drawing.Point (508, 397);
			this.closeBttn.Name = "closeBttn";
			this.closeBttn.Size = new System.Drawing.Size (75, 23);
			this.closeBttn.TabIndex = 12;
			this.closeBttn.Text = "Close";
			this.closeBttn.UseVisualStyleBackColor = true;
			// 
			// backPanel
			// 
			this.backPanel.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.backPanel.Controls.Add (this.grid);
			this.backPanel.Controls.Add (this.toolBar);
			this.backPanel.Location = new System.Drawing.Point (66, 12);
			this.backPanel.Name = "backPanel";
			this.backPanel.Size = new System.Drawing.Size (517, 370);
			this.backPanel.TabIndex = 14;
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid.Columns.AddRange (new System.Windows.Forms.DataGridViewColumn[] {
			this.col_Name,
			this.col_Description});
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Font = new System.Drawing.Font ("Segoe UI", 9F);
			this.grid.Location = new System.Drawing.Point (0, 0);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowHeadersVisible = false;
			this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new System.Drawing.Size (517, 345);
			this.grid.StoresColumnWidths = true;
			this.grid.TabIndex = 1;
			this.grid.EditKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler (this.grid_EditKeyDown);
			this.grid.DeleteKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler (this.grid_DeleteKeyDown);
			this.grid.InsertKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler (this.grid_InsertKeyDown);
			this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.grid_CellDoubleClick);
			this.grid.SelectionChanged += new System.EventHandler (this.grid_SelectionChanged);
			// 
			// col_Name
			// 
			this.col_Name.DataPropertyName = "col_Name";
			this.col_Name.HeaderText = "Name";
			this.col_Name.Name = "col_Name";
			this.col_Name.ReadOnly = true;
			this.col_Name.Width = 150;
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
			this.toolBar.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {
			this.addBttn,
			this.editBttn,
			this.toolStripSeparator1,
			this.deleteBttn});
			this.toolBar.Location = new System.Drawing.Point (0, 345);
			this.toolBar.Name = "toolBar";
			this.toolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolBar.Size = new System.Drawing.Size (517, 25);
			this.toolBar.TabIndex = 0;
			this.toolBar.Text = "toolStrip1";
			// 
			// addBttn
			// 
			this.addBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.addBttn.Image = global::Conductor.Properties.Resources.small_black_plus;
			this.addBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.addBttn.Name = "addBttn";
			this.addBttn.Size = new System.Drawing.Size (23, 22);
			this.addBttn.Text = "Add user group";
			this.addBttn.Click += new System.EventHandler (this.addBttn_Click);
			// 
			// editBttn
			// 
			this.editBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.editBttn.Image = global::Conductor.Properties.Resources.small_black_pencil;
			this.editBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.editBttn.Name = "editBttn";
			this.editBttn.Size = new System.Drawing.Size (23, 22);
			this.editBttn.Text = "Edit selected user group";
			this.editBttn.Click += new System.EventHandler (this.editBttn_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size (6, 25);
			// 
			// deleteBttn
			// 
			this.deleteBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteBttn.Image = global::Conductor.Properties.Resources.small_black_minus;
			this.deleteBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deleteBttn.Name = "deleteBttn";
			this.deleteBttn.Size = new System.Drawing.Size (23, 22);
			this.deleteBttn.Text = "Delete selected user group";
			this.deleteBttn.Click += new System.EventHandler (this.deleteBttn_Click);
			// 
			// EditUserGroupsForm
			// 
			this.AcceptButton = this.closeBttn;
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.closeBttn;
			this.ClientSize = new System.Drawing.Size (595, 432);
			this.Controls.Add (this.backPanel);
			this.Controls.Add (this.closeBttn);
			this.Controls.Add (this.pictureBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditUserGroupsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "User Groups";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.EditUserGroupsForm_FormClosing);
			this.Load += new System.EventHandler (this.EditUserGroupsForm_Load);
			((System.ComponentModel.ISupportInitialize) (this.pictureBox)).EndInit ();
			this.backPanel.ResumeLayout (false);
			this.backPanel.PerformLayout ();
			((System.ComponentModel.ISupportInitialize) (this.grid)).EndInit ();
			this.toolBar.ResumeLayout (false);
			this.toolBar.PerformLayout ();
			this.ResumeLayout (false);
			this.PerformLayout ();

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Button closeBttn;
		private System.Windows.Forms.Panel backPanel;
		private Solmevo.Utility.CDataGridView grid;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_Description;
		private System.Windows.Forms.ToolStrip toolBar;
		private System.Windows.Forms.ToolStripButton addBttn;
		private System.Windows.Forms.ToolStripButton editBttn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton deleteBttn;
	}
}
