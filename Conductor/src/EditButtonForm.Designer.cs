using System.Windows.Forms;
namespace Conductor {
    partial class EditButtonForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.okBttn = new System.Windows.Forms.Button();
            this.cancelBttn = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.captionEdit = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.descriptionEdit = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.audioSequenceCombo = new System.Windows.Forms.ComboBox();
            this.audioSeqLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.imageList32 = new System.Windows.Forms.ImageList(this.components);
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.confirmCheck = new System.Windows.Forms.CheckBox();
            this.allZonesCheck = new System.Windows.Forms.CheckBox();
            this.triggerCombo = new System.Windows.Forms.ComboBox();
            this.editTriggersBttn = new System.Windows.Forms.Button();
            this.iconCombo = new System.Windows.Forms.ComboBox();
            this.categoryCombo = new System.Windows.Forms.ComboBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailListCombo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // okBttn
            // 
            this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBttn.Location = new System.Drawing.Point(146, 423);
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
            this.cancelBttn.Location = new System.Drawing.Point(227, 423);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(75, 23);
            this.cancelBttn.TabIndex = 9;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Conductor.Properties.Resources.edit_bell_button;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 32;
            this.pictureBox.TabStop = false;
            // 
            // captionEdit
            // 
            this.captionEdit.Location = new System.Drawing.Point(69, 28);
            this.captionEdit.MaxLength = 50;
            this.captionEdit.Name = "captionEdit";
            this.captionEdit.Size = new System.Drawing.Size(233, 20);
            this.captionEdit.TabIndex = 0;
            this.toolTips.SetToolTip(this.captionEdit, "The text that appears on the button");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "Caption";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 54);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Description";
            // 
            // descriptionEdit
            // 
            this.descriptionEdit.AcceptsReturn = true;
            this.descriptionEdit.Location = new System.Drawing.Point(69, 70);
            this.descriptionEdit.MaxLength = 1024;
            this.descriptionEdit.Multiline = true;
            this.descriptionEdit.Name = "descriptionEdit";
            this.descriptionEdit.Size = new System.Drawing.Size(233, 60);
            this.descriptionEdit.TabIndex = 1;
            this.toolTips.SetToolTip(this.descriptionEdit, "Text that appears in the button tool tip");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 198);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Category";
            // 
            // audioSequenceCombo
            // 
            this.audioSequenceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audioSequenceCombo.FormattingEnabled = true;
            this.audioSequenceCombo.Location = new System.Drawing.Point(69, 257);
            this.audioSequenceCombo.Name = "audioSequenceCombo";
            this.audioSequenceCombo.Size = new System.Drawing.Size(233, 21);
            this.audioSequenceCombo.TabIndex = 4;
            this.toolTips.SetToolTip(this.audioSequenceCombo, "The audio sequence the button plays");
            // 
            // audioSeqLabel
            // 
            this.audioSeqLabel.AutoSize = true;
            this.audioSeqLabel.Location = new System.Drawing.Point(66, 241);
            this.audioSeqLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.audioSeqLabel.Name = "audioSeqLabel";
            this.audioSeqLabel.Size = new System.Drawing.Size(125, 13);
            this.audioSeqLabel.TabIndex = 39;
            this.audioSeqLabel.Text = "Audio Sequence To Play";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(66, 136);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "Icon";
            // 
            // imageList32
            // 
            this.imageList32.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList32.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList32.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // confirmCheck
            // 
            this.confirmCheck.AutoSize = true;
            this.confirmCheck.Location = new System.Drawing.Point(69, 369);
            this.confirmCheck.Name = "confirmCheck";
            this.confirmCheck.Size = new System.Drawing.Size(111, 17);
            this.confirmCheck.TabIndex = 6;
            this.confirmCheck.Text = "Confirm Activation";
            this.toolTips.SetToolTip(this.confirmCheck, "The user is asked to confirm before\r\nthe audio is started.");
            this.confirmCheck.UseVisualStyleBackColor = true;
            // 
            // allZonesCheck
            // 
            this.allZonesCheck.AutoSize = true;
            this.allZonesCheck.Location = new System.Drawing.Point(69, 392);
            this.allZonesCheck.Name = "allZonesCheck";
            this.allZonesCheck.Size = new System.Drawing.Size(121, 17);
            this.allZonesCheck.TabIndex = 7;
            this.allZonesCheck.Text = "Output To All Zones";
            this.toolTips.SetToolTip(this.allZonesCheck, "The sound is output to all zones.\r\nThe zone selection dialog will \r\nnot be shown.");
            this.allZonesCheck.UseVisualStyleBackColor = true;
            // 
            // triggerCombo
            // 
            this.triggerCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.triggerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.triggerCombo.FormattingEnabled = true;
            this.triggerCombo.Location = new System.Drawing.Point(69, 342);
            this.triggerCombo.Name = "triggerCombo";
            this.triggerCombo.Size = new System.Drawing.Size(192, 21);
            this.triggerCombo.TabIndex = 47;
            this.toolTips.SetToolTip(this.triggerCombo, "A trigger to execute when the button\r\nis pressed. Choose \'No trigger\' if no\r\ntrigg" +
        "er is needed.");
            // 
            // editTriggersBttn
            // 
            this.editTriggersBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editTriggersBttn.Location = new System.Drawing.Point(267, 341);
            this.editTriggersBttn.Name = "editTriggersBttn";
            this.editTriggersBttn.Size = new System.Drawing.Size(35, 23);
            this.editTriggersBttn.TabIndex = 54;
            this.editTriggersBttn.Text = "...";
            this.toolTips.SetToolTip(this.editTriggersBttn, "Add/Edit Triggers");
            this.editTriggersBttn.UseVisualStyleBackColor = true;
            this.editTriggersBttn.Click += new System.EventHandler(this.editTriggersBttn_Click);
            // 
            // iconCombo
            // 
            this.iconCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.iconCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iconCombo.ItemHeight = 34;
            this.iconCombo.Location = new System.Drawing.Point(69, 152);
            this.iconCombo.Name = "iconCombo";
            this.iconCombo.Size = new System.Drawing.Size(71, 40);
            this.iconCombo.TabIndex = 2;
            this.iconCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.iconCombo_DrawItem);
            // 
            // categoryCombo
            // 
            this.categoryCombo.FormattingEnabled = true;
            this.categoryCombo.Location = new System.Drawing.Point(69, 214);
            this.categoryCombo.Name = "categoryCombo";
            this.categoryCombo.Size = new System.Drawing.Size(233, 21);
            this.categoryCombo.TabIndex = 3;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(66, 284);
            this.emailLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(60, 13);
            this.emailLabel.TabIndex = 45;
            this.emailLabel.Text = "Send Email";
            // 
            // emailListCombo
            // 
            this.emailListCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.emailListCombo.FormattingEnabled = true;
            this.emailListCombo.Location = new System.Drawing.Point(69, 299);
            this.emailListCombo.Name = "emailListCombo";
            this.emailListCombo.Size = new System.Drawing.Size(233, 21);
            this.emailListCombo.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(66, 326);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 46;
            this.label4.Text = "Trigger Script";
            // 
            // EditButtonForm
            // 
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new System.Drawing.Size(314, 458);
            this.Controls.Add(this.editTriggersBttn);
            this.Controls.Add(this.triggerCombo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.emailListCombo);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.allZonesCheck);
            this.Controls.Add(this.confirmCheck);
            this.Controls.Add(this.categoryCombo);
            this.Controls.Add(this.iconCombo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.audioSequenceCombo);
            this.Controls.Add(this.audioSeqLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.descriptionEdit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.captionEdit);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditButtonForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Button";
            this.Load += new System.EventHandler(this.EditButtonForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.Button cancelBttn;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.TextBox captionEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox descriptionEdit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox audioSequenceCombo;
        private System.Windows.Forms.Label audioSeqLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ImageList imageList32;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.ComboBox iconCombo;
        private System.Windows.Forms.ComboBox categoryCombo;
        private System.Windows.Forms.CheckBox confirmCheck;
        private CheckBox allZonesCheck;
        private Label emailLabel;
        private ComboBox emailListCombo;
        private Label label4;
        private ComboBox triggerCombo;
        private Button editTriggersBttn;
    }
}
