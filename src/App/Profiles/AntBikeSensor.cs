/*
 * Receives ANT pages for a bike sensor channel, turns them into power, cadence and speed readings,
 * and raises an event for each kind that changed. ConnectToDevice configures the channel and
 * attaches ANTManagementChannel_ChannelResponse. Each response that TryReadPage accepts is decoded
 * by ParseDataPage into a CyclingSensorViewModel, then compared by ComputeDisplayData against
 * currentPowerData, which keeps the last counters and values between calls and is updated in
 * place. New readings replace the PowerData, CadenceData or SpeedData property, restart the sensor
 * timeout timer and notify listeners. PerformSensorTimeout zeroes all three readings and notifies
 * the same way, and Dispose releases the timer and detaches the response handler.
 */
using VelvaVo.Core;
using VelvaVo.Core.Sensors;
using VelvaVo.Core.Sensors.DisplayData;
using VelvaVo.Sensors.BLE;
using System;
using System.Timers;

namespace App.Profiles
{
    /// <summary>
    /// Represents a device capable of receiving bike cadence, power and speed data over ANT
    /// </summary>
    public sealed class AntBikeSensor : AntDeviceBase, ICadenceService, IPowerService, ISpeedService
    {
        /// <summary>
        /// The three events are raised only through the On...Updated helpers below, always with
        /// this instance as sender.
        /// </summary>
        public event PowerDataEventHandler PowerDataUpdate;
        public event CadenceDataEventHandler CadenceDataUpdate;
        public event SpeedDataEventHandler SpeedDataUpdate;

        /// <summary>
        /// Sets the device number to search for and the wheel circumference used for speed and
        /// wheel-torque power; the parameterless constructor leaves DeviceId as the base class has
        /// it and keeps the 2.07 m default.
        /// </summary>
        public AntBikeSensor(ushort deviceId, double wheelCircumferenceInMeters)
        {
            DeviceId = deviceId;
            mWheelCircumferenceInMeters = wheelCircumferenceInMeters;
        }

        public AntBikeSensor()
        {
        }

        /// <summary>
        /// The sender argument is ignored and the event carries this sensor as sender; with no
        /// subscribers nothing is raised.
        /// </summary>
        protected void OnPowerDataUpdated(object sender, PowerDataEventArgs e)
        {
            if (PowerDataUpdate != null)
            {
                PowerDataUpdate(this, e);
            }
        }

        protected void OnCadenceDataUpdated(object sender, CadenceDataEventArgs e)
        {
            if (CadenceDataUpdate != null)
            {
                CadenceDataUpdate(this, e);
            }
        }

        protected void OnSpeedDataUpdated(object sender, SpeedDataEventArgs e)
        {
            if (SpeedDataUpdate != null)
            {
                SpeedDataUpdate(this, e);
            }
        }

        /// <summary>
        /// a human readable description
        /// </summary>
        public override string DeviceDescription
        {
            get
            {
                return "Power, Cadence or Speed Device";
            }
        }

        /// <summary>
        /// The proper device name so that other programs know what this device is
        /// </summary>
        public override string InternalDeviceName
        {
            get
            {
                return "PowerCadence";
            }
        }

        private BikePowerDisplayData mPowerData = new BikePowerDisplayData();
        public BikePowerDisplayData PowerData
        {
            get { return mPowerData; }
            // Replacing the object raises PropertyChanged, but changing fields of the existing
            // object, as PerformSensorTimeout does, raises none here.
            set
            {
                mPowerData = value;
                OnPropertyChanged("PowerData");
            }
        }

        private BikeCadenceDisplayData mCadenceData = new BikeCadenceDisplayData();
        public BikeCadenceDisplayData CadenceData
        {
            get { return mCadenceData; }
            set
            {
                mCadenceData = value;
                OnPropertyChanged("CadenceData");
            }
        }

        private BikeSpeedDisplayData mSpeedData = new BikeSpeedDisplayData();
        public BikeSpeedDisplayData SpeedData
        {
            get { return mSpeedData; }
            set
            {
                mSpeedData = value;
                OnPropertyChanged("SpeedData");
            }
        }

        /// <summary>
        /// Default in meters; ComputeDisplayData multiplies it by the wheel revolution count to get
        /// the distance covered.
        /// </summary>
        private double mWheelCircumferenceInMeters = 2.07;
        public double WheelCircumferenceInMeters
        {
            get { return mWheelCircumferenceInMeters; }
            set
            {
                mWheelCircumferenceInMeters = value;
                OnPropertyChanged("WheelCircumferenceInMeters");
            }
        }

