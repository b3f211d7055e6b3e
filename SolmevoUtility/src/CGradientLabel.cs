/*
 * Paints a Label with a vertical gradient from a lighter colour at the top to BackColor at the
 * bottom, or a dark system fill when disabled. Its text is drawn indented, vertically centred and
 * on one line. The gradient brush is cached: it is rebuilt on layout and when BackColor,
 * BackColourLight or TextIndent change, and OnPaint only fills with it. The base image properties
 * are hidden from the designer and replaced with plain stored values, so no image is painted.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solmevo.Utility
{
    public class CGradientLabel : Label
    {
        private LinearGradientBrush backBrush;

        private StringFormat textFormat;

        private int indent;

        private Color backColourLight;

        private IContainer components;

        #region Image stuff

        /// <summary>
        /// These shadow the Label image members with auto-properties that nothing here reads.
        /// </summary>
        [Browsable(false)]
        public new Image Image { get; set; }

        [Browsable(false)]
        public new int ImageIndex { get; set; }

        [Browsable(false)]
        public new Image ImageKey { get; set; }

        [Browsable(false)]
        public new ImageList ImageList { get; set; }

        #endregion

        public Color BackColourLight
        {
            get
            {
                return backColourLight;
            }

            set
            {
                backColourLight = value;
                updateBackgroundBrush();
                this.Invalidate();
            }
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                base.BackColor = value;
                updateBackgroundBrush();
                this.Invalidate();
            }
        }

        public bool useColourScheme { get; set; }

        public int TextIndent
        {
            get { return indent; }
            set
            {
                indent = value;
                updateBackgroundBrush();
                Invalidate();
            }
        }
        
        public CGradientLabel()
        {
            InitializeComponent();

            useColourScheme = true;
            this.DoubleBuffered = true;

            setDefaults();
        }

        public CGradientLabel(IContainer container)
        {
            container.Add(this);
            InitializeComponent();

            useColourScheme = true;
            this.DoubleBuffered = true;

            setDefaults();
        }

        private void setDefaults()
        {
            indent = 0;
            // The light colour is derived once, from BackColor at construction. A later BackColor
            // change keeps this colour unless BackColourLight is also set.
            backColourLight = ControlPaint.Light(BackColor);

            textFormat = new StringFormat();
            textFormat.LineAlignment = StringAlignment.Center;
            textFormat.Trimming = StringTrimming.EllipsisCharacter;
            textFormat.FormatFlags = StringFormatFlags.NoWrap;

            updateBackgroundBrush();
        }
        

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            updateBackgroundBrush();
        }

        /// <summary>
        /// The brush rectangle is 5 px wider than the client area, matching what OnPaint fills: a
        /// 100 by 20 label gets a 105 by 20 gradient. A brush is built only when the widened size
        /// is positive, since a gradient brush needs a non-empty rectangle.
        /// </summary>
        private void updateBackgroundBrush()
        {
            Rectangle rect = this.ClientRectangle;
            rect.Width += 5;

            if (backBrush != null)
            {
                backBrush.Dispose();
            }

            if(rect.Width > 0 && rect.Height > 0)
            {
                backBrush = new LinearGradientBrush(rect, backColourLight, BackColor, 90f);
            }            
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = this.ClientRectangle;
            rect.Width += 5;

            if (this.Enabled)
            {
                e.Graphics.FillRectangle(backBrush, rect);
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.ControlDark, rect);
            }

            // The text starts indent pixels in but keeps the widened rectangle's full width.
            Rectangle layout = rect;
            layout.X += indent;
            
            // The text brush is made for each paint, so ForeColor changes show at once.
            using (SolidBrush tempBrush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.DrawString(Text, Font, tempBrush, layout, textFormat);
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
