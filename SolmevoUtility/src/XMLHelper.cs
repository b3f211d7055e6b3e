/*
 * Reads typed settings from child elements of an XElement, falling back to a caller-supplied
 * default when an element is missing or its text does not parse, and writes Point and Size back as
 * nested elements. The string overload is the base for the int, long and bool readers. Size and
 * Point are stored as Width/Height and X/Y sub-elements, matching what writeValue produces, and
 * dates can be read either as text or as seconds counted from 1970.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Solmevo.Utility
{
    public static class XMLHelper
    {
        public static string readValue(XElement parent, string name, string defValue)
        {
            XElement el = parent.Element(name);
            if (el == null)
                return defValue;
            // Value joins all descendant text, so an empty element yields an empty string rather
            // than the default.
            return el.Value;
        }

        public static int readValue(XElement parent, string name, int defValue)
        {
            int value;

            string s = readValue(parent, name, "");
            // Missing, empty and unparsable text all fall back to defValue, and so does a number
            // outside int range such as 3000000000.
            if (s == "" || int.TryParse(s, out value) == false)
                return defValue;

            return value;
        }

        public static long readValue(XElement parent, string name, long defValue)
        {
            long value;

            string s = readValue(parent, name, "");
            if (s == "" || long.TryParse(s, out value) == false)
                return defValue;

            return value;
        }

        public static bool readValue(XElement parent, string name, bool defValue)
        {
            // For a missing element the default becomes "True" or "False", which the lowercase
            // compare reads back correctly. Any other text, such as "1" or "yes", gives false.
            return readValue(parent, name, defValue.ToString()).ToLower() == "true";
        }

        public static Size readValue(XElement parent, string name, Size defValue)
        {
            XElement w = parent.Element(name)?.Element("Width");
            XElement h = parent.Element(name)?.Element("Height");
            // Both sub-elements must exist. The int casts throw FormatException on non-integer
            // text instead of returning the default.
            if (w == null || h == null)
                return defValue;

            return new Size((int)w, (int)h);
        }

        public static Point readValue(XElement parent, string name, Point defValue)
        {
            XElement x = parent.Element(name)?.Element("X");
            XElement y = parent.Element(name)?.Element("Y");
            if (x == null || y == null)
                return defValue;

            return new Point((int)x, (int)y);
        }

        public static DateTime readUnixTimeValue(XElement parent, string name, DateTime defValue)
        {
            XElement el = parent.Element(name);
            if (el == null)
                return defValue;

            // The text is read as whole seconds from the start of 1970, and the DateTime kind is
            // left unspecified. A value of 86400 gives one day later.
            double d = Convert.ToDouble(StringAdditions.ToLongIntDef(el.Value, 0));
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            dt = dt.AddSeconds(d);
            return dt;
        }

        public static DateTime readValue(XElement parent, string name, DateTime defValue)
        {
            XElement el = parent.Element(name);
            if (el == null)
                return defValue;

            // TryParse follows the current culture, so the same text can parse differently on
            // machines with other culture settings.
            if (DateTime.TryParse(el.Value, out DateTime dt) == true)
                return dt;

            return defValue;
        }

        public static DateTime readValue(XElement parent, string name)
        {
            // The literal 0 selects the int overload. A count beyond int range therefore gives
            // DateTime.MinValue, as zero or a negative count does.
            long secs = readValue(parent, name, 0);
            if (secs > 0)
            {
                DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, 0); //just to get the date upto seconds
                return dt.AddSeconds((double)secs);
            }
            else
            {
                return DateTime.MinValue;
            }
        }

        public static TimeSpan readValue(XElement parent, string name, TimeSpan defValue)
        {
            XElement el = parent.Element(name);
            if (el == null)
                return defValue;

            // The number is taken as ticks of 100 nanoseconds, so 10000000 is one second.
            long time = StringAdditions.ToLongIntDef(el.Value, 0);
            return new TimeSpan(time);
        }

        public static Color readValue(XElement parent, string name, Color defValue)
        {
            XElement el = parent.Element(name);
            if (el == null)
                return defValue;

            // The default's ARGB value is the fallback for unreadable text. The int packs alpha,
            // red, green and blue from the high byte to the low, so -16777216 is opaque black.
            int value = StringAdditions.ToIntDef(el.Value, defValue.ToArgb());
            return Color.FromArgb(value);
        }

        public static void writeValue(XElement parent, string name, Point position)
        {
            XElement el = new XElement(name);
            // Each call adds a new child even when one with that name already exists, and the
            // readers only ever see the first one.
            parent.Add(el);

            el.SetElementValue("X", position.X);
            el.SetElementValue("Y", position.Y);
        }

        public static void writeValue(XElement parent, string name, Size size)
        {
            XElement el = new XElement(name);
            parent.Add(el);

            el.SetElementValue("Width", size.Width);
            el.SetElementValue("Height", size.Height);
        }
    }
}
