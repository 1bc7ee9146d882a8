using VelvaVo.Core.Sensors.DisplayData;
using VelvaVo.Core.ViewModels;
using System;

/// <summary>
/// Viewmodel used to collect data about a workout to be displayed after completion in the app.
/// </summary>
public sealed class WorkoutViewModel : ViewModelBase
{
    /// <summary>
    /// The auto-implemented properties in this class raise no change notification, so a bound view
    /// does not see later changes to them.
    /// </summary>
    string workoutTitle;

    /// <summary>
    /// Gets or sets the details of when the workout was started.
    /// </summary>
    /// <value>The start date time.</value>
    public DateTime StartDateTime { get; set; }

    /// <summary>
    /// Gets or sets the title of the workout.
    /// </summary>
    /// <value>The title.</value>
    public string WorkoutTitle
    {

        get { return workoutTitle; }
        set
        {
            // Notifies only on an actual change; assigning an equal string raises nothing.
            if (workoutTitle != value)
            {
                workoutTitle = value;
                OnPropertyChanged("WorkoutTitle");
            }
        }
    }

    /// <summary>
    /// Gets or sets the file path for the workout.
    /// </summary>
    /// <value>The workout file path.</value>
    public string WorkoutFilePath { get; set;  }

    /// <summary>
    /// Gets or sets the intensity factor.
    /// </summary>
    /// <value>The intensity.</value>
    public double Intensity { get; set; }

    /// <summary>
    /// Gets or sets the training load.
    /// </summary>
    /// <value>The training load.</value>
    public double TrainingLoad { get; set; }


    /// <summary>
    /// Gets or sets the user profile.
    /// </summary>
    /// <value>The user profile.</value>
    public RiderProfile UserProfile
    {


        get { return userProfile; }
        set
        {
            // Reference comparison: assigning a different instance with equal contents still
            // raises UserProfile.
            if (!object.ReferenceEquals(this.userProfile, value))
            {
                this.userProfile = value;
                this.OnPropertyChanged("UserProfile");
            }
        }
    }

    /// <summary>
    /// Bike name used for workout
    /// </summary>
    public string BikeName { get; set; }

    /// <summary>
    /// Gets or sets the length completed.
    /// </summary>
    /// <value>The length completed</value>
    public TimeSpan LengthCompleted { get; set; }

    /// <summary>
    /// Gets or sets the total length.
    /// </summary>
    /// <value>The total length.</value>
    public double TotalLength { get; set; }

    /// <summary>
    /// Initialized here so UserProfile is never null when the constructor body runs. The sample
    /// lists below likewise start empty, not null.
    /// </summary>
    RiderProfile userProfile = new RiderProfile();
    /// <summary>
    /// The recorded bike cadence values during the workout.
    /// </summary>
    public DisplayDataList<BikeCadenceDisplayData> BikeCadenceSamples = new DisplayDataList<BikeCadenceDisplayData>();
    /// <summary>
    /// The recorded heart rate values during the workout.
    /// </summary>
    public DisplayDataList<HeartRateDisplayData> HeartRateSamples = new DisplayDataList<HeartRateDisplayData>();
    /// <summary>
    /// The recorded bike power values during the workout.
    /// </summary>
    public DisplayDataList<BikePowerDisplayData> BikePowerSamples = new DisplayDataList<BikePowerDisplayData>();
    /// <summary>
    /// The recorded bike speed values during the workout.
    /// </summary>
    public DisplayDataList<BikeSpeedDisplayData> BikeSpeedSamples = new DisplayDataList<BikeSpeedDisplayData>();
    /// <summary>
    /// The recorded muscle oxygen values during the workout.
    /// </summary>
    public DisplayDataList<MuscleOxygenDisplayData> MuscleOxygenSamples = new DisplayDataList<MuscleOxygenDisplayData>();
    /// <summary>
    /// The recorded target power values during the workout
    /// </summary>
    public DisplayDataList<TargetPowerDisplayData> TargetPowerSamples = new DisplayDataList<TargetPowerDisplayData>();

    /// <summary>
    /// Initializes a new instance of the <see cref="WorkoutViewModel"/> class.
    /// </summary>
    public WorkoutViewModel() {
       // Runs after the field initializers, so the profile exists; any real birth date has to be
       // assigned afterwards.
       this.UserProfile.BirthDate = DateTime.Now;
    }

    public override string ToString()
    {
        // A null title gives a leading space, and StartDateTime is formatted with the current
        // culture.
        return this.WorkoutTitle + " " + this.StartDateTime;
    }
}
