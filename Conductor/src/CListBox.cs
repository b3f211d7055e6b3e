/*
 * A list box that can be enlarged by a whole-number factor, scaling its item height and font size
 * from the values it had when it was constructed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solmevo.Utility;


namespace Conductor
{   
    public class CListBox : ListBox
    {
        private int baseItemHeight;
        private float baseFontSize;
        private IContainer components;

        public CListBox()
        {
            InitializeComponent();
            sharedConstructor();
        }
        public CListBox(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            sharedConstructor();
        }

        private void sharedConstructor()
        {
            // The base values are captured once, after InitializeComponent; later changes to Font
            // or ItemHeight are not folded into them.
            this.baseItemHeight = this.ItemHeight;
            this.baseFontSize = this.Font.Size;
        }
        
        /// <summary>
        /// A factor of 1 or less is ignored, so the control cannot be zoomed back down. Scaling
        /// always starts from the base values, so repeated calls do not compound: a base height of
        /// 13 with factor 3 gives 39 each time.
        /// </summary>
        public void Zoom(int factor)
        {
            if (factor>1)
            {
                this.ItemHeight = this.baseItemHeight*factor;
                float newFontSize = this.baseFontSize*factor;
                this.Font = new Font(this.Font.FontFamily, newFontSize);
            }
        }

        /* Clean up any resources beeing used. */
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
            this.components = new System.ComponentModel.Container();
        }
    }
}
