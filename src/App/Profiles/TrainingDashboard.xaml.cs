/*
 * Runs a live cycling training view that takes sensor samples, charts them, keeps running
 * statistics and shows the current power target. Each Add*Sample method accepts a sample only when
 * its time is not earlier than the last stored one. Power, speed and cadence samples must also
 * pass a moving-average spike check. An accepted sample goes into a history list and a pending
 * time buffer, under that sensor's lock. FlushSamples drains each pending buffer into one chart
 * point per sensor, recomputes statistics over the visible time window, and widens the axes.
 * RebuildTargetValues expands workout intervals into per-second target points, which
 * RefreshTargetSeries turns into watts from the rider profile. UpdateTargetFromPower compares live
 * power with the current target to recolour the chart and move the gauge.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Visiblox.Charts;
using VelvaVo;
using VelvaVo.Core.Sensors.DisplayData;
using VelvaVo.Core.UserProfiles;

namespace App.Profiles
{
    public sealed partial class TrainingDashboard : UserControl, INotifyPropertyChanged
    {
        private int _selectedTrainerModeIndex;
        /// <summary>
        /// Starts true, matching a visible HUD; the IsDisplayHud setter keeps this flag and the
        /// hudGrid visibility in step.
        /// </summary>
        private bool _isDisplayHud = true;
        private bool _isTargetAdjustmentVisible;
        private UserAccount _user;
        /// <summary>
        /// The three display strings are set on the dispatcher by UpdateTargetFromPower and
        /// CalculateBikePowerStatistics; the two target strings show "-" when there is no positive
        /// target.
        /// </summary>
        private String _targetPower;
        private String _nextIntervalPower;
        private String _intervalPowerAverage;
        private double _caloriesBurned;
        private double _distanceTraveled;
        private double _heartRate;
        private double _heartRateAvg;
        private double _heartRateMax;
        private double _heartRateMin;
        private double _power;
        private double _powerAvg;
        private double _powerMax;
        private double _powerMin;
        private double _cadence;
        private double _cadenceAvg;
        private double _cadenceMax;
        private double _cadenceMin;
        private double _speed;
        private double _speedAvg;
        private double _speedMax;
        private double _speedMin;
        private double _smo2;
        private double _smo2Max;
        private double _smo2Min;
        private double _smo2Avg;
        private double _thb;
        private double _thbMax;
        private double _thbMin;
        private double _thbAvg;
        /// <summary>
        /// Both profiles are created up front, so the constructor can subscribe to the rider
        /// profile at once and the UserProfile setter always has an old profile to unsubscribe from
        /// on its first use.
        /// </summary>
        private BikeProfile _bikeProfile = new BikeProfile();
        private RiderProfile _userProfile = new RiderProfile();
        private double _efficiency;
        private double _intervalTargetPower;
        /// <summary>
        /// Multipliers of FTP set from outside; UpdateTargetFromPower multiplies them by the
        /// profile's Ftp and FtpScalingValue to get watts, so 0.8 with Ftp 250 and scaling 1.0
        /// gives 200 W.
        /// </summary>
        private double _currentFtpTarget;
        private double _nextIntervalFtpTarget;

        /// <summary>
        /// The *TimeData series are pending buffers: Add*Sample methods append (minutes, value)
        /// pairs and FlushSamples reduces each buffer to a single chart point and empties it.
        /// </summary>
        private readonly DataSeries<double, double> heartRateTimeData = new DataSeries<double, double>();
        /// <summary>
        /// RR values are not averaged on flush; each buffered point is copied into the RR raw
        /// series one by one, or dropped when the RR display setting is off.
        /// </summary>
        private readonly DataSeries<double, double> heartRateTimeDataRR = new DataSeries<double, double>();
        private readonly DataSeries<double, double> bikePowerTimeData = new DataSeries<double, double>();
        private readonly DataSeries<double, double> bikeCadenceTimeData = new DataSeries<double, double>();
        private readonly DataSeries<double, double> bikeSpeedTimeData = new DataSeries<double, double>();
        private readonly DataSeries<double, double> smo2TimeData = new DataSeries<double, double>();
        private readonly DataSeries<double, double> thbTimeData = new DataSeries<double, double>();
        /// <summary>
        /// The *RawDataSeries collect one point per flush for the whole session; mainChart_Loaded
        /// wraps them in filtered series for drawing, and only ClearHistories empties them.
        /// </summary>
        private readonly DataSeries<double, double> heartRateRawDataSeries = new DataSeries<double, double>();
        private readonly DataSeries<double, double> heartRateRRRawDataSeries = new DataSeries<double, double>();
        private readonly DataSeries<double, double> bikePowerRawDataSeries = new DataSeries<double, double>();
        private readonly DataSeries<double, double> bikeCadenceRawDataSeries = new DataSeries<double, double>();
        private readonly DataSeries<double, double> bikeSpeedRawDataSeries = new DataSeries<double, double>();
        private readonly DataSeries<double, double> smo2RawDataSeries = new DataSeries<double, double>();
        private readonly DataSeries<double, double> thbRawDataSeries = new DataSeries<double, double>();

        /// <summary>
        /// One lock per sensor guards that sensor's history list and pending buffer between the
        /// Add*Sample methods and FlushSamples; the muscle oxygen lock covers both the SmO2 and THb
        /// buffers.
        /// </summary>
        private readonly object heartRateChartDataLock = new object();
        private readonly object bikePowerChartDataLock = new object();
        private readonly object bikeCadenceChartDataLock = new object();
        private readonly object bikeSpeedChartDataLock = new object();
        private readonly object mo2ChartDataLock = new object();

        /// <summary>
        /// Every accepted sample is kept here, and CalculateStatistics reads these lists over a
        /// time window; heart rate stores the object it was given, the others store the result of
        /// DeepClone.
        /// </summary>
        public DisplayDataList<BikeCadenceDisplayData> CadenceHistory = new DisplayDataList<BikeCadenceDisplayData>();
        public DisplayDataList<HeartRateDisplayData> HeartRateHistory = new DisplayDataList<HeartRateDisplayData>();
        public DisplayDataList<BikePowerDisplayData> PowerHistory = new DisplayDataList<BikePowerDisplayData>();
        public DisplayDataList<BikeSpeedDisplayData> SpeedHistory = new DisplayDataList<BikeSpeedDisplayData>();
        /// <summary>
        /// Filled only by RebuildTargetValues and CalculateTargetPower: a rest point at time 0,
        /// then one point per second of every interval, then a closing zero point.
        /// </summary>
        public DisplayDataList<TargetValuesDisplayData> TargetValues = new DisplayDataList<TargetValuesDisplayData>();
        public DisplayDataList<MuscleOxygenDisplayData> MuscleOxygenHistory = new DisplayDataList<MuscleOxygenDisplayData>();

        /// <summary>
        /// Holds the most recent power sample passed to UpdateTargetFromPower, so a profile change
        /// can recompute the gauge without waiting for a new sample.
        /// </summary>
        private BikePowerDisplayData lastPowerData = new BikePowerDisplayData();

        /// <summary>
        /// Start time in minutes for the interval power average in CalculateBikePowerStatistics;
        /// the caller sets it, and it stays 0 until then.
        /// </summary>
        public double IntervalStart;

        /// <summary>
        /// Sliding windows of at most ten recent inputs that FilterPowerData uses to reject spikes;
        /// speed and cadence use the same check as power.
        /// </summary>
        private List<double> bikeCadenceFilter = new List<double>();
        private List<double> bikePowerFilter = new List<double>();
        private List<double> bikeSpeedFilter = new List<double>();

        private bool _isMuscleOxygenSensorAvailable = true;
        /// <summary>
        /// Star widths share free space in proportion, so two-star columns take twice the share of
        /// one-star columns; a zero length collapses a column.
        /// </summary>
        private GridLength _muscleOxygenGridLength = new GridLength(2, GridUnitType.Star);
        private GridLength _muscleOxygenIntervalLength = new GridLength(2, GridUnitType.Star);
        /// <summary>
        /// The second interval column starts collapsed and only ResetMuscleOxygenLayout widens it,
        /// and only for a bike profile that is not a placeholder.
        /// </summary>
        private GridLength _intervalGridLength = new GridLength(0);
        private GridLength _mainBikeHudGridColumnLength = new GridLength(2, GridUnitType.Star);

        #region Properties

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given property name; every notifying setter below passes
        /// its own name as a literal string, so renaming a property means editing that string too.
        /// </summary>
        protected void RaisePropertyChanged(String info)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null call.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }

        public UserAccount User
        {
            get
            {
                return _user;
            }
            set
            {
                if (_user != value)
                {
                    _user = value;
                    RaisePropertyChanged("User");
                }
            }
        }

        public bool IsTargetAdjustmentVisible
        {
            get
            {
                return _isTargetAdjustmentVisible;
            }
            set
            {
                if (_isTargetAdjustmentVisible != value)
                {
                    _isTargetAdjustmentVisible = value;
                    RaisePropertyChanged("IsTargetAdjustmentVisible");
                }
            }
        }

        /// <summary>
        /// Shows or hides the HUD by setting hudGrid visibility directly rather than through a
        /// binding; Collapsed also frees its layout space.
        /// </summary>
        public bool IsDisplayHud
        {
            get
            {
                return _isDisplayHud;
            }
            set
            {
                _isDisplayHud = value;
                // Touches a WPF element, so this setter must run on the control's UI thread.
                hudGrid.Visibility = _isDisplayHud ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Written by CalculateHeartRateStatistics on each heart rate flush; it raises no change
        /// notification.
        /// </summary>
        public double Efficiency
        {
            get
            {
                return _efficiency;
            }
            set
            {
                _efficiency = value;
            }
        }

        /// <summary>
        /// Watts, with no change notification. RebuildTargetValues seeds it with the first positive
        /// target times Ftp, without the scaling value; UpdateTargetFromPower overwrites it with
        /// the scaled target, or -1 when the target is not positive.
        /// </summary>
        public double IntervalTargetPower
        {
            get
            {
                return _intervalTargetPower;
            }
            set
            {
                _intervalTargetPower = value;
            }
        }

        /// <summary>
        /// Filled from CalculateBikePowerStatistics with the raw double formatted by "{0}", so it
        /// can show many decimal places.
        /// </summary>
        public String IntervalPowerAverage
        {
            get
            {
                return _intervalPowerAverage;
            }
            set
            {
                if (_intervalPowerAverage != value)
                {
                    _intervalPowerAverage = value;
                    RaisePropertyChanged("IntervalPowerAverage");
                }
            }
        }

        public String NextIntervalPower
        {
            get
            {
                return _nextIntervalPower;
            }
            set
            {
                if (_nextIntervalPower != value)
                {
                    _nextIntervalPower = value;
                    RaisePropertyChanged("NextIntervalPower");
                }
            }
        }

        /// <summary>
        /// Whole watts as text, truncated by an int cast in UpdateTargetFromPower, so 199.9 W shows
        /// "199"; "-" when there is no positive target.
        /// </summary>
        public String TargetPower
        {
            get
            {
                return _targetPower;
            }
            set
            {
                if (_targetPower != value)
                {
                    _targetPower = value;
                    RaisePropertyChanged("TargetPower");
                }
            }
        }

        public double CurrentFtpTarget
        {
            get
            {
                return _currentFtpTarget;
            }
            set
            {
                _currentFtpTarget = value;
            }
        }

        public double NextIntervalFtpTarget
        {
            get
            {
                return _nextIntervalFtpTarget;
            }
            set
            {
                _nextIntervalFtpTarget = value;
            }
        }

        /// <summary>
        /// Raises a change only on a real change, so bindings do not repeat work when the same
        /// index is set again.
        /// </summary>
        public int SelectedTrainerModeIndex
        {
            get
            {
                return _selectedTrainerModeIndex;
            }
            set
            {
                if (_selectedTrainerModeIndex != value)
                {
                    _selectedTrainerModeIndex = value;
                    RaisePropertyChanged("SelectedTrainerModeIndex");
                }
            }
        }

        /// <summary>
        /// Read fresh from the settings on each get; no change is raised when the setting changes,
        /// so a binding keeps the text it read last.
        /// </summary>
        public String Units
        {
            get
            {
                return (!VelvaVo.Properties.Settings.Default.IsMetric) ? "miles" : "km";
            }
        }

        /// <summary>
        /// Values outside 0 to 9999 are dropped with no notification, so the last valid value stays
        /// shown; for example, 10000 leaves the previous figure in place.
        /// </summary>
        public double CaloriesBurned
        {
            get
            {
                return _caloriesBurned;
            }
            set
            {
                if (value <= 9999 && value >= 0)
                {
                    _caloriesBurned = value;
                    RaisePropertyChanged("CaloriesBurned");
                }
            }
        }

        /// <summary>
        /// Same 0 to 9999 guard as calories; CalculateBikeSpeedStatistics is the writer.
        /// </summary>
        public double DistanceTraveled
        {
            get
            {
                return _distanceTraveled;
            }
            set
            {
                if (value <= 9999 && value >= 0)
                {
                    _distanceTraveled = value;
                    RaisePropertyChanged("DistanceTraveled");
                }
            }
        }

        /// <summary>
        /// The heart rate setters accept 0 to 250 inclusive and silently ignore anything else,
        /// including NaN, since every comparison with NaN is false.
        /// </summary>
        public double HeartRate
        {
            get
            {
                return _heartRate;
            }
            set
            {
                if (value <= 250 && value >= 0)
                {
                    _heartRate = value;
                    RaisePropertyChanged("HeartRate");
                }
            }
        }

        public double HeartRateAvg
        {
            get
            {
                return _heartRateAvg;
            }
            set
            {
                if (value <= 250 && value >= 0)
                {
                    _heartRateAvg = value;
                    RaisePropertyChanged("HeartRateAvg");
                }
            }
        }

        public double HeartRateMax
        {
            get
            {
                return _heartRateMax;
            }
            set
            {
                if (value <= 250 && value >= 0)
                {
                    _heartRateMax = value;
                    RaisePropertyChanged("HeartRateMax");
                }
            }
        }

        public double HeartRateMin
        {
            get
            {
                return _heartRateMin;
            }
            set
            {
                if (value <= 250 && value >= 0)
                {
                    _heartRateMin = value;
                    RaisePropertyChanged("HeartRateMin");
                }
            }
        }

        /// <summary>
        /// The power setters accept 0 to 5000 W inclusive; out-of-range values keep the old value
        /// and raise nothing.
        /// </summary>
        public double Power
        {
            get
            {
                return _power;
            }
            set
            {
                if (value <= 5000 && value >= 0)
                {
                    _power = value;
                    RaisePropertyChanged("Power");
                }
            }
        }

        public double PowerAvg
        {
            get
            {
                return _powerAvg;
            }
            set
            {
                if (value <= 5000 && value >= 0)
                {
                    _powerAvg = value;
                    RaisePropertyChanged("PowerAvg");
                }
            }
        }

        public double PowerMax
        {
            get
            {
                return _powerMax;
            }
            set
            {
                if (value <= 5000 && value >= 0)
                {
                    _powerMax = value;
                    RaisePropertyChanged("PowerMax");
                }
            }
        }

        public double PowerMin
        {
            get
            {
                return _powerMin;
            }
            set
            {
                if (value <= 5000 && value >= 0)
                {
                    _powerMin = value;
                    RaisePropertyChanged("PowerMin");
                }
            }
        }

        /// <summary>
        /// The cadence setters share the 0 to 250 range used for heart rate.
        /// </summary>
        public double Cadence
        {
            get
            {
                return _cadence;
            }
            set
            {
                if (value <= 250 && value >= 0)
                {
                    _cadence = value;
                    RaisePropertyChanged("Cadence");
                }
            }
        }

        public double CadenceAvg
        {
            get
            {
                return _cadenceAvg;
            }
            set
            {
                if (value <= 250 && value >= 0)
                {
                    _cadenceAvg = value;
                    RaisePropertyChanged("CadenceAvg");
                }
            }
        }

        public double CadenceMax
        {
            get
            {
                return _cadenceMax;
            }
            set
            {
                if (value <= 250 && value >= 0)
                {
                    _cadenceMax = value;
                    RaisePropertyChanged("CadenceMax");
                }
            }
        }

        public double CadenceMin
        {
            get
            {
                return _cadenceMin;
            }
            set
            {
                if (value <= 250 && value >= 0)
                {
                    _cadenceMin = value;
                    RaisePropertyChanged("CadenceMin");
                }
            }
        }

        /// <summary>
        /// The speed setters accept 0 to 1000 in whatever unit CalculateBikeSpeedStatistics
        /// produced.
        /// </summary>
        public double Speed
        {
            get
            {
                return _speed;
            }
            set
            {
                if (value <= 1000 && value >= 0)
                {
                    _speed = value;
                    RaisePropertyChanged("Speed");
                }
            }
        }

        public double SpeedAvg
        {
            get
            {
                return _speedAvg;
            }
            set
            {
                if (value <= 1000 && value >= 0)
                {
                    _speedAvg = value;
                    RaisePropertyChanged("SpeedAvg");
                }
            }
        }

        public double SpeedMax
        {
            get
            {
                return _speedMax;
            }
            set
            {
                if (value <= 1000 && value >= 0)
                {
                    _speedMax = value;
                    RaisePropertyChanged("SpeedMax");
                }
            }
        }

        public double SpeedMin
        {
            get
            {
                return _speedMin;
            }
            set
            {
                if (value <= 1000 && value >= 0)
                {
                    _speedMin = value;
                    RaisePropertyChanged("SpeedMin");
                }
            }
        }

        /// <summary>
        /// Unlike the heart rate, power, cadence and speed properties, the SmO2 and THb properties
        /// have no range guard; they only skip notification when the exact double value is
        /// unchanged.
        /// </summary>
        public double SmO2
        {
            get
            {
                return _smo2;
            }
            set
            {
                if (_smo2 != value)
                {
                    _smo2 = value;
                    RaisePropertyChanged("SmO2");
                }
            }
        }

        public double Smo2Max
        {
            get
            {
                return _smo2Max;
            }
            set
            {
                if (_smo2Max != value)
                {
                    _smo2Max = value;
                    RaisePropertyChanged("Smo2Max");
                }
            }
        }

        public double Smo2Min
        {
            get
            {
                return _smo2Min;
            }
            set
            {
                if (_smo2Min != value)
                {
                    _smo2Min = value;
                    RaisePropertyChanged("Smo2Min");
                }
            }
        }

        public double Smo2Avg
        {
            get
            {
                return _smo2Avg;
            }
            set
            {
                if (_smo2Avg != value)
                {
                    _smo2Avg = value;
                    RaisePropertyChanged("Smo2Avg");
                }
            }
        }


        /// <summary>
        /// THb and its statistics follow the same change-only rule as SmO2, with no range check.
        /// </summary>
        public double THb
        {
            get
            {
                return _thb;
            }
            set
            {
                if (_thb != value)
                {
                    _thb = value;
                    RaisePropertyChanged("THb");
                }
            }
        }

        public double ThbMax
        {
            get
            {
                return _thbMax;
            }
            set
            {
                if (_thbMax != value)
                {
                    _thbMax = value;
                    RaisePropertyChanged("ThbMax");
                }
            }
        }

        public double ThbMin
        {
            get
            {
                return _thbMin;
            }
            set
            {
                if (_thbMin != value)
                {
                    _thbMin = value;
                    RaisePropertyChanged("ThbMin");
                }
            }
        }

        public double ThbAvg
        {
            get
            {
                return _thbAvg;
            }
            set
            {
                if (_thbAvg != value)
                {
                    _thbAvg = value;
                    RaisePropertyChanged("ThbAvg");
                }
            }
        }

        public RiderProfile UserProfile
        {
            get
            {
                return _userProfile;
            }
            // Points the HUD name and the target curve at the new profile. It also moves the
            // subscription to the profile's changes, which redraw the curve, to the new profile.
            set
            {
                if (_userProfile != null)
                {
                    _userProfile.PropertyChanged -= OnUserProfilePropertyChanged;
                }
                // The new value must be non-null, since the next lines read its Name and subscribe
                // to it.
                _userProfile = value;
                gaugeDisplay.DisplayName = UserProfile.Name;
                // Redraws the target curve and FTP line with the new profile's Ftp and scaling
                // before the handler is attached.
                RefreshTargetSeries();
                UserProfile.PropertyChanged += OnUserProfilePropertyChanged;
            }
        }
        /// <summary>
        /// Setting a placeholder bike profile collapses the muscle oxygen interval column, the
        /// muscle oxygen column, the bike HUD column and the second interval column; setting a real
        /// profile leaves the current widths as they are.
        /// </summary>
        public BikeProfile BikeProfile
        {
            get
            {
                return _bikeProfile;
            }
            set
            {
                _bikeProfile = value;

                if (_bikeProfile.IsFakeBikeProfile)
                {
                    MuscleOxygenGridIntervalLength = new GridLength(0);
                    // This width is set on the element directly rather than through a notifying
                    // property, unlike the other three lengths.
                    muscleOxygenColumn.Width = new GridLength(0);
                    BikeHudsGridLength = new GridLength(0);
                    SecondIntervalGridLength = new GridLength(0);
                }
            }
        }
        #endregion

        #region Constructors and Methods

        public TrainingDashboard()
        {
            InitializeComponent();

            // Makes this control the binding source for its own XAML, so the notifying properties
            // above drive the view.
            DataContext = this;
            User = new UserAccount(UserAccount.AthleteType.DailyDriver);
            // Subscribes to the profile made by the field initializer; later UserProfile
            // assignments move this subscription to the new profile.
            UserProfile.PropertyChanged += new PropertyChangedEventHandler(OnUserProfilePropertyChanged);
        }

        private void OnUserProfilePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to the one property whose name StringResources decodes from this fixed
            // key rebuilds the target curve and recomputes the gauge from the last power sample;
            // all other profile changes are ignored.
            if (e.PropertyName == StringResources.DecodeString(-2144499614))
            {
                RefreshTargetSeries();
                UpdateTargetFromPower(lastPowerData);
            }
        }

        /// <summary>
        /// Appends one target point per second for a single interval, continuing from the last
        /// point in TargetValues, with each point tagged by the interval's description and number.
        /// </summary>
        private void CalculateTargetPower(WorkoutInterval currentInterval, Double previousTargetPercentage, UInt32 IntervalNumber)
        {
            Int32 i;
            // Points are spaced 1/60 minute apart, so the interval starts one second after the
            // last existing point.
            double pointInTime = TargetValues.Last().ElapsedMinutes + (1.0 / 60.0);
            Int32 intervalSeconds = ((Int32)(currentInterval.IntervalLength * 60.0));

            // When the last point sits at minute 0, which is the rest seed after a clear, the
            // first interval starts exactly at the origin rather than one second later.
            if (TargetValues.Last().ElapsedMinutes == 0)
            {
                pointInTime = 0.0;
            }

            // A step interval holds a flat target; the do-while always adds at least one point,
            // even for a zero-length interval.
            if (currentInterval.TransitionType == TransitionTypeEnum.Step)
            {
                i = 0;
                double tmpInterval;
                do
                {
                    Double tmpPower = currentInterval.PercentOfFtp;
                    Double tmpPointInTime = pointInTime + (i / 60.0);
                    // The loop stops once the remaining minutes fall to 0.025 or below; for a 1.0
                    // minute interval, i runs 0 to 59, the last remaining value is 1/60, and 60
                    // points are added up to 59/60 past the start.
                    tmpInterval = currentInterval.IntervalLength - (i / 60.0);
                    TargetValues.Add(new TargetValuesDisplayData(tmpPower, tmpPointInTime, tmpInterval, currentInterval.Description, IntervalNumber));
                    i++;

                } while (tmpInterval > 0.025);
            }
            else if (currentInterval.TransitionType == TransitionTypeEnum.Ramp)
            {
                // A ramp interval has one point per whole second, since the int cast truncates; a
                // 0.5 minute ramp gives 30 points, and one shorter than a second gives none before
                // the closing point.
                for (i = 0; i < intervalSeconds; i++)
                {
                    // Linear interpolation from the previous interval's target: going from 0.5 to
                    // 1.0 over 60 seconds, i = 30 gives 0.75.
                    double tmpPercentOfFtp = previousTargetPercentage + ((((double)i) / ((double)intervalSeconds)) *
                        (currentInterval.PercentOfFtp - previousTargetPercentage));
                    double tmpPointInTime = pointInTime + (((double)i) / 60.0);
                    double tmpInterval = currentInterval.IntervalLength - (((double)i) / 60.0);
                    TargetValues.Add(new TargetValuesDisplayData(tmpPercentOfFtp, tmpPointInTime, tmpInterval, currentInterval.Description, IntervalNumber));
                }

                // Closes the ramp at exactly its end time with the full target and zero remaining,
                // so the next interval starts from the reached value. Transition types other than
                // Step and Ramp add no points.
                TargetValues.Add(new TargetValuesDisplayData(currentInterval.PercentOfFtp, pointInTime + currentInterval.IntervalLength, 0.0, currentInterval.Description, IntervalNumber));
            }
        }

        /// <summary>
        /// Rebuilds the whole target schedule from an ordered list of intervals and blocks, then
        /// redraws the curve.
        /// </summary>
        public void RebuildTargetValues(BindingList<ObservableObject> intervals)
        {
            const uint REST_INTERVAL_NUM = 0;
            Double pointInTime;

            TargetValues.Clear();

            // The rest seed gives CalculateTargetPower a last point to continue from and anchors
            // the curve at 0 minutes.
            TargetValues.Add(new TargetValuesDisplayData(0.0, 0.0, 0.0, String.Empty, REST_INTERVAL_NUM));

            UInt32 intervalIterator = 1; // Interval 0 is rest          
            Double previousTargetPercentage = 0.0;
            // Items that are neither a WorkoutInterval nor an IntervalBlock are skipped and use no
            // interval number.
            foreach (ObservableObject item in intervals)
            {                
                WorkoutInterval interval = item as WorkoutInterval;
                IntervalBlock block = item as IntervalBlock;

                if (interval != null)
                {
                    CalculateTargetPower(interval, previousTargetPercentage, intervalIterator++);                    
                    previousTargetPercentage = interval.PercentOfFtp;
                }

                // A block repeats its inner intervals Iterations times, and each repeat gets fresh
                // numbers; zero or negative iterations add nothing. The previous target carries
                // across repeats, so a ramp at the start of a repeat begins from the last target
                // of the prior repeat.
                if (block != null)
                {
                    for(Int32 i = block.Iterations; i > 0; i--)
                    {
                        foreach (WorkoutInterval inner in block.IntervalArray)
                        {
                            CalculateTargetPower(inner, previousTargetPercentage, intervalIterator++);                              
                            previousTargetPercentage = inner.PercentOfFtp;
                        }
                    }
                }
            }

            // A closing zero point one second after the last target, numbered past the final
            // interval, drops the curve back to zero at the end.
            pointInTime = TargetValues.Last().ElapsedMinutes + (1.0 / 60.0);

            TargetValues.Add(new TargetValuesDisplayData(0.0, pointInTime, 0.0, String.Empty, intervalIterator));

            // This is always true here because of the rest seed; the loop picks the first positive
            // target in time order, and leaves IntervalTargetPower as it was if every target is
            // zero.
            if (TargetValues.Count > 0)
            {
                foreach (TargetValuesDisplayData d in TargetValues)
                {
                    if (d.PercentOfFtp > 0)
                    {
                        IntervalTargetPower = d.PercentOfFtp * UserProfile.Ftp;
                        break;
                    }
                }
            }

            RefreshTargetSeries();
        }

        /// <summary>
        /// Works out the current and next targets in watts, the percentage deviation of live power
        /// from the current target, and then queues the chart colour, gauge and text updates.
        /// </summary>
        public void UpdateTargetFromPower(BikePowerDisplayData dataIn)
        {
            // Stored first, so that OnUserProfilePropertyChanged can replay this sample later.
            lastPowerData = dataIn;
            // Both values are watts: multiplier times Ftp times FtpScalingValue, for example 0.8 ×
            // 250 × 1.0 = 200.
            Double TargetPowerPercent = CurrentFtpTarget * UserProfile.Ftp * UserProfile.FtpScalingValue;
            Double nextFtpTarget = NextIntervalFtpTarget * UserProfile.Ftp * UserProfile.FtpScalingValue;

            Double targetPowerChange = 0;

            if (TargetPowerPercent > 0)
            {
                IntervalTargetPower = TargetPowerPercent;
                Double powerDataPush = dataIn.Power;

                if (powerDataPush != 0)
                {
                    // Percentage above or below target: 220 W against 200 W gives +10, and 180 W
                    // gives -10.
                    targetPowerChange = (((powerDataPush / TargetPowerPercent) * 100.0) - 100.0);
                }
                else
                {
                    targetPowerChange = -100.0;
                }                
            }
            else
            {
                // A zero or negative target, as in a rest, leaves the change at 0, so the gauge
                // reads 0 and the normal fill is used.
                IntervalTargetPower = -1.0;
            }

            // Queued to the control's dispatcher, so the brush, gauge and bound text change on the
            // UI thread whatever thread calls this method.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // Both thresholds are inclusive, so exactly ±10 % already switches to the green or
                // red brush; anything in between uses the normal brush.
                if (targetPowerChange >= 10)
                {
                    powerSeries.AreaFill = (Brush)this.FindResource("GreenWarningBrush");
                }
                else if (targetPowerChange <= -10)
                {
                    powerSeries.AreaFill = (Brush)this.FindResource("RedWarningBrush");
                }
                else
                {
                    powerSeries.AreaFill = (Brush)this.FindResource("PowerHorseShoeBrush");
                }
                circularGauge.CurrentValue = targetPowerChange;

                TargetPower = TargetPowerPercent > 0 ? Convert.ToString((int)TargetPowerPercent) : "-";
                // The next target uses >= 0, so a zero next target shows "0" while a zero current
                // target shows "-".
                NextIntervalPower = nextFtpTarget >= 0 ? Convert.ToString((int)nextFtpTarget) : "-";
            }), System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// Converts TargetValues to a watts curve, sets both axis ranges from it, and redraws the
        /// FTP line; with no target points it changes nothing.
        /// </summary>
        public void RefreshTargetSeries()
        {
            Double maxPower = 0.0;

            if (TargetValues.Count > 0)
            {
                ChartDataSeries targetData = new ChartDataSeries();
                foreach (TargetValuesDisplayData tvdd in TargetValues)
                {
                    // Points at minute 0 are skipped: the rest seed, and the first interval's
                    // first point, which also starts at 0.
                    if (tvdd.ElapsedMinutes > 0.0)
                    {                        
                        double power = tvdd.PercentOfFtp * UserProfile.Ftp * UserProfile.FtpScalingValue;
                        targetData.Add(new TargetPowerPoint(tvdd.ElapsedMinutes, power));

                        if (maxPower < power)
                        {
                            maxPower = power;
                        }
                    }
                }

                // Set chart axis based on user profile
                double max = maxPower * 1.33;
                // The Y axis reaches at least 1.33 × the unscaled FTP; with Ftp 250, a peak target
                // of 300 W gives 399, while a peak of 200 W gives the 332.5 floor.
                if (max < UserProfile.Ftp * 1.33)
                {
                    max = UserProfile.Ftp * 1.33;
                }

                // The X axis spans the whole planned workout; FlushSamples widens it later if
                // recorded data runs past the end.
                chart.XAxis.Range = new DoubleRange(0.0, TargetValues.Last().ElapsedMinutes);
                chart.YAxis.Range = new DoubleRange(0, max);

                powerSeries.DataSeries = targetData;

                CreateFtpLineSeries();
            }
        }

        /// <summary>
        /// Draws a flat line at the unscaled FTP across the current X range on series 8; it does
        /// nothing until an X range exists.
        /// </summary>
        private void CreateFtpLineSeries()
        {
            if (chart.XAxis.Range == null)
            {
                return;
            }

            ChartDataSeries lineData = new ChartDataSeries();
            // Because it is rebuilt from the current X maximum, this line must be recreated
            // whenever the X range changes, which RefreshTargetSeries and FlushSamples both do.
            lineData.Add(new TargetPowerPoint(0.0, UserProfile.Ftp));
            lineData.Add(new TargetPowerPoint((Double)chart.XAxis.Range.Maximum, UserProfile.Ftp));
            (chart.Series[8] as LineSeries).DataSeries = lineData;
        }

        /// <summary>
        /// Moves pending samples into the chart: for each sensor with buffered data, it refreshes
        /// the statistics, appends one averaged point and empties the buffer, each inside that
        /// sensor's lock.
        /// </summary>
        public void FlushSamples()
        {
            MuscleOxygenDisplayData[] smo2Data;
            Double minSmo2Data, maxSmo2Data;
            MuscleOxygenDisplayData[] thbData;
            Double minThbData, maxThbData;

            lock (bikeCadenceChartDataLock)
            {
                if (bikeCadenceTimeData.Count > 0)
                {
                    CalculateBikeCadenceStatistics();
                    // Each flushed point is placed at the mean buffered time with the last
                    // buffered value; for times 1.00, 1.01 and 1.02 with values 100, 110 and 120,
                    // the point is (1.01, 120).
                    bikeCadenceRawDataSeries.Add(new DataPoint<double, double>(bikeCadenceTimeData.Average(x => x.X), bikeCadenceTimeData.Last().Y));
                    bikeCadenceTimeData.Clear();
                }
            }

            lock (heartRateChartDataLock)
            {
                if (heartRateTimeData.Count > 0)
                {
                    CalculateHeartRateStatistics();
                    heartRateRawDataSeries.Add(new DataPoint<double, double>(heartRateTimeData.Average(x => x.X), heartRateTimeData.Last().Y));

                    // RR points are copied only while the RR setting is on; either way both heart
                    // rate buffers are cleared, so RR values from a flush with the setting off are
                    // lost.
                    if (VelvaVo.Properties.Settings.Default.IsDisplayRRHeartRate)
                    {
                        foreach (DataPoint<double, double> hrData in heartRateTimeDataRR)
                        {
                            heartRateRRRawDataSeries.Add(hrData);
                        }
                    }
                    heartRateTimeData.Clear();
                    heartRateTimeDataRR.Clear();
                }
            }

            lock (bikeSpeedChartDataLock)
            {
                if (bikeSpeedTimeData.Count > 0)
                {
                    CalculateBikeSpeedStatistics();
                    bikeSpeedRawDataSeries.Add(new DataPoint<double, double>(bikeSpeedTimeData.Average(x => x.X), bikeSpeedTimeData.Last().Y));
                    bikeSpeedTimeData.Clear();
                }
            }

            lock (bikePowerChartDataLock)
            {
                if (bikePowerTimeData.Count > 0)
                {
                    CalculateBikePowerStatistics();
                    bikePowerRawDataSeries.Add(new DataPoint<double, double>(bikePowerTimeData.Average(x => x.X), bikePowerTimeData.Last().Y));
                    bikePowerTimeData.Clear();

                    // Recorded power past the current X maximum widens the axis to one minute
                    // beyond the newest point.
                    if (chart.XAxis.Range.Maximum.CompareTo(bikePowerRawDataSeries.Last().X) < 0)
                    {
                        chart.XAxis.Range = new DoubleRange(0, bikePowerRawDataSeries.Last().X + 1);
                    }
                }
            }

            // C# locks are re-entrant on the same thread, so the nested lock on this object inside
            // CalculateMuscleOxygenStatistics does not block.
            lock (mo2ChartDataLock)
            {
                if (smo2TimeData.Count > 0)
                {
                    // The THb statistics are computed here too, so they only refresh on flushes
                    // that have pending SmO2 data.
                    CalculateMuscleOxygenStatistics();
                    smo2RawDataSeries.Add(new DataPoint<double, double>(smo2TimeData.Average(x => x.X), smo2TimeData.Last().Y));
                    smo2TimeData.Clear();

                    // The SmO2 axis is scaled from the whole history, keeping only values from 0.1
                    // to 100, the same span mainChart_Loaded gives that axis at first.
                    smo2Data = MuscleOxygenHistory.Where(x => x.SaturatedHemoglobinPercentage >= 0.1 && x.SaturatedHemoglobinPercentage <= 100).ToArray();
                    if (CollectionHelpers.HasElements(smo2Data))
                    {
                        minSmo2Data = smo2Data.Min(x => x.SaturatedHemoglobinPercentage);
                        maxSmo2Data = smo2Data.Max(x => x.SaturatedHemoglobinPercentage);
                        // The axis is kept at least 0.5 tall: a min of 60.0 and a max of 60.2
                        // become 60.0 to 60.5, so a flat trace still has a range.
                        if (maxSmo2Data - minSmo2Data < 0.5)
                        {
                            maxSmo2Data = minSmo2Data + 0.5;
                        }
                        // Series 6 is the SmO2 line and secondary axis 0 is its scale; series 7
                        // and secondary axis 1 pair the same way for THb.
                        chart.AdditionalSecondaryYAxes[0].Range = new DoubleRange(minSmo2Data, maxSmo2Data);
                        (chart.Series[6] as LineSeries).YAxis = chart.AdditionalSecondaryYAxes[0];
                    }

                    if (chart.XAxis.Range.Maximum.CompareTo(smo2RawDataSeries.Last().X) < 0)
                    {
                        chart.XAxis.Range = new DoubleRange(0, smo2RawDataSeries.Last().X + 1);
                    }
                }

                if (thbTimeData.Count > 0)
                {
                    thbRawDataSeries.Add(new DataPoint<double, double>(thbTimeData.Average(x => x.X), thbTimeData.Last().Y));
                    thbTimeData.Clear();

                    // THb history values are kept only from 10 to 15, the same span as that axis's
                    // initial range in mainChart_Loaded.
                    thbData = MuscleOxygenHistory.Where(x => x.TotalHemoglobinConcentration >= 10 && x.TotalHemoglobinConcentration <= 15).ToArray();
                    if (CollectionHelpers.HasElements(thbData))
                    {
                        minThbData = thbData.Min(x => x.TotalHemoglobinConcentration);
                        maxThbData = thbData.Max(x => x.TotalHemoglobinConcentration);
                        if (maxThbData - minThbData < 0.5)
                        {
                            maxThbData = minThbData + 0.5;
                        }
                        chart.AdditionalSecondaryYAxes[1].Range = new DoubleRange(minThbData, maxThbData);
                        (chart.Series[7] as LineSeries).YAxis = chart.AdditionalSecondaryYAxes[1];
                    }

                    if (chart.XAxis.Range.Maximum.CompareTo(thbRawDataSeries.Last().X) < 0)
                    {
                        chart.XAxis.Range = new DoubleRange(0, thbRawDataSeries.Last().X + 1);
                    }
                }
            }

            // Redrawn last, so the FTP line covers any X range the blocks above just widened.
            CreateFtpLineSeries();
        }

        /// <summary>
        /// Empties the history lists and the raw chart series. Pending buffers, filter windows,
        /// statistics properties and target values keep their contents, so the next flush can still
        /// add points buffered before the clear.
        /// </summary>
        public void ClearHistories()
        {
            HeartRateHistory.Clear();

            heartRateRRRawDataSeries.Clear();
            heartRateRawDataSeries.Clear();

            CadenceHistory.Clear();
            bikeCadenceRawDataSeries.Clear();

            SpeedHistory.Clear();
            PowerHistory.Clear();
            bikePowerRawDataSeries.Clear();
            bikeSpeedRawDataSeries.Clear();

            MuscleOxygenHistory.Clear();
            smo2RawDataSeries.Clear();
            thbRawDataSeries.Clear();
        }

        /// <summary>
        /// Calculates heart rate statistics, calories burned and efficiency.
        /// </summary>
        private void CalculateHeartRateStatistics()
        {
            // With no history the statistics and the efficiency text keep their previous values.
            if (HeartRateHistory.Count > 0)
            {
                Double averageHeartRate = 0, maxHeartRate = 0, minHeartRate = 0, duration = 0;
                lock (HeartRateHistory)
                {
                    // Statistics cover only the chart's visible X window; this lock is on the list
                    // itself, while FlushSamples already holds the heart rate buffer lock.
                    HeartRateHistory.CalculateStatistics((Double)chart.XAxis.ActualRange.EffectiveMinimum, (Double)chart.XAxis.ActualRange.EffectiveMaximum, out minHeartRate, out maxHeartRate, out averageHeartRate, out duration);
                }

                Double kilojoules, calories, efficiency;
                if (UserProfile.Gender == VelvaVo.Profiles.GenderEnum.Male)
                {
                    // Per-minute energy from average heart rate, weight converted from pounds to
                    // kilograms by 0.45359237, and age, divided by 4.184 and multiplied by
                    // duration; men and women use separate coefficients.
                    kilojoules = (-55.0969 + 0.6309 * averageHeartRate + 0.1988 * UserProfile.Weight * 0.45359237 + 0.2017 * UserProfile.Age) / 4.184 * duration;
                }
                else
                {
                    kilojoules = (-20.4022 + 0.4472 * averageHeartRate - 0.1263 * UserProfile.Weight * 0.45359237 + 0.074 * UserProfile.Age) / 4.184 * duration;
                }
                // With zero duration, calories and the value below are both 0, so efficiency is
                // 0/0, which is NaN; every comparison with NaN is false, so the text falls back to
                // "-".
                calories = kilojoules * 1.16222222;
                // Efficiency divides the power average by calories per duration/60; for example,
                // 600 calories over a duration of 60 gives 600, and a PowerAvg of 200 yields about
                // 0.333.
                efficiency = calories / (duration / 60.0);
                efficiency = PowerAvg / efficiency;

                HeartRateMax = maxHeartRate;
                HeartRateMin = minHeartRate;
                HeartRateAvg = averageHeartRate;
                // CaloriesBurned receives the kilojoules figure, and its setter drops it when it
                // is negative or above 9999.
                CaloriesBurned = kilojoules;
                Efficiency = efficiency;

                // Only values strictly between 0 and 0.5 are shown, with default double
                // formatting, such as "EFF:0.333333333333333".
                if (efficiency < 0.5 && efficiency > 0.0)
                {
                    gaugeDisplay.ValueExtra2 = String.Format("EFF:{0}", efficiency);
                }
                else
                {
                    gaugeDisplay.ValueExtra2 = "-";
                }
            }
        }

        /// <summary>
        /// Calculates a few statistics from my cadence data
        /// </summary>
        private void CalculateBikeCadenceStatistics()
        {
            double averageCadence = 0, maxCadence = 0, minCadence = 0, sampleSize = 0;
            lock (CadenceHistory)
            {
                // Same visible-window statistics as heart rate; the out-of-range guards in the
                // Cadence setters can leave old values in place.
                CadenceHistory.CalculateStatistics((double)chart.XAxis.ActualRange.EffectiveMinimum, (double)chart.XAxis.ActualRange.EffectiveMaximum, out minCadence, out maxCadence, out averageCadence, out sampleSize);
            }

            CadenceMax = maxCadence;
            CadenceMin = minCadence;
            CadenceAvg = averageCadence;
        }

        /// <summary>
        /// Calculates a few statistics from my muscle oxygen data
        /// </summary>
        private void CalculateMuscleOxygenStatistics()
        {
            double average = 0, max = 0, min = 0, thbMax = 0, thbMin = 0, thbAvg = 0, sampleSize = 0;
            lock (mo2ChartDataLock)
            {
                MuscleOxygenHistory.CalculateStatistics((double)chart.XAxis.ActualRange.EffectiveMinimum, (double)chart.XAxis.ActualRange.EffectiveMaximum, out min, out max, out average, out thbMin, out thbMax, out thbAvg, out sampleSize);
            }

            Smo2Max = max;
            Smo2Min = min;
            Smo2Avg = average;

            ThbMax = thbMax;
            ThbMin = thbMin;
            ThbAvg = thbAvg;
        }

        /// <summary>
        /// Calculates a few statistics from my Speed data.
        /// </summary>
        private void CalculateBikeSpeedStatistics()
        {
            Double max = 0, min = 0, average = 0, distanceScalar = 0;

            lock (SpeedHistory)
            {
                // The last output is distanceScalar, which only feeds the distance figure below.
                SpeedHistory.CalculateStatistics((double)chart.XAxis.ActualRange.EffectiveMinimum, (double)chart.XAxis.ActualRange.EffectiveMaximum, out min, out max, out average, out distanceScalar);
            }

            // Since the bikeSpeedDisplayData was created in MPH, we need to convert it back to kmh if we are in metric
            if (VelvaVo.Properties.Settings.Default.IsMetric)
            {
                max *= BikeSpeedDisplayData.MphToKmh;
                min *= BikeSpeedDisplayData.MphToKmh;
                average *= BikeSpeedDisplayData.MphToKmh;
            }

            SpeedMax = max;
            SpeedMin = min;
            SpeedAvg = average;
            // Distance is average speed times distanceScalar divided by 60; an average of 30 with
            // a scalar of 20 gives 10.
            DistanceTraveled = (average * distanceScalar) / 60.0;
        }
        
        /// <summary>
        /// Calculates a few statistics from my power data.
        /// </summary>
        private void CalculateBikePowerStatistics()
        {
            Double powerAverage = 0, maxPower = 0, minPower = 0, sampleSize = 0;
            lock (PowerHistory)
            {
                // First pass: from IntervalStart to the visible maximum, giving the average for
                // the current interval.
                PowerHistory.CalculateStatistics(IntervalStart, (Double)chart.XAxis.ActualRange.EffectiveMaximum, out minPower, out maxPower, out powerAverage, out sampleSize);
            }

            // The interval average text changes only when that window held samples, so an empty
            // window keeps the last shown value.
            if (sampleSize > 0)
            {
                IntervalPowerAverage = String.Format("{0}", powerAverage);
            }

            Double averagePow = 0, maximumPower = 0, minimumPower = 0, samples = 0;
            lock (PowerHistory)
            {
                // Second pass: the whole visible window, feeding the range-checked power
                // statistics.
                PowerHistory.CalculateStatistics((double)chart.XAxis.ActualRange.EffectiveMinimum, (double)chart.XAxis.ActualRange.EffectiveMaximum, out minimumPower, out maximumPower, out averagePow, out samples);
            }

            PowerMax = maximumPower;
            PowerMin = minimumPower;
            PowerAvg = averagePow;
        }
        #endregion

        /// <summary>
        /// Runs when the chart loads and binds each raw series to its chart line through a thinning
        /// filter, so the raw series keep every point while the chart draws fewer.
        /// </summary>
        private void mainChart_Loaded(object sender, RoutedEventArgs e)
        {
            // A RenderProximityFilterStrategy with tolerance 3.0 is used for every line; the
            // series indexes are 1 heart rate, 2 RR, 3 cadence, 4 power, 5 speed, 6 SmO2 and 7
            // THb, and FlushSamples relies on 6 and 7.
            FilteredDataSeries fdsHeartRate = new FilteredDataSeries()
            {
                OriginalDataSeries = heartRateRawDataSeries,
                ChartSeries = chart.Series[1],
                FilterStrategy = new RenderProximityFilterStrategy() { Tolerance = 3.0 }
            };

            FilteredDataSeries fdsHeartRateRR = new FilteredDataSeries()
            {
                OriginalDataSeries = heartRateRRRawDataSeries,
                ChartSeries = chart.Series[2],
                FilterStrategy = new RenderProximityFilterStrategy() { Tolerance = 3.0 }
            };

            FilteredDataSeries fdsPower = new FilteredDataSeries()
            {
                OriginalDataSeries = bikePowerRawDataSeries,
                ChartSeries = chart.Series[4],
                FilterStrategy = new RenderProximityFilterStrategy() { Tolerance = 3.0 }
            };

            FilteredDataSeries fdsCadence = new FilteredDataSeries()
            {
                OriginalDataSeries = bikeCadenceRawDataSeries,
                ChartSeries = chart.Series[3],
                FilterStrategy = new RenderProximityFilterStrategy() { Tolerance = 3.0 }
            };

            FilteredDataSeries fdsSpeed = new FilteredDataSeries()
            {
                OriginalDataSeries = bikeSpeedRawDataSeries,
                ChartSeries = chart.Series[5],
                FilterStrategy = new RenderProximityFilterStrategy() { Tolerance = 3.0 }
            };

            FilteredDataSeries fdSmo2 = new FilteredDataSeries()
            {
                OriginalDataSeries = smo2RawDataSeries,
                ChartSeries = chart.Series[6],
                FilterStrategy = new RenderProximityFilterStrategy() { Tolerance = 3.0 }
            };

            FilteredDataSeries fdThb = new FilteredDataSeries()
            {
                OriginalDataSeries = thbRawDataSeries,
                ChartSeries = chart.Series[7],
                FilterStrategy = new RenderProximityFilterStrategy() { Tolerance = 3.0 }
            };

            (chart.Series[1] as LineSeries).DataSeries = fdsHeartRate;
            (chart.Series[2] as LineSeries).DataSeries = fdsHeartRateRR;
            (chart.Series[3] as LineSeries).DataSeries = fdsCadence;
            (chart.Series[4] as LineSeries).DataSeries = fdsPower;
            (chart.Series[5] as LineSeries).DataSeries = fdsSpeed;
            (chart.Series[6] as LineSeries).DataSeries = fdSmo2;
            (chart.Series[7] as LineSeries).DataSeries = fdThb;

            // Starting ranges for the two secondary axes; FlushSamples narrows them once data
            // arrives.
            chart.AdditionalSecondaryYAxes[0].Range = new DoubleRange(0.1, 100.0);
            chart.AdditionalSecondaryYAxes[1].Range = new DoubleRange(10.0, 15.0);
        }

        /// <summary>
        /// Spike check shared by power, speed and cadence: true when the input is at most 1.25
        /// times the average of the window, which includes the input itself.
        /// </summary>
        private static Boolean FilterPowerData(ref List<Double> data, Double input)
        {
            // Add the new data to the list.
            data.Add(input);

            // Don't let the list get too big - the allowed range will float in the best and worst cases.
            if (data.Count > 10)
            {
                // The window keeps the ten newest inputs; rejected inputs stay in it too, so a
                // sustained jump raises the average and is soon accepted.
                data.RemoveAt(0);
            }

            // Calculate the average of the active range.
            Double average = data.Average();

            // Figure out the ratio of the current input to the range of inputs in the data list.
            Double ratio = input / average;

            // Don't let it get too far out of range.
            if (ratio > 1.25)
            {
                // For nine inputs of 200 and then 400, the average is 220 and the ratio about
                // 1.82, so 400 is rejected; low values are never rejected, and 0 against an
                // average of 0 gives NaN, which passes.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores a muscle oxygen sample when its time is not earlier than the last stored sample,
        /// and buffers its SmO2 and THb values for the next flush.
        /// </summary>
        public void AddMuscleOxygenSample(MuscleOxygenDisplayData dataIn)
        {
            MuscleOxygenDisplayData latestEntry;

            lock (mo2ChartDataLock)
            {
                latestEntry = MuscleOxygenHistory.LastOrDefault();
                // The first sample needs a time of at least 0; later ones need a time at or after
                // the last, so equal times are accepted and earlier ones are silently dropped.
                if ((MuscleOxygenHistory.Count == 0 && dataIn.ElapsedMinutes >= 0) ||
                    (latestEntry != null && dataIn.ElapsedMinutes >= latestEntry.ElapsedMinutes))
                {
                    MuscleOxygenHistory.Add(dataIn.DeepClone());
                    smo2TimeData.Add(dataIn.ElapsedMinutes, dataIn.SaturatedHemoglobinPercentage);
                    thbTimeData.Add(dataIn.ElapsedMinutes, dataIn.TotalHemoglobinConcentration);
                }
            }
        }

        public void AddPowerSample(BikePowerDisplayData dataIn)
        {
            // The spike check runs before and outside the lock, so a sample that then fails the
            // time check has still entered the filter window.
            Boolean? canAdd = FilterPowerData(ref bikePowerFilter, dataIn.Power);
            if (canAdd != null && (Boolean)canAdd)
            {
                BikePowerDisplayData latestEntry;

                lock (bikePowerChartDataLock)
                {
                    latestEntry = PowerHistory.LastOrDefault();
                    if ((PowerHistory.Count == 0 && dataIn.ElapsedMinutes >= 0) ||
                        (latestEntry != null && dataIn.ElapsedMinutes >= latestEntry.ElapsedMinutes))
                    {
                        PowerHistory.Add(dataIn.DeepClone());
                        bikePowerTimeData.Add(dataIn.ElapsedMinutes, dataIn.Power);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as power: spike check, then the time-order check, then store and buffer.
        /// </summary>
        public void AddSpeedSample(BikeSpeedDisplayData dataIn)
        {
            // Filtering and history use miles per hour, but the buffer takes the user-unit value,
            // so chart points are in the display units while CalculateBikeSpeedStatistics converts
            // the history itself.
            Boolean? canAdd = FilterPowerData(ref bikeSpeedFilter, dataIn.SpeedMph);
            if (canAdd != null && (Boolean)canAdd)
            {
                BikeSpeedDisplayData latestEntry;

                lock (bikeSpeedChartDataLock)
                {
                    latestEntry = SpeedHistory.LastOrDefault();
                    if ((SpeedHistory.Count == 0 && dataIn.ElapsedMinutes >= 0) ||
                        (latestEntry != null && dataIn.ElapsedMinutes >= latestEntry.ElapsedMinutes))
                    {
                        SpeedHistory.Add(dataIn.DeepClone());
                        bikeSpeedTimeData.Add(dataIn.ElapsedMinutes, dataIn.SpeedUserUnits);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as power and speed, with cadence as both the filtered and the buffered value.
        /// </summary>
        public void AddCadenceSample(BikeCadenceDisplayData dataIn)
        {
            Boolean? canAdd = FilterPowerData(ref bikeCadenceFilter, dataIn.Cadence);
            if (canAdd != null && (Boolean)canAdd)
            {
                BikeCadenceDisplayData latestEntry;

                lock (bikeCadenceChartDataLock)
                {
                    latestEntry = CadenceHistory.LastOrDefault();
                    if ((CadenceHistory.Count == 0 && dataIn.ElapsedMinutes >= 0) ||
                        (latestEntry != null && dataIn.ElapsedMinutes >= latestEntry.ElapsedMinutes))
                    {
                        CadenceHistory.Add(dataIn.DeepClone());
                        bikeCadenceTimeData.Add(dataIn.ElapsedMinutes, dataIn.Cadence);
                    }
                }
            }
        }

        /// <summary>
        /// Heart rate skips the spike check and stores the given object rather than a DeepClone
        /// result.
        /// </summary>
        public void AddHeartRateSample(HeartRateDisplayData dataIn)
        {
            HeartRateDisplayData latestEntry;

            lock (heartRateChartDataLock)
            {
                latestEntry = HeartRateHistory.LastOrDefault();
                if ((HeartRateHistory.Count == 0 && dataIn.ElapsedMinutes >= 0) ||
                    (latestEntry != null && dataIn.ElapsedMinutes >= latestEntry.ElapsedMinutes))
                {
                    // Each accepted sample feeds two buffers: the computed rate for the main line
                    // and the RR-based rate for the RR line.
                    HeartRateHistory.Add(dataIn);
                    heartRateTimeData.Add(dataIn.ElapsedMinutes, dataIn.ComputedHeartRate);
                    heartRateTimeDataRR.Add(dataIn.ElapsedMinutes, dataIn.RrHeartRate);
                }
            }
        }

        /// <summary>
        /// Only raises a change notification when the value changes; the setter has no other side
        /// effects.
        /// </summary>
        public Boolean IsMuscleOxygenSensorAvailable
        {
            get
            {
                return _isMuscleOxygenSensorAvailable;
            }
            set
            {
                if (_isMuscleOxygenSensorAvailable != value)
                {
                    _isMuscleOxygenSensorAvailable = value;
                    RaisePropertyChanged("IsMuscleOxygenSensorAvailable");
                }
            }
        }

        /// <summary>
        /// The four GridLength properties raise notifications so that bindings through the
        /// DataContext resize their columns; setting an equal length raises nothing.
        /// </summary>
        public GridLength MuscleOxygenGridIntervalLength
        {
            get { return _muscleOxygenIntervalLength; }
            set
            {
                if (_muscleOxygenIntervalLength != value)
                {
                    _muscleOxygenIntervalLength = value;
                    RaisePropertyChanged("MuscleOxygenGridIntervalLength");
                }
            }
        }

        public GridLength BikeHudsGridLength
        {
            get { return _mainBikeHudGridColumnLength; }
            set
            {
                if (_mainBikeHudGridColumnLength != value)
                {
                    _mainBikeHudGridColumnLength = value;
                    RaisePropertyChanged("BikeHudsGridLength");
                }
            }
        }

        public GridLength SecondIntervalGridLength
        {
            get { return _intervalGridLength; }
            set
            {
                if (_intervalGridLength != value)
                {
                    _intervalGridLength = value;
                    RaisePropertyChanged("SecondIntervalGridLength");
                }
            }
        }

        public GridLength MuscleOxygenGridLength
        {
            get { return _muscleOxygenGridLength; }
            set
            {
                if (_muscleOxygenGridLength != value)
                {
                    _muscleOxygenGridLength = value;
                    RaisePropertyChanged("MuscleOxygenGridLength");
                }
            }
        }

        /// <summary>
        /// Hides the muscle oxygen columns and both of its axes, and widens the second interval
        /// column to two stars unless the bike profile is a placeholder.
        /// </summary>
        public void ResetMuscleOxygenLayout()
        {
            MuscleOxygenGridIntervalLength = new GridLength(0);
            MuscleOxygenGridLength = new GridLength(0);

            if (!Dispatcher.CheckAccess()) // CheckAccess returns true if you're on the dispatcher thread
            {
                // The axes are elements, so off the UI thread they are hidden through the
                // dispatcher; on it they are hidden at once.
                Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    smo2Axis.Visibility = System.Windows.Visibility.Collapsed;
                    thbAxis.Visibility = System.Windows.Visibility.Collapsed;
                }), System.Windows.Threading.DispatcherPriority.Normal);
            }
            else
            {
                smo2Axis.Visibility = System.Windows.Visibility.Collapsed;
                thbAxis.Visibility = System.Windows.Visibility.Collapsed;
            }

            // With a placeholder bike profile this column stays as the BikeProfile setter left it,
            // at zero.
            if (!BikeProfile.IsFakeBikeProfile)
            {
                SecondIntervalGridLength = new GridLength(2, GridUnitType.Star);
            }
        }
    }
}
