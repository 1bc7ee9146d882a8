/*
 * Receives pages from a cadence channel, turns the change in two 16-bit counters between pages
 * into a cadence value, and publishes it through the CadenceData property and the
 * CadenceDataUpdate event. ConnectToDevice must run first: it configures the channel and
 * subscribes OnChannelResponse, which parses each page with ParseCadencePage and passes the result
 * to CalculateCadence. CalculateCadence measures against the last counters kept in
 * currentDeviceData and overwrites them whenever the revolution counter moves. Each accepted
 * reading restarts SensorTimeoutTimer. PerformSensorTimeout publishes a zero cadence, and Dispose
 * disposes the timer under its lock and detaches the channel handler.
 */
using VelvaVo.Core.Sensors;
using VelvaVo.Core.Sensors.DisplayData;
using System;
using System.Threading;

namespace App.Profiles
{
    public sealed class CadenceSensor : AntDeviceBase, ICadenceService, IDeviceBase, IDisposable
	{
		/// <summary>
		/// Backing delegate for CadenceDataUpdate; it is changed only by the compare-and-swap loops
		/// in the accessors and read once per raise.
		/// </summary>
		private CadenceDataEventHandler cadenceDataUpdate;

		/// <summary>
		/// Replaced by a new object on each accepted reading, but PerformSensorTimeout changes the
		/// current object in place.
		/// </summary>
		private BikeCadenceDisplayData cadenceData = new BikeCadenceDisplayData();

		/// <summary>
		/// Baseline counters from the last page whose revolution counter moved. CalculateCadence
		/// overwrites its fields and never replaces the instance, so the reference returned by
		/// CurrentBikeCadenceDeviceData stays current.
		/// </summary>
		private readonly OperatingInfoViewModel currentDeviceData = new OperatingInfoViewModel();

		public override string DeviceDescription
		{
			get
			{
				return StringResources.DecodeString(-2144477674);
			}
		}

		public override string InternalDeviceName
		{
			get
			{
				return StringResources.DecodeString(-2144477647);
			}
		}

		public BikeCadenceDisplayData CadenceData
		{
			get
			{
				return this.cadenceData;
			}
			set
			{
				this.cadenceData = value;
				// The change notification fires only on assignment through this setter; in-place
				// edits such as those in PerformSensorTimeout do not raise it.
				base.OnPropertyChanged(StringResources.DecodeString(-2144477492));
			}
		}

		public OperatingInfoViewModel CurrentBikeCadenceDeviceData
		{
			get
			{
				return this.currentDeviceData;
			}
		}

