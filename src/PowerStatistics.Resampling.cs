using System;
using System.Collections.Generic;
using System.Linq;
using VelvaVo.Core.Sensors.DisplayData;

internal sealed partial class PowerStatistics
{
    /// <summary>
    /// Each sample's MainValue becomes the average of the samples within the window that ends at
    /// it, the sample itself included.
    /// </summary>
    public static DisplayDataList<T> MakeRolling30SecondAverage<T>(DisplayDataList<T> data, TimeSpan window)
        where T : DisplayDataBase, new()
    {
        DisplayDataList<T> result = new DisplayDataList<T>();
        double windowMinutes = window.TotalMinutes;
        double sum = 0;
        int first = 0;
        for (int i = 0; i < data.Count; i++)
        {
            sum += data[i].MainValue;
            // A microsecond of slack keeps float rounding from holding a sample a whole window old.
            while (data[i].ElapsedMinutes - data[first].ElapsedMinutes >= windowMinutes - 1e-6 / 60.0)
            {
                sum -= data[first].MainValue;
                first++;
            }
            T average = (T)data[i].Copy();
            average.MainValue = sum / (i - first + 1);
            result.Add(average);
        }
        return result;
    }

    /// <summary>
    /// The samples at the given resolution: one averaged sample per time span that holds any.
    /// </summary>
    public static DisplayDataList<T> ToDisplayData<T>(DisplayDataList<T> data, TimeSpan resolution)
        where T : DisplayDataBase, new()
    {
        return data.GetAverageValuesPerTimeSpan(resolution);
    }

    /// <summary>
    /// Power at the given resolution, with a zero-power sample for each time span that has no
    /// reading, so a dropout counts as no power instead of stretching the reading before it.
    /// </summary>
    public static DisplayDataList<BikePowerDisplayData> FilterDisplayDataZeroPower(DisplayDataList<BikePowerDisplayData> data, TimeSpan resolution)
    {
        DisplayDataList<BikePowerDisplayData> averaged = data.GetAverageValuesPerTimeSpan(resolution);
        DisplayDataList<BikePowerDisplayData> result = new DisplayDataList<BikePowerDisplayData>();
        double step = resolution.TotalMinutes;
        foreach (BikePowerDisplayData sample in averaged)
        {
            if (result.Count > 0)
            {
                for (long missing = (long)Math.Round(result.Last().ElapsedMinutes / step) + 1; missing < (long)Math.Round(sample.ElapsedMinutes / step); missing++)
                {
                    result.Add(new BikePowerDisplayData(0, missing * step));
                }
            }
            result.Add(sample);
        }
        return result;
    }
}
