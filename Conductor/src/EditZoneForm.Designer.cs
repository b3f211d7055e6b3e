namespace Conductor
{
    partial class EditZoneForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.Button cancelBttn;
        private System.Windows.Forms.TextBox nameEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox descEdit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.Button editGroupsBttn;
        private System.Windows.Forms.ComboBox groupCombo;
        private System.Windows.Forms.Panel devicesPanel;
        private System.Windows.Forms.Label devicesLabel;
        private Solmevo.Utility.CDataGridView devicesGrid;
        private System.Windows.Forms.ToolStrip deviceToolbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Location;
        private System.Windows.Forms.ToolStripButton addDeviceBttn;
        private System.Windows.Forms.ToolStripButton deleteDeviceBttn;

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
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.okBttn = new System.Windows.Forms.Button();
            this.cancelBttn = new System.Windows.Forms.Button();
            this.nameEdit = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.descEdit = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.editGroupsBttn = new System.Windows.Forms.Button();
            this.groupCombo = new System.Windows.Forms.ComboBox();
            this.devicesPanel = new System.Windows.Forms.Panel();
            this.devicesGrid = new Solmevo.Utility.CDataGridView(this.components);
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceToolbar = new System.Windows.Forms.ToolStrip();
            this.addDeviceBttn = new System.Windows.Forms.ToolStripButton();
            this.deleteDeviceBttn = new System.Windows.Forms.ToolStripButton();
            this.devicesLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.devicesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devicesGrid)).BeginInit();
            this.deviceToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Conductor.Properties.Resources.edit_zone;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 33;
            this.pictureBox.TabStop = false;
            // 
            // okBttn
            // 
            this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBttn.Location = new System.Drawing.Point(204, 421);
            this.okBttn.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 5;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            // 
            // cancelBttn
            // 
            this.cancelBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBttn.Location = new System.Drawing.Point(285, 421);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(75, 23);
            this.cancelBttn.TabIndex = 6;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            // 
            // nameEdit
            // 
            this.nameEdit.Location = new System.Drawing.Point(66, 28);
            this.nameEdit.MaxLength = 50;
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Size = new System.Drawing.Size(189, 20);
            this.nameEdit.TabIndex = 0;
            this.toolTips.SetToolTip(this.nameEdit, "The name of the zone");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(63, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "Zone Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(63, 54);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Description";
            // 
            // descEdit
            // 
            this.descEdit.Location = new System.Drawing.Point(66, 70);
            this.descEdit.MaxLength = 1024;
            this.descEdit.Multiline = true;
            this.descEdit.Name = "descEdit";
            this.descEdit.Size = new System.Drawing.Size(294, 56);
            this.descEdit.TabIndex = 1;
            this.toolTips.SetToolTip(this.descEdit, "Description of the zone (optional)");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(63, 132);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 40;
            this.label3.Text = "Zone Group";
            // 
            // editGroupsBttn
            // 
            this.editGroupsBttn.Image = global::Conductor.Properties.Resources.zone_groups_bttn;
            this.editGroupsBttn.Location = new System.Drawing.Point(66, 175);
            this.editGroupsBttn.Name = "editGroupsBttn";
            this.editGroupsBttn.Size = new System.Drawing.Size(164, 27);
            this.editGroupsBttn.TabIndex = 3;
            this.editGroupsBttn.Text = "Manage Zone Groups...";
            this.editGroupsBttn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.editGroupsBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.editGroupsBttn, "Opens the group editor dialog where\r\ngroups can be added, modified or deleted");
            this.editGroupsBttn.UseVisualStyleBackColor = true;
            this.editGroupsBttn.Click += new System.EventHandler(this.editGroupsBttn_Click);
            // 
            // groupCombo
            // 
            this.groupCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.groupCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupCombo.FormattingEnabled = true;
            this.groupCombo.Location = new System.Drawing.Point(66, 148);
            this.groupCombo.MaxDropDownItems = 16;
            this.groupCombo.Name = "groupCombo";
            this.groupCombo.Size = new System.Drawing.Size(294, 21);
            this.groupCombo.TabIndex = 2;
            this.groupCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.groupCombo_DrawItem);
            // 
            // devicesPanel
            // 
            this.devicesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.devicesPanel.Controls.Add(this.devicesGrid);
            this.devicesPanel.Controls.Add(this.deviceToolbar);
            this.devicesPanel.Location = new System.Drawing.Point(66, 224);
            this.devicesPanel.Name = "devicesPanel";
            this.devicesPanel.Size = new System.Drawing.Size(294, 186);
            this.devicesPanel.TabIndex = 4;
            // 
            // devicesGrid
            // 
            this.devicesGrid.AllowUserToAddRows = false;
            this.devicesGrid.AllowUserToDeleteRows = false;
            this.devicesGrid.AllowUserToResizeRows = false;
            this.devicesGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.devicesGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.devicesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.devicesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Name,
            this.col_Location});
            this.devicesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicesGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.devicesGrid.Location = new System.Drawing.Point(0, 0);
            this.devicesGrid.Name = "devicesGrid";
            this.devicesGrid.ReadOnly = true;
            this.devicesGrid.RowHeadersVisible = false;
            this.devicesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.devicesGrid.ShowCellErrors = false;
            this.devicesGrid.ShowCellToolTips = false;
            this.devicesGrid.ShowEditingIcon = false;
            this.devicesGrid.ShowRowErrors = false;
            this.devicesGrid.Size = new System.Drawing.Size(294, 161);
            this.devicesGrid.StoresColumnWidths = true;
            this.devicesGrid.TabIndex = 44;
            this.devicesGrid.DeleteKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler(this.devicesGrid_DeleteKeyDown);
            this.devicesGrid.InsertKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler(this.devicesGrid_InsertKeyDown);
            this.devicesGrid.SelectionChanged += new System.EventHandler(this.devicesGrid_SelectionChanged);
            // 
            // col_Name
            // 
            this.col_Name.DataPropertyName = "col_Name";
            this.col_Name.HeaderText = "Name";
            this.col_Name.Name = "col_Name";
            this.col_Name.ReadOnly = true;
            this.col_Name.Width = 150;
            // 
            // col_Location
            // 
            this.col_Location.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Location.DataPropertyName = "col_Location";
            this.col_Location.HeaderText = "Location";
            this.col_Location.Name = "col_Location";
            this.col_Location.ReadOnly = true;
            // 
            // deviceToolbar
            // 
            this.deviceToolbar.BackColor = System.Drawing.SystemColors.Window;
            this.deviceToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.deviceToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.deviceToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDeviceBttn,
            this.deleteDeviceBttn});
            this.deviceToolbar.Location = new System.Drawing.Point(0, 161);
            this.deviceToolbar.Name = "deviceToolbar";
            this.deviceToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.deviceToolbar.Size = new System.Drawing.Size(294, 25);
            this.deviceToolbar.TabIndex = 43;
            this.deviceToolbar.Text = "toolStrip1";
            // 
            // addDeviceBttn
            // 
            this.addDeviceBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addDeviceBttn.Image = global::Conductor.Properties.Resources.small_black_plus;
            this.addDeviceBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addDeviceBttn.Name = "addDeviceBttn";
            this.addDeviceBttn.Size = new System.Drawing.Size(23, 22);
            this.addDeviceBttn.Text = "addDevciesBttn";
            this.addDeviceBttn.ToolTipText = "Add devices to the zone";
            this.addDeviceBttn.Click += new System.EventHandler(this.addDeviceBttn_Click);
            // 
            // deleteDeviceBttn
            // 
            this.deleteDeviceBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteDeviceBttn.Image = global::Conductor.Properties.Resources.small_black_minus;
            this.deleteDeviceBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteDeviceBttn.Name = "deleteDeviceBttn";
            this.deleteDeviceBttn.Size = new System.Drawing.Size(23, 22);
            this.deleteDeviceBttn.Text = "removeDevicesBttn";
            this.deleteDeviceBttn.ToolTipText = "Remove the selected device from the zone";
            this.deleteDeviceBttn.Click += new System.EventHandler(this.deleteDeviceBttn_Click);
            // 
            // devicesLabel
            // 
            this.devicesLabel.AutoSize = true;
            this.devicesLabel.Location = new System.Drawing.Point(63, 208);
            this.devicesLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.devicesLabel.Name = "devicesLabel";
            this.devicesLabel.Size = new System.Drawing.Size(46, 13);
            this.devicesLabel.TabIndex = 42;
            this.devicesLabel.Text = "Devices";
            // 
            // EditZoneForm
            // 
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new System.Drawing.Size(372, 456);
            this.Controls.Add(this.devicesPanel);
            this.Controls.Add(this.groupCombo);
            this.Controls.Add(this.devicesLabel);
            this.Controls.Add(this.editGroupsBttn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.descEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nameEdit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditZoneForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Zone";
            this.Load += new System.EventHandler(this.EditZoneForm_Load);
            this.Shown += new System.EventHandler(this.EditZoneForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.devicesPanel.ResumeLayout(false);
            this.devicesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devicesGrid)).EndInit();
            this.deviceToolbar.ResumeLayout(false);
            this.deviceToolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
