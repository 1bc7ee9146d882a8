/*
 * Checks that a rider profile survives a save and reload through the program's data folder
 * together with its personal records. It also checks that equality follows a field change on a
 * copy, and that personal records collapse to one entry per interval length.
 */
using System;
using System.Linq;
using VelvaVo.Core.Sensors.DisplayData;
using VelvaVo.Profiles;
using Xunit;

public class RiderProfileTests
{
    [Fact]
    public void SavedProfileReadsBackEqualWithItsRecords()
    {
        // A fresh empty data folder means GetUserProfiles sees only the profile saved here, so
        // Single() cannot pick up profiles left by other tests.
        TestData.UseNewDataRoot();
        var rider = new RiderProfile("Ann", string.Empty, GenderEnum.Female, new DateTime(1990, 5, 4), 130, 240) { StravaName = "ann" };
        rider.PersonalRecords.Add(new BestEffort { IntervalLengthInSeconds = 60, Power = 300 });
        rider.SaveUserProfile();
        rider.SavePersonalRecords();

        RiderProfile loaded = RiderProfile.GetUserProfiles().Single();

        Assert.Equal(rider, loaded);
        Assert.Equal(240, loaded.Ftp);
        Assert.Equal(GenderEnum.Female, loaded.Gender);
        Assert.Equal(300, loaded.PersonalRecords.Single().Power);

        // The copy starts equal, so changing only Weight shows that Weight takes part in equality.
        RiderProfile copy = loaded.GetCopy();
        copy.Weight = 131;
        Assert.NotEqual(loaded, copy);
    }

    [Fact]
    public void PersonalRecordsAreKeptPerIntervalLength()
    {
        var rider = new RiderProfile();
        rider.PersonalRecords.Add(new BestEffort { IntervalLengthInSeconds = 60, Power = 300 });
        rider.PersonalRecords.Add(new BestEffort { IntervalLengthInSeconds = 5, Power = 700 });
        rider.PersonalRecords.Add(new BestEffort { IntervalLengthInSeconds = 60, Power = 320 });

        // Two entries share 60 s, and only the 320 W one survives for that length; the result
        // comes out as 5 then 60, not in the order the entries were added.
        var distinct = rider.PersonalRecordsDistinct;

        Assert.Equal(new[] { 5, 60 }, distinct.Select(r => r.IntervalLengthInSeconds));
        Assert.Equal(new[] { 700.0, 320.0 }, distinct.Select(r => r.Power));
    }
}
