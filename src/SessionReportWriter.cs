/*
 * Writes one plaintext report per ride into a folder named after the rider. It derives ride length
 * from the non-target samples, the intensity factor from the power samples through
 * PowerStatistics.ComputeIntensityFactor, and relative work from both. It writes these with the
 * profile fields as header lines, then one row per sample. Each row has fixed slots: elapsed
 * minutes, target power, heart rate pair, speed, power, cadence and muscle oxygen pair. A bare
 * separator stands in for a field the sample lacks, so columns line up across sample types.
 */
using System.Collections.Generic;
using VelvaVo.Core.Sensors.DisplayData;
using System.IO;
using System.Linq;
using System;
using System.Globalization;
using System.Windows;

/// <summary>
/// Creates a plaintext data file with the given name and ride data.
/// </summary>
public sealed class SessionReportWriter
{
    /// <summary>
    /// Generates a plaintext data file given the provided data.
    /// </summary>
    /// <param name="sensorHistory">Measurements from the particular ride.</param>
    /// <param name="profile">Profile of the rider/user.</param>
    /// <param name="workoutNotes">Notes taken during the ride.</param>
    /// <param name="startTime">Time the ride began.</param>
    /// <param name="descriptionString">Describes the type of activity.  </param>
    public static void WriteSessionReport(List<DisplayDataBase> sensorHistory, RiderProfile profile, string workoutNotes,
        DateTime startTime, String descriptionString)
    {
        // Construct the file name and create the directory if necessary
        string saveDirectoryPath = AppPaths.RootSaveDirectory + profile.Name;
        // The rider name is appended directly to the root path, and CreateDirectory leaves an
        // existing folder untouched.
        Directory.CreateDirectory(saveDirectoryPath);

        // Compute ride duration in minutes
        double rideMinutes;
        // Max throws on an empty sequence, so a history holding only target entries, or nothing,
        // lands in the catch.
        try
        {
            // The latest ElapsedMinutes among non-target samples, so target entries never stretch
            // the reported ride length.
            rideMinutes = sensorHistory.Where(d =>
                                !(d is TargetValuesDisplayData) && !(d is TargetPowerDisplayData)).
                                Max(d => d.ElapsedMinutes);
   
        }
        catch
        {
            // Any failure here gives a ride length of zero, which also makes relative work zero.
            rideMinutes = 0;
        }

        // Compute intensity factor
        List<DisplayDataBase> sensorHistoryData = sensorHistory.Where(d => (d is BikePowerDisplayData)).ToList();
        // Only power samples are passed, and each is divided by the FTP. Relative work is the
        // factor squared times ride hours times 100, so a factor of 0.8 over 90 minutes gives 0.64
        // × 1.5 × 100 = 96.
        double intensityFactor = PowerStatistics.ComputeIntensityFactor(sensorHistoryData, profile.Ftp);

        // Compute relative work
        double relativeWork = Math.Pow(intensityFactor, 2) * (rideMinutes / 60) * 100;


        // The file name joins the folder with resource text and the start time, formatted by a
        // resource pattern.
        string dataFilePath = saveDirectoryPath + StringResources.DecodeString(-2144500035) +
                                   startTime.ToString(StringResources.DecodeString(-2144490757)) +
                                   StringResources.DecodeString(-2144490041);
        // FileMode.Create truncates an existing file, so a second report for the same rider and
        // formatted start time replaces the first.
        FileStream fileStream = new FileStream(dataFilePath, FileMode.Create, FileAccess.Write);
        StreamWriter fileWriter = new StreamWriter(fileStream);

        // Every header line uses one composite format with a label and a value. Numbers go through
        // the invariant culture, so the decimal separator does not follow the machine's locale.
        fileWriter.WriteLine(StringResources.DecodeString(-2144490028), StringResources.DecodeString(-2144490849), descriptionString);
        fileWriter.WriteLine(StringResources.DecodeString(-2144490028), StringResources.DecodeString(-2144490830), profile.Name);
        fileWriter.WriteLine(StringResources.DecodeString(-2144490028), StringResources.DecodeString(-2144490174), Convert.ToString(profile.Age, CultureInfo.InvariantCulture));
        fileWriter.WriteLine(StringResources.DecodeString(-2144490028), StringResources.DecodeString(-2144490168), profile.Gender);
        fileWriter.WriteLine(StringResources.DecodeString(-2144490028), StringResources.DecodeString(-2144490155), Convert.ToString(profile.Ftp, CultureInfo.InvariantCulture));
        fileWriter.WriteLine(StringResources.DecodeString(-2144490028), StringResources.DecodeString(-2144490141), Convert.ToString(profile.Weight, CultureInfo.InvariantCulture));
        fileWriter.WriteLine(StringResources.DecodeString(-2144490028), StringResources.DecodeString(-2144490132), Convert.ToString(rideMinutes, CultureInfo.InvariantCulture));
        fileWriter.WriteLine(StringResources.DecodeString(-2144490028), StringResources.DecodeString(-2144490236), Convert.ToString(intensityFactor, CultureInfo.InvariantCulture));
        fileWriter.WriteLine(StringResources.DecodeString(-2144490028), StringResources.DecodeString(-2144490220), Convert.ToString(relativeWork, CultureInfo.InvariantCulture));
        fileWriter.WriteLine(StringResources.DecodeString(-2144490028), StringResources.DecodeString(-2144490200), workoutNotes);
        // Written between the header block and the sample rows.
        fileWriter.WriteLine(StringResources.DecodeString(-2144490010));

        // Rows follow the history's own order, and target entries get rows even though they were
        // left out of the ride length.
        foreach (DisplayDataBase display in sensorHistory)
        {
            string writeLineHelper = string.Empty;
            writeLineHelper += Convert.ToString(display.ElapsedMinutes, CultureInfo.InvariantCulture) + StringResources.DecodeString(-2144490390);

            // Each as cast yields null unless the sample is of that type, and only the non-null
            // casts fill their slots below.
            TargetValuesDisplayData targetValuesDisplayData = display as TargetValuesDisplayData;
            TargetPowerDisplayData targetPowerDisplayData = display as TargetPowerDisplayData;
            HeartRateDisplayData heartRateDisplayData = display as HeartRateDisplayData;
            BikeSpeedDisplayData bikeSpeedDisplayData = display as BikeSpeedDisplayData;
            BikePowerDisplayData bikePowerDisplayData = display as BikePowerDisplayData;
            BikeCadenceDisplayData bikeCadenceDisplayData = display as BikeCadenceDisplayData;
            MuscleOxygenDisplayData muscleOxygenDisplayData = display as MuscleOxygenDisplayData;

            // A target entry with a non-negative PercentOfFtp is scaled by FTP, so 0.75 with an
            // FTP of 200 writes 150. A negative percent skips this branch.
            if (targetValuesDisplayData != null && targetValuesDisplayData.PercentOfFtp >= 0)
            {
                double targetPower = targetValuesDisplayData.PercentOfFtp * profile.Ftp;
                writeLineHelper += Convert.ToString(targetPower, CultureInfo.InvariantCulture) + StringResources.DecodeString(-2144490390);
            }
            else if (targetPowerDisplayData != null)
            {
                writeLineHelper += Convert.ToString(targetPowerDisplayData.TargetPower, CultureInfo.InvariantCulture)
                                   + StringResources.DecodeString(-2144490390);
            }
            else
                writeLineHelper += StringResources.DecodeString(-2144490390);

            // Heart rate takes two slots, ComputedHeartRate then RrHeartRate. When it is absent,
            // the row gets the same resource used for absent muscle oxygen data, the other
            // two-value field.
            if (heartRateDisplayData != null)
            {
                writeLineHelper += Convert.ToString(heartRateDisplayData.ComputedHeartRate, CultureInfo.InvariantCulture)
                                   + StringResources.DecodeString(-2144490390) +
                                   Convert.ToString(heartRateDisplayData.RrHeartRate, CultureInfo.InvariantCulture)
                                   + StringResources.DecodeString(-2144490390);
            }
            else
                writeLineHelper += StringResources.DecodeString(-2144490382);

            // Speed is written from SpeedMph, and a missing speed still adds one separator to hold
            // its slot.
            if (bikeSpeedDisplayData != null)
                writeLineHelper += Convert.ToString(bikeSpeedDisplayData.SpeedMph, CultureInfo.InvariantCulture) +
                                   StringResources.DecodeString(-2144490390);
            else
                writeLineHelper += StringResources.DecodeString(-2144490390);

            // Power and cadence below follow the same one-slot rule.
            if (bikePowerDisplayData != null)
                writeLineHelper += Convert.ToString(bikePowerDisplayData.Power, CultureInfo.InvariantCulture) +
                                   StringResources.DecodeString(-2144490390);
            else
                writeLineHelper += StringResources.DecodeString(-2144490390);

            if (bikeCadenceDisplayData != null)
                writeLineHelper += Convert.ToString(bikeCadenceDisplayData.Cadence, CultureInfo.InvariantCulture) +
                                   StringResources.DecodeString(-2144490390);
            else
                writeLineHelper += StringResources.DecodeString(-2144490390);

            // Muscle oxygen fills two slots, saturated percentage then total concentration.
            if (muscleOxygenDisplayData != null)
            {
                writeLineHelper += Convert.ToString(muscleOxygenDisplayData.SaturatedHemoglobinPercentage, CultureInfo.InvariantCulture) + StringResources.DecodeString(-2144490390);
                writeLineHelper += Convert.ToString(muscleOxygenDisplayData.TotalHemoglobinConcentration, CultureInfo.InvariantCulture) + StringResources.DecodeString(-2144490390);
            }
            else
                writeLineHelper += StringResources.DecodeString(-2144490382);

            fileWriter.WriteLine(writeLineHelper);
        }

        // Closing the writer flushes buffered text and closes the underlying file stream.
        fileWriter.Close();
    }
}
