using System;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Edits the name, zones, attributes, intercom control GPO and port of one discovered device,
    /// or everything except the name of several (multiEdit). Nothing is saved here; the wizard
    /// copies the values into its rows.
    /// </summary>
    public partial class CreateDevicesWizardEditDeviceForm : Form
    {
        private bool multi;

        public CreateDevicesWizardEditDeviceForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        /// <summary>
        /// Hides the name, which stays unchanged when several devices are edited at once.
        /// </summary>
        public bool multiEdit
        {
            get { return multi; }
            set
            {
                multi = value;
                nameLabel.Visible = !value;
                nameEdit.Visible = !value;
            }
        }

        public string deviceName
        {
            get { return nameEdit.Text.Trim(); }
            set { nameEdit.Text = value; }
        }

        /// <summary>
        /// The getter builds a new list, so the caller may clear the list it passed in and refill
        /// it from this one.
        /// </summary>
        public ZoneInfoList zones
        {
            get { return zonesList.zones; }
            set { zonesList.zones = value; }
        }

        public AttributeInfoList attributes
        {
            get { return attrsList.attributes; }
            set { attrsList.attributes = value; }
        }

        public int gpo
        {
            get { return gpoCombo.SelectedIndex + 1; }
            set { gpoCombo.SelectedIndex = value == 1 ? 0 : 1; }
        }

        public int itcPort
        {
            get { return (int)portEdit.Value; }
            set { portEdit.Value = Math.Max(portEdit.Minimum, Math.Min(portEdit.Maximum, value)); }
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (!multiEdit && deviceName == "")
            {
                Dialogs.error(Resources.err_DeviceNameRequired, nameEdit);
                return;
            }
            if (zonesList.zones.Count == 0)
            {
                Dialogs.error(Resources.err_DeviceZoneAssignmentRequired, zonesList);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
