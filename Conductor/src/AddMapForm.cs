using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Asks for a map name and an image file. After OK, mapImage holds a copy of the image, so
    /// the file is not kept open.
    /// </summary>
    public partial class AddMapForm : Form
    {
        public AddMapForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        public string mapName
        {
            get { return nameEdit.Text.Trim(); }
            set { nameEdit.Text = value; }
        }

        public Bitmap mapImage { get; set; }

        private void browseBttn_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                fileEdit.Text = openFileDialog.FileName;
                // The file name is offered as the map name until the user types one.
                if (mapName == "")
                    mapName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
            }
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (mapName == "")
            {
                Dialogs.error(Resources.err_MapNameRequired, nameEdit);
                return;
            }
            try
            {
                using (Image img = Image.FromFile(fileEdit.Text.Trim()))
                    mapImage = new Bitmap(img);
            }
            catch (Exception)
            {
                Dialogs.error(Resources.err_CannotLoadImageFromFile, fileEdit);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
