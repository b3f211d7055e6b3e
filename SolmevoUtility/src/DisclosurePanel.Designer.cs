namespace Solmevo.Utility
{
    partial class DisclosurePanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList disclosureImageList;
        private System.Windows.Forms.Timer animTimer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisclosurePanel));
            this.disclosureImageList = new System.Windows.Forms.ImageList(this.components);
            this.animTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // disclosureImageList
            // 
            this.disclosureImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("disclosureImageList.ImageStream")));
            this.disclosureImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.disclosureImageList.Images.SetKeyName(0, "disclosure_closed_white.png");
            this.disclosureImageList.Images.SetKeyName(1, "disclosure_open_white.png");
            this.disclosureImageList.Images.SetKeyName(2, "disclosure_closed.png");
            this.disclosureImageList.Images.SetKeyName(3, "disclosure_open.png");
            // 
            // animTimer
            // 
            this.animTimer.Interval = 10;
            this.animTimer.Tick += new System.EventHandler(this.animTimer_Tick);
            // 
            // DisclosurePanel
            // 
            this.Size = new System.Drawing.Size(74, 21);
            this.MouseLeave += new System.EventHandler(this.DisclosurePanel_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DisclosurePanel_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DisclosurePanel_MouseMove);
            this.Resize += new System.EventHandler(this.DisclosurePanel_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DisclosurePanel_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
