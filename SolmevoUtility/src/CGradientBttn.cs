/*
 * Paints a Button subclass itself: a vertical gradient background and text whose colours depend on
 * the button's state, an optional image at the left, a focus rectangle, a border and a red overlay
 * badge at the right. Brushes and the text and image positions are cached in fields by
 * updateBrushesAndLayout. The constructors, layout and resize events and most property setters
 * call it, so OnPaint only reads the cached values. A click makes the button checked and unchecks
 * each other CGradientBttn in the same parent with the same Group, giving radio-style behaviour.
 * Hover state comes from mouse enter and leave and takes priority over checked state when
 * painting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Solmevo.Utility
{
    public class CGradientBttn : Button
    {
        /// <summary>
        /// Set on mouse enter and cleared on mouse leave. OnPaint tests it before isChecked, so a
        /// hovered checked button shows the highlight colours, not the selected ones.
        /// </summary>
        private bool mouseIsOver = false;
        /// <summary>
        /// Backing field for Checked. OnClick writes it directly after clearing the rest of the
        /// group.
        /// </summary>
        private bool isChecked = false;
        private int textMargin = 0;
        private int imageMargin = 0;

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose(bool).
        /// </summary>
        private IContainer components;

        private Color selectedStartColour;
        /// <summary>
        /// Each colour setter rebuilds every cached brush, not only the one this colour feeds, and
        /// then repaints.
        /// </summary>
        [Description("The gradient start colour when the button is selected/checked.")]
        public Color SelectedStartColour
        {
            get { return selectedStartColour; }
            set
            {
                selectedStartColour = value;
                updateBrushesAndLayout();
                Invalidate();
            }
        }

        private Color selectedEndColour;
        [Description("The gradient end colour when the button is selected/checked.")]
        public Color SelectedEndColour
        {
            get { return selectedEndColour; }
            set
            {
                selectedEndColour = value;
                updateBrushesAndLayout();
                Invalidate();
            }
        }

        private Color selectedForeColour;
        [Description("The text colour when the button is selected/checked.")]
        public Color SelectedForeColour
        {
            get { return selectedForeColour; }
            set
            {
                selectedForeColour = value;
                updateBrushesAndLayout();
                Invalidate();
            }
        }

        private Color highlightStartColour;
        [Description("The gradient start colour when the mouse is hovered over the button.")]
        public Color HighlightStartColour
        {
            get { return highlightStartColour; }
            set
            {
                highlightStartColour = value;
                updateBrushesAndLayout();
                Invalidate();
            }
        }

        private Color highlightEndColour;
        [Description("The gradient end colour when the mouse is hovered over the button.")]
        public Color HighlightEndColour
        {
            get { return highlightEndColour; }
            set
            {
                highlightEndColour = value;
                updateBrushesAndLayout();
                Invalidate();
            }
        }

        private Color highlightForeColour;
        [Description("The Font colour when the mouse is hovered over the button.")]
        public Color HighlightForeColour
        {
            get { return highlightForeColour; }
            set
            {
                highlightForeColour = value;
                updateBrushesAndLayout();
                Invalidate();
            }
        }

        private Color normalStartColour;
        [Description("The gradient start colour when the button is normal state.")]
        public Color NormalStartColour
        {
            get { return normalStartColour; }
            set
            {
                normalStartColour = value;
                updateBrushesAndLayout();
                Invalidate();
            }
        }

        private Color normalEndColour;
        [Description("The gradient end colour when the button is normal state.")]
        public Color NormalEndColour
        {
            get { return normalEndColour; }
            set
            {
                normalEndColour = value;
                updateBrushesAndLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// The border colour is read only when OnPaint creates its pen, so this setter repaints
        /// without rebuilding brushes.
        /// </summary>
        private Color borderColour;
        [Description("The colour of the border around the button, if enabled.")]
        public Color BorderColour
        {
            get { return borderColour; }
            set
            {
                borderColour = value;
                Invalidate();
            }
        }

        private bool drawBorder = false;
        [Description("Whether to draw a border around the button.")]
        public bool DrawBorder
        {
            get { return drawBorder; }
            set
            {
                drawBorder = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Buttons in one parent that share this value form a group: a click leaves only the
        /// clicked one checked. Every button starts in group 0, so ungrouped buttons under one
        /// parent all share a group.
        /// </summary>
        [Description("The group the button belongs to.")]
        public int Group { get; set; }

        /// <summary>
        /// Distance in pixels from the left edge to the image. Together with the image width and
        /// TextMargin it sets how far the text rectangle is shifted right.
        /// </summary>
        [Description("The margin between the image and the left side of the button.")]
        public int ImageMargin
        {
            get { return imageMargin; }
            set
            {
                imageMargin = value;
                updateBrushesAndLayout();
                Invalidate();
            }
        }

        [Description("The margin between the image and the text.")]
        public int TextMargin
        {
            get { return textMargin; }
            set
            {
                textMargin = value;
                updateBrushesAndLayout();
                Invalidate();
            }
        }

        private bool showOverlay;
        /// <summary>
        /// The overlay settings are read only in OnPaint, so their setters just repaint.
        /// </summary>
        [Description(" Whether to show the overlay text.")]
        public bool ShowOverlay
        {
            get { return showOverlay; }
            set
            {
                showOverlay = value;
                Invalidate();
            }
        }

        private string overlayText;
        [Description("The overlay text.")]
        public string OverlayText
        {
            get { return overlayText; }
            set
            {
                overlayText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// One cached brush per paint state. Each is disposed and replaced on every rebuild.
        /// </summary>
        private LinearGradientBrush normalGradientBrush;
        private LinearGradientBrush selectedGradientBrush;
        private LinearGradientBrush highlightGradientBrush;
        private LinearGradientBrush disabledGradientBrush;
        private SolidBrush selectedTextBrush;
        private SolidBrush highlightTextBrush;
        private SolidBrush textBrush;

        /// <summary>
        /// Worked out in updateBrushesAndLayout. imageLocation is meaningful only while Image is
        /// set.
        /// </summary>
        private Rectangle textLocation;
        private Point imageLocation;

        /// <summary>
        /// Built in setDefaultColours: left-aligned, vertically centred, one line, an ellipsis on
        /// overflow, and the character after an ampersand drawn underlined.
        /// </summary>
        private StringFormat textFormat;

        /// <summary>
        /// Colours and the text format must exist before the first brush rebuild, so
        /// setDefaultColours runs before updateBrushesAndLayout.
        /// </summary>
        public CGradientBttn()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);

            setDefaultColours();
            Group = 0;

            updateBrushesAndLayout();
        }

        /// <summary>
        /// Adds the button to the given container first, so the container disposes it along with
        /// its other components. Setup then matches the parameterless constructor.
        /// </summary>
        public CGradientBttn(IContainer Container)
        {
            Container.Add(this);

            InitializeComponent();
            AppTheme.SetThemeFont(this);

            Group = 0;

            setDefaultColours();
            updateBrushesAndLayout();
        }

        /// <summary>
        /// Setting the current value does nothing. A change only repaints and leaves other buttons
        /// in the group alone, unlike a click.
        /// </summary>
        [Description("Whether the button is checked/highlighted.")]
        public new bool Checked
        {
            get { return isChecked; }

            set
            {
                if (value != isChecked)
                {
                    isChecked = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Layout and resize both rebuild, so the gradients span the current client size and the
        /// text rectangle follows it.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            updateBrushesAndLayout();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            updateBrushesAndLayout();
        }
        
        private void updateBrushesAndLayout()
        {
            // A gradient brush cannot be built from an empty rectangle, so each side is at least 1.
            Rectangle brushRect = new Rectangle(ClientRectangle.X, ClientRectangle.Y,
                                                Math.Max(1, ClientRectangle.Width),
                                                Math.Max(1, ClientRectangle.Height));

            if (normalGradientBrush != null)
            {
                normalGradientBrush.Dispose();
            }
            // An angle of 90 degrees runs each gradient from its start colour at the top to its
            // end colour at the bottom.
            normalGradientBrush = new LinearGradientBrush(brushRect, normalStartColour, normalEndColour, 90f);

            if (selectedGradientBrush != null)
            {
                selectedGradientBrush.Dispose();
            }
            selectedGradientBrush = new LinearGradientBrush(brushRect, selectedStartColour, selectedEndColour, 90f);

            if (highlightGradientBrush != null)
            {
                highlightGradientBrush.Dispose();
            }
            highlightGradientBrush = new LinearGradientBrush(brushRect, highlightStartColour, highlightEndColour, 90f);

            if (disabledGradientBrush != null)
            {
                disabledGradientBrush.Dispose();
            }
            disabledGradientBrush = new LinearGradientBrush(brushRect, SystemColors.ControlLight, SystemColors.Control, 90f);

            if (selectedTextBrush != null)
            {
                selectedTextBrush.Dispose();
            }
            selectedTextBrush = new SolidBrush(selectedForeColour);

            if (highlightTextBrush != null)
            {
                highlightTextBrush.Dispose();
            }
            highlightTextBrush = new SolidBrush(highlightForeColour);

            if (textBrush != null)
            {
                textBrush.Dispose();
            }
            // Takes ForeColor as it is at rebuild time, so a later ForeColor change shows only
            // after the next layout, resize or property change.
            textBrush = new SolidBrush(ForeColor);

            // With no image, the text uses the whole client area.
            textLocation = ClientRectangle;

            // Example: Height 30, a 16 by 16 image and both margins at 8 give an image corner of
            // (8, 7) and a totalRight of 32, so the text starts 32 px in and is 32 px narrower.
            if (Image != null)
            {
                imageLocation.X = imageMargin;
                imageLocation.Y = Height / 2 - Image.Height / 2;

                int totalRight = imageMargin + Image.Width + textMargin;

                textLocation.Offset(totalRight, 0);
                textLocation.Width -= totalRight;
            }
        }

        /// <summary>
        /// Paints one background and text pair, chosen in priority order: disabled, hovered,
        /// checked, normal. The focus rectangle, image, border and overlay are then drawn on top in
        /// that order.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The disabled state uses system colours, a flat control fill and grey text, and
            // ignores the custom colours.
            if (!Enabled)
            {
                e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
                e.Graphics.DrawString(Text, Font, SystemBrushes.GrayText, textLocation, textFormat);
            }
            else if (mouseIsOver)
            {
                e.Graphics.FillRectangle(highlightGradientBrush, ClientRectangle);
                e.Graphics.DrawString(Text, Font, highlightTextBrush, textLocation, textFormat);
            }
            else if (isChecked)
            {
                e.Graphics.FillRectangle(selectedGradientBrush, ClientRectangle);
                e.Graphics.DrawString(Text, Font, selectedTextBrush, textLocation, textFormat);
            }
            else
            {
                e.Graphics.FillRectangle(normalGradientBrush, ClientRectangle);
                e.Graphics.DrawString(Text, Font, textBrush, textLocation, textFormat);
            }

            if (Enabled && Focused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
            }

            // Drawn at its own size at the cached position, not scaled to the button.
            if (Image != null)
            {
                e.Graphics.DrawImageUnscaled(Image, imageLocation);
            }

            if (drawBorder)
            {
                // The 2 px pen is centred on an outline set one pixel in from each side, so the
                // stroke runs along the control's edges.
                using (Pen penBorder = new Pen(borderColour, 2))
                {
                    e.Graphics.DrawRectangle(penBorder, new Rectangle(1, 1, Width - 2, Height - 2));
                }
            }

            // Show overlay
            if (showOverlay && overlayText != null && overlayText != "")
            {
                // The badge is sized from the measured overlay text.
                Size textSize = TextRenderer.MeasureText(overlayText, Font);

                if (!textSize.IsEmpty)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                    // The badge is the text size plus 10 px in width and 5 px in height, placed 10
                    // px from the right edge and centred vertically. Example: 30 by 15 text on a
                    // 40 px high button gives a 40 by 20 badge at x = Width - 50, y = 10.
                    Rectangle textRect = new Rectangle(this.Width - (textSize.Width + 10) - 10,
                                                       this.Height / 2 - (textSize.Height + 5) / 2,
                                                       textSize.Width + 10,
                                                       textSize.Height + 5);

                    using (SolidBrush tempBrush = new SolidBrush(Color.Red))
                    {
                        GraphicsAdditions.FillRoundRect(e.Graphics, tempBrush, textRect, 10);
                    }

                    // This local format centres the text both ways inside the badge, unlike the
                    // left-aligned field used for the caption.
                    using (SolidBrush tempBrush = new SolidBrush(Color.White))using (StringFormat textFormat = new StringFormat())
                    {
                        textFormat.LineAlignment = StringAlignment.Center;
                        textFormat.Alignment = StringAlignment.Center;
                        textFormat.Trimming = StringTrimming.EllipsisCharacter;
                        textFormat.FormatFlags = StringFormatFlags.NoWrap;
                        e.Graphics.DrawString(overlayText, Font, tempBrush, textRect, textFormat);
                    }
                }
            }
        }

        /// <summary>
        /// The base call comes first, so Click handlers see the previous checked state. A click on
        /// a button that is already checked leaves it checked. Otherwise the group is cleared
        /// first, and the loop also visits this still-unchecked button, so setting isChecked
        /// afterwards is what keeps it checked.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
 	        base.OnClick(e);
            
            if (!isChecked)
            {
                deselectOtherButtons();
                isChecked = true;
                Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseIsOver = true;

        }

        protected override void OnMouseLeave(EventArgs e)
        {
	        base.OnMouseLeave(e);

            mouseIsOver = false;
        }

        /// <summary>
        /// Writes the fields directly, so no brush is rebuilt for each value. The normal gradient
        /// starts flat in the control's BackColor as it is at construction, and the hover colours
        /// are lightened copies of the selected colours.
        /// </summary>
        private void setDefaultColours()
        {
            normalStartColour = BackColor;
            normalEndColour = normalStartColour;

            selectedStartColour = SystemColors.GradientActiveCaption;
            selectedEndColour = SystemColors.ActiveCaption;

            highlightStartColour = ControlPaint.Light(selectedStartColour);
            highlightEndColour = ControlPaint.Light(selectedEndColour);

            highlightForeColour = Color.White;
            selectedForeColour = Color.White;

            textFormat = new StringFormat();
            textFormat.LineAlignment = StringAlignment.Center;
            textFormat.Trimming = StringTrimming.EllipsisCharacter;
            textFormat.FormatFlags = StringFormatFlags.NoWrap;
            textFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

            borderColour = Color.DimGray;

            imageMargin = 8;
            textMargin = 8;
        }

        /// <summary>
        /// Walks all of the parent's controls, this button included, and unchecks each
        /// CGradientBttn in the same Group through the Checked setter, so each one that changes
        /// repaints. With no parent, nothing is cleared.
        /// </summary>
        private void deselectOtherButtons()
        {
            if (Parent != null && Parent.Controls != null)
            {
                foreach (Control ctrl in Parent.Controls)
                {
                    if (ctrl is CGradientBttn && (ctrl as CGradientBttn).Group == Group)
                    {
                        (ctrl as CGradientBttn).Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the component container only when called from Dispose(); the base then disposes
        /// the control.
        /// </summary>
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
