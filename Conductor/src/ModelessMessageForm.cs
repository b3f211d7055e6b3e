using System;
using System.Drawing;
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor
{
    /// <summary>
    /// Notice shown without blocking the main window (MainForm.showMessageNotification); the
    /// caller closes it from code, or the user closes it with its button.
    /// </summary>
    public partial class ModelessMessageForm : Form
    {
        public ModelessMessageForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        public Image boxImage
        {
            get { return pictureBox.Image; }
            set { pictureBox.Image = value; }
        }

        public string labelText
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
