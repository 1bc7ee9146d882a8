/*
 * Runs one ride against a dashboard. Start subscribes to and connects the bike's and rider's
 * sensors. Each sensor event copies its reading, stamps it with the minutes since start and queues
 * it on the dashboard's dispatcher. A one-second timer works out the current and next workout
 * targets, sends trainer changes and produces power for a fake bike. Stop unsubscribes, disposes
 * and releases every device in sensors, then builds the ride from the dashboard's histories and
 * writes it out. Start must run before Tick or Stop, because it sets start and the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using App.Profiles;
using VelvaVo.Core.Sensors;
using VelvaVo.Core.Sensors.DisplayData;

namespace VelvaVo
{
    /// <summary>
    /// Drives the ride screen: connects the bike's and the rider's sensors, hands each reading to
    /// the dashboard with its time since the start, moves the target along the workout once a
    /// second, sets the trainer, and writes the ride when it stops. A fake bike gives one power
    /// reading a second at the current target.
    /// </summary>
    public sealed class RideSession
    {
        private readonly TrainingDashboard dashboard;
        private readonly RiderProfile rider;
        private readonly BikeProfile bike;
        private readonly Workout workout;
        /// <summary>
        /// A DispatcherTimer ticks on the thread that created the session, while sensor readings
        /// reach the dashboard through Deliver.
        /// </summary>
        private readonly DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        private readonly List<IDeviceBase> sensors = new List<IDeviceBase>();
        private DateTime start;
        /// <summary>
        /// Set to -1 so the first tick sends a setting unless the dashboard's mode index is also
        /// -1. Together with trainerValue it holds the last setting sent, so ticks without a change
        /// send nothing.
        /// </summary>
        private int trainerMode = -1;
        private ushort trainerValue;

        public RideSession(TrainingDashboard dashboard, RiderProfile rider, BikeProfile bike, Workout workout)
        {
            this.dashboard = dashboard;
            this.rider = rider;
            this.bike = bike;
            this.workout = workout;
            timer.Tick += (s, e) => Tick();
        }

        private double ElapsedMinutes
        {
            get { return (DateTime.Now - start).TotalMinutes; }
        }

        /// <summary>
        /// Runs the action on the dashboard's thread with the reading stamped with the ride time.
        /// </summary>
        private void Deliver<T>(T reading, Action<T> add) where T : DisplayDataBase
        {
            // The reading is stamped on the thread that raised the event. BeginInvoke then queues
            // the add without waiting, so the dashboard receives it a little later, in dispatcher
            // order.
            reading.ElapsedMinutes = ElapsedMinutes;
            dashboard.Dispatcher.BeginInvoke(add, reading);
        }

        public void Start()
        {
            dashboard.ClearHistories();
            dashboard.UserProfile = rider;
            dashboard.BikeProfile = bike;
            dashboard.RebuildTargetValues(workout.WorkoutList);
            // Every ElapsedMinutes, for readings and targets alike, is measured from this moment.
            start = DateTime.Now;

            if (!bike.IsFakeBikeProfile)
            {
                IPowerService power = bike.PowerServiceDevice;
                ISpeedService speed = bike.SpeedServiceDevice;
                ICadenceService cadence = bike.CadenceServiceDevice;
                // All three services are subscribed, even when one is a None placeholder; Stop
                // unsubscribes the same three.
                power.PowerDataUpdate += OnPower;
                speed.SpeedDataUpdate += OnSpeed;
                cadence.CadenceDataUpdate += OnCadence;
                // Distinct keeps one device that serves several services, such as a trainer giving
                // both power and speed, from being connected and disposed twice. None placeholders
                // are left out.
                sensors.AddRange(new IDeviceBase[] { power, speed, cadence }.Where(d => !(d is None)).Distinct());
            }
            // The heart rate monitor joins only when it is paired, and this holds for a fake bike
            // too.
            if (rider.HeartRateServiceDevice.DeviceIdentifier != DeviceBase.UnpairedDeviceText)
            {
                rider.HeartRateServiceDevice.HeartRateDataUpdate += OnHeartRate;
                sensors.Add(rider.HeartRateServiceDevice);
            }
            foreach (IDeviceBase sensor in sensors)
            {
                // The sensors that count wheel revolutions compute speed with the bike's wheel.
                AntBikeSensor powerMeter = sensor as AntBikeSensor;
                CadenceSpeedSensor speedSensor = sensor as CadenceSpeedSensor;
                if (powerMeter != null)
                {
                    powerMeter.WheelCircumferenceInMeters = bike.WheelCircumferenceInMeters;
                }
                if (speedSensor != null)
                {
                    speedSensor.WheelCircumferenceInMeters = bike.WheelCircumferenceInMeters;
                }
                // The wheel circumference is set above, before connecting, so speed from the first
                // reading already uses this bike's wheel.
                sensor.ConnectToDevice();
            }
            if (rider.MuscleOxygenDeviceId != 0)
            {
                MuscleOxygenSensor oxygen = new MuscleOxygenSensor(rider.MuscleOxygenDeviceId);
                // Readings are copied and stamped as with the other sensors, and Stop disposes
                // this sensor along with the rest.
                oxygen.AddMuscleOxygenUpdate((s, e) => Deliver(e.MuscleOxygenData.DeepClone(), dashboard.AddMuscleOxygenSample));
                sensors.Add(oxygen);
            }
            timer.Start();
        }

        private void OnPower(object sender, PowerDataEventArgs e)
        {
            // Power goes through AddPower, so each reading also updates the target from power.
            Deliver(e.PowerData.DeepClone(), AddPower);
        }

        private void OnSpeed(object sender, SpeedDataEventArgs e)
        {
            Deliver(e.SpeedData.DeepClone(), dashboard.AddSpeedSample);
        }

        private void OnCadence(object sender, CadenceDataEventArgs e)
        {
            Deliver(e.CadenceData.DeepClone(), dashboard.AddCadenceSample);
        }

        private void OnHeartRate(object sender, HeartRateDataEventArgs e)
        {
            // The deep clone gives the dashboard its own copy. HeartRateSensor, for example,
            // changes its current reading object in place when it times out.
            Deliver(e.HeartRateData.DeepClone(), dashboard.AddHeartRateSample);
        }

        private void AddPower(BikePowerDisplayData power)
        {
            dashboard.AddPowerSample(power);
            dashboard.UpdateTargetFromPower(power);
        }

        private void Tick()
        {
            double elapsed = ElapsedMinutes;
            dashboard.FlushSamples();

            // The target point in force now, where its interval began, and the next interval's
            // target.
            List<TargetValuesDisplayData> targets = dashboard.TargetValues.ToList();
            // Depends on the list's order. Example: points at 0 and 5 minutes in interval 0 and at
            // 10 in interval 1, with 7 minutes elapsed: current is the 5-minute point, the
            // interval starts at 0 and next is the 10-minute point. Before the first point, the
            // first point is used. An empty TargetValues makes First throw.
            TargetValuesDisplayData current = targets.LastOrDefault(t => t.ElapsedMinutes <= elapsed) ?? targets.First();
            TargetValuesDisplayData next = targets.FirstOrDefault(t => t.ElapsedMinutes > elapsed && t.IntervalIndex != current.IntervalIndex);
            dashboard.IntervalStart = targets.First(t => t.IntervalIndex == current.IntervalIndex).ElapsedMinutes;
            dashboard.CurrentFtpTarget = current.PercentOfFtp;
            // 0 when no later interval exists, as in the last one.
            dashboard.NextIntervalFtpTarget = next == null ? 0 : next.PercentOfFtp;

            // The power device is tried first as the trainer, then the speed device.
            IElectronicTrainer trainer = (bike.PowerServiceDevice as IElectronicTrainer) ?? (bike.SpeedServiceDevice as IElectronicTrainer);
            // The cast truncates the slider value, so 150.7 is sent as 150.
            ushort value = (ushort)dashboard.targetSlider.Value;
            if (!bike.IsFakeBikeProfile && trainer != null && (dashboard.SelectedTrainerModeIndex != trainerMode || value != trainerValue))
            {
                trainerMode = dashboard.SelectedTrainerModeIndex;
                trainerValue = value;
                trainer.UpdateResistanceMode(trainerMode, trainerValue);
            }

            if (bike.IsFakeBikeProfile)
            {
                // A fake bike gets one power sample per tick: the current target times FTP times
                // its scaling, added directly on this thread with this tick's elapsed time.
                AddPower(new BikePowerDisplayData(current.PercentOfFtp * rider.Ftp * rider.FtpScalingValue, elapsed));
            }
        }

        /// <summary>
        /// Disconnects the sensors and writes the ride: the session report, the FIT file and the
        /// rider's new personal records.
        /// </summary>
        public void Stop()
        {
            timer.Stop();
            if (!bike.IsFakeBikeProfile)
            {
                // Handlers are removed first, so readings stop reaching this session before the
                // devices are disposed.
                bike.PowerServiceDevice.PowerDataUpdate -= OnPower;
                bike.SpeedServiceDevice.SpeedDataUpdate -= OnSpeed;
                bike.CadenceServiceDevice.CadenceDataUpdate -= OnCadence;
            }
            rider.HeartRateServiceDevice.HeartRateDataUpdate -= OnHeartRate;
            foreach (IDeviceBase sensor in sensors)
            {
                sensor.Dispose();
                AntDeviceBase antSensor = sensor as AntDeviceBase;
                if (antSensor != null)
                {
                    // ANT devices also release their channel after Dispose.
                    antSensor.ReleaseChannel();
                }
            }
            // Cleared so that a later Start begins without this ride's devices.
            sensors.Clear();
            dashboard.FlushSamples();

            // Only target points already reached go into the ride, so a ride stopped early does
            // not carry the rest of the workout.
            List<DisplayDataBase> ride = DisplayDataUtils.CreateMasterDisplayDataList(dashboard.TargetValues.Where(t => t.ElapsedMinutes <= ElapsedMinutes),
                dashboard.HeartRateHistory, dashboard.SpeedHistory, dashboard.PowerHistory, dashboard.CadenceHistory, dashboard.MuscleOxygenHistory);
            SessionReportWriter.WriteSessionReport(ride, rider, string.Empty, start, workout.WorkoutName);
            // The FIT file is named from the start time, from the year down to the second.
            FitFileExporter.WriteFitFile(start.ToString("yyyyMMdd_HHmmss"), start, ride, rider.Name, dashboard.CaloriesBurned);
            PersonalRecordsLoader.FindNewPersonalRecords(dashboard.PowerHistory, rider, start);
        }
    }
}
