using System;
using System.Globalization;
using System.IO;
using System.Linq;
using VelvaVo.Core.Sensors.DisplayData;

/// <summary>
/// Reads a ride file that SessionReportWriter wrote back into a WorkoutViewModel. The writer's
/// separators, markers, labels and formats are hidden strings; the parser takes them from the same
/// StringResources ids, so the two agree whatever those strings are.
/// </summary>
public static class WorkoutFileParser
{
    private static string HeaderFormat { get { return StringResources.DecodeString(-2144490028); } }
    private static string HeaderEnd { get { return StringResources.DecodeString(-2144490010); } }
    private static string Separator { get { return StringResources.DecodeString(-2144490390); } }
    private static string NoPair { get { return StringResources.DecodeString(-2144490382); } }

    /// <summary>
    /// The ride in the file, or null when it can't be read. With headerOnly the samples are left
    /// out.
    /// </summary>
    public static WorkoutViewModel ParseWorkoutFile(string path, bool headerOnly)
    {
        try
        {
            string[] lines = File.ReadAllLines(path);
            int headerEnd = Array.IndexOf(lines, HeaderEnd);
            if (headerEnd < 0)
            {
                return null;
            }

            WorkoutViewModel workout = new WorkoutViewModel();
            workout.WorkoutFilePath = path;
            workout.StartDateTime = StartTimeFromPath(path);
            for (int i = 0; i < headerEnd; i++)
            {
                ReadHeaderLine(workout, lines[i]);
            }

            if (!headerOnly)
            {
                for (int i = headerEnd + 1; i < lines.Length; i++)
                {
                    if (lines[i].Length > 0)
                    {
                        ReadSampleLine(workout, lines[i]);
                    }
                }
            }

            // The writer's ride length; taken from the samples when the header does not give it.
            if (workout.TotalLength == 0)
            {
                workout.TotalLength = new DisplayDataBase[0]
                    .Concat(workout.HeartRateSamples).Concat(workout.BikeSpeedSamples).Concat(workout.BikePowerSamples)
                    .Concat(workout.BikeCadenceSamples).Concat(workout.MuscleOxygenSamples)
                    .Select(d => d.ElapsedMinutes).DefaultIfEmpty(0).Max();
            }
            workout.LengthCompleted = TimeSpan.FromMinutes(workout.TotalLength);
            return workout;
        }
        catch (Exception e)
        {
            AppLogger.Log("Cannot read ride file " + path + ": " + e.Message);
            return null;
        }
    }

    /// <summary>
    /// The writer names the file by the start time: folder, separator, time, extension.
    /// </summary>
    private static DateTime StartTimeFromPath(string path)
    {
        string name = path;
        string folderSeparator = StringResources.DecodeString(-2144500035);
        string extension = StringResources.DecodeString(-2144490041);
        int folderEnd = name.LastIndexOf(folderSeparator, StringComparison.Ordinal);
        if (folderEnd >= 0)
        {
            name = name.Substring(folderEnd + folderSeparator.Length);
        }
        if (name.EndsWith(extension, StringComparison.Ordinal))
        {
            name = name.Substring(0, name.Length - extension.Length);
        }
        DateTime start;
        return DateTime.TryParseExact(name, StringResources.DecodeString(-2144490757), CultureInfo.CurrentCulture, DateTimeStyles.None, out start)
            ? start : File.GetCreationTime(path);
    }

