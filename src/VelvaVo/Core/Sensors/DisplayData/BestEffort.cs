using System;

namespace VelvaVo.Core.Sensors.DisplayData
{
    /// <summary>
    /// The best average power a ride held over one interval length.
    /// </summary>
    public sealed class BestEffort
    {
        public int IntervalLengthInSeconds { get; set; }

        public double Power { get; set; }

        public double IntervalStartTimeInMinutes { get; set; }

        public double IntervalEndTimeInMinutes { get; set; }

        public DateTime StartDateTime { get; set; }
    }
}
