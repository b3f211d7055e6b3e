using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Names a map hotspot, picks its colour and links it to a zone or a device. In edit mode the
    /// Delete button removes the hotspot from the database and closes with Abort; the caller then
    /// drops it from its own list.
    /// </summary>
    public partial class EditHotspotForm : Form
    {
        private Hotspot hotspot;

        public EditHotspotForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        public string hotspotName
        {
            get { return nameEdit.Text.Trim(); }
        }

        public Color hotspotColour
        {
            get { return colourBttn.BackColor; }
        }

        public Hotspot.LinkKind hotspotLinkKind
        {
            get { return deviceRadio.Checked ? Hotspot.LinkKind.Device : Hotspot.LinkKind.Zone; }
        }

        public long hotspotLinkId
        {
            get { return linkCombo.SelectedItem is RecordData ? ((RecordData)linkCombo.SelectedItem).id : -1; }
        }

        public DialogResult add(IWin32Window owner)
        {
            Text = Resources.cap_AddHotspot;
            deleteBttn.Visible = false;
            colourBttn.BackColor = AppOptions.lastHotspotColour;
            setKind((Hotspot.LinkKind)AppOptions.lastHotspotLinkKind);
            return ShowDialog(owner);
        }

        public DialogResult edit(IWin32Window owner, Hotspot hotspot)
        {
            this.hotspot = hotspot;
            nameEdit.Text = hotspot.name;
            colourBttn.BackColor = hotspot.colour;
            setKind(hotspot.linkKind);
            return ShowDialog(owner);
        }

        private void setKind(Hotspot.LinkKind kind)
        {
            // Both buttons start unchecked, so checking one always loads the list through
            // kindRadio_CheckedChanged.
            if (kind == Hotspot.LinkKind.Device)
                deviceRadio.Checked = true;
            else
                zoneRadio.Checked = true;
        }

        private void kindRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender as RadioButton).Checked)
                return;
            List<RecordData> items = hotspotLinkKind == Hotspot.LinkKind.Zone ? DB.getZones() : DB.getDevices();
            // The edited hotspot's record is preselected only in the list of its own kind.
            long linkId = (hotspot != null && hotspot.linkKind == hotspotLinkKind) ? hotspot.recordId : -1;
            linkCombo.Items.Clear();
            foreach (RecordData rd in items)
            {
                int n = linkCombo.Items.Add(rd);
                if (rd.id == linkId)
                    linkCombo.SelectedIndex = n;
            }
        }

        private void colourBttn_Click(object sender, EventArgs e)
        {
            colorDialog.Color = colourBttn.BackColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
                colourBttn.BackColor = colorDialog.Color;
        }

        private void deleteBttn_Click(object sender, EventArgs e)
        {
            if (!Dialogs.confirm(Resources.dlg_ConfirmDeleteHotspot, hotspot.name))
                return;
            if (!DB.deleteHotspot(hotspot.id))
            {
                DialogHelpers.DBErrorDialogWithDetail(Resources.err_CouldNotUpdateHotspots);
                return;
            }
            DialogResult = DialogResult.Abort;
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (hotspotName == "")
            {
                Dialogs.error(Resources.err_HotspotNameRequired, nameEdit);
                return;
            }
            if (hotspotLinkId < 0)
            {
                Dialogs.error(Resources.err_HotspotLinkRequired, linkCombo);
                return;
            }
            // Remembered on acceptance, for both add and edit; add() starts from them.
            AppOptions.lastHotspotColour = hotspotColour;
            AppOptions.lastHotspotLinkKind = (int)hotspotLinkKind;
            DialogResult = DialogResult.OK;
        }
    }
}
