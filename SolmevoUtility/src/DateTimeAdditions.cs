/*
 * Extension methods that move a DateTime back to the start of its week or month.
 */
using System;

namespace Solmevo.Utility {
    public static class DateTimeAdditions {
        public static DateTime StartOfWeek(this DateTime dt, DayOfWeek startOfWeek) {
            // Example: for a Wednesday with a Monday week start, diff is 3 − 1 = 2. For a Sunday,
            // 0 − 1 = −1 becomes 6.
            int diff = dt.DayOfWeek - startOfWeek;
            if (diff < 0)
                diff += 7;

            return dt.AddDays(-1 * diff).Date;
        }

        /// <summary>
        /// The time of day is kept here, unlike StartOfWeek, which returns midnight.
        /// </summary>
        public static DateTime StartOfMonth(this DateTime dt) {
            int diff = dt.Day - 1;
            return dt.AddDays(-diff);
        }

    }
}
