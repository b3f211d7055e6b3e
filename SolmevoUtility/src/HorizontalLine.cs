using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Solmevo.Utility
{
    /// <summary>
    /// Draws a horizontal line according to the style.
    /// </summary>
    public class HorizontalLine : System.Windows.Forms.Control
    {
        private int lineWidth;
        private LineStyle style;
        private System.ComponentModel.IContainer components = null;

        public enum LineStyle
        {
            Single, Bevelled
        }

        /// <summary>
        /// The style of the line. Single draws
        /// a single line in the ForeColor, Bevelled draws a recessed line using the
        /// System Control Light and Dark colours
        /// </summary>
        [Description("The style of the line. Single draws a single line in the ForeColor, Bevelled draws a recessed line using the System Control Light and Dark colours")]
        public LineStyle Style
        {
            get { return this.style; }
            set { this.style = value; Invalidate(); }
        }

        /// <summary>
        /// The width of the line.
        /// </summary>
        [Description("The width of the line.")]
        public int LineWidth
        {
            get { return this.lineWidth; }
            set { this.lineWidth = value; Invalidate(); }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HorizontalLine()
        {
            InitializeComponent();

            this.lineWidth = 1;
            this.style = LineStyle.Single;
        }

        /// <summary>
        /// Single draws one line in ForeColor centred vertically. Bevelled draws a ControlDark line
        /// lineWidth pixels above centre and a ControlLightLight line on the centre, which gives
        /// the recessed look. For example, a Height of 10 and a lineWidth of 1 put the lines at y 4
        /// and y 5.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            
            if (this.style == LineStyle.Single)
            {
                int centreY = Height / 2;
                // The pen width is LineWidth, so a value of 0 or less follows GDI+ pen rules
                // rather than any check made here.
                using (Pen p = new Pen(this.ForeColor, lineWidth))
                {
                    pe.Graphics.DrawLine(p, 0, centreY, this.Width, centreY);
                }
            }
            else
            {
                // A lineWidth larger than half the Height pushes the dark line above the top of
                // the control, where it is clipped.
                int y = Height / 2 - lineWidth;
                using (Pen p = new Pen(SystemColors.ControlDark, lineWidth))
                {
                    pe.Graphics.DrawLine(p, 0, y, Width, y);
                }
                y += lineWidth;
                using (Pen p = new Pen(SystemColors.ControlLightLight, lineWidth))
                {
                    pe.Graphics.DrawLine(p, 0, y, Width, y);
                }
            }
        }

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

        /// <summary>
        /// A container is created so the Dispose override has components to release.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
