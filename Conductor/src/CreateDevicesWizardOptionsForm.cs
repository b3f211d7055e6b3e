using System.Linq;
using System.Windows.Forms;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Edits the defaults the Create Devices wizard gives each discovered device
    /// (SysOptKeys.CreateDeviceWiz*). It is the multi-edit device form, filled from the system
    /// options and saving them on OK; zones and attributes are stored as CSV lists of ids.
    /// </summary>
    public class CreateDevicesWizardOptionsForm : CreateDevicesWizardEditDeviceForm
    {
        public CreateDevicesWizardOptionsForm()
        {
            Text = Resources.cap_CreateDevicesDefaults;
            multiEdit = true;
            gpo = SystemOptions.value(SysOptKeys.CreateDeviceWizGPO, 2);
            itcPort = SystemOptions.value(SysOptKeys.CreateDeviceWizPort, 7262);
            ZoneInfoList zl = new ZoneInfoList();
            // A stored empty value reads back as null.
            zl.fromCSV(SystemOptions.value(SysOptKeys.CreateDeviceWizZones, "") ?? "");
            zones = zl;
            AttributeInfoList al = new AttributeInfoList();
            al.fromCSV(SystemOptions.value(SysOptKeys.CreateDeviceWizAttrs, ""));
            attributes = al;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || DialogResult != DialogResult.OK)
                return;
            SystemOptions.setValue(SysOptKeys.CreateDeviceWizGPO, (long)gpo);
            SystemOptions.setValue(SysOptKeys.CreateDeviceWizPort, (long)itcPort);
            SystemOptions.setValue(SysOptKeys.CreateDeviceWizZones, string.Join(",", zones.Select(z => z.id)));
            SystemOptions.setValue(SysOptKeys.CreateDeviceWizAttrs, string.Join(",", attributes.Select(a => a.id)));
        }
    }
}
