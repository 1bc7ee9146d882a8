using System.Collections.Generic;
using VelvaVo.Core.Sensors.DisplayData;
using System.Linq;
using System;

internal sealed partial class PowerStatistics
{
    /// <summary>
    /// Computes the intensity factor (normalized power / FTP).
    /// </summary>
    /// <param name="powerHistory">Historical power values.</param>
    /// <param name="ftp">FTP in watts.</param>
    /// <returns>Intensity factor (normalized power / FTP).</returns>
    public static double ComputeIntensityFactor(List<DisplayDataBase> powerHistory, double ftp)
    {
        // Express power measurements relative to FTP
        DisplayDataList<DisplayDataBase> relativePower = new DisplayDataList<DisplayDataBase>();
        // Each MainValue is divided by ftp, so 200 W at an FTP of 250 becomes 0.8 and the result
        // is a ratio, not watts.
        relativePower.AddRange(powerHistory.Select(dataPoint => new BikePowerDisplayData(dataPoint.MainValue / ftp, dataPoint.ElapsedMinutes)));

        // Compute intensity factor
        List<double> rolling30SecondAverageData = MakeRolling30SecondAverage<DisplayDataBase>(relativePower, new TimeSpan(0, 0, 30)).Select(dataPoint => Math.Pow(dataPoint.MainValue, 4)).ToList();
        // Rolling averages of 0.8 and 1.0 have fourth powers 0.4096 and 1; their mean 0.7048 has a
        // fourth root of about 0.916, above the plain mean 0.9, so hard stretches weigh more.
        if (rolling30SecondAverageData.Count > 0)
        {
            double rollingAverage = rolling30SecondAverageData.Average();
            double fourthPowerRollingAverage = Math.Pow(rollingAverage, 0.25);

            return fourthPowerRollingAverage;
        }

        // No power samples yields 0, which the report writes as-is.
        return 0;
    }

    /// <summary>
    /// Computes the normalized value of the target profile.
    /// </summary>
    /// <param name="targetValues">Target values.</param>
    /// <returns>Normalized value of the target profile.</returns>
    public static double ComputeTargetNormalizedPower(DisplayDataList<TargetValuesDisplayData> targetValues)
    {
        // Same fourth-power method as ComputeIntensityFactor, but without dividing by FTP, so the
        // result stays in the units of the targets' MainValue.
        DisplayDataList<TargetValuesDisplayData> rolling30SecondAverageValues =
                MakeRolling30SecondAverage<TargetValuesDisplayData>(targetValues, new TimeSpan(0, 0, 30));

        List<double> rolling30SecondValues = rolling30SecondAverageValues
            .Select(dataPoint => Math.Pow(dataPoint.MainValue, 4))
            .ToList();

        if (rolling30SecondValues.Count > 0)
        {
            var averageOfRollingData = rolling30SecondValues.Average();
            var fourthPowerOfRollingData = Math.Pow(averageOfRollingData, 0.25);

            return fourthPowerOfRollingData;
        }

        return 0;
    }

