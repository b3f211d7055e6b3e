namespace Conductor
    {
    partial class EditTemplateEventForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            this.okBttn = new System.Windows.Forms.Button();
            this.cancelBttn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.timePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.sequenceCombo = new System.Windows.Forms.ComboBox();
            this.zonesLabel = new System.Windows.Forms.Label();
            this.repeatPanel = new System.Windows.Forms.Panel();
            this.repeatCountEdit = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.repeatMinutesLabel = new System.Windows.Forms.Label();
            this.repeatEdit = new System.Windows.Forms.NumericUpDown();
            this.repeatLabel = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.zonesList = new Conductor.ZoneListControl();
            this.editTriggersBttn = new System.Windows.Forms.Button();
            this.triggerCombo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.nameEdit = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.colourButton = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.repeatPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repeatCountEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatEdit)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okBttn
            // 
            this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBttn.Location = new System.Drawing.Point(182, 436);
            this.okBttn.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 8;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            // 
            // cancelBttn
            // 
            this.cancelBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBttn.Location = new System.Drawing.Point(263, 436);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(75, 23);
            this.cancelBttn.TabIndex = 9;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 51);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Time";
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Conductor.Properties.Resources.schedule_event;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 42;
            this.pictureBox.TabStop = false;
            // 
            // timePicker
            // 
            this.timePicker.CustomFormat = "HH:mm:ss";
            this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timePicker.Location = new System.Drawing.Point(69, 67);
            this.timePicker.Name = "timePicker";
            this.timePicker.ShowUpDown = true;
            this.timePicker.Size = new System.Drawing.Size(102, 20);
            this.timePicker.TabIndex = 0;
            this.toolTips.SetToolTip(this.timePicker, "The time the event will occur");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-3, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 48;
            this.label2.Text = "Audio Sequence";
            // 
            // sequenceCombo
            // 
            this.sequenceCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sequenceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sequenceCombo.FormattingEnabled = true;
            this.sequenceCombo.Location = new System.Drawing.Point(0, 16);
            this.sequenceCombo.Name = "sequenceCombo";
            this.sequenceCombo.Size = new System.Drawing.Size(269, 21);
            this.sequenceCombo.TabIndex = 3;
            this.toolTips.SetToolTip(this.sequenceCombo, "The audio sequence for the event");
            this.sequenceCombo.SelectedIndexChanged += new System.EventHandler(this.sequenceCombo_SelectedIndexChanged);
            // 
            // zonesLabel
            // 
            this.zonesLabel.AutoSize = true;
            this.zonesLabel.Location = new System.Drawing.Point(-3, 43);
            this.zonesLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.zonesLabel.Name = "zonesLabel";
            this.zonesLabel.Size = new System.Drawing.Size(37, 13);
            this.zonesLabel.TabIndex = 50;
            this.zonesLabel.Text = "Zones";
            // 
            // repeatPanel
            // 
            this.repeatPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.repeatPanel.Controls.Add(this.repeatCountEdit);
            this.repeatPanel.Controls.Add(this.label4);
            this.repeatPanel.Controls.Add(this.repeatMinutesLabel);
            this.repeatPanel.Controls.Add(this.repeatEdit);
            this.repeatPanel.Controls.Add(this.repeatLabel);
            this.repeatPanel.Location = new System.Drawing.Point(69, 93);
            this.repeatPanel.Name = "repeatPanel";
            this.repeatPanel.Size = new System.Drawing.Size(269, 80);
            this.repeatPanel.TabIndex = 54;
            // 
            // repeatCountEdit
            // 
            this.repeatCountEdit.Location = new System.Drawing.Point(0, 58);
            this.repeatCountEdit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.repeatCountEdit.Name = "repeatCountEdit";
            this.repeatCountEdit.Size = new System.Drawing.Size(102, 20);
            this.repeatCountEdit.TabIndex = 2;
            this.toolTips.SetToolTip(this.repeatCountEdit, "If not zero, this number of new events will \r\nbe created, each separated by Repeat Period\r\nminutes");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(-3, 42);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 57;
            this.label4.Text = "Repeat Count";
            // 
            // repeatMinutesLabel
            // 
            this.repeatMinutesLabel.AutoSize = true;
            this.repeatMinutesLabel.Location = new System.Drawing.Point(108, 18);
            this.repeatMinutesLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.repeatMinutesLabel.Name = "repeatMinutesLabel";
            this.repeatMinutesLabel.Size = new System.Drawing.Size(43, 13);
            this.repeatMinutesLabel.TabIndex = 56;
            this.repeatMinutesLabel.Text = "minutes";
            // 
            // repeatEdit
            // 
            this.repeatEdit.Location = new System.Drawing.Point(0, 16);
            this.repeatEdit.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.repeatEdit.Name = "repeatEdit";
            this.repeatEdit.Size = new System.Drawing.Size(102, 20);
            this.repeatEdit.TabIndex = 1;
            this.toolTips.SetToolTip(this.repeatEdit, "Specifies the time period that separates the range \r\nof events that is created if the Repeat Count is \r\ngreater than zero.\r\n");
            this.repeatEdit.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // repeatLabel
            // 
            this.repeatLabel.AutoSize = true;
            this.repeatLabel.Location = new System.Drawing.Point(-3, 0);
            this.repeatLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.repeatLabel.Name = "repeatLabel";
            this.repeatLabel.Size = new System.Drawing.Size(75, 13);
            this.repeatLabel.TabIndex = 54;
            this.repeatLabel.Text = "Repeat Period";
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.Controls.Add(this.zonesList);
            this.mainPanel.Controls.Add(this.editTriggersBttn);
            this.mainPanel.Controls.Add(this.triggerCombo);
            this.mainPanel.Controls.Add(this.label5);
            this.mainPanel.Controls.Add(this.sequenceCombo);
            this.mainPanel.Controls.Add(this.label2);
            this.mainPanel.Controls.Add(this.zonesLabel);
            this.mainPanel.Location = new System.Drawing.Point(69, 179);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(269, 246);
            this.mainPanel.TabIndex = 55;
            // 
            // zonesList
            // 
            this.zonesList.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.zonesList.Location = new System.Drawing.Point(0, 59);
            this.zonesList.Name = "zonesList";
            this.zonesList.Size = new System.Drawing.Size(269, 141);
            this.zonesList.TabIndex = 53;
            // 
            // editTriggersBttn
            // 
            this.editTriggersBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editTriggersBttn.Location = new System.Drawing.Point(234, 220);
            this.editTriggersBttn.Name = "editTriggersBttn";
            this.editTriggersBttn.Size = new System.Drawing.Size(35, 23);
            this.editTriggersBttn.TabIndex = 52;
            this.editTriggersBttn.Text = "...";
            this.toolTips.SetToolTip(this.editTriggersBttn, "Add/Edit Triggers");
            this.editTriggersBttn.UseVisualStyleBackColor = true;
            this.editTriggersBttn.Click += new System.EventHandler(this.editTriggersBttn_Click);
            // 
            // triggerCombo
            // 
            this.triggerCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCombo.DropDownHeight = 110;
            this.triggerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.triggerCombo.FormattingEnabled = true;
            this.triggerCombo.IntegralHeight = false;
            this.triggerCombo.Location = new System.Drawing.Point(0, 222);
            this.triggerCombo.Name = "triggerCombo";
            this.triggerCombo.Size = new System.Drawing.Size(228, 21);
            this.triggerCombo.TabIndex = 5;
            this.toolTips.SetToolTip(this.triggerCombo, "A trigger to execute when the event\r\noccurs. Choose 'No trigger' if no\r\ntrigger is needed.");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(-3, 206);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 51;
            this.label5.Text = "Trigger Script";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 56;
            this.label3.Text = "Name";
            // 
            // nameEdit
            // 
            this.nameEdit.Location = new System.Drawing.Point(69, 25);
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Size = new System.Drawing.Size(224, 20);
            this.nameEdit.TabIndex = 57;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(296, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 58;
            this.label6.Text = "Colour";
            // 
            // colourButton
            // 
            this.colourButton.Location = new System.Drawing.Point(299, 25);
            this.colourButton.Name = "colourButton";
            this.colourButton.Size = new System.Drawing.Size(39, 20);
            this.colourButton.TabIndex = 59;
            this.colourButton.UseVisualStyleBackColor = true;
            this.colourButton.Click += new System.EventHandler(this.colourButton_Click);
            this.colourButton.Paint += new System.Windows.Forms.PaintEventHandler(this.colourButton_Paint);
            // 
            // EditTemplateEventForm
            // 
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new System.Drawing.Size(350, 471);
            this.Controls.Add(this.colourButton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nameEdit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.repeatPanel);
            this.Controls.Add(this.timePicker);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTemplateEventForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Event";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.repeatPanel.ResumeLayout(false);
            this.repeatPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repeatCountEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatEdit)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        #endregion

        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.Button cancelBttn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.DateTimePicker timePicker;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox sequenceCombo;
        private System.Windows.Forms.Label zonesLabel;
        private System.Windows.Forms.Panel repeatPanel;
        private System.Windows.Forms.Label repeatMinutesLabel;
        private System.Windows.Forms.NumericUpDown repeatEdit;
        private System.Windows.Forms.Label repeatLabel;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.NumericUpDown repeatCountEdit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox triggerCombo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox nameEdit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button colourButton;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button editTriggersBttn;
        private ZoneListControl zonesList;
        }
    }
