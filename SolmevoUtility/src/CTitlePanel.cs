/*
 * Panel that paints a flat BackColor fill, or a dark system fill when disabled, then an optional
 * image and a one-line caption. The image is placed ImageIndent pixels from the left and centred
 * vertically, and the caption starts after the image plus TextIndent. Each setter only
 * invalidates; the brushes and text format are made and disposed within each paint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Solmevo.Utility
{
    public class CTitlePanel : System.Windows.Forms.Panel
    {
        private string caption;
        private int captionIndent;
        private Image image;
        private int imageIndent;

        private IContainer components;

        public CTitlePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caption in its own field and shows it in the designer. base.Text is never set.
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

            // The background is filled here with BackColor, over whatever base.OnPaint drew.
            if (this.Enabled)
            {
                using (SolidBrush backgroundBrush = new SolidBrush(BackColor))
                {
                    e.Graphics.FillRectangle(backgroundBrush, this.ClientRectangle);
                }
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.ControlDark, ClientRectangle);
            }

            if (image != null)
            {
                // Drawn at its own size, centred vertically.
                e.Graphics.DrawImage(image, imageIndent, Height / 2 - image.Height / 2);
                // Example: ImageIndent 4, a 16 px wide image and TextIndent 6 put the caption at x
                // = 26. The rectangle's width is not reduced.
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
