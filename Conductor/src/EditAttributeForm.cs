using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using Solmevo.Utility;



namespace Conductor
{
    public partial class EditAttributeForm : Form
    {
        private bool editing = false;
        private string originalName;


        public EditAttributeForm()
        {
            InitializeComponent();

            AppTheme.SetThemeFont(this);
        }


        /// <summary>
        /// Trimmed, so a name of only spaces counts as empty.
        /// </summary>
        public string attrName { get{ return nameEdit.Text.Trim();  } }

        public Color attrColour { get{ return colourButton.ForeColor;  } }


        /// <summary>
        /// Initializes the form and shows the window modally to add a new attribute.
        /// </summary>
        /// <returns>Dialog result from the window.</returns>
        public DialogResult add(IWin32Window parent)
        {
            pictureBox.Image = Conductor.Properties.Resources.add_attr;

            Text = Conductor.Properties.Resources.cap_AddAttribute;

            // Get the default colour from the options
            int lastColourArgb = SystemOptions.value(SysOptKeys.LastAttributeColour, Color.YellowGreen.ToArgb());

            colourButton.ForeColor = Color.FromArgb(lastColourArgb);

            return ShowDialog(parent);
        }


        /// <summary>
        /// Initializes the form and shows the window modally to edit an existing attribute.
        /// </summary>
        /// <returns>Dialog result from the window.</returns>
        public DialogResult edit(IWin32Window parent, AttributeInfo attr)
        {
            editing = true;
            originalName = attr.name;

            nameEdit.Text = attr.name;
            colourButton.ForeColor = attr.colour;

            return ShowDialog(parent);
        }


        private void okBttn_Click(object sender, EventArgs e)
        {
            if (attrName == "")
            {
                Dialogs.error(Conductor.Properties.Resources.err_AttributeNameRequired, nameEdit);

                return;
            }


            // Skip the uniqueness check when an edit keeps its name, or the attribute would clash
            // with itself. The comparison is case-sensitive on the trimmed text.
            if (!editing || (editing && (attrName != originalName)))
            {
                if (DB.attributeExists(attrName))
                {
                    Dialogs.error(Conductor.Properties.Resources.err_AttributeNameAlreadyExists, nameEdit);

                    return;
                }
            }

            // Remembered only on acceptance, for both add and edit; add() reads it back as the
            // starting colour.
            SystemOptions.setValue(SysOptKeys.LastAttributeColour, attrColour.ToArgb());

            // The OK button has no DialogResult of its own, so only this line closes the dialog;
            // each earlier return leaves it open for correction.
            DialogResult = DialogResult.OK;
        }


        private void colourButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = colourButton.ForeColor;

            if (colorDialog.ShowDialog(this) == DialogResult.OK)
                colourButton.ForeColor = colorDialog.Color;
        }


        // Prevent the system button theme from setting the text colour
        private void colourButton_Paint(object sender, PaintEventArgs e)
        {
            Rectangle bounds = (sender as Button).Bounds;

            // Without visual styles (Mono) the renderer throws; the button keeps its own background.
            if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
                new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Button.PushButton.Normal).DrawBackground(e.Graphics, bounds);


            // Draw the colour ball
            int diameter = bounds.Height - 14;

            Rectangle rc = new Rectangle(bounds.Width / 2 - diameter / 2, bounds.Height / 2 - diameter / 2, diameter, diameter);

            SmoothingMode oldSm = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            using (SolidBrush sb = new SolidBrush((sender as Button).ForeColor))
                e.Graphics.FillEllipse(sb, rc);

            // Restore the previous mode so later painting on this Graphics is not antialiased.
            e.Graphics.SmoothingMode = oldSm;
        }
    }
} // namespace Conductor
