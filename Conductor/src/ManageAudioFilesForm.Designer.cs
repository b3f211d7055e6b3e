using Solmevo.Utility;
namespace Conductor
{
    partial class ManageAudioFilesForm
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

        private void InitializeComponent()
        {
            this.closeBttn = new System.Windows.Forms.Button();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.waitLabel = new System.Windows.Forms.Label();
            this.listBox = new System.Windows.Forms.ListBox();
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.addBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.playBttn = new System.Windows.Forms.ToolStripButton();
            this.stopBttn = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.audioToolsBttn = new System.Windows.Forms.Button();
            this.bodyPanel.SuspendLayout();
            this.toolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // closeBttn
            // 
            this.closeBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBttn.Location = new System.Drawing.Point(260, 317);
            this.closeBttn.Name = "closeBttn";
            this.closeBttn.Size = new System.Drawing.Size(75, 23);
            this.closeBttn.TabIndex = 1;
            this.closeBttn.Text = "Close";
            this.closeBttn.UseVisualStyleBackColor = true;
            // 
            // bodyPanel
            // 
            this.bodyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyPanel.Controls.Add(this.waitLabel);
            this.bodyPanel.Controls.Add(this.listBox);
            this.bodyPanel.Controls.Add(this.toolbar);
            this.bodyPanel.Location = new System.Drawing.Point(66, 12);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(269, 294);
            this.bodyPanel.TabIndex = 0;
            // 
            // waitLabel
            // 
            this.waitLabel.AutoSize = true;
            this.waitLabel.BackColor = System.Drawing.SystemColors.Window;
            this.waitLabel.ForeColor = System.Drawing.Color.Gray;
            this.waitLabel.Location = new System.Drawing.Point(57, 110);
            this.waitLabel.Name = "waitLabel";
            this.waitLabel.Size = new System.Drawing.Size(128, 26);
            this.waitLabel.TabIndex = 31;
            this.waitLabel.Text = "Reading Files from Server\r\nPlease Wait...";
            this.waitLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // listBox
            // 
            this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox.FormattingEnabled = true;
            this.listBox.IntegralHeight = false;
            this.listBox.Location = new System.Drawing.Point(0, 0);
            this.listBox.Name = "listBox";
            this.listBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox.Size = new System.Drawing.Size(269, 269);
            this.listBox.TabIndex = 0;
            this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
            // 
            // toolbar
            // 
            this.toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBttn,
            this.toolStripSeparator1,
            this.deleteBttn,
            this.toolStripSeparator2,
            this.playBttn,
            this.stopBttn});
            this.toolbar.Location = new System.Drawing.Point(0, 269);
            this.toolbar.Name = "toolbar";
            this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbar.Size = new System.Drawing.Size(269, 25);
            this.toolbar.TabIndex = 0;
            // 
            // addBttn
            // 
            this.addBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addBttn.Image = global::Conductor.Properties.Resources.small_black_plus;
            this.addBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addBttn.Name = "addBttn";
            this.addBttn.Size = new System.Drawing.Size(23, 22);
            this.addBttn.Text = "Add audio";
            this.addBttn.Click += new System.EventHandler(this.addBttn_Click);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // playBttn
            // 
            this.playBttn.Image = global::Conductor.Properties.Resources.play_sound16;
            this.playBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.playBttn.Name = "playBttn";
            this.playBttn.Size = new System.Drawing.Size(49, 22);
            this.playBttn.Text = "Play";
            this.playBttn.Click += new System.EventHandler(this.playBttn_Click);
            // 
            // stopBttn
            // 
            this.stopBttn.Enabled = false;
            this.stopBttn.Image = global::Conductor.Properties.Resources.stop_play16;
            this.stopBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopBttn.Name = "stopBttn";
            this.stopBttn.Size = new System.Drawing.Size(51, 22);
            this.stopBttn.Text = "Stop";
            this.stopBttn.Click += new System.EventHandler(this.stopBttn_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Wave Files|*.wav|All files |*.*";
            this.openFileDialog.Title = "Select Audio File";
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Conductor.Properties.Resources.manage_audio_files_icon;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 30;
            this.pictureBox.TabStop = false;
            // 
            // audioToolsBttn
            // 
            this.audioToolsBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.audioToolsBttn.Location = new System.Drawing.Point(12, 317);
            this.audioToolsBttn.Name = "audioToolsBttn";
            this.audioToolsBttn.Size = new System.Drawing.Size(180, 23);
            this.audioToolsBttn.TabIndex = 31;
            this.audioToolsBttn.Text = "&Audio Conversion && Recording...";
            this.audioToolsBttn.UseVisualStyleBackColor = true;
            this.audioToolsBttn.Visible = false;
            this.audioToolsBttn.Click += new System.EventHandler(this.audioToolsBttn_Click);
            // 
            // ManageAudioFilesForm
            // 
            this.AcceptButton = this.closeBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.closeBttn;
            this.ClientSize = new System.Drawing.Size(347, 352);
            this.Controls.Add(this.audioToolsBttn);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.bodyPanel);
            this.Controls.Add(this.closeBttn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageAudioFilesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Audio Files";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageAudioFilesForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageAudioFilesForm_Load);
            this.Shown += new System.EventHandler(this.ManageAudioFilesForm_Shown);
            this.bodyPanel.ResumeLayout(false);
            this.bodyPanel.PerformLayout();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button closeBttn;
        private System.Windows.Forms.Panel bodyPanel;
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.ToolStrip toolbar;
        private System.Windows.Forms.ToolStripButton addBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton deleteBttn;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton playBttn;
        private System.Windows.Forms.Label waitLabel;
        private System.Windows.Forms.ToolStripButton stopBttn;
        private System.Windows.Forms.Button audioToolsBttn;
    }
}
