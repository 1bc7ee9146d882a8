/*
 * Writes a workout's recorded sensor samples to a CSV file, one row per second. Every channel's
 * samples are merged into one list at one second resolution and walked in order, with the latest
 * value of each channel carried forward. When the time jumps, a row is written for each skipped
 * second before the new sample's values are applied. A channel with no sample yet reads 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using VelvaVo.Core.Sensors.DisplayData;

/// <summary>
/// Writes recorded workout data to CSV files.
/// </summary>
public sealed class WorkoutExporter
{
    /// <summary>
    /// Writes data as a CSV file.
    /// </summary>
    public static void Export(string filename, WorkoutViewModel data_dump)
    {
        // FileMode.Create overwrites an existing file of the same name.
        System.IO.FileStream output_stream = new System.IO.FileStream(filename,
            System.IO.FileMode.Create, System.IO.FileAccess.Write);
        System.IO.StreamWriter txtWriter = new System.IO.StreamWriter(output_stream);

        // The header's column order must match the argument order in both WriteLine calls below.
        txtWriter.WriteLine("Time,Target Power,Heart Rate,Speed,Power,Cadence,Saturated Hemoglobin %,Total Hemoglobin Concentration");

        int last_time = 0;
        double currentHeartRate = 0;
        double currentSpeed = 0;
        double currentPower = 0;
        double cadence = 0;
        double targetPower = 0;
        double saturatedHemoglobin = 0;
        double totalHemoglobin = 0;

        // Get Display Data, with 1 second resolution.
        List<DisplayDataBase> displayDataBase = DisplayDataUtils.CreateMasterDisplayDataList(null,
            data_dump.TargetPowerSamples,
            PowerStatistics.ToDisplayData<HeartRateDisplayData>(data_dump.HeartRateSamples, new TimeSpan(0, 0, 1)),
            PowerStatistics.ToDisplayData<BikeCadenceDisplayData>(data_dump.BikeCadenceSamples, new TimeSpan(0, 0, 1)),
            PowerStatistics.ToDisplayData<BikeSpeedDisplayData>(data_dump.BikeSpeedSamples, new TimeSpan(0, 0, 1)),
            PowerStatistics.ToDisplayData<BikePowerDisplayData>(data_dump.BikePowerSamples, new TimeSpan(0, 0, 1)),
            PowerStatistics.ToDisplayData<MuscleOxygenDisplayData>(data_dump.MuscleOxygenSamples, new TimeSpan(0, 0, 1))
        );

        // last_time holds the rounded second of the previous sample, so the list is expected in
        // time order.
        foreach (DisplayDataBase ddb in displayDataBase)
        {
            // This is the number of seconds since the previous sample. Samples that round to the
            // same second give 0 and write no row, and the last of them sets the values.
            int time = (int)Math.Round(ddb.ElapsedSeconds) - last_time;
            // Rows start at the first sample whose rounded time is above zero. With samples at 5
            // and 7 seconds, the sample at 5 writes nothing and the one at 7 writes rows for
            // seconds 5 and 6.
            if (time > 0 && last_time > 0)
            {
                int t = last_time;

                while (time-- > 0)
                {
                    // Each filled row shows the values as they stood before the current sample.
                    // TimeSpan prints as hh:mm:ss, so 75 seconds is 00:01:15. InvariantCulture
                    // keeps a decimal point, so numbers add no extra commas to the row.
                    txtWriter.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7}",
                        new TimeSpan(0, 0, 0, t++),
                        Convert.ToString(targetPower, System.Globalization.CultureInfo.InvariantCulture),
                        Convert.ToString(currentHeartRate, System.Globalization.CultureInfo.InvariantCulture),
                        Convert.ToString(currentSpeed, System.Globalization.CultureInfo.InvariantCulture),
                        Convert.ToString(currentPower, System.Globalization.CultureInfo.InvariantCulture),
                        Convert.ToString(cadence, System.Globalization.CultureInfo.InvariantCulture),
                        Convert.ToString(saturatedHemoglobin, System.Globalization.CultureInfo.InvariantCulture),
                        Convert.ToString(totalHemoglobin, System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            // Each sample is tested against every channel type, and only the matching casts update
            // a value.
            HeartRateDisplayData hrd = ddb as HeartRateDisplayData;
            BikeCadenceDisplayData bcd = ddb as BikeCadenceDisplayData;
            BikeSpeedDisplayData bsd = ddb as BikeSpeedDisplayData;
            BikePowerDisplayData bpd = ddb as BikePowerDisplayData;
            TargetPowerDisplayData tpd = ddb as TargetPowerDisplayData;
            MuscleOxygenDisplayData mod = ddb as MuscleOxygenDisplayData;

            last_time = (int)Math.Round(ddb.ElapsedSeconds);

            if (tpd != null)
            {
                targetPower = tpd.TargetPower;
            }

            if (hrd != null)
            {
                currentHeartRate = hrd.ComputedHeartRate;
            }

            if (bcd != null)
            {
                cadence = bcd.Cadence;
            }

            if (bsd != null)
            {
                currentSpeed = bsd.SpeedMph;
            }

            if (bpd != null)
            {
                currentPower = bpd.Power;
            }

            if (mod != null)
            {
                saturatedHemoglobin = mod.SaturatedHemoglobinPercentage;
                totalHemoglobin = mod.TotalHemoglobinConcentration;
            }
        }

        // One last row is written at the final sample's second, now with that sample's values
        // applied; an empty list gives a single row of zeros at 00:00:00.
        txtWriter.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7}",
            new TimeSpan(0, 0, 0, last_time),
            Convert.ToString(targetPower, System.Globalization.CultureInfo.InvariantCulture),
            Convert.ToString(currentHeartRate, System.Globalization.CultureInfo.InvariantCulture),
            Convert.ToString(currentSpeed, System.Globalization.CultureInfo.InvariantCulture),
            Convert.ToString(currentPower, System.Globalization.CultureInfo.InvariantCulture),
            Convert.ToString(cadence, System.Globalization.CultureInfo.InvariantCulture),
            Convert.ToString(saturatedHemoglobin, System.Globalization.CultureInfo.InvariantCulture),
            Convert.ToString(totalHemoglobin, System.Globalization.CultureInfo.InvariantCulture));

        // Closing the writer flushes the buffered rows and also closes the file stream.
        txtWriter.Close();
    }
}