    /// <summary>
    /// Computes the minimum, maximum and average of power, cadence, speed and heart rate.
    /// </summary>
    public static void CalculateDisplayStatistics<T>(
        List<T> data,
        out double powerMinimum, out double powerMaximum, out double powerAverage,
        out double cadenceMinimum, out double cadenceMaximum, out double cadenceAverage,
        out double speedMinimum, out double speedMaximum, out double speedAverage,
        out double heartRateMinimum, out double heartRateMaximum, out double heartRateAverage)
        where T : DisplayDataBase, new()
    {
        double powerSum = 0;
        int powerCount = 0;
        // Minimums start at MaxValue and maximums at MinValue; a type with no samples keeps these
        // extremes while its average stays 0, so callers must tell that case apart.
        powerMinimum = double.MaxValue;
        powerMaximum = double.MinValue;

        double cadenceSum = 0;
        int cadenceCount = 0;
        cadenceMinimum = double.MaxValue;
        cadenceMaximum = double.MinValue;

        double speedSum = 0;
        int speedCount = 0;
        speedMinimum = double.MaxValue;
        speedMaximum = double.MinValue;

        double heartRateSum = 0;
        int heartRateCount = 0;
        heartRateMinimum = double.MaxValue;
        heartRateMaximum = double.MinValue;

        foreach (T dataPoint in data)
        {
            // Each type is tested separately and only MainValue is read, so MainValue must carry
            // that type's own quantity.
            if (dataPoint is BikePowerDisplayData)
            {
                powerCount++;
                powerSum += dataPoint.MainValue;

                if (dataPoint.MainValue > powerMaximum)
                {
                    powerMaximum = dataPoint.MainValue;
                }
                if (dataPoint.MainValue < powerMinimum)
                {
                    powerMinimum = dataPoint.MainValue;
                }
            }

            if (dataPoint is BikeCadenceDisplayData)
            {
                cadenceCount++;
                cadenceSum += dataPoint.MainValue;

                if (dataPoint.MainValue > cadenceMaximum)
                {
                    cadenceMaximum = dataPoint.MainValue;
                }
                if (dataPoint.MainValue < cadenceMinimum)
                {
                    cadenceMinimum = dataPoint.MainValue;
                }
            }

            if (dataPoint is BikeSpeedDisplayData)
            {
                speedCount++;
                speedSum += dataPoint.MainValue;

                if (dataPoint.MainValue > speedMaximum)
                {
                    speedMaximum = dataPoint.MainValue;
                }
                if (dataPoint.MainValue < speedMinimum)
                {
                    speedMinimum = dataPoint.MainValue;
                }
            }

            if (dataPoint is HeartRateDisplayData)
            {
                heartRateCount++;
                heartRateSum += dataPoint.MainValue;

                if (dataPoint.MainValue > heartRateMaximum)
                {
                    heartRateMaximum = dataPoint.MainValue;
                }
                if (dataPoint.MainValue < heartRateMinimum)
                {
                    heartRateMinimum = dataPoint.MainValue;
                }
            }
        }

        // Averages default to 0 so an empty category never divides by zero.
        powerAverage = 0;
        cadenceAverage = 0;
        speedAverage = 0;
        heartRateAverage = 0;

        if (powerCount > 0)
        {
            powerAverage = powerSum / powerCount;
        }
        if (cadenceCount > 0)
        {
            cadenceAverage = cadenceSum / cadenceCount;
        }
        if (speedCount > 0)
        {
            speedAverage = speedSum / speedCount;
        }
        if (heartRateCount > 0)
        {
            heartRateAverage = heartRateSum / heartRateCount;
        }
    }

