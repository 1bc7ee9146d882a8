/*
 * Shows a saved ride from a workout file as a chart with summary figures, bound to this control's
 * own properties. The constructor reads the smoothing interval from settings and passes the path
 * to LoadWorkout. LoadWorkout sets the chart ranges, draws the target-power line and queues each
 * sensor's samples onto the UI dispatcher to fill the chart series. The Highlight methods compute
 * min, max and average over the chart's visible X range, push them into the bindable properties,
 * and run again after every zoom. Trackball moves set the per-point values, a background worker
 * builds the best-effort list, and the click handlers export, copy or print the ride or request
 * another state.
 */
using VelvaVo.Core.Sensors.DisplayData;
using VelvaVo.Core.UserProfiles;
using VelvaVo.Core.Utilities;
using VelvaVo.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Annotations;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Visiblox.Charts;
namespace App.Profiles
{
    public sealed partial class WorkoutDetailView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by RaisePropertyChanged for every bindable figure below; the constructor makes
        /// this control its own DataContext, so XAML bindings listen here.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Kept private, so outside code can subscribe only through AddNextStateHandler and
        /// RemoveNextStateHandler.
        /// </summary>
        private event NextStateHandler NextStateRequested;
        public delegate void NextStateHandler(object sender, NextStateEventArgs e);
        /// <summary>
        /// Copies the delegate to a local first, so a handler removed between the null check and
        /// the call cannot leave a null to invoke.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public void AddNextStateHandler(NextStateHandler handler)
        { NextStateRequested += handler; }

        public void RemoveNextStateHandler(NextStateHandler handler)
        { NextStateRequested -= handler; }

