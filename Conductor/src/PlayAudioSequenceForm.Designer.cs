namespace Conductor
{
    partial class PlayAudioSequenceForm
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
            this.playBttn = new System.Windows.Forms.Button();
            this.closeBttn = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.stopBttn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.deviceGrid = new Solmevo.Utility.CDataGridView(this.components);
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolbar = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // playBttn
            // 
            this.playBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.playBttn.Image = global::Conductor.Properties.Resources.play_sound16;
            this.playBttn.Location = new System.Drawing.Point(178, 298);
            this.playBttn.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.playBttn.Name = "playBttn";
            this.playBttn.Size = new System.Drawing.Size(75, 25);
            this.playBttn.TabIndex = 6;
            this.playBttn.Text = "&Play";
            this.playBttn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.playBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.playBttn.UseVisualStyleBackColor = true;
            this.playBttn.Click += new System.EventHandler(this.playBttn_Click);
            // 
            // closeBttn
            // 
            this.closeBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBttn.Location = new System.Drawing.Point(364, 298);
            this.closeBttn.Name = "closeBttn";
            this.closeBttn.Size = new System.Drawing.Size(75, 25);
            this.closeBttn.TabIndex = 8;
            this.closeBttn.Text = "Close";
            this.closeBttn.UseVisualStyleBackColor = true;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Conductor.Properties.Resources.edit_audio_sequence;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 10;
            this.pictureBox.TabStop = false;
            // 
            // stopBttn
            // 
            this.stopBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.stopBttn.Enabled = false;
            this.stopBttn.Image = global::Conductor.Properties.Resources.stop_play16;
            this.stopBttn.Location = new System.Drawing.Point(259, 298);
            this.stopBttn.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.stopBttn.Name = "stopBttn";
            this.stopBttn.Size = new System.Drawing.Size(75, 25);
            this.stopBttn.TabIndex = 7;
            this.stopBttn.Text = "&Stop";
            this.stopBttn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.stopBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.stopBttn.UseVisualStyleBackColor = true;
            this.stopBttn.Click += new System.EventHandler(this.stopBttn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Ouput Device";
            // 
            // gridPanel
            // 
            this.gridPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPanel.Controls.Add(this.deviceGrid);
            this.gridPanel.Controls.Add(this.toolbar);
            this.gridPanel.Location = new System.Drawing.Point(69, 28);
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.Size = new System.Drawing.Size(370, 261);
            this.gridPanel.TabIndex = 0;
            // 
            // deviceGrid
            // 
            this.deviceGrid.AllowUserToAddRows = false;
            this.deviceGrid.AllowUserToDeleteRows = false;
            this.deviceGrid.AllowUserToResizeRows = false;
            this.deviceGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.deviceGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.deviceGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.deviceGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Name,
            this.col_Location});
            this.deviceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.deviceGrid.Location = new System.Drawing.Point(0, 0);
            this.deviceGrid.MultiSelect = false;
            this.deviceGrid.Name = "deviceGrid";
            this.deviceGrid.ReadOnly = true;
            this.deviceGrid.RowHeadersVisible = false;
            this.deviceGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.deviceGrid.ShowEditingIcon = false;
            this.deviceGrid.Size = new System.Drawing.Size(370, 236);
            this.deviceGrid.StoresColumnWidths = true;
            this.deviceGrid.TabIndex = 0;
            this.deviceGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.deviceGrid_CellDoubleClick);
            this.deviceGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.deviceGrid_KeyDown);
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
            // toolbar
            // 
            this.toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Location = new System.Drawing.Point(0, 236);
            this.toolbar.Name = "toolbar";
            this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbar.Size = new System.Drawing.Size(370, 25);
            this.toolbar.TabIndex = 0;
            // 
            // PlayAudioSequenceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.closeBttn;
            this.ClientSize = new System.Drawing.Size(451, 335);
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.stopBttn);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.playBttn);
            this.Controls.Add(this.closeBttn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 226);
            this.Name = "PlayAudioSequenceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test Audio Sequence";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlayAudioSequenceForm_FormClosing);
            this.Load += new System.EventHandler(this.PlayAudioSequenceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.gridPanel.ResumeLayout(false);
            this.gridPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button playBttn;
        private System.Windows.Forms.Button closeBttn;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button stopBttn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel gridPanel;
        private System.Windows.Forms.ToolStrip toolbar;
        private Solmevo.Utility.CDataGridView deviceGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Location;
    }
}
