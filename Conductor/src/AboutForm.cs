/*
 * Fills the About dialog's labels with the application's product name, version and the licence
 * text that MainForm.getLicenseState returns.
 */
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            productLabel.Text = Application.ProductName;
            versionLabel.Text = Application.ProductVersion;
            licenseLabel.Text = MainForm.getLicenseState();
        }
    }
}