		public event CadenceDataEventHandler CadenceDataUpdate
		{
			add
			{
				// Lock-free subscribe: build the combined delegate from a snapshot and store it
				// only if the field still holds that snapshot, otherwise retry with the value
				// another thread stored.
				CadenceDataEventHandler current = this.cadenceDataUpdate;
				CadenceDataEventHandler previous;
				do
				{
					previous = current;
					CadenceDataEventHandler updated = (CadenceDataEventHandler)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange<CadenceDataEventHandler>(ref this.cadenceDataUpdate, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				// Same retry loop as add, so a concurrent add or remove is never lost.
				CadenceDataEventHandler current = this.cadenceDataUpdate;
				CadenceDataEventHandler previous;
				do
				{
					previous = current;
					CadenceDataEventHandler updated = (CadenceDataEventHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange<CadenceDataEventHandler>(ref this.cadenceDataUpdate, updated, previous);
				}
				while (current != previous);
			}
		}

		protected void OnCadenceDataUpdate(object sender, CadenceDataEventArgs e)
		{
			// Read once, since a listener may leave on another thread.
			CadenceDataEventHandler handler = this.cadenceDataUpdate;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public CadenceSensor()
		{
		}

		/// <summary>
		/// Only stores the id; no channel is configured until ConnectToDevice runs.
		/// </summary>
		public CadenceSensor(ushort deviceId)
		{
			this.DeviceId = deviceId;
		}

		public override void ConnectToDevice()
		{
			base.InitializeAntNetwork();
			AppLogger.Log(StringResources.DecodeString(-2144477470) + this.DeviceId);
			// ChannelSettings must be assigned before SetupAntChannel, and its ChannelNumber then
			// selects the channel whose responses are subscribed.
			this.ChannelSettings = new ChannelConfig
			{
				ChannelType = ANT_Managed_Library.ANT_ReferenceLibrary.ChannelType.BASE_Slave_Receive_0x00,

				NetworkKeyNumber = NetworkSettings.CadenceProfile,

				NetworkNumber = 0,

				TransmissionType = HeaderBytes.ValueZero,

				DeviceType = 122,

				DeviceNumber = this.DeviceId,

				ChannelPeriod = 8102,

				RfFrequency = 57
			};
			base.SetupAntChannel();
			AntDeviceBase.AntController.Device.getChannel((int)this.ChannelSettings.ChannelNumber).channelResponse += this.OnChannelResponse;
		}

		public override void Dispose()
		{
			bool lockTaken = false;
			System.Timers.Timer timer = null;
			if (this.SensorTimeoutTimer != null)
			{
				try
				{
					// The timer is locked, disposed and nulled as one step, so OnChannelResponse,
					// which locks the same object, cannot restart it halfway through.
					Monitor.Enter(timer = this.SensorTimeoutTimer, ref lockTaken);
					this.SensorTimeoutTimer.Dispose();
					this.SensorTimeoutTimer = null;
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(timer);
					}
				}
			}
			// A null ChannelSettings means ConnectToDevice never ran, so there is no subscription
			// to remove.
			if (this.ChannelSettings != null)
			{
				AntDeviceBase.AntController.Device.getChannel((int)this.ChannelSettings.ChannelNumber).channelResponse -= this.OnChannelResponse;
			}
		}

		public override void PerformSensorTimeout()
		{
			// Mutates the shown object directly and raises the update with it, so listeners see
			// cadence 0 stamped with the local time.
			this.CadenceData.Cadence = 0.0;
			this.CadenceData.TimeReceived = DateTime.Now;
			this.OnCadenceDataUpdate(this, new CadenceDataEventArgs(this.CadenceData));
		}

		private void OnChannelResponse(ANT_Managed_Library.ANT_Response response)
		{
			if (response == null)
			{
				return;
			}
			byte[] page;
			// Null responses and responses that TryReadPage rejects are ignored.
			if (this.TryReadPage(response, NetworkSettings.CadenceProfile, out page))
			{
				OperatingInfoViewModel cadenceData = this.ParseCadencePage(page, response.timeReceived);
				BikeCadenceDisplayData currentDisplayData = this.CalculateCadence(cadenceData);
				// While AllowReconnect is set, the first readable page only clears it. That page
				// still runs through CalculateCadence and resets the stored counters, so the next
				// page measures from a fresh baseline.
				if (!this.AllowReconnect)
				{
					if (currentDisplayData.IsNewCadenceData)
					{
						// Read once, since Dispose nulls the field under this same lock.
						System.Timers.Timer timer = this.SensorTimeoutTimer;
						if (timer != null)
						{
							bool lockTaken = false;
							try
							{
								Monitor.Enter(timer, ref lockTaken);
								// Dispose may have nulled the field between the read and the lock;
								// restarting then would touch a disposed timer.
								if (this.SensorTimeoutTimer == timer)
								{
									timer.Stop();
									timer.Start();
								}
							}
							finally
							{
								if (lockTaken)
								{
									Monitor.Exit(timer);
								}
							}
						}
						// The timer is restarted before the property is replaced and listeners are
						// raised.
						this.CadenceData = currentDisplayData;
						this.OnCadenceDataUpdate(this, new CadenceDataEventArgs(this.CadenceData));
					}
				}
				else
				{
					this.AllowReconnect = false;
				}
			}
		}

		/// <summary>
		/// Returns a reading with IsNewCadenceData false when the revolution counter has not
		/// changed, so repeated pages publish nothing and leave the baseline as it was.
		/// </summary>
		private BikeCadenceDisplayData CalculateCadence(OperatingInfoViewModel deviceData)
		{
			BikeCadenceDisplayData bikeCadenceDisplayData = new BikeCadenceDisplayData();
			bikeCadenceDisplayData.IsNewCadenceData = false;
			BikeCadenceDisplayData displayData = bikeCadenceDisplayData;
			if (deviceData.TotalSessions != this.CurrentBikeCadenceDeviceData.TotalSessions)
			{
				int currentRevolutions = AntDeviceBase.Delta16(deviceData.TotalSessions, this.CurrentBikeCadenceDeviceData.TotalSessions);
				int currentEventTime = AntDeviceBase.Delta16(deviceData.TotalRides, this.CurrentBikeCadenceDeviceData.TotalRides);
				// The time delta is treated as 1/1024-second ticks, giving revolutions per minute.
				// For example, 2 revolutions over 1024 ticks give 60 × 2 × 1024 / 1024 = 120. A
				// zero time delta with a non-zero revolution delta gives infinity, which fails the
				// check below.
				double cadence = 60.0 * currentRevolutions * 1024.0 / currentEventTime;
				if (cadence < 255.0)
				{
					displayData.IsNewCadenceData = true;
					displayData.Cadence = cadence;
					displayData.TimeReceived = deviceData.LastServiceDate;
				}
				// The counters are stored even when the cadence was rejected, so one bad pair does
				// not spoil the next delta.
				this.currentDeviceData.TotalRides = deviceData.TotalRides;
				this.currentDeviceData.TotalSessions = deviceData.TotalSessions;
				// Zero is treated as not sent, so a page that lacks a field does not wipe a value
				// stored from an earlier page.
				if (deviceData.CumulativeOperatingTime != 0)
				{
					this.currentDeviceData.CumulativeOperatingTime = deviceData.CumulativeOperatingTime;
				}
				if (deviceData.TotalDistance != 0)
				{
					this.currentDeviceData.TotalDistance = deviceData.TotalDistance;
				}
				if (deviceData.SerialNumber != 0)
				{
					this.currentDeviceData.SerialNumber = deviceData.SerialNumber;
				}
				if (deviceData.MaxPower != 0)
				{
					this.currentDeviceData.MaxPower = deviceData.MaxPower;
				}
				if (deviceData.AveragePower != 0)
				{
					this.currentDeviceData.AveragePower = deviceData.AveragePower;
				}
				if (deviceData.Odometer != 0)
				{
					this.currentDeviceData.Odometer = deviceData.Odometer;
				}
			}
			return displayData;
		}

		private OperatingInfoViewModel ParseCadencePage(byte[] data, DateTime timeReceived)
		{
			OperatingInfoViewModel info = new OperatingInfoViewModel();
			info.LastServiceDate = timeReceived;
			OperatingInfoViewModel result = info;
			// The top bit of byte 0 is masked off; only the low seven bits select the page.
			int pageNumber = (int)(data[0] & 127);
			// Both counters are little-endian 16-bit values in bytes 4–5 and 6–7 of every page.
			result.TotalRides = (int)data[4] + ((int)data[5] << 8);
			result.TotalSessions = (int)data[6] + ((int)data[7] << 8);
			switch (pageNumber)
			{
				case 1:
					// 24-bit little-endian value. For example, bytes 0x10, 0x02, 0x01 give 16 +
					// 512 + 65536 = 66064.
					result.CumulativeOperatingTime = (int)data[1] + ((int)data[2] << 8) + ((int)data[3] << 16);
					break;

				case 2:
					result.TotalDistance = (int)data[1];
					result.SerialNumber = (int)data[2] + ((int)data[3] << 8);
					break;

				case 3:
					result.MaxPower = (int)data[1];
					result.AveragePower = (int)data[2];
					result.Odometer = (int)data[3];
					break;
			}
			return result;
		}
	}
}
