/*
 * Receives ANT pages from one heart rate monitor and turns them into heart rate readings.
 * ConnectToDevice opens the network, sets up a receive channel and attaches OnChannelResponse.
 * Each page then passes through CalculateHeartRate, which compares it with the beat count and beat
 * time kept in currentDeviceData; a new beat replaces HeartRateData, restarts the timeout timer
 * and raises HeartRateDataUpdate. PerformSensorTimeout reports a zero reading instead. Dispose and
 * OnChannelResponse share the timeout timer under a lock on the timer itself.
 */
using VelvaVo.Core.Sensors;
using VelvaVo.Core.Sensors.DisplayData;
using System;

namespace App.Profiles
{
    /// <summary>
    /// ANT+ heart rate monitor channel. ConnectToDevice must run before any readings arrive.
    /// </summary>
    public sealed class HeartRateSensor : AntDeviceBase, IHeartRateService
    {
        /// <summary>
        /// Holds the previous page's beat count and beat times; only CalculateHeartRate reads or
        /// writes it.
        /// </summary>
        private readonly HeartRateMonitorViewModel currentDeviceData = new HeartRateMonitorViewModel();

        private HeartRateDisplayData heartRateData = new HeartRateDisplayData();

        public HeartRateSensor()
        {
        }

        /// <summary>
        /// DeviceId picks the monitor the channel pairs with in ConnectToDevice.
        /// </summary>
        public HeartRateSensor(ushort deviceId)
        {
            this.DeviceId = deviceId;
        }

        public event HeartRateDataEventHandler HeartRateDataUpdate;

        public override string DeviceDescription
        {
            get { return "Heart Rate Monitor"; }
        }

        public override string InternalDeviceName
        {
            get { return "AntHeartRate"; }
        }

        public HeartRateDisplayData HeartRateData
        {
            get { return this.heartRateData; }
            // Only assigning a new object raises PropertyChanged. Changing fields of the current
            // object, as PerformSensorTimeout does, raises nothing.
            set
            {
                this.heartRateData = value;
                base.OnPropertyChanged("HeartRateData");
            }
        }

        private void OnHeartRateDataUpdate(HeartRateDataEventArgs e)
        {
            if (this.HeartRateDataUpdate != null)
            {
                this.HeartRateDataUpdate(this, e);
            }
        }

        public override void ConnectToDevice()
        {
            base.InitializeAntNetwork();
            AppLogger.Log("Heart rate monitor searching on " + this.DeviceId);
            // ChannelNumber is not set in this initializer; the handler is attached to the channel
            // that ChannelSettings names once SetupAntChannel has run.
            this.ChannelSettings = new ChannelConfig
            {
                ChannelType = ANT_Managed_Library.ANT_ReferenceLibrary.ChannelType.BASE_Slave_Receive_0x00,
                NetworkKeyNumber = NetworkSettings.AntPlusKey,
                NetworkNumber = 0,
                TransmissionType = HeaderBytes.ValueZero,
                DeviceType = 120,
                DeviceNumber = this.DeviceId,
                ChannelPeriod = 8070,
                RfFrequency = 57
            };
            base.SetupAntChannel();
            // Dispose detaches this same handler from the same channel number.
            AntDeviceBase.AntController.Device.getChannel(this.ChannelSettings.ChannelNumber).channelResponse += this.OnChannelResponse;
        }

        public override void Dispose()
        {
            System.Timers.Timer timer = this.SensorTimeoutTimer;
            // The field is set to null inside the lock, and OnChannelResponse checks it again
            // under the same lock, so a page that arrives during Dispose cannot restart a disposed
            // timer.
            if (timer != null)
            {
                lock (timer)
                {
                    timer.Dispose();
                    this.SensorTimeoutTimer = null;
                }
            }
            // ChannelSettings stays null until ConnectToDevice runs, so a sensor that never
            // connected has no handler to detach.
            if (this.ChannelSettings != null)
            {
                AntDeviceBase.AntController.Device.getChannel(this.ChannelSettings.ChannelNumber).channelResponse -= this.OnChannelResponse;
            }
        }

        public override void PerformSensorTimeout()
        {
            // A timeout is reported as zero heart rates stamped with the current time, written
            // into the current HeartRateData object.
            this.HeartRateData.ComputedHeartRate = 0.0;
            this.HeartRateData.RrHeartRate = 0.0;
            this.HeartRateData.TimeReceived = DateTime.Now;
            this.OnHeartRateDataUpdate(new HeartRateDataEventArgs(this.HeartRateData));
        }

        private void OnChannelResponse(ANT_Managed_Library.ANT_Response response)
        {
            byte[] page;
            // Responses that are null or yield no page are dropped.
            if (response == null || !this.TryReadPage(response, NetworkSettings.AntPlusKey, out page))
            {
                return;
            }
            // This runs before the reconnect check, so the first page still stores the beat count
            // and time that the next page is measured against.
            HeartRateDisplayData displayData = this.CalculateHeartRate(page, response.timeReceived);
            // As with the other sensors, the first page after a connect only sets the baseline.
            if (this.AllowReconnect)
            {
                this.AllowReconnect = false;
                return;
            }
            if (displayData != null)
            {
                System.Timers.Timer timer = this.SensorTimeoutTimer;
                if (timer != null)
                {
                    lock (timer)
                    {
                        // If Dispose has replaced the field in the meantime, the timer is left
                        // alone. Stop followed by Start restarts the timeout interval.
                        if (this.SensorTimeoutTimer == timer)
                        {
                            timer.Stop();
                            timer.Start();
                        }
                    }
                }
                this.HeartRateData = displayData;
                this.OnHeartRateDataUpdate(new HeartRateDataEventArgs(this.HeartRateData));
            }
        }

        /// <summary>
        /// Every page ends with the last beat's time (1/1024 s, bytes 4-5), the beat count (byte
        /// 6) and the computed heart rate (byte 7). A page is new when the beat count moved; the
        /// RR rate is the beats over the time between the last two beat times: 1 beat in 1024
        /// ticks is 60. Bytes 1-3, which depend on the page number, are not read.
        /// </summary>
        private HeartRateDisplayData CalculateHeartRate(byte[] page, DateTime timeReceived)
        {
            HeartRateMonitorViewModel device = this.currentDeviceData;
            // Low byte first: page[4] = 0 and page[5] = 4 give 1024 ticks, one second.
            int eventTime = page[4] + (page[5] << 8);
            int beatCount = page[6];
            // An unchanged beat count means no new beat. Returning null makes OnChannelResponse
            // skip the update and leave the timeout running.
            if (beatCount == device.HeartBeatCount)
            {
                return null;
            }

            // Example: 2 beats over 2048 ticks give 60 × 1024 × 2 / 2048 = 60 beats per minute.
            // Zero ticks give 0 instead of a division by zero.
            int beats = AntDeviceBase.Delta8((byte)beatCount, (byte)device.HeartBeatCount);
            int ticks = AntDeviceBase.Delta16(eventTime, device.HeartBeatEventTime);
            device.PreviousHeartBeatEventTime = device.HeartBeatEventTime;
            device.HeartBeatEventTime = eventTime;
            device.HeartBeatCount = beatCount;
            return new HeartRateDisplayData
            {
                ComputedHeartRate = page[7],
                RrHeartRate = ticks > 0 ? 60.0 * 1024.0 * beats / ticks : 0.0,
                TimeReceived = timeReceived
            };
        }
    }
}
