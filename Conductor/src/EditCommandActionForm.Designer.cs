namespace Conductor {
    partial class EditCommandActionForm {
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
            this.nameEdit = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.okBttn = new System.Windows.Forms.Button();
            this.cancelBttn = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.portEdit = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.destCombo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.commandEdit = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.descriptionEdit = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.ipEdit = new Solmevo.Utility.IPAddressTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tcpRadio = new System.Windows.Forms.RadioButton();
            this.udpRadio = new System.Windows.Forms.RadioButton();
            this.waitTimeLabel = new System.Windows.Forms.Label();
            this.waitTimeEdit = new System.Windows.Forms.NumericUpDown();
            this.millisecondsLabel = new System.Windows.Forms.Label();
            this.actionBttn = new System.Windows.Forms.Button();
            this.actionMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.displayTextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.storeTextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearTextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayStoredText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.displayGraphicItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waitTimeEdit)).BeginInit();
            this.actionMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameEdit
            // 
            this.nameEdit.Location = new System.Drawing.Point(69, 28);
            this.nameEdit.MaxLength = 50;
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Size = new System.Drawing.Size(209, 20);
            this.nameEdit.TabIndex = 0;
            this.toolTips.SetToolTip(this.nameEdit, "The action name");
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(66, 12);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(35, 13);
            this.nameLabel.TabIndex = 51;
            this.nameLabel.Text = "Name";
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Conductor.Properties.Resources.edit_action;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 50;
            this.pictureBox.TabStop = false;
            // 
            // okBttn
            // 
            this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBttn.Location = new System.Drawing.Point(282, 420);
            this.okBttn.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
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
            this.cancelBttn.Location = new System.Drawing.Point(363, 420);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(75, 23);
            this.cancelBttn.TabIndex = 10;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(66, 224);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 62;
            this.label7.Text = "IP Address";
            // 
            // portEdit
            // 
            this.portEdit.Location = new System.Drawing.Point(69, 284);
            this.portEdit.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.portEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.portEdit.Name = "portEdit";
            this.portEdit.Size = new System.Drawing.Size(120, 20);
            this.portEdit.TabIndex = 5;
            this.toolTips.SetToolTip(this.portEdit, "The network port to send to on the destination");
            this.portEdit.Value = new decimal(new int[] {
            7262,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(66, 268);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 13);
            this.label6.TabIndex = 60;
            this.label6.Text = "Port";
            // 
            // destCombo
            // 
            this.destCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.destCombo.FormattingEnabled = true;
            this.destCombo.Location = new System.Drawing.Point(69, 197);
            this.destCombo.Name = "destCombo";
            this.destCombo.Size = new System.Drawing.Size(335, 21);
            this.destCombo.TabIndex = 3;
            this.toolTips.SetToolTip(this.destCombo, "The device to send the command to,\r\nor set to \'Specified IP Address\' to send the" +
        "\r\ncommand to the IP address entered below");
            this.destCombo.SelectedIndexChanged += new System.EventHandler(this.destCombo_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(66, 181);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 58;
            this.label5.Text = "Send To";
            // 
            // commandEdit
            // 
            this.commandEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandEdit.Location = new System.Drawing.Point(69, 155);
            this.commandEdit.Name = "commandEdit";
            this.commandEdit.Size = new System.Drawing.Size(323, 20);
            this.commandEdit.TabIndex = 2;
            this.toolTips.SetToolTip(this.commandEdit, "The command text sent to the destination device");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 139);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 56;
            this.label1.Text = "Command Text";
            // 
            // descriptionEdit
            // 
            this.descriptionEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionEdit.Location = new System.Drawing.Point(69, 70);
            this.descriptionEdit.MaxLength = 1024;
            this.descriptionEdit.Multiline = true;
            this.descriptionEdit.Name = "descriptionEdit";
            this.descriptionEdit.Size = new System.Drawing.Size(369, 63);
            this.descriptionEdit.TabIndex = 1;
            this.toolTips.SetToolTip(this.descriptionEdit, "The action description");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 54);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 64;
            this.label2.Text = "Description";
            // 
            // ipEdit
            // 
            this.ipEdit.EnabledExtents = new bool[] {
        true,
        true,
        true,
        true};
            this.ipEdit.Extents = new int[] {
        255,
        255,
        255,
        255};
            this.ipEdit.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ipEdit.Location = new System.Drawing.Point(69, 240);
            this.ipEdit.Maximums = new int[] {
        255,
        255,
        255,
        255};
            this.ipEdit.Minimums = new int[] {
        0,
        0,
        0,
        0};
            this.ipEdit.Name = "ipEdit";
            this.ipEdit.Size = new System.Drawing.Size(305, 23);
            this.ipEdit.TabIndex = 4;
            this.toolTips.SetToolTip(this.ipEdit, "The IP address of the destination");
            this.ipEdit.Value = "255.255.255.255";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 310);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 65;
            this.label3.Text = "Protocol";
            // 
            // tcpRadio
            // 
            this.tcpRadio.AutoSize = true;
            this.tcpRadio.Checked = true;
            this.tcpRadio.Location = new System.Drawing.Point(82, 326);
            this.tcpRadio.Name = "tcpRadio";
            this.tcpRadio.Size = new System.Drawing.Size(46, 17);
            this.tcpRadio.TabIndex = 6;
            this.tcpRadio.TabStop = true;
            this.tcpRadio.Text = "TCP";
            this.tcpRadio.UseVisualStyleBackColor = true;
            this.tcpRadio.CheckedChanged += new System.EventHandler(this.tcpRadio_CheckedChanged);
            // 
            // udpRadio
            // 
            this.udpRadio.AutoSize = true;
            this.udpRadio.Location = new System.Drawing.Point(82, 346);
            this.udpRadio.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.udpRadio.Name = "udpRadio";
            this.udpRadio.Size = new System.Drawing.Size(48, 17);
            this.udpRadio.TabIndex = 7;
            this.udpRadio.Text = "UDP";
            this.udpRadio.UseVisualStyleBackColor = true;
            this.udpRadio.CheckedChanged += new System.EventHandler(this.udpRadio_CheckedChanged);
            // 
            // waitTimeLabel
            // 
            this.waitTimeLabel.AutoSize = true;
            this.waitTimeLabel.Enabled = false;
            this.waitTimeLabel.Location = new System.Drawing.Point(66, 369);
            this.waitTimeLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.waitTimeLabel.Name = "waitTimeLabel";
            this.waitTimeLabel.Size = new System.Drawing.Size(55, 13);
            this.waitTimeLabel.TabIndex = 68;
            this.waitTimeLabel.Text = "Wait Time";
            // 
            // waitTimeEdit
            // 
            this.waitTimeEdit.Enabled = false;
            this.waitTimeEdit.Location = new System.Drawing.Point(69, 385);
            this.waitTimeEdit.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.waitTimeEdit.Name = "waitTimeEdit";
            this.waitTimeEdit.Size = new System.Drawing.Size(120, 20);
            this.waitTimeEdit.TabIndex = 8;
            this.waitTimeEdit.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // millisecondsLabel
            // 
            this.millisecondsLabel.AutoSize = true;
            this.millisecondsLabel.Enabled = false;
            this.millisecondsLabel.Location = new System.Drawing.Point(195, 387);
            this.millisecondsLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.millisecondsLabel.Name = "millisecondsLabel";
            this.millisecondsLabel.Size = new System.Drawing.Size(63, 13);
            this.millisecondsLabel.TabIndex = 70;
            this.millisecondsLabel.Text = "milliseconds";
            // 
            // actionBttn
            // 
            this.actionBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.actionBttn.Image = global::Conductor.Properties.Resources.small_black_gear32x16;
            this.actionBttn.Location = new System.Drawing.Point(398, 155);
            this.actionBttn.Name = "actionBttn";
            this.actionBttn.Size = new System.Drawing.Size(40, 20);
            this.actionBttn.TabIndex = 71;
            this.actionBttn.UseVisualStyleBackColor = true;
            this.actionBttn.Click += new System.EventHandler(this.editorBttn_Click);
            // 
            // actionMenu
            // 
            this.actionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayTextItem,
            this.toolStripSeparator1,
            this.storeTextItem,
            this.clearTextItem,
            this.displayStoredText,
            this.toolStripSeparator2,
            this.displayGraphicItem});
            this.actionMenu.Name = "actionMenu";
            this.actionMenu.Size = new System.Drawing.Size(184, 126);
            // 
            // displayTextItem
            // 
            this.displayTextItem.Name = "displayTextItem";
            this.displayTextItem.Size = new System.Drawing.Size(183, 22);
            this.displayTextItem.Text = "Display Text...";
            this.displayTextItem.Click += new System.EventHandler(this.displayTextItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(180, 6);
            // 
            // storeTextItem
            // 
            this.storeTextItem.Name = "storeTextItem";
            this.storeTextItem.Size = new System.Drawing.Size(183, 22);
            this.storeTextItem.Text = "Store Text...";
            this.storeTextItem.Click += new System.EventHandler(this.storeTextItem_Click);
            // 
            // clearTextItem
            // 
            this.clearTextItem.Name = "clearTextItem";
            this.clearTextItem.Size = new System.Drawing.Size(183, 22);
            this.clearTextItem.Text = "Clear Stored Text...";
            this.clearTextItem.Click += new System.EventHandler(this.clearTextItem_Click);
            // 
            // displayStoredText
            // 
            this.displayStoredText.Name = "displayStoredText";
            this.displayStoredText.Size = new System.Drawing.Size(183, 22);
            this.displayStoredText.Text = "Display Stored Text...";
            this.displayStoredText.Click += new System.EventHandler(this.displayStoredText_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(180, 6);
            // 
            // displayGraphicItem
            // 
            this.displayGraphicItem.Name = "displayGraphicItem";
            this.displayGraphicItem.Size = new System.Drawing.Size(183, 22);
            this.displayGraphicItem.Text = "Display Stored Graphic...";
            this.displayGraphicItem.Click += new System.EventHandler(this.displayGraphicItem_Click);
            // 
            // EditCommandActionForm
            // 
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new System.Drawing.Size(450, 455);
            this.Controls.Add(this.actionBttn);
            this.Controls.Add(this.millisecondsLabel);
            this.Controls.Add(this.waitTimeEdit);
            this.Controls.Add(this.waitTimeLabel);
            this.Controls.Add(this.udpRadio);
            this.Controls.Add(this.tcpRadio);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.descriptionEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ipEdit);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.portEdit);
            this.Controls.Add(this.nameEdit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.destCombo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.commandEdit);
            this.Controls.Add(this.cancelBttn);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditCommandActionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Command Action";
            this.Load += new System.EventHandler(this.EditCommandActionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waitTimeEdit)).EndInit();
            this.actionMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox nameEdit;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.Button cancelBttn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox commandEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown portEdit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox destCombo;
        private Solmevo.Utility.IPAddressTextBox ipEdit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox descriptionEdit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton tcpRadio;
        private System.Windows.Forms.RadioButton udpRadio;
        private System.Windows.Forms.Label waitTimeLabel;
        private System.Windows.Forms.NumericUpDown waitTimeEdit;
        private System.Windows.Forms.Label millisecondsLabel;
        private System.Windows.Forms.Button actionBttn;
        private System.Windows.Forms.ContextMenuStrip actionMenu;
        private System.Windows.Forms.ToolStripMenuItem displayTextItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem storeTextItem;
        private System.Windows.Forms.ToolStripMenuItem clearTextItem;
        private System.Windows.Forms.ToolStripMenuItem displayStoredText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem displayGraphicItem;
    }
}
