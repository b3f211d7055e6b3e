/*
 * Dialog that asks for a storage location number, limited to 1 through 65535, and exposes it as an
 * integer.
 */
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor
{
    public partial class ClearStoredForm : Form
    {
        public int storageLocation {
            get {
                return (int)storageLocationEdit.Value;
            }
        }

        public ClearStoredForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }
    }
}
