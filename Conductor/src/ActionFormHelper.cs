using System.Collections.Generic;
using System.Windows.Forms;
using ServerInterface;

namespace Conductor
{
    /// <summary>
    /// Shared by the action dialogs that have a record combo and a list of destinations (Play,
    /// Intercom, P.A.).
    /// </summary>
    static class ActionFormHelper
    {
        /// <summary>
        /// Fills the combo with the records; nothing is selected afterwards.
        /// </summary>
        public static void fillCombo(ComboBox combo, IEnumerable<RecordData> records)
        {
            combo.BeginUpdate();
            try
            {
                combo.Items.Clear();
                foreach (RecordData rd in records)
                    combo.Items.Add(rd);
            }
            finally
            {
                combo.EndUpdate();
            }
        }

        /// <summary>
        /// Selects the record with this id, or nothing if there is none.
        /// </summary>
        public static void selectRecord(ComboBox combo, long id)
        {
            combo.SelectedIndex = -1;
            foreach (RecordData rd in combo.Items)
            {
                if (rd.id == id)
                {
                    combo.SelectedItem = rd;
                    return;
                }
            }
        }

        /// <summary>
        /// The id of the selected record, or -1 when nothing is selected.
        /// </summary>
        public static long selectedId(ComboBox combo)
        {
            return combo.SelectedIndex < 0 ? -1 : ((RecordData)combo.SelectedItem).id;
        }

        /// <summary>
        /// The stored destinations of an action (its actiondestlinks).
        /// </summary>
        public static SelectionList destinations(action act)
        {
            SelectionList sel = new SelectionList();
            foreach (actiondestlink l in act.actiondestlinks)
                sel.Add((APIMessage.DestinationType)l.destkind, l.destid);
            return sel;
        }

        /// <summary>
        /// Lets the user choose destinations in the Zone Selector, starting from current. Returns
        /// the new selection, or null if the selector was cancelled.
        /// </summary>
        public static SelectionList pickDestinations(IWin32Window owner, SelectionList current)
        {
            using (ZoneSelectorForm f = new ZoneSelectorForm())
            {
                f.selectionList = current;
                if (f.ShowDialog(owner) != DialogResult.OK)
                    return null;
                return f.selectionList;
            }
        }

        /// <summary>
        /// The names of the destinations, separated by commas.
        /// </summary>
        public static string describe(SelectionList sel)
        {
            List<string> names = new List<string>();
            foreach (SelectionItem item in sel)
            {
                switch (item.kind)
                {
                    case APIMessage.DestinationType.AllZones: names.Add(Properties.Resources.cap_SelectAllZones); break;
                    case APIMessage.DestinationType.ZoneGroup: names.Add(DB.zoneGroupName(item.id)); break;
                    case APIMessage.DestinationType.Device: names.Add(DB.deviceName(item.id)); break;
                    case APIMessage.DestinationType.Attribute: names.Add(DB.attributeName(item.id)); break;
                    case APIMessage.DestinationType.Favourite: names.Add(DB.favouriteName(item.id)); break;
                    default: names.Add(DB.zoneName(item.id)); break;
                }
            }
            return string.Join(", ", names);
        }
    }
}