        /// <summary>
        /// Running state for ComputeDisplayData, holding the last event counters, periods, torques
        /// and page values; it is overwritten on every accepted page and must live as long as the
        /// channel, or every page would look like the first one.
        /// </summary>
        private readonly CyclingSensorViewModel currentPowerData = new CyclingSensorViewModel();
        public CyclingSensorViewModel CurrentBikePowerDeviceData { get { return currentPowerData; } }

        /// <summary>
        /// Order matters: the network is initialized, ChannelSettings is assigned before
        /// SetupAntChannel is called, and only then is the handler attached to the channel numbered
        /// by ChannelSettings.ChannelNumber.
        /// </summary>
        public override void ConnectToDevice()
        {
            InitializeAntNetwork();

            AppLogger.Log("Generic powermeter searching on" + DeviceId);

            // A receive-only slave channel on network 0 that searches for DeviceId using the ANT+
            // network key.
            ChannelConfig config = new ChannelConfig();
            config.ChannelType = ANT_Managed_Library.ANT_ReferenceLibrary.ChannelType.BASE_Slave_Receive_0x00;
            config.NetworkNumber = 0;
            config.DeviceNumber = DeviceId;
            config.NetworkKeyNumber = NetworkSettings.AntPlusKey;
            config.TransmissionType = HeaderBytes.ValueZero;
            config.DeviceType = 11;
            config.ChannelPeriod = 8182;
            config.RfFrequency = 57;
            ChannelSettings = config;

            SetupAntChannel();
            // Dispose removes the handler with a fresh delegate instance; that works because
            // delegates compare equal by target and method.
            AntDeviceBase.AntController.Device.getChannel((int)ChannelSettings.ChannelNumber).channelResponse += new ANT_Managed_Library.dChannelResponseHandler(ANTManagementChannel_ChannelResponse);
        }

        public override void Dispose()
        {
            // The timer is disposed and cleared under its own lock, the same lock the response
            // handler takes before restarting it.
            if (SensorTimeoutTimer != null)
            {
                lock (SensorTimeoutTimer)
                {
                    SensorTimeoutTimer.Dispose();
                    SensorTimeoutTimer = null;
                }
            }

            // Skipped when ChannelSettings was never set, since the channel number to detach from
            // comes from it.
            if (ChannelSettings != null)
            {
                AntDeviceBase.AntController.Device.getChannel((int)ChannelSettings.ChannelNumber).channelResponse -= new ANT_Managed_Library.dChannelResponseHandler(ANTManagementChannel_ChannelResponse);
            }
        }

        /// <summary>
        /// Zeroes the values in the current display objects, stamps them with local time and raises
        /// all three events so listeners see the sensor drop to zero.
        /// </summary>
        public override void PerformSensorTimeout()
        {
            PowerData.Power = 0;
            PowerData.TimeReceived = DateTime.Now;
            CadenceData.Cadence = 0;
            CadenceData.TimeReceived = DateTime.Now;
            SpeedData.SpeedMph = 0;
            SpeedData.TimeReceived = DateTime.Now;
            OnPowerDataUpdated(this, new PowerDataEventArgs(PowerData));
            OnCadenceDataUpdated(this, new CadenceDataEventArgs(CadenceData));
            OnSpeedDataUpdated(this, new SpeedDataEventArgs(SpeedData));
        }

        private void ANTManagementChannel_ChannelResponse(ANT_Managed_Library.ANT_Response response)
        {
            if (response == null)
            {
                return;
            }

            byte[] payLoad;
            // Pages that TryReadPage rejects are dropped without touching currentPowerData.
            if (TryReadPage(response, NetworkSettings.AntPlusKey, out payLoad))
            {
                CyclingSensorViewModel data = ParseDataPage(payLoad, response.timeReceived);
                BikeDisplayData displayData = ComputeDisplayData(data, currentPowerData, WheelCircumferenceInMeters);

                // Right after a reconnect the first accepted page is discarded and only clears
                // AllowReconnect; its counters have already been stored in currentPowerData, so
                // the next page is differenced against it.
                if (!AllowReconnect)
                {

                    // Any new reading restarts the timeout timer; Stop followed by Start begins a
                    // fresh interval.
                    if (displayData.CadenceData.IsNewCadenceData || displayData.SpeedData.IsNewSpeedData || displayData.PowerData.IsNewPowerData)
                    {
                        System.Timers.Timer timer = SensorTimeoutTimer;
                        if (timer != null)
                        {
                            // Dispose nulls the timer under this same lock, so it is read once
                            // before locking and a disposed timer is not restarted.
                            lock (timer)
                            {
                                if (SensorTimeoutTimer == timer)
                                {
                                    timer.Stop();
                                    timer.Start();
                                }
                            }
                        }
                    }

                    // Each kind is published on its own, so a 0x10 page updates power and cadence
                    // while a wheel torque page can update all three.
                    if (displayData.PowerData.IsNewPowerData)
                    {
                        PowerData = displayData.PowerData;
                        OnPowerDataUpdated(this, new PowerDataEventArgs(PowerData));
                    }

                    if (displayData.CadenceData.IsNewCadenceData)
                    {
                        CadenceData = displayData.CadenceData;
                        OnCadenceDataUpdated(this, new CadenceDataEventArgs(CadenceData));
                    }

                    if (displayData.SpeedData.IsNewSpeedData)
                    {
                        SpeedData = displayData.SpeedData;
                        OnSpeedDataUpdated(this, new SpeedDataEventArgs(SpeedData));
                    }
                }
                else
                {
                    AllowReconnect = false;
                }
            }
        }

