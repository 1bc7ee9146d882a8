/*
 * Reads a combined bike speed and cadence sensor over an ANT channel and turns its raw counters
 * into cadence and speed readings. ConnectToDevice sets up the channel, subscribes to its
 * responses and starts two 8-second watchdog timers. Each incoming page is decoded into a Sample
 * and compared with the last stored Sample, and any new values are published through
 * CadenceDataUpdate and SpeedDataUpdate. The stored Sample is the state carried from page to page,
 * and the timers report a zero reading when no fresh data arrives in time.
 */
using System;
using System.Timers;
using ANT_Managed_Library;
using VelvaVo.Core.Sensors;
using VelvaVo.Core.Sensors.DisplayData;

namespace App.Profiles
{
    public sealed class CadenceSpeedSensor : AntDeviceBase, ICadenceService, ISpeedService
    {
        /// <summary>
        /// Both timers are public and stay null until ConnectToDevice runs, and become null again
        /// after Dispose, which is why every use checks for null first.
        /// </summary>
        public Timer CadenceTimeoutTimer;
        public Timer SpeedTimeoutTimer;

        /// <summary>
        /// Holds the last counters and event times; each new page is differenced against it, and it
        /// is advanced even when a computed reading is rejected as out of range.
        /// </summary>
        private Sample _CurrentBSCDeviceData;

        private BikeCadenceDisplayData _CadenceData = new BikeCadenceDisplayData();
        private BikeSpeedDisplayData _SpeedData = new BikeSpeedDisplayData();
        /// <summary>
        /// Within this class it is read only by the speed calculation; it stays at 2.07 m unless
        /// the two-argument constructor or the property sets another value.
        /// </summary>
        private double _WheelCircumferenceInMeters = 2.07;

        #region constructor
        public CadenceSpeedSensor(ushort deviceId, double wheelCircumferenceInMeters)
        {
            DeviceId = deviceId;
            _WheelCircumferenceInMeters = wheelCircumferenceInMeters;
        }

        public CadenceSpeedSensor()
            : base()
        {
            return;
        }
        #endregion

        #region Events
        public event CadenceDataEventHandler CadenceDataUpdate;

        public event SpeedDataEventHandler SpeedDataUpdate;

        protected void OnCadenceDataUpdate(object sender, CadenceDataEventArgs e)
        {
            // The delegate is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave the call on null; the timer handlers raise from thread-pool
            // threads. The sender argument is ignored and this instance is passed instead.
            CadenceDataEventHandler handler = CadenceDataUpdate;
            if (handler != null) handler(this, e);
        }
        protected void OnSpeedDataUpdate(object sender, SpeedDataEventArgs e)
        {
            SpeedDataEventHandler handler = SpeedDataUpdate;
            if (handler != null) handler(this, e);
        }
        #endregion

        #region Properties

        #region IDeviceBase implementation
        public override string DeviceDescription
        {
            get { return StringResources.DecodeString(-2144480880); }
        }
        public override string InternalDeviceName
        {
            get { return StringResources.DecodeString(-2144480837); }
        }
        #endregion

        #region cadenceData
        public BikeCadenceDisplayData CadenceData
        {
            get
            {
                return _CadenceData;
            }
            set
            {
                _CadenceData = value;
                OnPropertyChanged(StringResources.DecodeString(-2144477492));
            }
        }
        #endregion

        #region speedData
        public BikeSpeedDisplayData SpeedData
        {
            get
            {
                return _SpeedData;
            }
            set
            {
                _SpeedData = value;
                OnPropertyChanged(StringResources.DecodeString(-2144480814));
            }
        }
        #endregion

        #region wheelCircumferenceInMeters
        public double WheelCircumferenceInMeters
        {
            get
            {
                return _WheelCircumferenceInMeters;
            }
            set
            {
                _WheelCircumferenceInMeters = value;
                OnPropertyChanged(StringResources.DecodeString(-2144489516));
            }
        }
        #endregion

        #region currentBSCDeviceData
        /// <summary>
        /// The getter returns the stored value, so the processing code writes through the backing
        /// field instead.
        /// </summary>
        public Sample CurrentBSCDeviceData
        {
            get
            {
                return _CurrentBSCDeviceData;
            }
        }
        #endregion
        #endregion

