/*
 * Plain data holders for a button's caption, description, category, icon index, audio sequence,
 * ordering, flags and linked ids, plus a list type with no added behaviour.
 */
using System.Collections.Generic;
using Solmevo.Utility;

namespace Conductor
{
    public class ButtonInfo
    {
        public string caption;
        public string description;
        public string category;
        public int iconIndex;
        public string audioSequence;
        public int ordering;
        public bool confirm;
        public bool toAllZones;
        public long emailListId;
        public long triggerId;
    }

    public class ButtonInfoList : List<ButtonInfo> { }

}
