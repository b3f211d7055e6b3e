using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor
{
    /// <summary>
    /// Asks for the values of a display device's "display stored text or graphic" command.
    /// </summary>
    public partial class DisplayStoredForm : Form
    {
        public int screen
        {
            get { return (int)screenEdit.Value; }
        }

        public int storageLocation
        {
            get { return (int)storageLocationEdit.Value; }
        }

        public int priority
        {
            get { return (int)priorityEdit.Value; }
        }

        public int timeout
        {
            get { return (int)timeoutEdit.Value; }
        }

        public DisplayStoredForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }
    }
}