        /// <summary>
        /// Mutates previousData: each section runs only when its counter in data is present and
        /// differs from the stored one, and then stores the new counter. A page repeating the same
        /// count produces nothing marked new.
        /// </summary>
        public static BikeDisplayData ComputeDisplayData(CyclingSensorViewModel data, CyclingSensorViewModel previousData, double wheelCircumference)
        {
            BikeDisplayData displayData = new BikeDisplayData();

            // Unlike the torque pages, the first power page already counts as new when the stored
            // count is null; power and cadence are taken straight from the page.
            if (data.powerEventCount != null && data.powerEventCount != previousData.powerEventCount)
            {
                displayData.PowerData.IsNewPowerData = true;
                displayData.CadenceData.IsNewCadenceData = true;

                displayData.PowerData.Power = data.Power;
                displayData.CadenceData.Cadence = data.Cadence;

                displayData.PowerData.TimeReceived = data.timestamp;
                displayData.CadenceData.TimeReceived = data.timestamp;

                previousData.powerEventCount = data.powerEventCount;
                previousData.Power = data.Power;
                previousData.Cadence = data.Cadence;
            }

            // These fields come on their own pages (0x50, 0x51) and are copied whatever the page,
            // only when they are nonzero, so a page without them keeps the earlier values.
            {
                if (data.CumulativeOperatingTime != 0)
                {
                    previousData.CumulativeOperatingTime = data.CumulativeOperatingTime;
                }

                if (data.speed != 0)
                {
                    previousData.speed = data.speed;
                }

                if (data.SerialNumber != 0)
                {
                    previousData.SerialNumber = data.SerialNumber;
                }

                if (data.distance != 0)
                {
                    previousData.distance = data.distance;
                }

                if (data.heartRate != 0)
                {
                    previousData.heartRate = data.heartRate;
                }

                if (data.calories != 0)
                {
                    previousData.calories = data.calories;
                }
            }

            // The first wheel torque page only records its counters, because readings need a
            // previous page to take differences from.
            if (data.wheelTorqueEventCount != null && data.wheelTorqueEventCount != previousData.wheelTorqueEventCount)
            {
                if (previousData.wheelTorqueEventCount != null)
                {
                    // Worked example: if Delta8 gives 2 revolutions and Delta16 gives a period
                    // difference of 2048 (one second), a 2.07 m wheel covers 4.14 m, so speed is
                    // 3.6 × 4.14 = 14.904 km/h, shown as about 9.26 mph.
                    byte wheelRevolutions = AntDeviceBase.Delta8(data.wheelTorqueEventCount.Value, previousData.wheelTorqueEventCount.Value);
                    int wheelTimeDifference = AntDeviceBase.Delta16(data.wheelPeriod, previousData.wheelPeriod);
                    int wheelTorqueDiff = AntDeviceBase.Delta16(data.wheelAccumulatedTorque, previousData.wheelAccumulatedTorque);
                    double elapsedSeconds = wheelTimeDifference / 2048.0;
                    double distanceTravelled = wheelCircumference * wheelRevolutions;

                    if (distanceTravelled > 0 && elapsedSeconds > 0)
                    {
                        displayData.SpeedData.IsNewSpeedData = true;
                        // 3.6 converts meters per second to km/h, and 0.621371 converts km/h to
                        // mph.
                        double speed = 3.6 * (distanceTravelled / elapsedSeconds);
                        displayData.SpeedData.SpeedMph = speed * 0.621371;
                        displayData.SpeedData.TimeReceived = data.timestamp;
                    }

                    // Power is torque times angular velocity: 2 revolutions over 2048 ticks give
                    // 4π ≈ 12.57 rad/s, and a torque difference of 640 gives 640 / (32 × 2) = 10,
                    // so about 125.7.
                    if (wheelTimeDifference > 0 && wheelRevolutions > 0)
                    {
                        displayData.PowerData.IsNewPowerData = true;
                        double angularVelocity = 2 * Math.PI * wheelRevolutions / (wheelTimeDifference / 2048.0);
                        double instantaneousTorque = wheelTorqueDiff / (32.0 * wheelRevolutions);
                        double work = instantaneousTorque * angularVelocity;
                        // Results above 2000 are reported as 0.
                        if (work > 2000) { work = 0; }
                        displayData.PowerData.Power = work;
                        displayData.PowerData.TimeReceived = data.timestamp;
                    }

                    // 0xff in the cadence byte is treated as no cadence, leaving cadence unmarked
                    // for this page.
                    if (data.instantaneousCadence != 0xff)
                    {
                        displayData.CadenceData.IsNewCadenceData = true;
                        displayData.CadenceData.Cadence = data.instantaneousCadence;
                        displayData.CadenceData.TimeReceived = data.timestamp;
                    }
                }

                // Stored whether or not a reading was produced, so the next page is differenced
                // against this one.
                previousData.wheelTorqueEventCount = data.wheelTorqueEventCount;
                previousData.wheelPeriod = data.wheelPeriod;
                previousData.wheelAccumulatedTorque = data.wheelAccumulatedTorque;
            }

            if (data.crankTorqueEventCount != null && data.crankTorqueEventCount != previousData.crankTorqueEventCount)
            {
                if (previousData.crankTorqueEventCount != null)
                {
                    byte crankRevolutions = AntDeviceBase.Delta8(data.crankTorqueEventCount.Value, previousData.crankTorqueEventCount.Value);
                    int crankTimeDifference = AntDeviceBase.Delta16(data.crankPeriod, previousData.crankPeriod);
                    int crankTorqueDiff = AntDeviceBase.Delta16(data.crankAccumulatedTorque, previousData.crankAccumulatedTorque);

                    // Cadence in revolutions per minute: 1 revolution over 2048 ticks, one second,
                    // gives 60; elapsed time with no new revolution gives 0.
                    if (crankTimeDifference > 0)
                    {
                        displayData.CadenceData.IsNewCadenceData = true;
                        double Cadence = 60.0 * crankRevolutions / (crankTimeDifference / 2048.0);
                        displayData.CadenceData.Cadence = Cadence;
                        displayData.CadenceData.TimeReceived = data.timestamp;
                    }

                    // Same torque-times-angular-velocity computation as the wheel section, but
                    // here without the 2000 cap.
                    if (crankTimeDifference > 0 && crankRevolutions > 0)
                    {
                        displayData.PowerData.IsNewPowerData = true;
                        double angularVelocity = 2 * Math.PI * crankRevolutions / (crankTimeDifference / 2048.0);
                        double instantaneousTorque = crankTorqueDiff / (32.0 * crankRevolutions);
                        double work = instantaneousTorque * angularVelocity;
                        displayData.PowerData.Power = work;
                        displayData.PowerData.TimeReceived = data.timestamp;
                    }
                }

                previousData.crankTorqueEventCount = data.crankTorqueEventCount;
                previousData.crankPeriod = data.crankPeriod;
                previousData.crankAccumulatedTorque = data.crankAccumulatedTorque;
            }

            return displayData;
        }

