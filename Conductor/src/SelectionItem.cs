/*
 * Keeps a list of destination selections, each a DestinationType plus id, with duplicate-free
 * adding and conversions to a comma string or an id list. RangeDays tests a weekday against a
 * day-range kind. EmailList keeps a name, reply-to and body with a semicolon-split address list.
 */
using System;
using System.Collections.Generic;
using ServerInterface;

namespace Conductor
{
    public class SelectionItem
    {
        public APIMessage.DestinationType kind;
        public long id;

        public SelectionItem(APIMessage.DestinationType type, long id)
        {
            kind = type;
            this.id = id;
        }
    }

    public class SelectionList : List<SelectionItem>
    {
        public void Add(APIMessage.DestinationType type, long id)
        {
            base.Add(new SelectionItem(type, id));
        }

        /// <summary>
        /// Linear scan: a pair is skipped only when both kind and id match, so the same id under
        /// two kinds is stored twice.
        /// </summary>
        public void addUnique(APIMessage.DestinationType type, long id)
        {
            foreach (SelectionItem sel in this)
            {
                if ((sel.kind == type) && (sel.id == id))
                    return;
            }
            Add(type, id);
        }

        /// <summary>
        /// Joins ids only, dropping the kind, with commas between and none trailing: ids 4 and 7
        /// give "4,7", and an empty list gives "".
        /// </summary>
        public override string ToString()
        {
            string s = "";
            for (int i = 0; i < Count; i++)
            {
                s += this[i].id.ToString();
                if (i < (Count - 1))
                    s += ",";
            }
            return s;
        }

        /// <summary>
        /// Keeps ids in list order and drops kinds, so an id held under two kinds appears twice.
        /// </summary>
        public List<long> toLongList()
        {
            List<long> l = new List<long>();
            foreach (SelectionItem item in this)
                l.Add(item.id);

            return l;
        }
    }



    public class RangeDays
    {
        public enum Kind { Everyday, Weekdays, Weekends, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday };

        public static bool isValid(Kind k, DayOfWeek dow)
        {
            switch (k)
            {
                case Kind.Everyday: return true;
                // Relies on DayOfWeek numbering Sunday as 0 through Saturday as 6, so Monday to
                // Friday is the contiguous range 1 to 5.
                case Kind.Weekdays: return ((dow >= DayOfWeek.Monday) && (dow <= DayOfWeek.Friday));
                case Kind.Weekends: return ((dow == DayOfWeek.Saturday) || (dow == DayOfWeek.Sunday));
                case Kind.Monday: return dow == DayOfWeek.Monday;
                case Kind.Tuesday: return dow == DayOfWeek.Tuesday;
                case Kind.Wednesday: return dow == DayOfWeek.Wednesday;
                case Kind.Thursday: return dow == DayOfWeek.Thursday;
                case Kind.Friday: return dow == DayOfWeek.Friday;
                case Kind.Saturday: return dow == DayOfWeek.Saturday;
                case Kind.Sunday: return dow == DayOfWeek.Sunday;
            }

            // Reached only for a Kind value outside the named members.
            return false;
        }
    }

    public class EmailList
    {
        public long id;
        public string name;
        public string replyToAddress;
        public List<string> addresses;
        public string bodyText;

        public EmailList(long id, string name, string replyTo, string addressList, string bodyText)
        {
            addresses = new List<string>();
            this.id = id;
            this.name = name;
            this.replyToAddress = replyTo;
            this.bodyText = bodyText;
            setAddresses(addressList);
        }


        /// <summary>
        /// Leaves replyToAddress and bodyText null; addresses starts empty.
        /// </summary>
        public EmailList(long id, string name)
        {
            addresses = new List<string>();
            this.id = id;
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Replaces the current addresses. addrStr must not be null, and only fully empty pieces
        /// are dropped, so "a;;b; " keeps "a", "b" and " ".
        /// </summary>
        public void setAddresses(string addrStr)
        {
            string[] addrs = addrStr.Split(';');
            addresses.Clear();
            foreach (string a in addrs)
            {
                if (a != "")
                    addresses.Add(a);
            }
        }

    }
}
