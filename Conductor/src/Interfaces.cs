using System.Windows.Forms;

namespace Conductor {
    /// <summary>
    /// A page of the zone selector that can show and report a selection.
    /// </summary>
    public interface IZoneSelectorView {
        bool hasValidSelection();
        void getSelectedIds(SelectionList list);
        void setSelectedIds(SelectionList list, bool addToSelection);
    }

    /// <summary>
    /// Told when a hotspot is picked on a map; returns true if it handled the hotspot, which closes
    /// the map.
    /// </summary>
    public interface HotspotNotificationListener {
        bool hotspotSelected(object sender, Hotspot selectedHotspot, bool modifierPressed);
    }

    /// <summary>
    /// A view that draws its buttons with the main form's shared image list.
    /// </summary>
    public interface IGlobalImagesUser {
        void setGlobalImages(ImageList imageList);
    }
}
