/*
 * A panel that draws one event as a coloured card: a title strip showing time and name, then an
 * audio line, then either a trigger line or a zones line. Each text, colour and selection property
 * stores its value and calls Invalidate, so OnPaint redraws everything from the stored fields.
 * Selection changes only the strip fill and the border. Dragging is a flag plus a start point, set
 * and cleared by callers through startDragging and stopDragging.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor
{    
    public class CEventPanel : Panel
    {
        private static Color defaultBodyColour = ControlPaint.Light(Color.Blue);
        private static Color selectedBorderColour = Color.Red;

        // internal event properties
        private Boolean isSelected;
        private String eventName;
        private String eventTime;
        private String audioSequenceName;
        private String triggerName;
        private String zones;

        // dragging properties
        private bool dragging;
        /// <summary>
        /// Set by startDragging and left unchanged by stopDragging, so the last start point stays
        /// readable after a drag ends.
        /// </summary>
        public Point dragStartPoint;

        // drawing properties
        private Color baseColour;
        /// <summary>
        /// Derived from baseColour with ControlPaint.Light, both in setDefaults and in the colour
        /// setter; it fills the body and, when unselected, the title strip.
        /// </summary>
        private Color bodyColour;
        private Color textColour = Color.White;
        /// <summary>
        /// Created in setDefaults: it centres each text line vertically in its rectangle, never
        /// wraps, and ends over-long text with an ellipsis.
        /// </summary>
        private StringFormat fmt;

        private IContainer components;
        
        // external properties
        public String EventName
        {
            get { return this.eventName; }
            set
            {
                this.eventName = value;
                this.Invalidate();
            }
        }
        public String EventTime
        {
            get { return eventTime; }
            set
            {
                this.eventTime = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The setter lightens the base colour for the body, then picks the text colour for
        /// contrast against that body. GetBrightness returns a value from 0 to 1, so a body
        /// brighter than 0.75 gets darkened text and any other body gets white text.
        /// </summary>
        public Color colour
        {
            get { return baseColour; }
            set {
                this.baseColour = value;
                this.bodyColour = ControlPaint.Light(this.baseColour);

                if (this.bodyColour.GetBrightness() > 0.75)
                {
                    this.textColour = ControlPaint.DarkDark(this.textColour);
                }
                else
                {
                    this.textColour = Color.White;
                }
                this.Invalidate();
            }
        }

        public String AudioSequenceName
        {
            get { return audioSequenceName; }
            set
            {
                this.audioSequenceName = value;
                this.Invalidate();
            }
        }
        public String TriggerName
        {
            get { return triggerName; }
            set
            {
                this.triggerName = value;
                this.Invalidate();
            }
        }
        public String Zones
        {
            get { return zones; }
            set
            {
                this.zones = value;
                this.Invalidate();
            }
        }
        public Boolean Selected
        {
            get { return this.isSelected; }
            set
            {
                this.isSelected = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Read-only; only startDragging and stopDragging change the flag behind it.
        /// </summary>
        public Boolean isDragging
        {
            get { return this.dragging; }
        }

        /// <summary>
        /// The lightened blue that setDefaults also produces for a new panel's body.
        /// </summary>
        public static Color defaultColour
        {
            get { return CEventPanel.defaultBodyColour; }
        }

        // standard constructors
        public CEventPanel()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            // Keeps the theme's font family but fixes the size at 8 points, replacing whatever
            // size the theme set.
            this.Font = new Font(this.Font.FontFamily, 8);
            // Double buffering avoids flicker from the repaint that every property setter
            // triggers.
            this.DoubleBuffered = true;
            // Colours and the string format must be in place before the first paint.
            setDefaults();
        }

        public CEventPanel(IContainer container)
        {
            // Registering with the container ties this panel's disposal to the container's.
            container.Add(this);

            InitializeComponent();
            AppTheme.SetThemeFont(this);
            this.Font = new Font(this.Font.FontFamily, 8);
            setDefaults();
        }

        public void startDragging(Point startPoint)
        {
            this.dragging = true;
            this.dragStartPoint = startPoint;
        }

        public void stopDragging()
        {
            this.dragging = false;
        }
            

        private void setDefaults()
        {
            // set some sensible default startup values
            BackColor = SystemColors.Window;
            baseColour = Color.Blue;
            bodyColour = ControlPaint.Light(baseColour);
            isSelected = false;
            fmt = new StringFormat();
            fmt.LineAlignment = StringAlignment.Center;
            fmt.FormatFlags = StringFormatFlags.NoWrap;
            fmt.Trimming = StringTrimming.EllipsisCharacter;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            
            // make some brushes, pens and various bits and pieces to draw with
            Brush titleBarBgBrush;
            Brush textBrush = new SolidBrush(textColour);
            SolidBrush bodyBushBrush = new SolidBrush(bodyColour);
            Pen borderPen;
            Rectangle panelRectangle = this.ClientRectangle;
            Rectangle titleBarRectangle = this.ClientRectangle;
            // The title strip is the top third of the client area; at a height of 60 the strip is
            // 20 pixels tall.
            titleBarRectangle.Height = this.Height/3;

            // A selected event gets a strip in the full base colour and a 2-pixel red border. An
            // unselected one gets a strip in the body colour, so it blends into the body, and a
            // 1-pixel border in the base colour.
            if (this.isSelected)
            {
                // selected event
                titleBarBgBrush = new SolidBrush(baseColour);
                borderPen = new Pen(selectedBorderColour, 2);
            }
            else
            {
                // not-selected event
                titleBarBgBrush = new SolidBrush(bodyColour);
                borderPen = new Pen(baseColour, 1);
            }

            // draw the control
            e.Graphics.FillRectangle(bodyBushBrush, panelRectangle);                // background
            e.Graphics.FillRectangle(titleBarBgBrush, titleBarRectangle);           // title strip
            e.Graphics.DrawRectangle(borderPen, panelRectangle);                    // overall border

            // draw the main event name, time, sequence, trigger and zone
            titleBarRectangle.X += 6;
            titleBarRectangle.Y += 1;
            e.Graphics.DrawString(this.eventTime + ": " + this.eventName, this.Font, textBrush, titleBarRectangle, fmt);

            titleBarRectangle.Y += 17;
            e.Graphics.DrawString("Audio: "+audioSequenceName, this.Font, textBrush, titleBarRectangle, fmt);

            titleBarRectangle.Y += 17;
            // Zones are shown only when the trigger name is exactly the empty string. A null
            // trigger name also passes this test and draws "Trigger: " with nothing after it.
            if (triggerName != "")
            {
                e.Graphics.DrawString("Trigger: " + this.triggerName, this.Font, textBrush, titleBarRectangle, fmt);
            }
            else
            {
                e.Graphics.DrawString("Zones: " + this.zones, this.Font, textBrush, titleBarRectangle, fmt);
            }

            // A new set of brushes and a pen is made on every paint, so each must be released here
            // to free its GDI+ handle.
            titleBarBgBrush.Dispose();
            textBrush.Dispose();
            bodyBushBrush.Dispose();
            borderPen.Dispose();
        }


        /* Clean up any resources beeing used. */
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call, the one case where the managed
            // container may still be released.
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
