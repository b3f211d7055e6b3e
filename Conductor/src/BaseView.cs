/*
 * Provides a base header strip for views: an icon, a heading label, a centred title image and two
 * optional buttons that open the maps form or toggle the notes panel on the main form. The
 * constructor applies the theme font, hides each button that AppOptions turns off, and enlarges
 * the heading font. Layout passes each header control to WinFormsHelper.centreInParent, and header
 * resizes re-place the title image horizontally. Load reads the real screen DPI into dpi, which
 * scales the gap the title image must keep from the heading.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;
namespace Conductor
{
    public class BaseView : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Panel headerPanel;
        protected Label headingLabel;
        protected PictureBox iconBox;
        private ToolTip toolTip1;
        protected CImageButton toggleInfoViewBttn;
        protected CImageButton showMapsBttn;
        private PictureBox titleImage;

        /// <summary>
        /// Stays 96 until Load reads the display's DPI, so any positioning before Load uses an
        /// unscaled 20-pixel gap.
        /// </summary>
        float dpi = 96;

        /// <summary>
        /// Standard View base class initialization
        /// </summary>
        public BaseView()
        {
            InitializeComponent();

            if (!DesignMode)
                Solmevo.Utility.AppTheme.SetThemeFont(this);

            if (!AppOptions.showInfoButton)
                toggleInfoViewBttn.Hide();

            if (!AppOptions.showMapsButton)
                showMapsBttn.Hide();

            // Font Override
            headingLabel.Font = new System.Drawing.Font(headingLabel.Font.FontFamily, headingLabel.Font.Size + 2);
        }

        private void headerPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void infoToggleBttn_Click(object sender, EventArgs e)
        {
            // Only the first open MainForm found is toggled; if none is open, the click does
            // nothing.
            foreach (Form f in Application.OpenForms)
                if (f is Conductor.MainForm)
                {
                    (f as MainForm).toggleInfoPanel();
                    break;
                }
        }

        private void showMapsBttn_Click(object sender, EventArgs e)
        {
            // mapsView is disposed as soon as ShowMaps returns.
            using (ViewMapForm mapsView = new ViewMapForm())
            {

                // Views that implement HotspotNotificationListener are registered to receive
                // hotspot selections from the maps form.
                if (this is HotspotNotificationListener)
                    mapsView.hotspotSelectionListener = this as HotspotNotificationListener;

                mapsView.ShowMaps(this);
            }

        }

        /// <summary>
        /// Center all controls contained in 'headerPanel'
        /// </summary>
        private void BaseView_Layout(object sender, LayoutEventArgs e)
        {
            foreach (Control control in headerPanel.Controls)
                WinFormsHelper.centreInParent(control, true, false);
            // With the designer sizes, a 46-pixel header and 46-pixel image give Top = floor(23 -
            // 23) = 0; the image height is halved with integer division.
            titleImage.Top = (int)Math.Floor(headerPanel.Height / 2.0 - titleImage.Height / 2);
        }

        public void positionTitleImage()
        {
            titleImage.Left = (int)Math.Floor(headerPanel.Width / 2.0 - titleImage.Width / 2);
            int titleRight = headingLabel.Left + headingLabel.Width;
            // With the designer sizes, Left = floor(294.5 - 64) = 230 and the heading ends at 44 +
            // 101 = 145; at 96 DPI the gap is 20, so 230 > 165 and the image shows. At 144 DPI the
            // gap becomes 30.
            titleImage.Visible = titleImage.Left > titleRight + (20.0 * (dpi / 96.0));
        }

        private void headerPanel_SizeChanged(object sender, EventArgs e)
        {
            positionTitleImage();
        }

        private void BaseView_Load(object sender, EventArgs e)
        {
            using (Graphics g = this.CreateGraphics())
            {
                // adjust for high dpi displays
                dpi = g.DpiX;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.headerPanel = new Panel();
            this.titleImage = new PictureBox();
            this.showMapsBttn = new CImageButton(this.components);
            this.toggleInfoViewBttn = new CImageButton(this.components);
            this.headingLabel = new Label();
            this.iconBox = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.SuspendLayout();
            //
            // headerPanel
            //
            this.headerPanel.BackColor = Color.FromArgb(0, 74, 97);
            this.headerPanel.Controls.Add(this.titleImage);
            this.headerPanel.Controls.Add(this.showMapsBttn);
            this.headerPanel.Controls.Add(this.toggleInfoViewBttn);
            this.headerPanel.Controls.Add(this.headingLabel);
            this.headerPanel.Controls.Add(this.iconBox);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new Size(589, 46);
            this.headerPanel.TabIndex = 4;
            this.headerPanel.SizeChanged += new EventHandler(this.headerPanel_SizeChanged);
            this.headerPanel.Paint += new PaintEventHandler(this.headerPanel_Paint);
            //
            // titleImage
            //
            this.titleImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.titleImage.Image = Resources.FRLogoTitle;
            this.titleImage.Location = new Point(169, 0);
            this.titleImage.Name = "titleImage";
            this.titleImage.Size = new Size(128, 46);
            this.titleImage.SizeMode = PictureBoxSizeMode.CenterImage;
            this.titleImage.TabIndex = 12;
            this.titleImage.TabStop = false;
            //
            // showMapsBttn
            //
            this.showMapsBttn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.showMapsBttn.BackColor = Color.Transparent;
            this.showMapsBttn.Image = Resources.mapview32;
            this.showMapsBttn.ImageGlow = Resources.mapview_glow32;
            this.showMapsBttn.Location = new Point(509, 7);
            this.showMapsBttn.Margin = new Padding(0);
            this.showMapsBttn.Name = "showMapsBttn";
            this.showMapsBttn.Size = new Size(32, 32);
            this.showMapsBttn.TabIndex = 11;
            this.toolTip1.SetToolTip(this.showMapsBttn, "Show the maps and images view");
            this.showMapsBttn.Click += new EventHandler(this.showMapsBttn_Click);
            //
            // toggleInfoViewBttn
            //
            this.toggleInfoViewBttn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.toggleInfoViewBttn.BackColor = Color.Transparent;
            this.toggleInfoViewBttn.Image = Resources.info32;
            this.toggleInfoViewBttn.ImageGlow = Resources.info_glow32;
            this.toggleInfoViewBttn.Location = new Point(548, 7);
            this.toggleInfoViewBttn.Margin = new Padding(0);
            this.toggleInfoViewBttn.Name = "toggleInfoViewBttn";
            this.toggleInfoViewBttn.Size = new Size(32, 32);
            this.toggleInfoViewBttn.TabIndex = 10;
            this.toolTip1.SetToolTip(this.toggleInfoViewBttn, "Show/Hide Text Notes Panel");
            this.toggleInfoViewBttn.Click += new EventHandler(this.infoToggleBttn_Click);
            //
            // headingLabel
            //
            this.headingLabel.AutoSize = true;
            this.headingLabel.BackColor = Color.Transparent;
            this.headingLabel.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.headingLabel.ForeColor = Color.White;
            this.headingLabel.Location = new Point(44, 14);
            this.headingLabel.Name = "headingLabel";
            this.headingLabel.Size = new Size(101, 18);
            this.headingLabel.TabIndex = 0;
            this.headingLabel.Text = "Heading Label";
            //
            // iconBox
            //
            this.iconBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.iconBox.BackColor = Color.Transparent;
            this.iconBox.Location = new Point(6, 7);
            this.iconBox.Name = "iconBox";
            this.iconBox.Size = new Size(32, 32);
            this.iconBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.iconBox.TabIndex = 1;
            this.iconBox.TabStop = false;
            //
            // BaseView
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.headerPanel);
            this.Name = "BaseView";
            this.Size = new Size(589, 462);
            this.Load += new EventHandler(this.BaseView_Load);
            this.Layout += new LayoutEventHandler(this.BaseView_Layout);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
