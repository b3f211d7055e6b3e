namespace Conductor
{
    partial class HelpButton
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
            this.helpBttn = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.helpBttn)).BeginInit();
            this.SuspendLayout();
            // 
            // helpBttn
            // 
            this.helpBttn.BackColor = System.Drawing.Color.Transparent;
            this.helpBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpBttn.Image = global::Conductor.Properties.Resources.HelpIcon;
            this.helpBttn.Location = new System.Drawing.Point(0, 0);
            this.helpBttn.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.helpBttn.Name = "helpBttn";
            this.helpBttn.Size = new System.Drawing.Size(32, 32);
            this.helpBttn.TabIndex = 4;
            this.helpBttn.TabStop = false;
            this.toolTip1.SetToolTip(this.helpBttn, "Show help");
            this.helpBttn.MouseLeave += new System.EventHandler(this.helpBttn_MouseLeave);
            this.helpBttn.Click += new System.EventHandler(this.helpBttn_Click);
            this.helpBttn.MouseEnter += new System.EventHandler(this.helpBttn_MouseEnter);
            // 
            // HelpButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.helpBttn);
            this.Name = "HelpButton";
            this.Size = new System.Drawing.Size(32, 32);
            this.Leave += new System.EventHandler(this.HelpButton_Leave);
            this.Enter += new System.EventHandler(this.HelpButton_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.helpBttn)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox helpBttn;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
