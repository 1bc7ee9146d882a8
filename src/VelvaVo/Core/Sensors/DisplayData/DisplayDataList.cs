using System;
using System.Collections.Generic;
using System.Linq;

namespace VelvaVo.Core.Sensors.DisplayData
{
    /// <summary>
    /// The samples of one kind, in the order they arrived.
    /// </summary>
    public sealed class DisplayDataList<T> : List<T> where T : DisplayDataBase
    {
        public DisplayDataList()
        {
        }

        public DisplayDataList(IEnumerable<T> samples) : base(samples)
        {
        }

        /// <summary>
        /// Minimum, maximum and average of MainValue over the samples whose ElapsedMinutes lie from
        /// fromMinutes to toMinutes, and the time those samples cover in minutes. All are 0 when
        /// no sample lies in the range.
        /// </summary>
        public void CalculateStatistics(double fromMinutes, double toMinutes, out double min, out double max, out double average, out double duration)
        {
            List<T> inRange = InRange(fromMinutes, toMinutes);
            min = max = average = duration = 0;
            if (inRange.Count > 0)
            {
                min = inRange.Min(d => d.MainValue);
                max = inRange.Max(d => d.MainValue);
                average = inRange.Average(d => d.MainValue);
                duration = inRange.Last().ElapsedMinutes - inRange.First().ElapsedMinutes;
            }
        }

        /// <summary>
        /// The muscle-oxygen form: SmO2 minimum, maximum and average, then the same for THb, then
        /// the covered time.
        /// </summary>
        public void CalculateStatistics(double fromMinutes, double toMinutes, out double min, out double max, out double average,
            out double thbMin, out double thbMax, out double thbAverage, out double duration)
        {
            CalculateStatistics(fromMinutes, toMinutes, out min, out max, out average, out duration);
            List<MuscleOxygenDisplayData> inRange = InRange(fromMinutes, toMinutes).OfType<MuscleOxygenDisplayData>().ToList();
            thbMin = thbMax = thbAverage = 0;
            if (inRange.Count > 0)
            {
                thbMin = inRange.Min(d => d.TotalHemoglobinConcentration);
                thbMax = inRange.Max(d => d.TotalHemoglobinConcentration);
                thbAverage = inRange.Average(d => d.TotalHemoglobinConcentration);
            }
        }

        /// <summary>
        /// One sample per time span that holds samples, timed at the span's start, with the
        /// average of the samples in it. A sample on a span's start belongs to that span, whatever
        /// the float rounding of its time.
        /// </summary>
        public DisplayDataList<T> GetAverageValuesPerTimeSpan(TimeSpan span)
        {
            DisplayDataList<T> result = new DisplayDataList<T>();
            double spanMinutes = span.TotalMinutes;
            foreach (var bucket in this.GroupBy(d => Math.Floor(Math.Round(d.ElapsedMinutes / spanMinutes, 9))))
            {
                List<DisplayDataBase> samples = bucket.Cast<DisplayDataBase>().ToList();
                T average = (T)samples[0].Copy();
                average.AverageOf(samples);
                average.ElapsedMinutes = bucket.Key * spanMinutes;
                result.Add(average);
            }
            return result;
        }

        private List<T> InRange(double fromMinutes, double toMinutes)
        {
            return this.Where(d => d.ElapsedMinutes >= fromMinutes && d.ElapsedMinutes <= toMinutes).ToList();
        }
    }
}
