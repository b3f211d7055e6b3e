/*
 * Holds an attribute's id, name and colour, built from raw values or an attr record.
 * AttributeInfoList fills itself from a comma-separated id string by looking each id up with
 * DB.getAttribute.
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
    public class AttributeInfo
    {
        public string name;
        public long id;
        public Color colour;

        public AttributeInfo(long id, string name, int colour)
        {
            this.name = name;
            this.id = id;
            // Color.FromArgb(int) reads the value as 32-bit ARGB, so a value with a zero top byte
            // gives a fully transparent colour.
            this.colour = Color.FromArgb(colour);
        }

        public AttributeInfo(attr attribute)
        {
            name = attribute.attrname;
            id = attribute.id;
            colour = Color.FromArgb((int)attribute.colour);
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class AttributeInfoList : List<AttributeInfo>
    {
        /// <summary>
        /// Appends rather than replaces. Null or blank input adds nothing, entries whose
        /// ToLongIntDef(-1) result is below zero are skipped, and ids the lookup returns null for
        /// are left out, so "3,x,5" can add at most 3 then 5.
        /// </summary>
        public void fromCSV(string attrs)
        {
            if ((attrs == null) ||(attrs.Trim() == ""))
                return;

            List<long> apIds = new List<long>();
            string[] aps = attrs.Split(',');

            foreach (string ap in aps)
            {
                long id = ap.ToLongIntDef(-1);
                if (id > -1)
                    apIds.Add(id);
            }

            foreach (long id in apIds)
            {
                AttributeInfo aInfo = DB.getAttribute(id);
                if (aInfo != null)
                    Add(aInfo);
            }
        }
    }
}
