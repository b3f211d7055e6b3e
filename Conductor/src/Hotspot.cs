/*
 * Describes a named, coloured rectangle linked to a record that is either a zone or a device, plus
 * a plain list type.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Conductor
{
    public class Hotspot
    {
        public enum LinkKind { Zone, Device };
        public long id;
        public string name;
        public Rectangle rect;
        public Color colour;
        public LinkKind linkKind;
        public long recordId;
    }

    public class HotspotList : List<Hotspot> { }

}
