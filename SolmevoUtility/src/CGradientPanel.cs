/*
 * Panel that paints its own vertical gradient between two colours, white by default, or a dark
 * system fill when disabled, then an optional image and a caption on top. The image sits
 * ImageIndent pixels from the left and is centred vertically. The caption starts after the image
 * and its own indent, on one line with an ellipsis. Each setter only invalidates: brushes and the
 * text format are created and disposed inside each paint, so nothing is cached.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Solmevo.Utility
{
    public class CGradientPanel : System.Windows.Forms.Panel
    {
        private Color startColour = Color.White;
        private Color endColour = Color.White;

        private string caption;
        private int captionIndent;
        private Image image;
        private int imageIndent;

        private IContainer components;

        public CGradientPanel()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        public CGradientPanel(IContainer Container)
        {
            Container.Add(this);

            InitializeComponent();
            this.DoubleBuffered = true;
        }

        public Color GradientStartColour
        {
            get { return startColour; }
            set
            {
                startColour = value;
                Invalidate();
            }
        }

        public Color GradientEndColor
        {
            get { return endColour; }
            set
            {
                endColour = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Keeps the caption in its own field and shows it in the designer. base.Text is never set,
        /// so the base Panel does not see this value.
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get { return caption; }
            set
            {
                caption = value;
                Invalidate();
            }
        }

        public int TextIndent
        {
            get { return captionIndent; }
            set
            {
                captionIndent = value;
                Invalidate();
            }
        }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Invalidate();
            }
        }

        public int ImageIndent
        {
            get { return imageIndent; }
            set
            {
                imageIndent = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle myRectangle = this.ClientRectangle;

            if (this.Enabled)
            {
                // LinearGradientMode.Vertical runs from startColour at the top to endColour at the
                // bottom of the client area.
                using (System.Drawing.Drawing2D.LinearGradientBrush backgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, this.startColour, this.endColour, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(backgroundBrush, myRectangle);
                }
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.ControlDark, ClientRectangle);
            }

            if (image != null)
            {
                // Drawn at its own size with its top at Height / 2 - image.Height / 2, for example
                // 11 for a 40 px panel and an 18 px image.
                e.Graphics.DrawImage(image, imageIndent, Height / 2 - image.Height / 2);
                // Example: ImageIndent 4, a 16 px wide image and TextIndent 6 put the caption at x
                // = 26. Without an image it starts at TextIndent. The caption rectangle keeps the
                // full client width either way.
                myRectangle.X += image.Width + imageIndent;
            }

            myRectangle.X += captionIndent;

            using (StringFormat textFormat = new StringFormat())
            {
                textFormat.LineAlignment = StringAlignment.Center;
                textFormat.Trimming = StringTrimming.EllipsisCharacter;
                textFormat.FormatFlags = StringFormatFlags.NoWrap;

                using (SolidBrush tempBrush = new SolidBrush(this.ForeColor))
                {
                    e.Graphics.DrawString(caption, Font, tempBrush, myRectangle, textFormat);
                }
            }
        }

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
            components = new Container();
        }
    }
}
