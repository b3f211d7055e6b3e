/*
 * Shows a help icon that swaps between three variants of its image as the mouse and keyboard focus
 * move over it, and opens the help file's keyword index for helpKeyword on click. The constructor
 * builds the variants from the designer-assigned image, so it must run after InitializeComponent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    public partial class HelpButton : UserControl
    {
        Image originalImage;
        Image glowImage;
        Image focusImage;
        public string helpKeyword { get; set; }
        public HelpButton()
        {
            InitializeComponent();

            // Each state gets its own clone, so drawing on one copy leaves the others unchanged.
            originalImage = (Image)helpBttn.Image.Clone();
            glowImage = (Image)helpBttn.Image.Clone();
            Graphics glowShader = Graphics.FromImage(glowImage);
            SolidBrush glowBrush = new SolidBrush(Color.FromArgb(75, Color.White));
            // Draws a translucent white oval inset 2 pixels on every side to form the hover glow.
            glowShader.FillEllipse(glowBrush, new Rectangle(2, 2, glowImage.Width - 4, glowImage.Height - 4));
            focusImage = (Image)helpBttn.Image.Clone();
            Graphics focusShader = Graphics.FromImage(focusImage);
            glowBrush = new SolidBrush(Color.FromArgb(35, Color.White));
            // Lower alpha than the hover glow (35 versus 75), so the focus cue is fainter.
            focusShader.FillEllipse(glowBrush, new Rectangle(2, 2, glowImage.Width - 4, glowImage.Height - 4));
        }


        private void helpBttn_MouseEnter(object sender, System.EventArgs e)
        {
            helpBttn.Image = glowImage;
        }

        private void helpBttn_MouseLeave(object sender, System.EventArgs e)
        {
            // Falls back to the focus look rather than the plain image while the control still has
            // focus.
            if (!Focused)
                helpBttn.Image = originalImage;
            else
                helpBttn.Image = focusImage;
        }

        private void helpBttn_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, Properties.Resources.HelpFileName, HelpNavigator.KeywordIndex, helpKeyword);
        }

        private void HelpButton_Enter(object sender, System.EventArgs e)
        {
            helpBttn.Image = focusImage;
        }

        private void HelpButton_Leave(object sender, System.EventArgs e)
        {
            helpBttn.Image = originalImage;
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // Skipped until the constructor has cloned the image; after that, the control keeps
            // the image's pixel size whatever the scale factor.
            if (originalImage != null)
            {
                Width = originalImage.Width;
                Height = originalImage.Height;
            }
        }
    }
}
