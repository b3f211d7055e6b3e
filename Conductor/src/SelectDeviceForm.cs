using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Picks one or more devices from the database; OptionsForm uses it for this PC's intercom
    /// and P.A. devices.
    /// </summary>
    public partial class SelectDeviceForm : Form
    {
        /// <summary>
        /// masterIntercoms lists devices that are both master and intercom (the intercom devices
        /// list); masters lists every master (the P.A. devices list). These match the checks of
        /// DB.areIntercomDevicesOK.
        /// </summary>
        public enum DeviceInclusionCriteria { masterIntercoms, masters }

        public DeviceInclusionCriteria filter = DeviceInclusionCriteria.masters;

        public SelectDeviceForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        public List<RecordData> selectedDevices
        {
            get { return deviceList.SelectedItems.Cast<RecordData>().ToList(); }
        }

        /// <summary>
        /// The list is filled on Load, since the caller sets filter after construction.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            bool intercomsOnly = filter == DeviceInclusionCriteria.masterIntercoms;
            using (conductorDataContext dctx = new conductorDataContext(DB.connectionString))
            {
                var q = from d in dctx.devices
                        where d.ismaster && (d.isintercom || !intercomsOnly)
                        orderby d.devicename
                        select d;
                foreach (device d in q)
                    deviceList.Items.Add(new RecordData(d.id, d.devicename));
            }
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (deviceList.SelectedItems.Count == 0)
            {
                Dialogs.error(Resources.err_ZSNeedSelectAtLeastOneDevice, deviceList);
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
