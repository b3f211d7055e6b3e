/*
 * Returns the screen, message, priority and timeout entered in the dialog through getter-only
 * properties, casting each numeric field's decimal value to int.
 */
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor
{
    /// <summary>
    /// Asks for the values of a display device's "display text" command (EditCommandActionForm).
    /// </summary>
    public partial class DisplayTextForm : Form
    {
        public int screen
        {
            get { return (int)screenEdit.Value; }
        }

        public string message
        {
            // The text is returned untrimmed, so spaces typed at either end are kept.
            get { return messageEdit.Text; }
        }

        public int priority
        {
            get { return (int)priorityEdit.Value; }
        }

        public int timeout
        {
            get { return (int)timeoutEdit.Value; }
        }

        public DisplayTextForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }
    }
}
