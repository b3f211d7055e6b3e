/*
 * A tool strip that can be enlarged by a whole-number factor. Zoom scales the strip's font and
 * image size, switches every item to a fixed size, and then resizes each item or gives it a new
 * font depending on its kind. The base image size is captured at construction so that the image
 * scale always starts from it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    public class CToolStrip : ToolStrip
    {
        private Size baseImageScale;
        private IContainer components;

        public CToolStrip()
        {
            InitializeComponent();
            sharedConstructor();
        }
        public CToolStrip(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            sharedConstructor();
        }

        private void sharedConstructor()
        {
            this.baseImageScale = this.ImageScalingSize;
        }

        public void Zoom(int factor)
        {
            // A factor of 1 or less leaves the strip unchanged.
            if (factor > 1)
            {
                // The font scales from its current size, so each call multiplies it again.
                // ImageScalingSize instead scales from the stored base size.
                this.Font = new Font(this.Font.FontFamily, this.Font.Size * factor);
                this.ImageScalingSize = new Size(this.baseImageScale.Width*factor, this.baseImageScale.Height*factor);
                // AutoSize is turned off on every item first, so the explicit sizes set in the
                // loop below are not recalculated away.
                foreach (ToolStripItem tsi in this.Items)
                {
                    tsi.AutoSize = false;
                }
                foreach (ToolStripItem tsi in this.Items)
                {
                    // Hosted controls only receive a new font; their size is left as it is.
                    if (tsi is ToolStripControlHost)
                    {
                        (tsi as ToolStripControlHost).Control.Font = new Font(this.Font.FontFamily, this.Font.Size * (factor / 2));
                    }
                    else
                    {
                        // factor / 2 is integer division, so both factor 2 and factor 3 give 1. In
                        // either case, image-and-text items and hosted controls get the strip's
                        // already scaled size.
                        if (tsi.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
                        {
                            tsi.Font = new Font(this.Font.FontFamily, this.Font.Size * (factor / 2));
                        }
                        else
                        {
                            tsi.Font = this.Font;
                        }
                        // The item's current size is multiplied, so a 23-by-22 item becomes
                        // 46-by-44 at factor 2.
                        tsi.Size = new Size(tsi.Size.Width * factor, tsi.Size.Height * factor);
                    }
                }
            }
        }
        /* Clean up any resources beeing used. */
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        
    }
}
