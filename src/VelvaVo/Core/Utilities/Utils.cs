/*
 * Turns elapsed minutes into clock text for display.
 */
using System;
using System.Globalization;

namespace VelvaVo.Core.Utilities
{
    public static class Utils
    {
        /// <summary>
        /// Minutes as clock text: 75.5 gives "1:15:30", 5.25 gives "05:15".
        /// </summary>
        public static string MinutesToTime(double minutes)
        {
            // Rounding to whole seconds first makes 59.999 minutes read "1:00:00" rather than
            // "59:59".
            TimeSpan time = TimeSpan.FromSeconds(Math.Round(minutes * 60.0));
            // Hours come from TotalHours, so 1500 minutes gives "25:00:00" instead of wrapping at
            // a day.
            return time.TotalHours >= 1
                ? ((int)time.TotalHours).ToString(CultureInfo.InvariantCulture) + time.ToString(@"\:mm\:ss", CultureInfo.InvariantCulture)
                : time.ToString(@"mm\:ss", CultureInfo.InvariantCulture);
        }
    }
}
