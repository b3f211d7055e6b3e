/*
 * Builds string-to-string parameter maps keyed by ParamName text, and maps Priority levels to and
 * from a zero-based index in which each index step moves the level value by two.
 */
using System.Collections.Generic;

namespace Conductor
{
    public class ParamList : Dictionary<string, string>
    { 
        /// <summary>
        /// Every overload ends in Dictionary.Add, so adding a name already present throws rather
        /// than overwriting.
        /// </summary>
        public ParamList(ParamName paramName, string paramValue)
        {
            Add(paramName.ToString(), paramValue);
        }

        public ParamList(ParamName paramName, long paramValue)
        {
            Add(paramName.ToString(), paramValue.ToString());
        }

        /// <summary>
        /// Stores the level's numeric value, not its index or name, so High is stored as "5".
        /// </summary>
        public void Add(ParamName paramName, Priority.Level paramValue)
        {
            Add(paramName.ToString(), ((int)paramValue).ToString());
        }

        public void Add(ParamName paramName, string paramValue)
        {
            Add(paramName.ToString(), paramValue);
        }

        public void Add(ParamName paramName, int paramValue)
        {
            Add(paramName.ToString(), paramValue.ToString());
        }
    }

    public class Priority
    {
        public enum Level
        {
            Low = 1,
            Medium = 3,
            High = 5,
            PA = 7,
            Intercom = 9
        };

        /// <summary>
        /// Index 0 gives Low, 1 Medium, 2 High, 3 PA and 4 Intercom; anything above 4 clamps to
        /// Intercom and anything below 0 to Low, so toIndex(fromIndex(i)) returns i only for 0 to
        /// 4.
        /// </summary>
        public static Level fromIndex(int value)
        {
            if (value >= 4)
                return Level.Intercom;

            if (value >= 3)
                return Level.PA;

            if (value >= 2)
                return Level.High;

            if (value >= 1)
                return Level.Medium;

            return Level.Low;
        }

        public static int toIndex(Level level)
        {
            switch (level)
            {
                case Level.Low: return 0;
                case Level.Medium: return 1;
                case Level.High: return 2;
                case Level.PA: return 3;
                case Level.Intercom: return 4;
                // A value outside the five named levels, such as (Level)2, falls back to index 3,
                // which fromIndex maps to PA.
                default: return 3;
            }
        }
    }
}
