/*
 * Shows one of two images in a PictureBox: the glow image while the pointer is over the control,
 * and the normal image otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    /// <summary>
    /// Clickable image that shows ImageGlow while the mouse is over it.
    /// </summary>
    public class CImageButton : PictureBox
    {
        private Image image;
        private Image imageGlow;
        private bool hover;

        /// <summary>
        /// Adding the button to the form's container means the form's components.Dispose also
        /// disposes it.
        /// </summary>
        public CImageButton(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Hides PictureBox.Image, so the normal image is kept in its own field while base.Image
        /// holds only the image now drawn.
        /// </summary>
        public new Image Image
        {
            get { return image; }
            set { image = value; showImage(); }
        }

        public Image ImageGlow
        {
            get { return imageGlow; }
            set { imageGlow = value; showImage(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            showImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            showImage();
            base.OnMouseLeave(e);
        }

        private void showImage()
        {
            // With no glow image set, the normal image stays in place while hovering.
            base.Image = (hover && imageGlow != null) ? imageGlow : image;
        }
    }
}
