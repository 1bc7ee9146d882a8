/*
 * Writes a short ride in each of the program's file formats and reads the result back: the session
 * report parsed by WorkoutFileParser, the CSV export and the FIT activity file. FitReader, at the
 * end of this file, checks the FIT header, size and CRCs. It then collects each data message as a
 * global message number and a map from field number to raw value, so the FIT tests assert on raw
 * field values. Tests that write files first call TestData.UseNewDataRoot, so the files they look
 * for are the only ones in the save folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelvaVo.Core.Sensors.DisplayData;
using VelvaVo.Profiles;
using Xunit;

public class RideFileTests
{
    private static readonly DateTime Start = new DateTime(2026, 2, 3, 7, 30, 0, DateTimeKind.Utc);

    private static RiderProfile Rider()
    {
        return new RiderProfile("Bo", string.Empty, GenderEnum.Male, new DateTime(1980, 1, 1), 170, 200);
    }

    /// <summary>
    /// One sample of each kind plus two power samples at 0.1 and 0.2 minutes, so each parsed list
    /// can be checked with Single and the ride length comes from the last sample.
    /// </summary>
    private static List<DisplayDataBase> Ride()
    {
        return new List<DisplayDataBase>
        {
            new TargetValuesDisplayData(0.5, 0, 1, "warm", 1),
            new HeartRateDisplayData { ElapsedMinutes = 0.1, ComputedHeartRate = 120, RrHeartRate = 118 },
            new BikeSpeedDisplayData { ElapsedMinutes = 0.1, SpeedMph = 18.5 },
            new BikePowerDisplayData(150, 0.1),
            new BikeCadenceDisplayData { ElapsedMinutes = 0.1, Cadence = 85 },
            new MuscleOxygenDisplayData { ElapsedMinutes = 0.1, SaturatedHemoglobinPercentage = 61.5, TotalHemoglobinConcentration = 12.25 },
            new BikePowerDisplayData(160, 0.2),
        };
    }

    [Fact]
    public void SessionReportReadsBackIntoItsLists()
    {
        TestData.UseNewDataRoot();
        SessionReportWriter.WriteSessionReport(Ride(), Rider(), "notes", Start, "Endurance");
        // Single fails unless the report is the only file in the save folder, which the new data
        // root ensures.
        string file = Directory.GetFiles(AppPaths.RootSaveDirectory).Single();

        WorkoutViewModel ride = WorkoutFileParser.ParseWorkoutFile(file, false);

        // The stored target of 0.5 reads back as 100 W, which is 0.5 × 200, the last value of the
        // rider's profile.
        Assert.Equal(100, ride.TargetPowerSamples.Single().TargetPower);
        Assert.Equal((0.1, 120.0, 118.0), (ride.HeartRateSamples.Single().ElapsedMinutes, ride.HeartRateSamples.Single().ComputedHeartRate, ride.HeartRateSamples.Single().RrHeartRate));
        Assert.Equal(18.5, ride.BikeSpeedSamples.Single().SpeedMph);
        // Both power samples come back in their order, with their times.
        Assert.Equal(new[] { (0.1, 150.0), (0.2, 160.0) }, ride.BikePowerSamples.Select(p => (p.ElapsedMinutes, p.Power)));
        Assert.Equal(85, ride.BikeCadenceSamples.Single().Cadence);
        Assert.Equal((61.5, 12.25), (ride.MuscleOxygenSamples.Single().SaturatedHemoglobinPercentage, ride.MuscleOxygenSamples.Single().TotalHemoglobinConcentration));
        // The total length equals the elapsed minutes of the last sample, 0.2.
        Assert.Equal(0.2, ride.TotalLength, 6);
        string changed = null;
        // The parsed model raises PropertyChanged with the property's name when the title is set.
        ride.PropertyChanged += (sender, e) => changed = e.PropertyName;
        ride.WorkoutTitle = "Tempo";
        Assert.Equal("WorkoutTitle", changed);

        // With the second argument true, the same file parses with no power samples.
        Assert.Empty(WorkoutFileParser.ParseWorkoutFile(file, true).BikePowerSamples);
        // A missing file and a file with no header end both give null rather than throwing.
        Assert.Null(WorkoutFileParser.ParseWorkoutFile(file + ".missing", false));
        File.WriteAllText(file, "no header end here");
        Assert.Null(WorkoutFileParser.ParseWorkoutFile(file, false));
    }

    [Fact]
    public void CsvExportHasEightColumnsAndOneRowPerSecond()
    {
        var ride = new WorkoutViewModel { StartDateTime = Start };
        // Power and heart-rate samples every two seconds from 2 to 10 s, with power 100 plus the
        // second.
        for (int second = 2; second <= 10; second += 2)
        {
            ride.BikePowerSamples.Add(new BikePowerDisplayData(100 + second, second / 60.0));
            ride.HeartRateSamples.Add(new HeartRateDisplayData { ElapsedMinutes = second / 60.0, ComputedHeartRate = 130 });
        }
        string csv = Path.Combine(TestData.UseNewDataRoot(), "ride.csv");

        WorkoutExporter.Export(csv, ride);

        string[] lines = File.ReadAllLines(csv);
        // Every line, header included, has eight fields; kinds with no samples are written as 0.
        Assert.All(lines, line => Assert.Equal(8, line.Split(',').Length));
        Assert.Equal("Time,Target Power,Heart Rate,Speed,Power,Cadence,Saturated Hemoglobin %,Total Hemoglobin Concentration", lines[0]);
        // One row per whole second from the first sample at 2 s to the last at 10 s: Range(2, 9)
        // gives 2 to 10, nine rows.
        Assert.Equal(Enumerable.Range(2, 9).Select(s => TimeSpan.FromSeconds(s).ToString()), lines.Skip(1).Select(l => l.Split(',')[0]));
        // Second 3 has no sample of its own, so it repeats the values of second 2: power 102 and
        // heart rate 130.
        Assert.Equal("00:00:03,0,130,0,102,0,0,0", lines[2]);
        Assert.Equal("00:00:10,0,130,0,110,0,0,0", lines.Last());
    }

    [Fact]
    public void FitFileHoldsRecordsLapsSessionAndActivity()
    {
        TestData.UseNewDataRoot();
        var points = new List<DisplayDataBase> { new TargetValuesDisplayData(0.5, 0.001, 1, "a", 1) };
        // Power and heart rate every second for 20 s; the second interval starts at second 11.
        for (int second = 1; second <= 20; second++)
        {
            if (second == 11)
            {
                points.Add(new TargetValuesDisplayData(0.8, second / 60.0, 1, "b", 2));
            }
            points.Add(new BikePowerDisplayData(150 + second, second / 60.0));
            points.Add(new HeartRateDisplayData { ElapsedMinutes = second / 60.0, ComputedHeartRate = 120 });
        }

        FitFileExporter.WriteFitFile("ride", Start, points, "Fit", 250);

        var messages = FitReader.Read(File.ReadAllBytes(FitFileExporter.CreateActivityFilePath("ride", "Fit")));
        // Distinct keeps first-seen order: the FIT file id (0), then records, laps, session and
        // activity.
        Assert.Equal(new ushort[] { 0, 20, 19, 18, 34 }, messages.Select(m => m.Global).Distinct());
        // Each record holds one second: the power and heart-rate samples of that second share it,
        // so 40 samples give 20 records.
        Assert.Equal(20, messages.Count(m => m.Global == 20));
        var laps = messages.Where(m => m.Global == 19).ToList();
        var session = messages.Single(m => m.Global == 18);
        Assert.Single(messages.Where(m => m.Global == 34));
        Assert.Equal(2, laps.Count);
        Assert.Equal(new ulong[] { 1, 2 }, laps.Select(l => l.Fields[254]));
        // Two laps of 10 s each, which together make up the session's 20 s.
        Assert.Equal(new ulong[] { 10000, 10000 }, laps.Select(l => l.Fields[7]));   // elapsed ms
        Assert.Equal(20000UL, session.Fields[7]);
        Assert.Equal(2UL, session.Fields[26]);
        // The highest power sent is 150 + 20 = 170.
        Assert.Equal(170UL, session.Fields[21]);    // max power
    }

    [Fact]
    public void FitFileWithOneIntervalHasOneLapFromTheSessionStart()
    {
        TestData.UseNewDataRoot();
        var points = new List<DisplayDataBase> { new TargetValuesDisplayData(0.5, 0.001, 1, "a", 1) };
        // Samples every two seconds from 2 to 10 s, under one interval that starts at 0.001
        // minutes.
        for (int second = 2; second <= 10; second += 2)
        {
            points.Add(new BikePowerDisplayData(150, second / 60.0));
            points.Add(new BikeSpeedDisplayData { ElapsedMinutes = second / 60.0, SpeedMph = 10 });
        }

        FitFileExporter.WriteFitFile("short", Start, points, "Fit", 50);

        var messages = FitReader.Read(File.ReadAllBytes(FitFileExporter.CreateActivityFilePath("short", "Fit")));
        var lap = messages.Single(m => m.Global == 19);
        var session = messages.Single(m => m.Global == 18);
        // The only lap starts with the session, not at the interval's first sample.
        Assert.Equal(session.Fields[2], lap.Fields[2]);   // start time
        // The lap runs from the session start to the last record at 10 s, so it is 10000 ms even
        // though samples begin at 2 s.
        Assert.Equal(10000UL, lap.Fields[7]);
        Assert.Equal(3576UL, session.Fields[9]);   // 4.47 m/s over the 8 s before the last record, in cm
    }
}

/// <summary>
/// Reads a FIT file back: checks the header, the data size and both CRCs, and returns each data
/// message with its global number and raw field values.
/// </summary>
static class FitReader
{
    /// <summary>
    /// Asserts the header first. Byte 0 holds the header length 14, and bytes 4 to 7 the data size:
    /// the file less the 14-byte header and the 2-byte CRC, so length − 16. Bytes 8 to 11 hold the
    /// ".FIT" tag, and bytes 12 to 13 the CRC of the first 12 bytes. A CRC over the whole file, its
    /// trailing CRC included, comes to 0 only when that trailing CRC is right.
    /// </summary>
    public static List<(ushort Global, Dictionary<byte, ulong> Fields)> Read(byte[] file)
    {
        Assert.Equal(14, file[0]);
        Assert.Equal(".FIT", System.Text.Encoding.ASCII.GetString(file, 8, 4));
        Assert.Equal(file.Length - 16, (int)BitConverter.ToUInt32(file, 4));
        Assert.Equal(BitConverter.ToUInt16(file, 12), Crc(file, 12));
        Assert.Equal(0, Crc(file, file.Length));

        // Definitions are kept by local type; a later definition for the same local type replaces
        // the earlier one.
        var definitions = new Dictionary<int, (ushort Global, List<(byte Number, byte Size)> Fields)>();
        var messages = new List<(ushort, Dictionary<byte, ulong>)>();
        int at = 14;
        // Stops before the last two bytes, which hold the file CRC.
        while (at < file.Length - 2)
        {
            byte header = file[at++];
            int local = header & 0x0F;
            // Bit 6 of the record header marks a definition message; the low four bits give the
            // local type that data messages refer to.
            if ((header & 0x40) != 0)
            {
                // After the header byte a definition holds a reserved byte, an architecture byte,
                // the two-byte global number and the field count. Then come three bytes per field
                // (number, size, base type), of which only number and size are kept.
                ushort global = BitConverter.ToUInt16(file, at + 2);
                int count = file[at + 4];
                var fields = new List<(byte, byte)>();
                for (int i = 0; i < count; i++)
                {
                    fields.Add((file[at + 5 + 3 * i], file[at + 6 + 3 * i]));
                }
                definitions[local] = (global, fields);
                at += 5 + 3 * count;
            }
            else
            {
                var values = new Dictionary<byte, ulong>();
                // A data message carries no field numbers. Its bytes are read in the order and
                // sizes of its definition, each value little-endian, so a data message whose local
                // type has no definition yet throws.
                foreach (var (number, size) in definitions[local].Fields)
                {
                    ulong value = 0;
                    for (int i = 0; i < size; i++)
                    {
                        value |= (ulong)file[at++] << (8 * i);
                    }
                    values[number] = value;
                }
                messages.Add((definitions[local].Global, values));
            }
        }
        return messages;
    }

    /// <summary>
    /// Bitwise CRC-16 with reflected polynomial 0xA001 and start value 0, taking each byte's bits
    /// lowest first; this gives the same result as the table form the FIT standard describes.
    /// </summary>
    private static ushort Crc(byte[] bytes, int count)
    {
        ushort crc = 0;
        for (int i = 0; i < count; i++)
        {
            for (int bit = 0; bit < 8; bit++)
            {
                bool mix = ((crc ^ (bytes[i] >> bit)) & 1) != 0;
                crc >>= 1;
                if (mix)
                {
                    crc ^= 0xA001;
                }
            }
        }
        return crc;
    }
}
