/*
 * Represents zones by id, name and group colour, built from raw values or from a zone record whose
 * group supplies the colour. ZoneInfoList fills itself from a comma-separated id string through
 * DB.getZone. ZoneGroupInfo holds a group's own name, id and colour.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;
using Solmevo.Utility;
using System.Data.Linq;

namespace Conductor
{
    [Serializable]
    public class ZoneInfo
    {
        public string name;
        public long id;
        public Color groupColour;

        public ZoneInfo(long zoneId, string zoneName)
        {
            id = zoneId;
            name = zoneName;
            // Transparent is used when no colour is given, matching a zone record that has no
            // group.
            groupColour = Color.Transparent;
        }

        public ZoneInfo(long zoneId, string zoneName, Color colour)
        {
            id = zoneId;
            name = zoneName;
            groupColour = colour;
        }

        public ZoneInfo(zone z)
        {
            id = z.id;
            name = z.zonename;
            if (z.zonegroup != null)
                groupColour = Color.FromArgb((int)z.zonegroup.colour);
            else
                groupColour = Color.Transparent;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class ZoneInfoList : List<ZoneInfo>
    {
        /// <summary>
        /// Appends zones in input order; entries whose ToLongIntDef(-1) result is below zero are
        /// skipped, and ids DB.getZone returns null for are left out.
        /// </summary>
        public void fromCSV(string zones)
        {
            List<long> zoneIds = new List<long>();
            string[] zs = zones.Split(',');

            foreach (string z in zs)
            {
                long id = z.ToLongIntDef(-1);
                if (id > -1)
                    zoneIds.Add(id);
            }

            foreach (long id in zoneIds)
            {
                ZoneInfo zoneInfo = DB.getZone(id);
                if (zoneInfo != null)
                    Add(zoneInfo);
            }
        }

        /// <summary>
        /// Each name is followed by two spaces, so the result keeps trailing spaces, e.g. "North
        /// South  "; an empty list gives "".
        /// </summary>
        public string description()
        {
            string s = "";
            foreach (ZoneInfo zone in this)
                s += zone.name + "  ";

            return s;
        }
    }

    public class ZoneGroupInfo
    {
        public string name;
        public long id;
        public Color colour;

        public ZoneGroupInfo(string name, long id, int colour)
        {
            this.name = name;
            this.id = id;
            this.colour = Color.FromArgb(colour);
        }

        public override string ToString()
        {
            return name;
        }
    }
}