    /// <summary>
    /// A header line is the header format filled with a label and a value; the value is what
    /// stands where the format puts it.
    /// </summary>
    private static void ReadHeaderLine(WorkoutViewModel workout, string line)
    {
        Func<int, string> valueOf = labelId =>
        {
            string[] around = string.Format(HeaderFormat, StringResources.DecodeString(labelId), "\u0001").Split('\u0001');
            return around.Length == 2 && line.Length >= around[0].Length + around[1].Length
                   && line.StartsWith(around[0], StringComparison.Ordinal) && line.EndsWith(around[1], StringComparison.Ordinal)
                ? line.Substring(around[0].Length, line.Length - around[0].Length - around[1].Length)
                : null;
        };

        string value;
        if ((value = valueOf(-2144490849)) != null) workout.WorkoutTitle = value;
        else if ((value = valueOf(-2144490830)) != null) workout.UserProfile.Name = value;
        else if ((value = valueOf(-2144490174)) != null) workout.UserProfile.BirthDate = DateTime.Today.AddYears(-(int)Number(value));
        else if ((value = valueOf(-2144490168)) != null) workout.UserProfile.Gender = (VelvaVo.Profiles.GenderEnum)Enum.Parse(typeof(VelvaVo.Profiles.GenderEnum), value);
        else if ((value = valueOf(-2144490155)) != null) workout.UserProfile.Ftp = (int)Number(value);
        else if ((value = valueOf(-2144490141)) != null) workout.UserProfile.Weight = Number(value);
        else if ((value = valueOf(-2144490132)) != null) workout.TotalLength = Number(value);
        else if ((value = valueOf(-2144490236)) != null) workout.Intensity = Number(value);
        else if ((value = valueOf(-2144490220)) != null) workout.TrainingLoad = Number(value);
    }

    /// <summary>
    /// Reads the writer's columns in order: elapsed minutes, target power, heart rate and RR (or
    /// the no-pair mark), speed, power, cadence, SmO2 and THb (or the no-pair mark). An empty
    /// column is a sample type the line does not hold.
    /// </summary>
    private static void ReadSampleLine(WorkoutViewModel workout, string line)
    {
        int position = 0;
        Func<string> next = () =>
        {
            int end = line.IndexOf(Separator, position, StringComparison.Ordinal);
            if (end < 0)
            {
                throw new FormatException("Missing column in line: " + line);
            }
            string column = line.Substring(position, end - position);
            position = end + Separator.Length;
            return column;
        };
        Func<bool> pairAbsent = () =>
        {
            if (string.CompareOrdinal(line, position, NoPair, 0, NoPair.Length) != 0)
            {
                return false;
            }
            position += NoPair.Length;
            return true;
        };

        double elapsed = Number(next());
        string column;
        if ((column = next()).Length > 0)
        {
            workout.TargetPowerSamples.Add(new TargetPowerDisplayData { ElapsedMinutes = elapsed, TargetPower = Number(column) });
        }
        if (!pairAbsent())
        {
            string heartRate = next(), rrHeartRate = next();
            if (heartRate.Length > 0)
            {
                workout.HeartRateSamples.Add(new HeartRateDisplayData { ElapsedMinutes = elapsed, ComputedHeartRate = Number(heartRate), RrHeartRate = Number(rrHeartRate) });
            }
        }
        if ((column = next()).Length > 0)
        {
            workout.BikeSpeedSamples.Add(new BikeSpeedDisplayData { ElapsedMinutes = elapsed, SpeedMph = Number(column) });
        }
        if ((column = next()).Length > 0)
        {
            workout.BikePowerSamples.Add(new BikePowerDisplayData(Number(column), elapsed));
        }
        if ((column = next()).Length > 0)
        {
            workout.BikeCadenceSamples.Add(new BikeCadenceDisplayData { ElapsedMinutes = elapsed, Cadence = Number(column) });
        }
        if (!pairAbsent())
        {
            string saturated = next(), total = next();
            if (saturated.Length > 0)
            {
                workout.MuscleOxygenSamples.Add(new MuscleOxygenDisplayData { ElapsedMinutes = elapsed, SaturatedHemoglobinPercentage = Number(saturated), TotalHemoglobinConcentration = Number(total) });
            }
        }
    }

    private static double Number(string text)
    {
        return double.Parse(text, CultureInfo.InvariantCulture);
    }
}