        /// <summary>
        /// Handlers always receive this view as the sender, not the sender argument passed in, so a
        /// button that triggers the request is never what subscribers see.
        /// </summary>
        protected void OnNextStateRequested(object sender, NextStateEventArgs e)
        {
            if (NextStateRequested != null)
                NextStateRequested(this, e);
        }
        /// <summary>
        /// Zero star height keeps the muscle-oxygen row collapsed; UpdateMuscleOxygen sets it to 2*
        /// once a ride has muscle-oxygen samples.
        /// </summary>
        GridLength muscleOxygenGridLength = new GridLength(0, GridUnitType.Star);
        public GridLength MuscleOxygenGridLength
        {
            get { return muscleOxygenGridLength; }
            set
            {
                if (muscleOxygenGridLength != value)
                {
                    muscleOxygenGridLength = value;
                    RaisePropertyChanged("MuscleOxygenGridLength");
                }
            }
        }
        bool isDisplayHud = true;
        /// <summary>
        /// The setter shows or collapses hudPanel directly and raises no PropertyChanged, so a
        /// binding to IsDisplayHud is not refreshed by a set.
        /// </summary>
        public bool IsDisplayHud
        {
            get { return isDisplayHud; }
            set { isDisplayHud = value; if (isDisplayHud) hudPanel.Visibility = Visibility.Visible; else hudPanel.Visibility = Visibility.Collapsed; }
        }
        /// <summary>
        /// Follows the IsMetric setting at read time and raises no change notice, so bound text
        /// updates only when the binding reads it again.
        /// </summary>
        public string Units
        {
            get
            {
                if (Settings.Default.IsMetric)
                    return "km";
                else
                    return "mi";
            }
        }
        double caloriesBurned;
        /// <summary>
        /// Values outside 0 to 9999 are dropped without notice, so the previous value stays shown;
        /// a negative estimate from HighlightHeartRate leaves the last calories on screen.
        /// </summary>
        public double CaloriesBurned
        {
            get { return caloriesBurned; }
            set
            {
                if (value > 9999d || value < 0d)
                    return;
                caloriesBurned = value;
                RaisePropertyChanged("CaloriesBurned");
            }
        }
        double distanceTraveled;
        /// <summary>
        /// Same 0 to 9999 guard as CaloriesBurned; HighlightSpeed feeds it average speed times the
        /// window statistic divided by 60.
        /// </summary>
        public double DistanceTraveled
        {
            get { return distanceTraveled; }
            set
            {
                if (value > 9999d || value < 0d)
                    return;
                distanceTraveled = value;
                RaisePropertyChanged("DistanceTraveled");
            }
        }
        double heartRate;
        /// <summary>
        /// The four heart-rate properties accept only 0 to 250; anything else, such as a spike of
        /// 300 under the trackball, is ignored and the old value remains.
        /// </summary>
        public double HeartRate
        {
            get { return heartRate; }
            set
            {
                if (value > 250d || value < 0d)
                    return;
                heartRate = value;
                RaisePropertyChanged("HeartRate");
            }
        }
        double heartRateAvg;
        public double HeartRateAvg
        {
            get { return heartRateAvg; }
            set
            {
                if (value > 250d || value < 0d)
                    return;
                heartRateAvg = value;
                RaisePropertyChanged("HeartRateAvg");
            }
        }
        double heartRateMax;
        public double HeartRateMax
        {
            get { return heartRateMax; }
            set
            {
                if (value > 250d || value < 0d)
                    return;
                heartRateMax = value;
                RaisePropertyChanged("HeartRateMax");
            }
        }
        double heartRateMin;
        public double HeartRateMin
        {
            get { return heartRateMin; }
            set
            {
                if (value > 250d || value < 0d)
                    return;
                heartRateMin = value;
                RaisePropertyChanged("HeartRateMin");
            }
        }
        double power;
        /// <summary>
        /// The four power properties accept only 0 to 5000 and ignore other values without raising
        /// a change.
        /// </summary>
        public double Power
        {
            get { return power; }
            set
            {
                if (value > 5000d || value < 0d)
                    return;
                power = value;
                RaisePropertyChanged("Power");
            }
        }
        double powerAvg;
        public double PowerAvg
        {
            get { return powerAvg; }
            set
            {
                if (value > 5000d || value < 0d)
                    return;
                powerAvg = value;
                RaisePropertyChanged("PowerAvg");
            }
        }
        double powerMax;
        public double PowerMax
        {
            get { return powerMax; }
            set
            {
                if (value > 5000d || value < 0d)
                    return;
                powerMax = value;
                RaisePropertyChanged("PowerMax");
            }
        }
        double powerMin;
        public double PowerMin
        {
            get { return powerMin; }
            set
            {
                if (value > 5000d || value < 0d)
                    return;
                powerMin = value;
                RaisePropertyChanged("PowerMin");
            }
        }
        double cadence;
        /// <summary>
        /// The four cadence properties accept only 0 to 250; out-of-range input keeps the previous
        /// value.
        /// </summary>
        public double Cadence
        {
            get { return cadence; }
            set
            {
                if (value > 250 || value < 0d)
                    return;
                cadence = value;
                RaisePropertyChanged("Cadence");
            }
        }
        double cadenceAvg;
        public double CadenceAvg
        {
            get { return cadenceAvg; }
            set
            {
                if (value > 250d || value < 0d)
                    return;
                cadenceAvg = value;
                RaisePropertyChanged("CadenceAvg");
            }
        }
        double cadenceMax;
        public double CadenceMax
        {
            get { return cadenceMax; }
            set
            {
                if (value > 250d || value < 0d)
                    return;
                cadenceMax = value;
                RaisePropertyChanged("CadenceMax");
            }
        }
        double cadenceMin;
        public double CadenceMin
        {
            get { return cadenceMin; }
            set
            {
                if (value > 250d || value < 0d)
                    return;
                cadenceMin = value;
                RaisePropertyChanged("CadenceMin");
            }
        }
        double speed;
        /// <summary>
        /// The four speed properties accept only 0 to 1000, checked after HighlightSpeed's metric
        /// conversion.
        /// </summary>
        public double Speed
        {
            get { return speed; }
            set
            {
                if (value > 1000d || value < 0d)
                    return;
                speed = value;
                RaisePropertyChanged("Speed");
            }
        }
        double speedAvg;
        public double SpeedAvg
        {
            get { return speedAvg; }
            set
            {
                if (value > 1000d || value < 0d)
                    return;
                speedAvg = value;
                RaisePropertyChanged("SpeedAvg");
            }
        }
        double speedMax;
        public double SpeedMax
        {
            get { return speedMax; }
            set
            {
                if (value > 1000d || value < 0d)
                    return;
                speedMax = value;
                RaisePropertyChanged("SpeedMax");
            }
        }
        double speedMin;
        public double SpeedMin
        {
            get { return speedMin; }
            set
            {
                if (value > 1000d || value < 0d)
                    return;
                speedMin = value;
                RaisePropertyChanged("SpeedMin");
            }
        }
        double smO2;
        /// <summary>
        /// Unlike the figures above, the SmO2 and THb properties take any value and raise a change
        /// only when the new value differs.
        /// </summary>
        public double SmO2
        {
            get { return smO2; }
            set
            {
                if (smO2 != value)
                {
                    smO2 = value;
                    RaisePropertyChanged("SmO2");
                }
            }
        }
        double smo2Max;
        public double Smo2Max
        {
            get { return smo2Max; }
            set
            {
                if (smo2Max != value)
                {
                    smo2Max = value;
                    RaisePropertyChanged("Smo2Max");
                }
            }
        }
        double smo2Min;
        public double Smo2Min
        {
            get { return smo2Min; }
            set
            {
                if (smo2Min != value)
                {
                    smo2Min = value;
                    RaisePropertyChanged("Smo2Min");
                }
            }
        }
        double smo2Avg;
        public double Smo2Avg
        {
            get { return smo2Avg; }
            set
            {
                if (smo2Avg != value)
                {
                    smo2Avg = value;
                    RaisePropertyChanged("Smo2Avg");
                }
            }
        }
        double tHb;
        public double THb
        {
            get { return tHb; }
            set
            {
                if (tHb != value)
                {
                    tHb = value;
                    RaisePropertyChanged("THb");
                }
            }
        }
        double thbMax;
        public double ThbMax
        {
            get { return thbMax; }
            set
            {
                if (thbMax != value)
                {
                    thbMax = value;
                    RaisePropertyChanged("ThbMax");
                }
            }
        }
        double thbMin;
        public double ThbMin
        {
            get { return thbMin; }
            set
            {
                if (thbMin != value)
                {
                    thbMin = value;
                    RaisePropertyChanged("ThbMin");
                }
            }
        }
        double thbAvg;
        public double ThbAvg
        {
            get { return thbAvg; }
            set
            {
                if (thbAvg != value)
                {
                    thbAvg = value;
                    RaisePropertyChanged("ThbAvg");
                }
            }
        }
        RiderProfile userProfile;

