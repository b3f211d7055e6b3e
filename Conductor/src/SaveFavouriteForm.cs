/*
 * Dialog that asks for a favourite's name; OK closes it only when the trimmed name is non-empty,
 * and the caller then reads favouriteName.
 */
using System;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    public partial class SaveFavouriteForm : Form
    {
        public SaveFavouriteForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        public string favouriteName
        {
            get { return nameEdit.Text.Trim(); }
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty, because favouriteName trims.
            if (favouriteName == "")
            {
                Dialogs.error(Resources.err_FavouriteNameRequired, nameEdit);
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
