/*
 * Groups up to seven workouts into one training week, indexed Sunday through Saturday, and derives
 * weekly totals and averages from them. The summary properties recompute on every read and skip
 * empty days. Within this class, only WeekNumber raises a change notification.
 */
using System;
using App.Profiles;
using VelvaVo.Core.ViewModels;

public sealed class TrainingWeekViewModel : ViewModelBase
{
    public TrainingWeekViewModel()
    {

    }

    /// <summary>
    /// Returns the live array, so a caller that replaces an entry changes this week's totals and
    /// averages.
    /// </summary>
    public WorkoutItemViewModel[] TrainingDayArray
    {
        get
        {
            return _trainingDays;
        }
    }

    private UInt16 _weekNumber;

    /// <summary>
    /// Always seven slots. The parameterless constructor leaves every day null, and the totals
    /// treat a null day as contributing nothing.
    /// </summary>
    private WorkoutItemViewModel[] _trainingDays = new WorkoutItemViewModel[7];

    /// <summary>
    /// Arguments fill slots in order, from 0 (Sunday) to 6 (Saturday), and any of them may be null.
    /// </summary>
    public TrainingWeekViewModel(UInt16 wn, WorkoutItemViewModel sun, WorkoutItemViewModel m, WorkoutItemViewModel t, WorkoutItemViewModel w, WorkoutItemViewModel th, WorkoutItemViewModel f, WorkoutItemViewModel s)
    {
        _weekNumber = wn;
        _trainingDays[0] = sun;
        _trainingDays[1] = m;
        _trainingDays[2] = t;
        _trainingDays[3] = w;
        _trainingDays[4] = th;
        _trainingDays[5] = f;
        _trainingDays[6] = s;
    }

    public UInt16 WeekNumber
    {
        get
        {
            return _weekNumber;
        }
        set
        {
            if (_weekNumber != value)
            {
                _weekNumber = value;
                OnPropertyChanged("WeekNumber");
            }
        }
    }

    public double TotalMinutes
    {
        get
        {
            return ComputeTotalMinutes();
        }
    }

    public double TotalTrainingLoad
    {
        get
        {
            return ComputeTotalTrainingLoad();
        }
    }

    public double AverageWorkoutIntensity
    {
        get
        {
            return ComputeAverageIntensity();
        }
    }

    public double AverageTrainingLoad
    {
        get
        {
            return ComputeAverageTrainingLoad();
        }
    }

    /// <summary>
    /// Only null day entries are skipped, so each present entry must have a Workout.
    /// </summary>
    public double ComputeTotalMinutes()
    {
        double result = 0;

        foreach (WorkoutItemViewModel td in _trainingDays)
        {
            if (td != null)
            {
                result += td.Workout.WorkoutMinutes;
            }
        }

        return result;
    }

    public double ComputeTotalTrainingLoad()
    {
        double result = 0;

        foreach (WorkoutItemViewModel td in _trainingDays)
        {
            if (td != null)
            {
                result += td.Workout.TrainingLoad;
            }
        }

        return result;
    }

    /// <summary>
    /// Averages workout intensity over the days that are populated with workouts
    /// </summary>
    /// <returns></returns>
    public double ComputeAverageIntensity()
    {
        double result = 0;
        double count = 0;

        foreach (WorkoutItemViewModel td in _trainingDays)
        {
            if (td != null)
            {
                result += td.Workout.Intensity;
                count++;
            }
        }

        // Divides by the number of populated days, not seven. For example, intensities of 60 and
        // 90 on two days give 75. A week with no workouts returns 0 instead of NaN.
        if (count > 0)
        {
            return result / count;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Averages training load over the days that are populated with workouts
    /// </summary>
    /// <returns></returns>
    public double ComputeAverageTrainingLoad()
    {
        double result = 0;
        double count = 0;

        foreach (WorkoutItemViewModel td in _trainingDays)
        {
            if (td != null)
            {
                result += td.Workout.TrainingLoad;
                count++;
            }
        }

        // Loads of 100, 50 and 30 on three days average 60, while TotalTrainingLoad for the same
        // week is 180. An empty week returns 0.
        if (count > 0)
        {
            return result / count;
        }
        else
        {
            return 0;
        }
    }

}
