using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Solmevo.Utility
{
    /// <summary>
    /// This wants to be a container control.
    /// </summary>
    public partial class DisclosurePanel : CDoubleBufferedPanel
    {
        /// <summary>
        /// The image list index of the image that draws the disclosure triangle in the closed state.
        /// </summary>
        private const int ClosedImageIndex = 0;
        /// <summary>
        /// The image list index of the image that draws the disclosure triangle in the open state.
        /// </summary>
        private const int OpenImageIndex = 1;
        /// <summary>
        /// The spacing (in pixels) between each of the drawm elements on the panel.
        /// </summary>
        private const int Spacing = 4;
        /// <summary>
        /// Pixels added to or removed from the height on each animation tick. With the designer's
        /// 10 ms timer interval, a 21 pixel closed panel opening to 201 pixels takes 6 ticks, about
        /// 60 ms.
        /// </summary>
        private const int animSpeed = 30;

        private bool isOpen = true;
        private bool highlight;
        private string closedCaptionText = "Closed";
        private string openCaptionText = "Open";

        /// <summary>
        /// Creates a new instance of the control. By default the panel is Open.
        /// </summary>
        public DisclosurePanel()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            this.isOpen = true;
            this.highlight = false;

            this.DoubleBuffered = true;

            TextColour = SystemColors.ActiveCaptionText;
            NormalColour = SystemColors.ActiveCaption;
            HighlightColour = SystemColors.GradientActiveCaption;
            EndColour = SystemColors.Control;
        }

        /// <summary>
        /// Sets the open state of the panel without animation.
        /// </summary>
        /// <param name="state">The new state to set the panel to.</param>
        public void setOpenNoAnim(bool state)
        {
            // Stopping the timer first keeps a running animation from resizing the panel after
            // this jump.
            animTimer.Enabled = false;
            if (!state)
            {
                this.Size = this.closedSize;
                this.isOpen = false;
            }
            else
            {
                this.Size = this.openSize;
                this.isOpen = true;
            }
            this.Invalidate();
        }

        /// <summary>
        /// The text shown at the top of the panel when the panel is closed
        /// </summary>
        [Description("The text shown at the top of the panel when the panel is closed.")]
        public string ClosedText
        {
            get { return this.closedCaptionText; }
            set
            {
                this.closedCaptionText = value;
                if (!this.isOpen)
                {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The text shown at the top of the panel when the panel is open
        /// </summary>
        [Description("The text shown at the top of the panel when the panel is open.")]
        public string OpenText
        {
            get { return this.openCaptionText; }
            set
            {
                this.openCaptionText = value;
                if (this.isOpen)
                {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Indicates whether the panel is open.
        /// </summary>
        [Description("Indicates whether the panel is open.")]
        public bool Open
        {
            // The setter assigns isOpen before calling setOpenState, so in the designer isOpen
            // changes here even though setOpenState leaves it alone.
            get { return this.isOpen; }
            set
            {
                this.isOpen = value;
                this.setOpenState(this.isOpen);
            }
        }

        /// <summary>
        /// The size of the panel when it is opened.
        /// </summary>
        [Description("The size of the panel when it is opened.")]
        public Size openSize
        {
            get;
            set;
        }

        /// <summary>
        /// The size of the panel when it is closed.
        /// </summary>
        [Description("The size of the panel when it is closed.")]
        public Size closedSize
        {
            get;
            set;
        }

        public Color TextColour { get; set; }

        public Color NormalColour { get; set; }

        public Color HighlightColour { get; set; }

        public Color EndColour { get; set; }

        /// <summary>
        /// Event raised when the panel opens.
        /// </summary>
        [Description("Event raised when the panel opens.")]
        public event EventHandler DisclosureOpened;

        /// <summary>
        /// Event raised when the panel closes.
        /// </summary>
        [Description("Event raised when the panel closes.")]
        public event EventHandler DisclosureClosed;

        /// <summary>
        /// Recomputes the open height from the lowest child bottom plus twice the bottom margin, so
        /// openSize follows the children's layout. The width stays as it was. For example, a child
        /// at Top 30 with Height 100 and a bottom margin of 3 gives an open height of 136.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            // let this differ from what was originally set in the constructor
            // so we can pick it apart 
            int maxY = 0;
            foreach (Control c in this.Controls)
            {
                if ((c.Top + c.Height) > maxY)
                    maxY = c.Top + c.Height;
            }

            // get the bottom margin
            maxY += this.Margin.Bottom * 2;

            // This overwrites any open height set at design time or in code. Only the width of
            // openSize survives a layout pass.
            this.openSize = new Size(this.openSize.Width, maxY);
        }

        protected override void OnResize(System.EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Invalidate();
        }

        #region Event handlers

        private void disclosureBttn_Click(object sender, EventArgs e)
        {
            if (this.isOpen)
            {
                setOpenState(false);
            }
            else
            {
                setOpenState(true);
            }
        }

        /// <summary>
        /// Only in the designer does resizing record the current size as the open or closed size,
        /// so runtime animation steps never overwrite the stored sizes.
        /// </summary>
        private void DisclosurePanel_Resize(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                if (this.isOpen)
                {
                    this.openSize = this.Size;
                }
                else
                {
                    this.closedSize = this.Size;
                }
            }
        }

        private void DisclosurePanel_Paint(object sender, PaintEventArgs e)
        {
            string s; 
            int imageIndex;
            if (this.isOpen)
            {
                s = this.OpenText;             
                imageIndex = OpenImageIndex;
            }
            else
            {
                s = this.ClosedText;
                imageIndex = ClosedImageIndex;
            }

            Size size = TextRenderer.MeasureText(s, this.Font);
            Rectangle r = new Rectangle(0, 0, Width - 1, size.Height + (Spacing * 2));

            using (SolidBrush endBrush = new SolidBrush(this.EndColour))
            {
                e.Graphics.FillRectangle(endBrush, r);
            }

            // The caption gradient stops 50 pixels short of the right edge, so the area beyond is
            // left in the plain EndColour fill.
            r.Width = Math.Max(1, r.Width - 50);

            Color s1;
            if (this.highlight)
                s1 = this.HighlightColour;
            else
                s1 = this.NormalColour;

            using (LinearGradientBrush b = new LinearGradientBrush(r, s1, this.EndColour,
                LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(b, r);
            }

            using (SolidBrush textBrush = new SolidBrush(this.TextColour))
            {
                e.Graphics.DrawString(s, this.Font, textBrush, Spacing + disclosureImageList.ImageSize.Width, Spacing);
            }
            // This centres the triangle image on the text line. It uses the image width in place
            // of the height, which assumes the images are square.
            int buttonTopLocation = Spacing + size.Height / 2 - disclosureImageList.ImageSize.Width / 2;
            e.Graphics.DrawImage(disclosureImageList.Images[imageIndex], Spacing, buttonTopLocation);

            // draw the end line
            using (LinearGradientBrush b = new LinearGradientBrush(r, 
                SystemColors.ControlDark, this.EndColour, LinearGradientMode.Horizontal))
            {
                // This is a one pixel line across the top, fading from ControlDark into EndColour
                // over the same shortened width as the caption.
                e.Graphics.FillRectangle(b, 0, 0, Width - 50, 1);
            }
        }

        private void DisclosurePanel_MouseLeave(object sender, EventArgs e)
        {
            if (this.highlight)
            {
                this.highlight = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Clicks toggle the panel only inside the caption band, which runs from y 1 to one text
        /// line plus twice Spacing. The band height comes from measuring "M" rather than the
        /// caption text itself.
        /// </summary>
        private void DisclosurePanel_MouseUp(object sender, MouseEventArgs e)
        {
            var fontSize = TextRenderer.MeasureText("M", this.Font);
            if (e.X >= 0 && e.X <= this.Width && e.Y >= 1 && e.Y <= fontSize.Height + (DisclosurePanel.Spacing * 2))
            {
                this.setOpenState(!this.isOpen);
            }
        }

        /// <summary>
        /// Hover highlighting uses the same caption band as MouseUp. The panel repaints only when
        /// the highlight state actually changes.
        /// </summary>
        private void DisclosurePanel_MouseMove(object sender, MouseEventArgs e)
        {
            var fontSize = TextRenderer.MeasureText("M", this.Font);
            if (e.X >= 0 && e.X <= this.Width && e.Y >= 1 && e.Y <= fontSize.Height + (DisclosurePanel.Spacing * 2))
            {
                if (!this.highlight)
                {
                    this.highlight = true;
                    Invalidate();
                }
            }
            else if (this.highlight)
            {
                this.highlight = false;
                Invalidate();           
            }
        }

        /// <summary>
        /// Each tick steps the height toward the target that isOpen names. On reaching or passing
        /// it, the panel snaps to the exact stored size, stops the timer, and raises the opened or
        /// closed event. So the event fires only after an animation, never from setOpenNoAnim.
        /// </summary>
        private void animTimer_Tick(object sender, EventArgs e)
        {
            if (this.isOpen)
            {
                this.Height += animSpeed;
                if (this.Height >= this.openSize.Height)
                {
                    this.animTimer.Enabled = false;
                    this.Size = this.openSize;
                    OnDisclosureOpened(new EventArgs());
                }
            }
            else
            {
                this.Height -= animSpeed;
                if (this.Height <= this.closedSize.Height)
                {
                    this.animTimer.Enabled = false;
                    // The width is restored to the open width first, then overwritten by
                    // closedSize on the next line.
                    this.Width = this.openSize.Width;
                    this.Size = this.closedSize;
                    OnDisclosureClosed(new EventArgs());
                }
            }
        }

        protected virtual void OnDisclosureOpened(EventArgs e)
        {
            if (this.DisclosureOpened != null)
                this.DisclosureOpened(this, e);
        }

        protected virtual void OnDisclosureClosed(EventArgs e)
        {
            if (this.DisclosureClosed != null)
                this.DisclosureClosed(this, e);
        }

        /// <summary>
        /// In the designer the size is applied at once and isOpen is left unchanged. At runtime
        /// isOpen is set first, so the timer ticks move toward the new state. Toggling
        /// mid-animation simply reverses direction from the current height.
        /// </summary>
        private void setOpenState(bool state)
        {
            if (DesignMode)
            {
                if (!state)
                {
                    this.Size = this.closedSize;
                }
                else
                {
                    this.Size = this.openSize;
                }
                Invalidate();
            }
            else
            {
                this.isOpen = state;
                this.animTimer.Enabled = true;
            }
        }

        #endregion
    }
}
