namespace Conductor
{
    partial class IntercomProgressForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntercomProgressForm));
            this.finishBttn = new System.Windows.Forms.Button();
            this.infoLabel = new System.Windows.Forms.Label();
            this.durationTimer = new System.Windows.Forms.Timer(this.components);
            this.micPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.micLevelBar = new System.Windows.Forms.ProgressBar();
            this.clickTalkBttn = new System.Windows.Forms.Button();
            this.pushTalkBttn = new System.Windows.Forms.Button();
            this.micAnimImageList = new System.Windows.Forms.ImageList(this.components);
            this.micAnimTimer = new System.Windows.Forms.Timer(this.components);
            this.destLabel = new System.Windows.Forms.Label();
            this.micAnimPanel = new Solmevo.Utility.CDoubleBufferedPanel(this.components);
            this.micPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // finishBttn
            // 
            this.finishBttn.Location = new System.Drawing.Point(414, 121);
            this.finishBttn.Name = "finishBttn";
            this.finishBttn.Size = new System.Drawing.Size(150, 48);
            this.finishBttn.TabIndex = 2;
            this.finishBttn.TabStop = false;
            this.finishBttn.Text = "Finish";
            this.finishBttn.UseVisualStyleBackColor = true;
            this.finishBttn.Click += new System.EventHandler(this.finishBttn_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(143, 119);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(155, 26);
            this.infoLabel.TabIndex = 2;
            this.infoLabel.Text = "Press the button to talk.\r\nPress Finish to end the session.";
            // 
            // durationTimer
            // 
            this.durationTimer.Interval = 1000;
            this.durationTimer.Tick += new System.EventHandler(this.durationTimer_Tick);
            // 
            // micPanel
            // 
            this.micPanel.Controls.Add(this.label3);
            this.micPanel.Controls.Add(this.micLevelBar);
            this.micPanel.Controls.Add(this.clickTalkBttn);
            this.micPanel.Controls.Add(this.pushTalkBttn);
            this.micPanel.Location = new System.Drawing.Point(148, 43);
            this.micPanel.Name = "micPanel";
            this.micPanel.Size = new System.Drawing.Size(416, 70);
            this.micPanel.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(-3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "PC Microphone";
            // 
            // micLevelBar
            // 
            this.micLevelBar.Location = new System.Drawing.Point(0, 24);
            this.micLevelBar.Name = "micLevelBar";
            this.micLevelBar.Size = new System.Drawing.Size(252, 23);
            this.micLevelBar.TabIndex = 2;
            // 
            // clickTalkBttn
            // 
            this.clickTalkBttn.Location = new System.Drawing.Point(266, 38);
            this.clickTalkBttn.Name = "clickTalkBttn";
            this.clickTalkBttn.Size = new System.Drawing.Size(150, 32);
            this.clickTalkBttn.TabIndex = 1;
            this.clickTalkBttn.TabStop = false;
            this.clickTalkBttn.Text = "Click To Talk";
            this.clickTalkBttn.UseVisualStyleBackColor = true;
            this.clickTalkBttn.Click += new System.EventHandler(this.clickTalkBttn_Click);
            // 
            // pushTalkBttn
            // 
            this.pushTalkBttn.Location = new System.Drawing.Point(266, 0);
            this.pushTalkBttn.Name = "pushTalkBttn";
            this.pushTalkBttn.Size = new System.Drawing.Size(150, 32);
            this.pushTalkBttn.TabIndex = 0;
            this.pushTalkBttn.TabStop = false;
            this.pushTalkBttn.Text = "Push To Talk";
            this.pushTalkBttn.UseVisualStyleBackColor = true;
            this.pushTalkBttn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pushTalkBttn_MouseDown);
            this.pushTalkBttn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pushTalkBttn_MouseUp);
            // 
            // micAnimImageList
            // 
            this.micAnimImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("micAnimImageList.ImageStream")));
            this.micAnimImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.micAnimImageList.Images.SetKeyName(0, "s1.png");
            this.micAnimImageList.Images.SetKeyName(1, "s2.png");
            this.micAnimImageList.Images.SetKeyName(2, "s3.png");
            this.micAnimImageList.Images.SetKeyName(3, "s4.png");
            this.micAnimImageList.Images.SetKeyName(4, "s5.png");
            this.micAnimImageList.Images.SetKeyName(5, "s6.png");
            this.micAnimImageList.Images.SetKeyName(6, "s7.png");
            this.micAnimImageList.Images.SetKeyName(7, "s8.png");
            this.micAnimImageList.Images.SetKeyName(8, "s9.png");
            this.micAnimImageList.Images.SetKeyName(9, "s10.png");
            this.micAnimImageList.Images.SetKeyName(10, "s11.png");
            this.micAnimImageList.Images.SetKeyName(11, "s12.png");
            this.micAnimImageList.Images.SetKeyName(12, "s13.png");
            this.micAnimImageList.Images.SetKeyName(13, "s14.png");
            this.micAnimImageList.Images.SetKeyName(14, "s15.png");
            this.micAnimImageList.Images.SetKeyName(15, "s16.png");
            this.micAnimImageList.Images.SetKeyName(16, "s17.png");
            this.micAnimImageList.Images.SetKeyName(17, "s18.png");
            this.micAnimImageList.Images.SetKeyName(18, "s19.png");
            // 
            // micAnimTimer
            // 
            this.micAnimTimer.Interval = 50;
            this.micAnimTimer.Tick += new System.EventHandler(this.micAnimTimer_Tick);
            // 
            // destLabel
            // 
            this.destLabel.AutoSize = true;
            this.destLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.destLabel.Location = new System.Drawing.Point(143, 9);
            this.destLabel.Name = "destLabel";
            this.destLabel.Size = new System.Drawing.Size(136, 13);
            this.destLabel.TabIndex = 4;
            this.destLabel.Text = "Intercom to: Room 101";
            // 
            // micAnimPanel
            // 
            this.micAnimPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.micAnimPanel.Location = new System.Drawing.Point(12, 2);
            this.micAnimPanel.Name = "micAnimPanel";
            this.micAnimPanel.Size = new System.Drawing.Size(128, 64);
            this.micAnimPanel.TabIndex = 3;
            this.micAnimPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.micAnimPanel_Paint);
            // 
            // IntercomProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(576, 181);
            this.Controls.Add(this.destLabel);
            this.Controls.Add(this.micAnimPanel);
            this.Controls.Add(this.micPanel);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.finishBttn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "IntercomProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Intercom";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IntercomProgressForm_FormClosing);
            this.Load += new System.EventHandler(this.IntercomProgressForm_Load);
            this.Shown += new System.EventHandler(this.IntercomProgressForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IntercomProgressForm_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntercomProgressForm_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.IntercomProgressForm_KeyUp);
            this.micPanel.ResumeLayout(false);
            this.micPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button finishBttn;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Timer durationTimer;
        private System.Windows.Forms.Panel micPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar micLevelBar;
        private System.Windows.Forms.Button clickTalkBttn;
        private System.Windows.Forms.Button pushTalkBttn;
        private System.Windows.Forms.ImageList micAnimImageList;
        private Solmevo.Utility.CDoubleBufferedPanel micAnimPanel;
        private System.Windows.Forms.Timer micAnimTimer;
        private System.Windows.Forms.Label destLabel;
    }
}