        /// <summary>
        /// Set from the parsed workout in LoadWorkout; HighlightHeartRate reads its Gender, Weight
        /// and Age, so it must be set before that method runs.
        /// </summary>
        public RiderProfile UserProfile
        {
            get { return userProfile; }
            set { userProfile = value; }
        }

        BikeProfile bikeProfile = new BikeProfile();

        public BikeProfile BikeProfile
        {
            get { return bikeProfile; }
            set { bikeProfile = value; }
        }


        List<BestEffort> bestEfforts = new List<BestEffort>();

        /// <summary>
        /// CalculateBestEfforts replaces the whole list when its worker completes, and the setter
        /// raises a change so bindings pick up the new list.
        /// </summary>
        public List<BestEffort> BestEfforts
        {
            get { return bestEfforts; }
            set
            {
                bestEfforts = value; RaisePropertyChanged("BestEfforts");
            }
        }
        /// <summary>
        /// Set only after a successful parse; btnSaveAs_Click copies the file at this path.
        /// </summary>
        string filePath;
        /// <summary>
        /// Starts as an empty model and is replaced by the parse result; every Highlight method and
        /// the exporters read their samples from here.
        /// </summary>
        WorkoutViewModel completedWorkout = new WorkoutViewModel();
        /// <summary>
        /// The seven sensor series are filled by the Update methods and reach the chart through
        /// Button_Click, which wraps them for chart series 1 to 7.
        /// </summary>
        DataSeries<double, double> speedSeries = new DataSeries<double, double>();
        DataSeries<double, double> heartRateSeries = new DataSeries<double, double>();
        DataSeries<double, double> rrHeartRateSeries = new DataSeries<double, double>();
        DataSeries<double, double> cadenceSeries = new DataSeries<double, double>();
        DataSeries<double, double> powerSeries = new DataSeries<double, double>();
        DataSeries<double, double> smO2Series = new DataSeries<double, double>();
        DataSeries<double, double> tHbSeries = new DataSeries<double, double>();
        /// <summary>
        /// Target power samples in elapsed-minute order; LoadWorkout rebuilds it and copies it into
        /// chart series 0.
        /// </summary>
        DisplayDataList<TargetPowerDisplayData> ergModePowerSeries = new DisplayDataList<TargetPowerDisplayData>();
        /// <summary>
        /// Built from a whole-second setting; below one second LoadWorkout plots raw samples
        /// instead of per-span averages.
        /// </summary>
        TimeSpan historySmoothingSeconds;
        /// <summary>
        /// LoadWorkout runs last because it writes to named controls that InitializeComponent
        /// creates.
        /// </summary>
        public WorkoutDetailView(string filePath)
        {
            InitializeComponent();
            this.DataContext = this;
            this.historySmoothingSeconds = new TimeSpan(0,0, Settings.Default.HistorySmoothingSeconds);
            LoadWorkout(filePath);
        }