        #region Methods
        public override void ConnectToDevice()
        {
            // The network is initialized before the channel is configured and set up, and the
            // channel must exist before its response event can be subscribed.
            InitializeAntNetwork();

            AppLogger.Log(StringResources.DecodeString(-2144481189) + this.DeviceId);

            ChannelSettings = new ChannelConfig()
            {
                ChannelType = ANT_ReferenceLibrary.ChannelType.BASE_Slave_Receive_0x00,
                NetworkNumber = 0,
                DeviceNumber = DeviceId,
                NetworkKeyNumber = NetworkSettings.AntPlusNetwork,
                TransmissionType = HeaderBytes.ValueZero,
                DeviceType = 121,
                ChannelPeriod = 8086,
                RfFrequency = 57
            };

            SetupAntChannel();

            AntController.Device.getChannel(ChannelSettings.ChannelNumber).channelResponse += new dChannelResponseHandler(CadenceSpeedSensor_channelResponse);

            // Each timer is restarted on every fresh reading of its kind, so it elapses only after
            // 8000 ms without new data of that kind.
            SpeedTimeoutTimer = new Timer { Interval = 8000 };
            SpeedTimeoutTimer.Elapsed += new ElapsedEventHandler(SpeedSensorDataDropout);
            SpeedTimeoutTimer.Enabled = true;

            CadenceTimeoutTimer = new Timer { Interval = 8000 };
            CadenceTimeoutTimer.Elapsed += new ElapsedEventHandler(CadenceSensorDataDropout);
            CadenceTimeoutTimer.Enabled = true;
        }

        /// <summary>
        /// The timers are disposed and nulled first, so later handler runs see null and skip
        /// restarting them. The channel handler is removed with a new delegate for the same method
        /// and target, which matches the one added in ConnectToDevice.
        /// </summary>
        public override void Dispose()
        {
            if (SpeedTimeoutTimer != null)
            {
                SpeedTimeoutTimer.Dispose();
                SpeedTimeoutTimer = null;
            }
            if (CadenceTimeoutTimer != null)
            {
                CadenceTimeoutTimer.Dispose();
                CadenceTimeoutTimer = null;
            }

            if (ChannelSettings != null)
            {
                AntController.Device.getChannel(ChannelSettings.ChannelNumber).channelResponse -= new dChannelResponseHandler(CadenceSpeedSensor_channelResponse);
            }
        }

        private void SpeedSensorDataDropout(object sender, ElapsedEventArgs e)
        {
            if (SpeedTimeoutTimer != null)
            {
                // Stop followed by Start resets the countdown, so while the dropout lasts a zero
                // is reported again every 8 s, not just once.
                SpeedTimeoutTimer.Stop();
                SpeedTimeoutTimer.Start();
            }

            // The reading is changed in place on the current SpeedData object rather than through
            // the setter, so no property-changed notification is raised; subscribers learn of the
            // zero only through the event.
            this.SpeedData.SpeedMph = 0;
            this.SpeedData.TimeReceived = DateTime.Now;

            this.OnSpeedDataUpdate(this,new SpeedDataEventArgs(this.SpeedData));
        }

        /// <summary>
        /// Does the same as SpeedSensorDataDropout for cadence: it restarts its own timer, sets
        /// Cadence to 0 stamped with the current time and raises CadenceDataUpdate.
        /// </summary>
        private void CadenceSensorDataDropout(object sender, ElapsedEventArgs e)
        {
            if (CadenceTimeoutTimer != null)
            {
                CadenceTimeoutTimer.Stop();
                CadenceTimeoutTimer.Start();
            }

            this.CadenceData.Cadence = 0;
            this.CadenceData.TimeReceived = DateTime.Now;

            this.OnCadenceDataUpdate(this, new CadenceDataEventArgs(this.CadenceData));
        }

        private void CadenceSpeedSensor_channelResponse(ANT_Response response)
        {
            if (response == null)
            {
                return;
            }

            byte[] data;
            // Pages that TryReadPage does not accept are dropped without touching the stored
            // counters or the timers.
            bool isPageSuccessfullyParsed = TryReadPage(response, NetworkSettings.AntPlusNetwork, out data);

            if (isPageSuccessfullyParsed)
            {
                var newCountValues = ParseNewValuesFromDataPage(data, response.timeReceived);

                // Processing runs before the AllowReconnect check, so even a page that is not
                // published becomes the baseline for the next page's differences.
                var reportedData = ProcessNewBikeCadenceAndSpeedValues(newCountValues);

                if (!AllowReconnect)
                {
                    // Each kind restarts only its own timer, so a sensor that sends only wheel
                    // data still times out on cadence.
                    if (reportedData.CadenceData.IsNewCadenceData || reportedData.SpeedData.IsNewSpeedData)
                    {
                        if (reportedData.CadenceData.IsNewCadenceData)
                        {
                            if (CadenceTimeoutTimer != null)
                            {
                                CadenceTimeoutTimer.Stop();
                                CadenceTimeoutTimer.Start();
                            }
                            // Assigning through the property raises the property-changed
                            // notification before the event is raised.
                            this.CadenceData = reportedData.CadenceData;
                            OnCadenceDataUpdate(this, new CadenceDataEventArgs(this.CadenceData));
                        }
                        if (reportedData.SpeedData.IsNewSpeedData)
                        {
                            if (SpeedTimeoutTimer != null)
                            {
                                SpeedTimeoutTimer.Stop();
                                SpeedTimeoutTimer.Start();
                            }

                            this.SpeedData = reportedData.SpeedData;
                            OnSpeedDataUpdate(this, new SpeedDataEventArgs(this.SpeedData));
                        }
                    }
                }
                else
                {
                    // After a reconnect, the first good page only sets the baseline and clears the
                    // flag; publishing resumes with the next page, whose deltas are measured
                    // against fresh counters.
                    AllowReconnect = false;
                }
            }
        }

