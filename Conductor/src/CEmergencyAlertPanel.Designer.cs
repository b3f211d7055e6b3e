namespace Conductor {
    partial class CEmergencyAlertPanel {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer generated code
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            stopBttn = new Solmevo.Utility.CGradientBttn(components);
            label = new Solmevo.Utility.CGradientLabel(components);
            SuspendLayout();
            // 
            // stopBttn
            // 
            stopBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            stopBttn.BackColor = System.Drawing.Color.Silver;
            stopBttn.BorderColour = System.Drawing.Color.DimGray;
            stopBttn.Checked = false;
            stopBttn.DrawBorder = true;
            stopBttn.Group = 0;
            stopBttn.HighlightEndColour = System.Drawing.Color.FromArgb(43, 122, 255);
            stopBttn.HighlightStartColour = System.Drawing.Color.FromArgb(111, 175, 255);
            stopBttn.Image = global::Conductor.Properties.Resources.stop16;
            stopBttn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            stopBttn.ImageMargin = 8;
            stopBttn.Location = new System.Drawing.Point(541, 4);
            stopBttn.Name = "stopBttn";
            stopBttn.NormalEndColour = System.Drawing.SystemColors.Control;
            stopBttn.NormalStartColour = System.Drawing.Color.White;
            stopBttn.SelectedEndColour = System.Drawing.SystemColors.ActiveCaption;
            stopBttn.SelectedForeColour = System.Drawing.Color.White;
            stopBttn.SelectedStartColour = System.Drawing.SystemColors.GradientActiveCaption;
            stopBttn.Size = new System.Drawing.Size(78, 36);
            stopBttn.TabIndex = 1;
            stopBttn.Text = "Stop";
            stopBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            stopBttn.TextMargin = 8;
            stopBttn.UseVisualStyleBackColor = false;
            stopBttn.Click += new System.EventHandler(stopBttn_Click);
            // 
            // label
            // 
            label.BackColor = System.Drawing.Color.FromArgb(180, 0, 0);
            label.BackColourLight = System.Drawing.Color.Red;
            label.Dock = System.Windows.Forms.DockStyle.Fill;
            label.ForeColor = System.Drawing.Color.White;
            label.Location = new System.Drawing.Point(0, 0);
            label.Name = "label";
            label.Size = new System.Drawing.Size(622, 45);
            label.TabIndex = 0;
            label.Text = "Emergency Alert in Progress";
            label.TextIndent = 16;
            // 
            // CEmergencyAlertPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            Controls.Add(stopBttn);
            Controls.Add(label);
            Name = "CEmergencyAlertPanel";
            Size = new System.Drawing.Size(622, 45);
            Load += new System.EventHandler(CEmergencyAlertPanel_Load);
            ResumeLayout(false);
        }

        #endregion

        private Solmevo.Utility.CGradientLabel label;
        private Solmevo.Utility.CGradientBttn stopBttn;
    }
}
