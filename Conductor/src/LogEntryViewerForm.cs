using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor
{
    /// <summary>
    /// Detail of one log entry; DiagView.showSelectedLog fills the public controls.
    /// </summary>
    public partial class LogEntryViewerForm : Form
    {
        public LogEntryViewerForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }
    }
}