        /// <summary>
        /// Returns a BikeDisplayData whose flags mark which readings are new. A reading is new only
        /// when its revolution counter changed and the computed value is below its limit.
        /// </summary>
        private BikeDisplayData ProcessNewBikeCadenceAndSpeedValues(Sample newData)
        {
            BikeDisplayData shm = new BikeDisplayData { SpeedData = { IsNewSpeedData = false }, CadenceData = { IsNewCadenceData = false } };

            // An unchanged crank count means no new crank revolution since the last page, so
            // cadence is left unreported rather than set to zero; the dropout timer is what brings
            // it to zero.
            if (newData.CrankRevolutions != CurrentBSCDeviceData.CrankRevolutions)
            {
                int timeDelta = Delta16(newData.CadenceEventTime, CurrentBSCDeviceData.CadenceEventTime);
                int revolutionDelta = Delta16(newData.CrankRevolutions, CurrentBSCDeviceData.CrankRevolutions);
                // The formula treats event times as 1/1024 s ticks: revolutions × 1024 / ticks
                // gives revolutions per second, and × 60 gives rpm. So 1 revolution over 1024
                // ticks is 60 rpm, and 2 over 1536 ticks is 80 rpm.
                double instantaneousCadence = 60d * revolutionDelta * 1024d / timeDelta;

                // Values of 255 rpm or more are discarded, but the baseline below still advances;
                // a zero time delta with a positive revolution delta gives infinity in double
                // arithmetic and is discarded as well.
                if (instantaneousCadence < 255)
                {
                    shm.CadenceData.IsNewCadenceData = true;
                    shm.CadenceData.Cadence = instantaneousCadence;
                    shm.CadenceData.TimeReceived = newData.Timestamp;
                }

                _CurrentBSCDeviceData.CadenceEventTime = newData.CadenceEventTime;
                _CurrentBSCDeviceData.CrankRevolutions = newData.CrankRevolutions;
            }

            if (newData.WheelRevolutions != CurrentBSCDeviceData.WheelRevolutions)
            {
                int revolutionDelta = Delta16(newData.WheelRevolutions, CurrentBSCDeviceData.WheelRevolutions);
                int timeDelta = Delta16(newData.SpeedEventTime, CurrentBSCDeviceData.SpeedEventTime);
                // Revolutions per second times the circumference in metres and 3600 gives metres
                // per hour: 2 revolutions over 2048 ticks with 2.07 m is 1 × 2.07 × 3600 = 7452
                // m/h.
                double instantaneousSpeed = ((double)revolutionDelta) * 1024 / timeDelta;
                instantaneousSpeed = instantaneousSpeed * _WheelCircumferenceInMeters * 3600;

                // 250000 m/h is 250 km/h; faster readings are discarded, but the baseline still
                // advances.
                if (instantaneousSpeed < 250000)
                {

                    // The metres-per-hour value is scaled by 0.000621371192 metres to miles, so
                    // 7452 m/h becomes about 4.63 mph.
                    shm.SpeedData.IsNewSpeedData = true;

                    //mph
                    shm.SpeedData.SpeedMph = instantaneousSpeed * 0.000621371192;

                    shm.SpeedData.TimeReceived = newData.Timestamp;
                }
                _CurrentBSCDeviceData.SpeedEventTime = newData.SpeedEventTime;
                _CurrentBSCDeviceData.WheelRevolutions = newData.WheelRevolutions;
            }
            return shm;
        }

        /// <summary>
        /// Reads four little-endian 16-bit values from the first eight bytes, in order: cadence
        /// event time, crank revolutions, speed event time and wheel revolutions. For example,
        /// bytes 0x10 then 0x02 give 0x0210 = 528. Each value lies in 0–65535, and a page shorter
        /// than eight bytes makes the indexing throw.
        /// </summary>
        private Sample ParseNewValuesFromDataPage(byte[] dataPage, DateTime timeReceived)
        {
            var newData = new Sample { Timestamp = timeReceived };

            newData.CadenceEventTime = dataPage[0] + (dataPage[1] << 8);
            newData.CrankRevolutions = dataPage[2] + (dataPage[3] << 8);
            newData.SpeedEventTime = dataPage[4] + (dataPage[5] << 8);
            newData.WheelRevolutions = dataPage[6] + (dataPage[7] << 8);

            return newData;
        }

        #endregion
    }
}