        /// <summary>
        /// Resets the sensor series, sets the axes, draws the target line, then queues each
        /// sensor's plot and starts the best-effort calculation.
        /// </summary>
        private void LoadWorkout(string filePath)
        {
            WorkoutViewModel parsed = WorkoutFileParser.ParseWorkoutFile(filePath,false);
            // A file that fails to parse leaves this new view empty: it shows no ride.
            if (parsed == null)
                return;
            this.filePath = filePath;
            this.completedWorkout = parsed;
            ClearSeries();
            titleText.Text = completedWorkout.WorkoutTitle;
            // Labels the time readout with the rider's name from the file.
            timeMetric.DisplayName = completedWorkout.UserProfile.Name;
            UserProfile = completedWorkout.UserProfile;
            // The Y axis top is 1.33 times the larger of peak target and FTP; a ride without
            // target samples uses FTP. With a 300 W peak and 250 FTP it is 399, and with a 200 W
            // peak and 250 FTP it is 332.5.
            var maxPower = completedWorkout.TargetPowerSamples.Select(a => a.TargetPower).DefaultIfEmpty(0).Max() * 1.33;
            if (maxPower < this.completedWorkout.UserProfile.Ftp * 1.33)
                maxPower = this.completedWorkout.UserProfile.Ftp * 1.33;
            // The X range starts as the whole ride, so the first Highlight pass summarises the
            // entire workout until the user zooms.
            mainChart.XAxis.Range = new DoubleRange(0, this.completedWorkout.TotalLength);
            mainChart.YAxis.Range = new DoubleRange(0, maxPower);
            // Sorting by ElapsedMinutes makes the target line draw in time order even if the file
            // lists samples out of order.
            ergModePowerSeries = new DisplayDataList<TargetPowerDisplayData>(this.completedWorkout.TargetPowerSamples.OrderBy(a => a.ElapsedMinutes));
            var powerData = new ChartDataSeries();
            foreach (var d in ergModePowerSeries)
            {
               powerData.Add(new TargetPowerPoint(d.ElapsedMinutes, d.TargetPower));
            }
            mainChart.Series[0].DataSeries = powerData;
            // The RR series is filled only when this setting is on; otherwise it stays empty after
            // ClearSeries.
            if (Settings.Default.IsDisplayRRHeartRate)
            {
                PopulateRrHeartRateSeries(this.completedWorkout.HeartRateSamples);
            }
            // With a 5-second setting, each sensor list is replaced by averages per 5-second span
            // for plotting only; the Highlight methods still summarise the raw samples in
            // completedWorkout.
            if (this.historySmoothingSeconds.TotalSeconds >= 1)
            {
                UpdateHeartRate(this.completedWorkout.HeartRateSamples.GetAverageValuesPerTimeSpan(this.historySmoothingSeconds));
                UpdateCadence(this.completedWorkout.BikeCadenceSamples.GetAverageValuesPerTimeSpan(this.historySmoothingSeconds));
                UpdateSpeed(this.completedWorkout.BikeSpeedSamples.GetAverageValuesPerTimeSpan(this.historySmoothingSeconds));
                UpdatePower(this.completedWorkout.BikePowerSamples.GetAverageValuesPerTimeSpan(this.historySmoothingSeconds));
                UpdateMuscleOxygen(this.completedWorkout.MuscleOxygenSamples.GetAverageValuesPerTimeSpan(this.historySmoothingSeconds));
            }
            else
            {
                UpdateHeartRate(this.completedWorkout.HeartRateSamples);
                UpdateCadence(this.completedWorkout.BikeCadenceSamples);
                UpdateSpeed(this.completedWorkout.BikeSpeedSamples);
                UpdatePower(this.completedWorkout.BikePowerSamples);
                UpdateMuscleOxygen(this.completedWorkout.MuscleOxygenSamples);
            }
            // Best efforts are built from the raw power samples, not the smoothed ones.
            CalculateBestEfforts();
        }

        /// <summary>
        /// Redraws chart series 0 to 7, the same eight indices that LoadWorkout and Button_Click
        /// assign.
        /// </summary>
        private void InvalidateSeries()
        {
            for (int i = 0; i < 8; i++)
            {
                mainChart.Series[i].Invalidate();
            }
        }

        /// <summary>
        /// The trackball stays off while a zoom is in progress and is turned back on when it ends.
        /// </summary>
        private void Zoomer_ZoomStarted(object sender, EventArgs e)
        {
            trackball.IsEnabled = false;
        }