    /// <summary>
    /// Computes the maximum power interval of the given time length and power measurements.
    /// </summary>
    /// <param name="lengthOfMaxPowerIntervalInSeconds">Length of the interval in which we want to calculate the maximum.</param>
    /// <param name="powerHistory">Measured power points</param>
    /// <returns>Returns max power interval details.</returns>
    public static BestEffort FindBestInterval(int lengthOfMaxPowerIntervalInSeconds,
        DisplayDataList<BikePowerDisplayData> powerHistory)
    {
        // Sliding window over powerHistory, which must be in ascending ElapsedMinutes order for
        // the trimming below to work.
        List<BikePowerDisplayData> measurementsInTargetTimeFrame = new List<BikePowerDisplayData>();

        BestEffort bestEffort = new BestEffort();
        bestEffort.IntervalLengthInSeconds = lengthOfMaxPowerIntervalInSeconds;

        foreach (BikePowerDisplayData measurement in powerHistory)
        {
            measurementsInTargetTimeFrame.Add(measurement);

            // If we have too much time, please remove the front... (a microsecond of slack keeps
            // a window of exactly the length from being cut by rounding of the minute values)
            while (measurementsInTargetTimeFrame.Last().ElapsedMinutes - measurementsInTargetTimeFrame.First().ElapsedMinutes > (lengthOfMaxPowerIntervalInSeconds + 1e-6) / 60.0 &&
                   measurementsInTargetTimeFrame.Count > 0)
            {
                measurementsInTargetTimeFrame.RemoveAt(0);
            }

            // Skip comparison if target time outside of specified range...
            if (measurementsInTargetTimeFrame.Last().ElapsedMinutes - measurementsInTargetTimeFrame.First().ElapsedMinutes
                < ((lengthOfMaxPowerIntervalInSeconds / 60.0) * 0.95))
                continue;

            // Compute power average...
            bool skipFirstValue = true;
            // Area under the power curve: each sample's power times the gap since the previous
            // sample, so the first sample in the window adds no area.
            double totalTimeIntervalWattage = 0;

            // Placeholder only; skipFirstValue makes sure it is replaced before its time is read.
            BikePowerDisplayData previousData = new BikePowerDisplayData();

            foreach (BikePowerDisplayData measurementInTimeInterval in measurementsInTargetTimeFrame)
            {
                if (skipFirstValue)
                {
                    skipFirstValue = false;
                }
                else
                {
                    double timeBetween = measurementInTimeInterval.ElapsedMinutes - previousData.ElapsedMinutes;
                    totalTimeIntervalWattage += measurementInTimeInterval.Power * timeBetween;
                }

                previousData = measurementInTimeInterval;
            }

            // Compute average and check if it is the maximum...
            double averagePower = totalTimeIntervalWattage / (lengthOfMaxPowerIntervalInSeconds / 60.0);
            // Average divides by the nominal length, not the window's actual span; samples at 0,
            // 0.5 and 1.0 minutes with 200 W and 300 W after the first give (100 + 150) / 1 = 250
            // W. Only a strictly greater average replaces the best, so ties keep the earlier
            // window.
            if (averagePower > bestEffort.Power)
            {
                bestEffort.Power = averagePower;
                bestEffort.IntervalStartTimeInMinutes = measurementsInTargetTimeFrame.First().ElapsedMinutes;
                bestEffort.IntervalEndTimeInMinutes = measurementsInTargetTimeFrame.Last().ElapsedMinutes;
            }
        }

        // If no window reaches 95% of the interval, only IntervalLengthInSeconds has been set on
        // the result.
        return bestEffort;
    }

    /// <summary>
    /// Computes the main value weighted by elapsed time.
    /// </summary>
    /// <typeparam name="T">Type of values we are considering.</typeparam>
    /// <param name="ad">Given display data holding time and quantity.</param>
    /// <returns>Main value multiplied by elapsed minutes.</returns>
    private static double ComputedSpeedNominator<T>(T ad)
        where T : DisplayDataBase, new()
    {
        return ad.MainValue * ad.ElapsedMinutes;
    }

    /// <summary>
    /// Computes hemoglobin concentration in a time interval.
    /// </summary>
    /// <typeparam name="T">Type of values we are considering.</typeparam>
    /// <param name="data">Values used to calculate hemoglobin concentration over interval.</param>
    /// <returns>Hemoglobin concentration in interval.</returns>
    private static double ComputedSpeedNominator<T>(MuscleOxygenDisplayData data) where T : DisplayDataBase, new()
    {
        // T appears in no parameter, so this overload is only reached with an explicit type
        // argument.
        return data.TotalHemoglobinConcentration * data.ElapsedMinutes;
    }

    /// <summary>
    /// Computes quantity dependent on time interval.
    /// </summary>
    /// <param name="ad">Given display data holding time and quantity.</param>
    /// <returns>Quantity depdendent on time interval.</returns>
    private static double ComputedSpeedDenominator<T>(T ad) where T : DisplayDataBase, new()
    {
        return ad.ElapsedMinutes;
    }

    /// <summary>
    /// Computes quantity dependent on time interval.
    /// </summary>
    /// <param name="ad">Given display data holding time and quantity.</param>
    /// <returns>Quantity depdendent on time interval.</returns>
    private static double ComputedSpeedDenominator<T>(MuscleOxygenDisplayData ad) where T : DisplayDataBase, new()
    {
        return ad.ElapsedMinutes;
    }

}
