/*
 * Rebuilds and updates a rider's personal power records. ReloadPersonalRecords clears the rider's
 * records, parses each .peridat workout file in the rider's folder, replays the parsed workouts by
 * start time through FindNewPersonalRecords, and then saves. FindNewPersonalRecords drops
 * zero-power readings and builds best-effort intervals. It keeps any interval whose power beats
 * the record of the same length in PersonalRecordsDistinct, both in memory and through
 * RecordStore. ChartDataSeries is an observable collection of TargetPowerPoint that satisfies the
 * chart library's IDataSeries with a settable title and null searchable series.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using VelvaVo.Core.Sensors.DisplayData;
using VelvaVo.Core.ViewModels;

public sealed class PersonalRecordsLoader
{
    public PersonalRecordsLoader()
    {
    }

    public static void ReloadPersonalRecords(RiderProfile rider, BackgroundWorker worker)
    {
        rider.PersonalRecords.Clear();
        // The folder is created first so GetFiles works for a rider with no data yet. With no
        // files, the records stay cleared and nothing is saved.
        string riderFolder = AppPaths.dataRoot + "\\Athletes\\" + rider.Name;
        Directory.CreateDirectory(riderFolder);
        string[] files = Directory.GetFiles(riderFolder, "*.peridat");
        int i;
        if (files.Length > 0)
        {
            List<WorkoutViewModel> list = new List<WorkoutViewModel>();
            i = 1;
            foreach (string fileName in files)
            {
                worker.ReportProgress(0, $"Calculating Personal Records... ({i++}/{files.Length}) \"{rider.Name}\".");
                // Files that parse to null are skipped, but the second progress message still
                // counts them in its total.
                WorkoutViewModel workout = WorkoutFileParser.ParseWorkoutFile(fileName, false);
                if (workout != null)
                {
                    list.Add(workout);
                }
            }

            int j = 1;
            // Workouts are replayed oldest first, so records found in earlier workouts are added
            // to rider.PersonalRecords before later workouts are tested.
            foreach (WorkoutViewModel item in list.OrderBy((WorkoutViewModel q) => q.StartDateTime))
            {
                worker.ReportProgress(0, $"Calculating Personal Records 2... ({j++}/{files.Length}) \"{rider.Name}\".");
                FindNewPersonalRecords(item.BikePowerSamples, rider, item.StartDateTime);
            }

            rider.SavePersonalRecords();
        }
    }

    public static List<BestEffort> FindNewPersonalRecords(DisplayDataList<BikePowerDisplayData> readingsToTest,
        RiderProfile rider, DateTime readingStart)
    {
        List<BestEffort> result = new List<BestEffort>();
        BestEffort personalRecord;
        // Zero-power readings are filtered out, using a one-second span, before the intervals are
        // built.
        DisplayDataList<BikePowerDisplayData> readingsFiltered =
            PowerStatistics.FilterDisplayDataZeroPower(readingsToTest, new TimeSpan(0, 0, 0, 1));
        List<BestEffort> list = IntervalBuilder.BuildIntervals(readingsFiltered, readingStart);
        foreach (BestEffort item in list)
        {
            // A fresh BestEffort is the baseline when the rider has no record of this interval
            // length, so the interval is compared against that default's Power.
            personalRecord = new BestEffort();
            if (rider.PersonalRecordsDistinct.Count > 0)
            {
                foreach (BestEffort personalRecordsDistinct in rider.PersonalRecordsDistinct)
                {
                    // If several distinct records share the interval length, the last one in the
                    // list becomes the baseline.
                    if (personalRecordsDistinct.IntervalLengthInSeconds == item.IntervalLengthInSeconds)
                    {
                        personalRecord = personalRecordsDistinct;
                    }
                }
            }

            // The comparison is strictly greater, so a tie with the current record adds nothing.
            // Each new record goes to the rider's list, the returned list and the database store.
            if (item.Power > personalRecord.Power)
            {
                rider.PersonalRecords.Add(item);
                result.Add(item);
                RecordStore.AddPersonalRecordToDB(item, rider.Name);
            }
        }

        return result;
    }
}
internal sealed class ChartDataSeries : System.Collections.ObjectModel.ObservableCollection<TargetPowerPoint>,
    System.Collections.IEnumerable, System.Collections.Specialized.INotifyCollectionChanged,
    Visiblox.Charts.IDataSeries
{
    private string _title;

    public ChartDataSeries()
    {
    }

    public string Title
    {
        get
        {
            return _title;
        }
        set
        {
            _title = value;
        }
    }

    public Visiblox.Charts.Primitives.ISearchableSeries GetSearchableSeries()
    {
        return null;
    }

    public Visiblox.Charts.Primitives.ISearchableSeries
        GetSearchableSeries(Comparison<Visiblox.Charts.IDataPoint> comparison)
    {
        return null;
    }
}
