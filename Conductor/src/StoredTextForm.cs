using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor
{
    /// <summary>
    /// Asks for the text and storage location of a display device's "store text" command.
    /// </summary>
    public partial class StoredTextForm : Form
    {
        public string message
        {
            get { return messageEdit.Text; }
        }

        public int storageLocation
        {
            get { return (int)storageLocationEdit.Value; }
        }

        public StoredTextForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }
    }
}