        /// <summary>
        /// After a zoom the X axis ActualRange is the zoomed window, so each Highlight call
        /// recomputes its figures for that window only.
        /// </summary>
        private void Zoomer_ZoomEnded(object sender, EventArgs e)
        {
            trackball.IsEnabled = true;
            InvalidateSeries();
            HighlightCadence();
            HighlightSpeed();
            HighlightPower();
            HighlightSmO2();
            HighlightHeartRate();
        }
        /// <summary>
        /// The work is queued with BeginInvoke, so it runs after the caller returns; points are
        /// appended, so the caller must clear powerSeries first, as LoadWorkout does through
        /// ClearSeries.
        /// </summary>
        public void UpdatePower(DisplayDataList<BikePowerDisplayData> displayData)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                HighlightPower();
                if (displayData.Count > 0)
                {
                    foreach (var d in displayData)
                    {
                        powerSeries.Add(d.ElapsedMinutes, d.Power);
                    }
                }
            }));
        }
        /// <summary>
        /// Plots SpeedUserUnits, while HighlightSpeed converts its own statistics from the raw
        /// samples using IsMetric.
        /// </summary>
        public void UpdateSpeed(DisplayDataList<BikeSpeedDisplayData> displayData)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                HighlightSpeed();
                 if (displayData.Count > 0)
                {
                    foreach (var d in displayData)
                    {
                        speedSeries.Add(d.ElapsedMinutes, d.SpeedUserUnits);
                    }
                }
            }));
        }
        /// <summary>
        /// Nothing happens for an empty list; otherwise the statistics are computed once at once
        /// and again when the queued plotting runs.
        /// </summary>
        public void UpdateHeartRate(DisplayDataList<HeartRateDisplayData> displayData)
        {
            if (displayData.Count > 0)
            {
                HighlightHeartRate();
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    HighlightHeartRate();
                    foreach (var d in displayData)
                    {
                        heartRateSeries.Add(d.ElapsedMinutes, d.ComputedHeartRate);
                    }
                }));
            }
        }
        /// <summary>
        /// Plots RrHeartRate against time from the same heart-rate samples, appending to
        /// rrHeartRateSeries on the UI dispatcher.
        /// </summary>
        private void PopulateRrHeartRateSeries(DisplayDataList<HeartRateDisplayData> displayData)
        {
            if (displayData.Count > 0)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    foreach (var d in displayData)
                    {
                        rrHeartRateSeries.Add(d.ElapsedMinutes, d.RrHeartRate);
                    }
                }));
            }
        }
        /// <summary>
        /// A non-empty list opens the muscle-oxygen row and queues plotting of SmO2 and THb
        /// together from each sample.
        /// </summary>
        public void UpdateMuscleOxygen(DisplayDataList<MuscleOxygenDisplayData> displayData)
        {
            if (displayData.Count > 0)
            {
                MuscleOxygenGridLength = new GridLength(2, GridUnitType.Star);
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    HighlightSmO2();
                    foreach (var d in displayData)
                    {
                        smO2Series.Add(d.ElapsedMinutes, d.SaturatedHemoglobinPercentage);
                        tHbSeries.Add(d.ElapsedMinutes, d.TotalHemoglobinConcentration);
                    }
                    if (this.completedWorkout.MuscleOxygenSamples.Count > 0)
                    {
                        // Only SmO2 readings from 0.1 to 100 set the axis, so outliers cannot
                        // stretch it; samples of 0, 45, 70 and 120 give a range of 45 to 70.
                        var smO2filtered = this.completedWorkout.MuscleOxygenSamples.Where(a => a.SaturatedHemoglobinPercentage >= 0.1d && a.SaturatedHemoglobinPercentage <= 100d).ToArray();
                        // If no reading passes the filter, this axis keeps its previous range and
                        // series 6 is not moved onto it.
                        if (CollectionHelpers.HasElements(smO2filtered))
                        {
                            var smO2Min = smO2filtered.Min(a => a.SaturatedHemoglobinPercentage);
                            var smO2Max = smO2filtered.Max(a => a.SaturatedHemoglobinPercentage);
                            mainChart.AdditionalSecondaryYAxes[0].Range = new DoubleRange(smO2Min, smO2Max);
                            mainChart.Series[6].YAxis = mainChart.AdditionalSecondaryYAxes[0];
                        }
                        // THb readings count toward the second axis only between 10 and 15;
                        // readings of 9, 12.5 and 14 give a range of 12.5 to 14.
                        var tHbfiltered = this.completedWorkout.MuscleOxygenSamples.Where(a => a.TotalHemoglobinConcentration >= 10d && a.TotalHemoglobinConcentration <= 15d).ToArray();
                        if (CollectionHelpers.HasElements(tHbfiltered))
                        {
                            var tHbMin = tHbfiltered.Min(a => a.TotalHemoglobinConcentration);
                            var tHbMax = tHbfiltered.Max(a => a.TotalHemoglobinConcentration);
                            mainChart.AdditionalSecondaryYAxes[1].Range = new DoubleRange(tHbMin, tHbMax);
                            mainChart.Series[7].YAxis = mainChart.AdditionalSecondaryYAxes[1];
                        }
                    }
                    // Both extra axes are shown whenever any muscle-oxygen sample exists, even if
                    // a filter above matched nothing.
                    smo2Axis.Visibility = Visibility.Visible;
                    thbAxis.Visibility = Visibility.Visible;
                }));
            }
        }
        public void UpdateCadence(DisplayDataList<BikeCadenceDisplayData> displayData)
        {
            if (displayData.Count > 0)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    HighlightCadence();
                    foreach (var d in displayData)
                    {
                        cadenceSeries.Add(d.ElapsedMinutes, d.Cadence);
                    }
                }));
            }
        }
        /// <summary>
        /// Empties the seven sensor series; the target-power line needs no clearing because
        /// LoadWorkout assigns a new series to chart series 0.
        /// </summary>
        public void ClearSeries()
        {
            rrHeartRateSeries.Clear();
            heartRateSeries.Clear();
            cadenceSeries.Clear();
            powerSeries.Clear();
            speedSeries.Clear();
            smO2Series.Clear();
            tHbSeries.Clear();
        }
        /// <summary>
        /// Skips a ride without heart-rate samples. CalculateStatistics fills min, max, average and
        /// val over the visible X range, and val scales the per-minute estimate.
        /// </summary>
        private void HighlightHeartRate()
        {
            double avg, val, min, max;
            if (this.completedWorkout.HeartRateSamples.Count > 0)
            {
                this.completedWorkout.HeartRateSamples.CalculateStatistics((double)mainChart.XAxis.ActualRange.EffectiveMinimum, (double)mainChart.XAxis.ActualRange.EffectiveMaximum, out min, out max, out avg, out val);
                double kcalPerMin;
                // Weight goes through the pound-to-kilogram factor and the kJ figure is divided by
                // 4.184 into kcal. For a male at average 150 bpm, 176 lb, age 40: (-55.0969 +
                // 94.635 + 15.871 + 8.068) / 4.184 = 15.17, and with val 30 the result is about
                // 455.
                if (UserProfile.Gender == VelvaVo.Profiles.GenderEnum.Male)
                {
                    kcalPerMin = ((-55.0969 + (0.6309 * avg) + (0.1988 * UserProfile.Weight * 0.45359237) + (0.2017 * UserProfile.Age)) / 4.184) * val;
                }
                else
                {
                    kcalPerMin = ((-20.4022 + (0.4472 * avg) - (0.1263 * UserProfile.Weight * 0.45359237) + (0.074 * UserProfile.Age)) / 4.184) * val;
                }
                HeartRateMax = max;
                HeartRateMin = min;
                HeartRateAvg = avg;
                // kcalPerMin holds the product with val, and CaloriesBurned drops it if it is
                // negative or above 9999.
                CaloriesBurned = kcalPerMin;
            }
        }
        private void HighlightCadence()
        {
            double avg, val, min, max;
            this.completedWorkout.BikeCadenceSamples.CalculateStatistics((double)mainChart.XAxis.ActualRange.EffectiveMinimum, (double)mainChart.XAxis.ActualRange.EffectiveMaximum, out min, out max, out avg, out val);
            CadenceMax = max;
            CadenceMin = min;
            CadenceAvg = avg;
        }
        /// <summary>
        /// The current THb value from CalculateStatistics is not used; SmO2 and THb for a single
        /// point come from the trackball instead.
        /// </summary>
        private void HighlightSmO2()
        {
            double avg, max, min, tHb, tHbMax, tHbMin, tHbAvg;
            this.completedWorkout.MuscleOxygenSamples.CalculateStatistics(
                (double)mainChart.XAxis.ActualRange.EffectiveMinimum,
                (double)mainChart.XAxis.ActualRange.EffectiveMaximum,
                out min, out max, out avg, out tHbMin, out tHbMax, out tHbAvg, out tHb);
            Smo2Max = max;
            Smo2Min = min;
            Smo2Avg = avg;
            ThbMax = tHbMax;
            ThbMin = tHbMin;
            ThbAvg = tHbAvg;
        }
        /// <summary>
        /// The raw statistics are multiplied by 1.60934 when IsMetric is set, matching the km or mi
        /// label from Units.
        /// </summary>
        private void HighlightSpeed()
        {
            double avg, val, min, max;
            this.completedWorkout.BikeSpeedSamples.CalculateStatistics((double)mainChart.XAxis.ActualRange.EffectiveMinimum, (double)mainChart.XAxis.ActualRange.EffectiveMaximum, out min, out max, out avg, out val);
            if (Settings.Default.IsMetric)
            {
                avg *= 1.60934;
                max *= 1.60934;
                min *= 1.60934;
            }
            SpeedMax = max;
            SpeedMin = min;
            SpeedAvg = avg;
            // Average speed times val over 60: 30 km/h with val 45 gives 22.5 km.
            DistanceTraveled = avg * val / 60;
        }
        private void HighlightPower()
        {
            double avg, val, min, max;
            this.completedWorkout.BikePowerSamples.CalculateStatistics((double)mainChart.XAxis.ActualRange.EffectiveMinimum, (double)mainChart.XAxis.ActualRange.EffectiveMaximum, out min, out max, out avg, out val);
            PowerMax = max;
            PowerMin = min;
            PowerAvg = avg;
        }

        /// <summary>
        /// Shows the loading overlay, runs IntervalBuilder on a worker thread, and in the completed
        /// handler stores the list and hides the overlay again.
        /// </summary>
        private void CalculateBestEfforts()
        {
            loadingRing.IsActive = true;
            loadingOverlay.Visibility = Visibility.Visible;
            
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (sender, args) =>
            {
                args.Result = IntervalBuilder.BuildIntervals(completedWorkout.BikePowerSamples, completedWorkout.StartDateTime);
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                // Result is the list that BuildIntervals returned in DoWork; the cast requires it
                // to be a List of BestEffort.
                BestEfforts = (List<BestEffort>)args.Result;
                loadingRing.IsActive = false;
                loadingOverlay.Visibility = Visibility.Collapsed;
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Writes the in-memory workout to the chosen CSV path through WorkoutExporter; cancelling
        /// the dialog writes nothing.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {

            var dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.DefaultExt = ".csv";
            dlg.Filter = "CSV files (.csv)|*.csv";
            {
               var result = dlg.ShowDialog();
               if (result.GetValueOrDefault() == true)
               {
                WorkoutExporter.Export(dlg.FileName, completedWorkout);
               }
            }
        }

        /// <summary>
        /// Carries the name of the state that NextStateRequested subscribers should switch to.
        /// </summary>
        public sealed class NextStateEventArgs : EventArgs
        {
            public NextStateEventArgs(string nextState)
            {
                NextState = nextState;
            }

            string nextState;

            public string NextState
            {
                get { return nextState; }

                set { nextState = value; }
            }
        }

        /// <summary>
        /// Asks subscribers to switch to the "AllView" state.
        /// </summary>
        private void btnDispMap_Click(object sender, RoutedEventArgs e)
        {
            OnNextStateRequested(sender, new NextStateEventArgs("AllView"));
        }

        /// <summary>
        /// Acts on only one trackball property name. Each CurrentPoints index matches a chart
        /// series: 0 target power, 1 heart rate, 3 cadence, 4 power, 5 speed, 6 SmO2, 7 THb.
        /// </summary>
        private void trackball_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == StringResources.DecodeString(-2144498825))
            {
                if (trackball.CurrentPoints[1] != null)
                {
                    // Series 1, 4, 6 and 5 each rewrite the time readout in that order, so the
                    // last one with a point, speed if present, sets the time shown.
                    timeMetric.ValueMain = Utils.MinutesToTime(Convert.ToDouble(trackball.CurrentPoints[1].X));
                    HeartRate = (double)trackball.CurrentPoints[1].Y;
                }
                if (trackball.CurrentPoints[3] != null)
                {
                    Cadence = (double)trackball.CurrentPoints[3].Y;
                }
                if (trackball.CurrentPoints[0] != null)
                {
                    // A positive target is formatted into the secondary readout; zero or below
                    // shows a fixed text instead.
                    if ((double)trackball.CurrentPoints[0].Y > 0d)
                        secondaryMetric.ValueMain = string.Format(StringResources.DecodeString(-2144498933), trackball.CurrentPoints[0].Y);
                    else
                        secondaryMetric.ValueMain = StringResources.DecodeString(-2144495705);
                }
                if (trackball.CurrentPoints[4] != null)
                {
                    timeMetric.ValueMain = Utils.MinutesToTime(Convert.ToDouble(trackball.CurrentPoints[4].X));
                    Power = (double)trackball.CurrentPoints[4].Y;
                }
                if (trackball.CurrentPoints[6] != null)
                {
                    timeMetric.ValueMain = Utils.MinutesToTime(Convert.ToDouble(trackball.CurrentPoints[6].X));
                    SmO2 = (double)trackball.CurrentPoints[6].Y;
                }
                if (trackball.CurrentPoints[7] != null)
                {
                    THb = (double)trackball.CurrentPoints[7].Y;
                }
                if (trackball.CurrentPoints[5] != null)
                {
                    timeMetric.ValueMain = Utils.MinutesToTime(Convert.ToDouble(trackball.CurrentPoints[5].X));
                    Speed = (double)trackball.CurrentPoints[5].Y;
                }
            }
        }

        /// <summary>
        /// Wraps each sensor series in a FilteredDataSeries with a RenderProximityFilterStrategy of
        /// Tolerance 3 and assigns them to chart series 1 to 7. Series 0, the target line, keeps
        /// the data LoadWorkout gave it.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {

            Visiblox.Charts.RenderProximityFilterStrategy hrPointFilter = new Visiblox.Charts.RenderProximityFilterStrategy { Tolerance = 3 };
            Visiblox.Charts.RenderProximityFilterStrategy cadencePointFilter = new Visiblox.Charts.RenderProximityFilterStrategy { Tolerance = 3 };
            Visiblox.Charts.RenderProximityFilterStrategy rrHrPointFilter = new Visiblox.Charts.RenderProximityFilterStrategy { Tolerance = 3 };
            Visiblox.Charts.RenderProximityFilterStrategy powerPointFilter = new Visiblox.Charts.RenderProximityFilterStrategy { Tolerance = 3 };
            Visiblox.Charts.RenderProximityFilterStrategy speedPointFilter = new Visiblox.Charts.RenderProximityFilterStrategy { Tolerance = 3 };
            Visiblox.Charts.RenderProximityFilterStrategy sMO2PointFilter = new Visiblox.Charts.RenderProximityFilterStrategy { Tolerance = 3 };
            Visiblox.Charts.RenderProximityFilterStrategy tHbPointFilter = new Visiblox.Charts.RenderProximityFilterStrategy { Tolerance = 3 };

            var hrFilteredSet = new Visiblox.Charts.FilteredDataSeries
            {
                OriginalDataSeries = heartRateSeries,
                ChartSeries = mainChart.Series[1],
                FilterStrategy = hrPointFilter
            };
            var cadenceFilteredSet = new Visiblox.Charts.FilteredDataSeries
            {
                OriginalDataSeries = cadenceSeries,
                ChartSeries = mainChart.Series[3],
                FilterStrategy = cadencePointFilter
            };
            var rrHrFilteredSet = new Visiblox.Charts.FilteredDataSeries
            {
                OriginalDataSeries = rrHeartRateSeries,
                ChartSeries = mainChart.Series[2],
                FilterStrategy = rrHrPointFilter
            };
            var powerFilteredSet = new Visiblox.Charts.FilteredDataSeries
            {
                OriginalDataSeries = powerSeries,
                ChartSeries = mainChart.Series[4],
                FilterStrategy = powerPointFilter
            };
            var speedFilteredSet = new Visiblox.Charts.FilteredDataSeries
            {
                OriginalDataSeries = speedSeries,
                ChartSeries = mainChart.Series[5],
                FilterStrategy = speedPointFilter
            };
            var smO2FilteredSet = new Visiblox.Charts.FilteredDataSeries
            {
                OriginalDataSeries = smO2Series,
                ChartSeries = mainChart.Series[6],
                FilterStrategy = sMO2PointFilter
            };
            var tHbFilteredSet = new Visiblox.Charts.FilteredDataSeries
            {
                OriginalDataSeries = tHbSeries,
                ChartSeries = mainChart.Series[7],
                FilterStrategy = tHbPointFilter
            };

            // Each click builds new wrappers over the same underlying series, so points already
            // added stay visible.
            mainChart.Series[1].DataSeries = hrFilteredSet;
            mainChart.Series[2].DataSeries = rrHrFilteredSet;
            mainChart.Series[3].DataSeries = cadenceFilteredSet;
            mainChart.Series[4].DataSeries = powerFilteredSet;
            mainChart.Series[5].DataSeries = speedFilteredSet;
            mainChart.Series[6].DataSeries = smO2FilteredSet;
            mainChart.Series[7].DataSeries = tHbFilteredSet;
        }

        /// <summary>
        /// Copies the loaded file unchanged to the chosen path, overwriting an existing file there;
        /// any exception is shown in a message dialog with its message appended.
        /// </summary>
        private void btnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.DefaultExt = ".WorkoutXml";
            dlg.Filter = "Xml documents (.WorkoutXml)|*.WorkoutXml";
            {
                var result = dlg.ShowDialog();
                if (result.GetValueOrDefault() == true)
                {
                    try
                    {
                        File.Copy(this.filePath, dlg.FileName, true);
                    }
                    catch (Exception ex)
                    {
                        MessageDialogs.ShowMessageWithTitle("אירע שגיאה בעת שמירת הקובץ- " + ex.Message, "שגיאת שמירת הקובץ");
                    }
                }
            }
        }

        /// <summary>
        /// Prints the printArea panel scaled to the printer's imageable area. Before printing it
        /// swaps a brush resource to black and collapses printRow, and restores both afterward.
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.PrintDialog dlg = new System.Windows.Controls.PrintDialog();
            if ((bool)dlg.ShowDialog().GetValueOrDefault())
            {
                // Saves the row height and brush so both can be restored on either exit path
                // below.
                var height = printRow.Height;
                var resource = this.FindResource("FlatButtonPressedSelectedBorderBrush");
                this.Resources["FlatButtonPressedSelectedBorderBrush"] = Brushes.Black;
                printRow.Height = new GridLength(0);
                // An empty delegate invoked at Render priority makes pending layout and render
                // work run, so the collapsed row and black brush apply before measuring.
                printArea.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, new Action(delegate { }));
                PrintCapabilities capabilities = dlg.PrintQueue.GetPrintCapabilities(dlg.PrintTicket);
                // Without an imageable area there is nothing to scale to, so the view is restored
                // and nothing prints.
                if (capabilities.PageImageableArea == null)
                {
                    this.Resources["FlatButtonPressedSelectedBorderBrush"] = resource;
                    printRow.Height = height;
                    return;
                }
                var orgTransform = printArea.LayoutTransform;
                // Width and height scale separately, so the panel fills the page even if its shape
                // differs: 1000×700 on a 720×960 area scales by 0.72 and about 1.37.
                var transform = new ScaleTransform(capabilities.PageImageableArea.ExtentWidth / printArea.ActualWidth, capabilities.PageImageableArea.ExtentHeight / printArea.ActualHeight);

                printArea.LayoutTransform = transform;

                // Taken before the new transform is laid out, so it holds the on-screen size used
                // to restore layout after printing.
                Size sz = new Size(printArea.ActualWidth, printArea.ActualHeight);

                Size pageSize = new Size(capabilities.PageImageableArea.ExtentWidth, capabilities.PageImageableArea.ExtentHeight);

                printArea.Measure(pageSize);
                // Arranged at the imageable origin so the printout starts where the printer can
                // draw.
                printArea.Arrange(new Rect(new Point(capabilities.PageImageableArea.OriginWidth, capabilities.PageImageableArea.OriginHeight), pageSize));
                dlg.PrintVisual(printArea, "Printing Canvas");
                // Puts back the original transform and the screen layout, then the brush and row
                // height, so the view looks as it did before printing.
                printArea.LayoutTransform = orgTransform;
                printArea.Measure(sz);
                printArea.Arrange(new Rect(new Point(0, 0), sz));
                this.Resources["FlatButtonPressedSelectedBorderBrush"] = resource;
                printRow.Height = height;
            }
        }


    }
}