        /// <summary>
        /// Decodes one page into a fresh view model; only the fields of the matched page are set
        /// and the rest keep their defaults. The payload needs at least 8 bytes for the matched
        /// cases, since indexes up to 7 are read.
        /// </summary>
        public static CyclingSensorViewModel ParseDataPage(byte[] payload, DateTime timeReceived)
        {
            CyclingSensorViewModel data = new CyclingSensorViewModel();
            data.timestamp = timeReceived;
            // The top bit of the first byte is masked off before the page number is matched.
            byte pageType = (byte)(payload[0] & 127);
            switch (pageType)
            {
                case 0x10:
                    data.powerEventCount = payload[1];
                    data.gearIndex = payload[2];
                    data.Cadence = payload[3];
                    // Two-byte fields are read low byte first, e.g. bytes 0x2C then 0x01 give 300.
                    data.Power = payload[6] + (payload[7] << 8);
                    break;
                case 0x11:
                    data.wheelTorqueEventCount = payload[1];
                    data.wheelPeriod = payload[4] + (payload[5] << 8);
                    data.wheelAccumulatedTorque = payload[6] + (payload[7] << 8);
                    data.instantaneousCadence = payload[3];
                    break;
                case 0x12:
                    data.crankTorqueEventCount = payload[1];
                    data.crankPeriod = payload[4] + (payload[5] << 8);
                    data.crankAccumulatedTorque = payload[6] + (payload[7] << 8);
                    break;
                case 0x50:
                    data.speed = payload[4] + (payload[5] << 8);
                    data.calories = payload[6] + (payload[7] << 8);
                    break;
                case 0x51:
                    // Four bytes combined low byte first into one value.
                    data.SerialNumber = payload[4] + (payload[5] << 8) + (payload[6] << 16) + (payload[7] << 24);
                    break;
            }
            return data;
        }
    }
}
