    /*
     * Chart axis whose labels show each axis value, taken as minutes, as h:mm:ss or m:ss.
     */
    using System;
    using Visiblox.Charts;

namespace App.Profiles
{
    public sealed class DurationAxis : LinearAxis
    {
        protected override string GetFormattedDataValueInternal(double pixel, string format)
        {
            // Converts minutes to 100-ns ticks; for example, 90.5 gives 1:30:30 and 5.25 gives
            // 5:15. Only the Hours component is shown, so 1500 minutes, one day and one hour,
            // prints 1:00:00.
            long ticks = (long)(pixel * 60 * 1000 * 10000);
            string strHours;
            string strMinutes;
            string strSeconds;
            string stroutput;

            TimeSpan ts = new TimeSpan(ticks);
            strHours = Convert.ToString(ts.Hours);
            strMinutes = Convert.ToString(ts.Minutes);
            // Minutes are zero-padded only when an hour part precedes them, so 0.5 prints 0:30.
            if (ts.Hours > 0)
            {
                while (strMinutes.Length < 2)
                {
                    strMinutes = "0" + strMinutes;
                }
            }
            strSeconds = Convert.ToString(ts.Seconds);
            while (strSeconds.Length < 2)
            {
                strSeconds = "0" + strSeconds;
            }
            if (ts.Hours > 0)
            {
                stroutput = strHours + ":" + strMinutes + ":" + strSeconds;
            }
            else
            {
                stroutput = strMinutes + ":" + strSeconds;
            }
            return stroutput;
        }
    }
}
