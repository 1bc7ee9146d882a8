/*
 * Checks the ride statistics on small made-up rides whose answers can be worked out by hand. The
 * tests cover best efforts over fixed window lengths, intensity factor, target normalized power,
 * per-type minimum, maximum and average, statistics inside a time window, and averages per time
 * span. Several tests build their power samples with TestData.PowerSeconds. The others build lists
 * of samples by hand, so every expected number below follows from the inputs written in the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelvaVo.Core.Sensors.DisplayData;
using Xunit;

public class PowerStatisticsTests
{
    [Fact]
    public void BestEffortsGiveOneEntryPerStandardLengthThatFits()
    {
        // 65 s at 200 W with a 400 W burst in seconds 10 to 14.
        var power = TestData.PowerSeconds(65, 200, burstStart: 10, burstLength: 5, burstPower: 400);
        var start = new DateTime(2026, 3, 1, 8, 0, 0);

        // Every effort is expected to carry the ride's start exactly as given; its own place in
        // the ride is kept in minutes from that start.
        List<BestEffort> efforts = IntervalBuilder.BuildIntervals(power, start);

        // The lengths come back shortest first, and none is longer than the 65 s ride.
        Assert.Equal(new[] { 5, 10, 20, 30, 60 }, efforts.Select(e => e.IntervalLengthInSeconds));
        Assert.Equal(400, efforts[0].Power, 6);
        // The 5 s record is the burst itself. Its start is its end less its length, 14 − 5 = 9 s,
        // so 0.15 and about 0.2333 minutes.
        Assert.Equal(9 / 60.0, efforts[0].IntervalStartTimeInMinutes, 6);
        Assert.Equal(14 / 60.0, efforts[0].IntervalEndTimeInMinutes, 6);
        // The best 60 s window holds the whole burst: (55 × 200 + 5 × 400) / 60 = 13000 / 60 ≈
        // 216.67 W.
        Assert.Equal((55 * 200 + 5 * 400) / 60.0, efforts[4].Power, 6);
        Assert.All(efforts, e => Assert.Equal(start, e.StartDateTime));
    }

    [Fact]
    public void BestEffortsOfAnEmptyShortOrSteadyRide()
    {
        // An empty list gives an empty list of efforts, not an error.
        Assert.Empty(IntervalBuilder.BuildIntervals(new DisplayDataList<BikePowerDisplayData>(), DateTime.Now));
        // A window longer than the ride is never reported.
        Assert.Equal(new[] { 5, 10 }, IntervalBuilder.BuildIntervals(TestData.PowerSeconds(12, 150), DateTime.Now).Select(e => e.IntervalLengthInSeconds));
        // Records are found at one-second resolution, where every sample on a whole second counts
        // in that second (2.05 minutes is second 123).
        var steady = PowerStatistics.FilterDisplayDataZeroPower(TestData.PowerSeconds(300, 200), TimeSpan.FromSeconds(1));
        // Whichever window lengths fit the 300 s ride, each must average exactly 200 W, since
        // every second in it is 200 W.
        Assert.All(IntervalBuilder.BuildIntervals(steady, DateTime.Now), e => Assert.Equal(200, e.Power, 6));
    }

    [Fact]
    public void IntensityFactorAndTargetNormalizedPower()
    {
        var steady = TestData.PowerSeconds(120, 200).Cast<DisplayDataBase>().ToList();
        // With steady power the normalized power equals the power, so 200 / 250 = 0.8; with no
        // samples the factor is 0.
        Assert.Equal(0.8, PowerStatistics.ComputeIntensityFactor(steady, 250), 6);
        Assert.Equal(0, PowerStatistics.ComputeIntensityFactor(new List<DisplayDataBase>(), 250));

        // 60 s at 0.5 FTP, then 61 s at 1.5 FTP; each rolling average covers the last 30 samples:
        // the mean of the fourth powers of those averages, to the power of a quarter.
        var uneven = TestData.PowerSeconds(120, 100, burstStart: 60, burstLength: 61, burstPower: 300).Cast<DisplayDataBase>().ToList();
        Assert.Equal(1.146, PowerStatistics.ComputeIntensityFactor(uneven, 200), 3);

        var targets = new DisplayDataList<TargetValuesDisplayData>();
        for (int s = 0; s <= 120; s++)
        {
            // 121 target points, one per second from 0 to 2 minutes, all at 0.75.
            targets.Add(new TargetValuesDisplayData(0.75, s / 60.0, 0, "", 1));
        }
        // A constant target gives itself back as its normalized value; an empty list gives 0.
        Assert.Equal(0.75, PowerStatistics.ComputeTargetNormalizedPower(targets), 6);
        Assert.Equal(0, PowerStatistics.ComputeTargetNormalizedPower(new DisplayDataList<TargetValuesDisplayData>()));
    }

    [Fact]
    public void DisplayStatisticsKeepEachSampleTypeApart()
    {
        var data = new List<DisplayDataBase>
        {
            new BikePowerDisplayData(100, 0.1), new BikePowerDisplayData(300, 0.2),
            new BikeCadenceDisplayData { Cadence = 80 }, new BikeCadenceDisplayData { Cadence = 90 },
            new BikeSpeedDisplayData { SpeedMph = 20 },
            new HeartRateDisplayData { ComputedHeartRate = 140 },
        };

        PowerStatistics.CalculateDisplayStatistics(data,
            out double pMin, out double pMax, out double pAvg,
            out double cMin, out double cMax, out double cAvg,
            out double sMin, out double sMax, out double sAvg,
            out double hMin, out double hMax, out double hAvg);

        // Each type is averaged only over its own samples: power (100 + 300) / 2 = 200 and cadence
        // (80 + 90) / 2 = 85. A type with one sample gives that value as minimum, maximum and
        // average.
        Assert.Equal((100, 300, 200), (pMin, pMax, pAvg));
        Assert.Equal((80, 90, 85), (cMin, cMax, cAvg));
        Assert.Equal((20, 20, 20), (sMin, sMax, sAvg));
        Assert.Equal((140, 140, 140), (hMin, hMax, hAvg));
    }

    [Fact]
    public void StatisticsCoverOnlyTheTimeWindow()
    {
        var power = new DisplayDataList<BikePowerDisplayData>();
        for (int minute = 0; minute <= 10; minute++)
        {
            power.Add(new BikePowerDisplayData(minute * 10, minute));
        }

        // Both window ends count: minutes 2, 3 and 4 give 20, 30 and 40 W, averaging 30.
        power.CalculateStatistics(2, 4, out double min, out double max, out double average, out double duration);
        Assert.Equal((20, 40, 30, 2), (min, max, average, duration));

        new DisplayDataList<BikePowerDisplayData>().CalculateStatistics(0, 10, out min, out max, out average, out duration);
        // An empty list gives 0 for every output.
        Assert.Equal((0, 0, 0, 0), (min, max, average, duration));

        var oxygen = new DisplayDataList<MuscleOxygenDisplayData>
        {
            new MuscleOxygenDisplayData { SaturatedHemoglobinPercentage = 60, TotalHemoglobinConcentration = 12, ElapsedMinutes = 1 },
            new MuscleOxygenDisplayData { SaturatedHemoglobinPercentage = 70, TotalHemoglobinConcentration = 14, ElapsedMinutes = 2 },
            new MuscleOxygenDisplayData { SaturatedHemoglobinPercentage = 10, TotalHemoglobinConcentration = 1, ElapsedMinutes = 9 },
        };
        oxygen.CalculateStatistics(0, 3, out min, out max, out average, out double thbMin, out double thbMax, out double thbAverage, out duration);
        // The window 0 to 3 takes minutes 1 and 2 and leaves out minute 9. The duration is 1, the
        // span from the first to the last sample taken, not the window's 3 minutes; this agrees
        // with the 2 (4 − 2) in the power case above.
        Assert.Equal((60, 70, 65, 12, 14, 13, 1), (min, max, average, thbMin, thbMax, thbAverage, duration));
    }

    [Fact]
    public void AveragesPerTimeSpanKeepBothMuscleOxygenValues()
    {
        var oxygen = new DisplayDataList<MuscleOxygenDisplayData>
        {
            new MuscleOxygenDisplayData { SaturatedHemoglobinPercentage = 60, TotalHemoglobinConcentration = 12, ElapsedMinutes = 0 },
            new MuscleOxygenDisplayData { SaturatedHemoglobinPercentage = 70, TotalHemoglobinConcentration = 14, ElapsedMinutes = 0.5 },
            new MuscleOxygenDisplayData { SaturatedHemoglobinPercentage = 50, TotalHemoglobinConcentration = 11, ElapsedMinutes = 1.2 },
        };

        // One-minute buckets: minutes 0 and 0.5 share the first bucket, and 1.2 falls in the
        // second.
        var averaged = oxygen.GetAverageValuesPerTimeSpan(TimeSpan.FromMinutes(1));

        Assert.Equal(2, averaged.Count);
        // Each bucket is stamped with its start and averages both values: (60 + 70) / 2 = 65 and
        // (12 + 14) / 2 = 13.
        Assert.Equal((0.0, 65.0, 13.0), (averaged[0].ElapsedMinutes, averaged[0].SaturatedHemoglobinPercentage, averaged[0].TotalHemoglobinConcentration));
        Assert.Equal((1.0, 50.0, 11.0), (averaged[1].ElapsedMinutes, averaged[1].SaturatedHemoglobinPercentage, averaged[1].TotalHemoglobinConcentration));
    }
}
