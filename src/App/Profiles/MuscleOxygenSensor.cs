/*
 * Decodes muscle oxygen pages from a channel opened in the constructor, scales hemoglobin
 * saturation and concentration into display values, and passes them to handlers added with
 * AddMuscleOxygenUpdate. OnChannelResponse parses each page with ParseMuscleOxygenPage.
 * CalculateMuscleOxygen then accepts it only when its event count changed and both raw values are
 * in range, and records the accepted count and values in CurrentMuscleOxygenDeviceData. Accepted
 * readings restart SensorTimeoutTimer, replace CurrentMuscleOxygenDisplayData and raise the
 * update, while PerformSensorTimeout publishes zeros. Dispose disposes the timer and detaches the
 * channel handler, and ReleaseChannel also drops every subscriber.
 */
using VelvaVo.Core.Sensors;
using VelvaVo.Core.Sensors.DisplayData;
using System;
using System.Threading;

namespace App.Profiles
{
    public sealed class MuscleOxygenSensor : AntDeviceBase
	{
		public delegate void MuscleOxygenEventHandler(object sender, MuscleOxygenSensor.MuscleOxygenEventArgs e);

		public sealed class MuscleOxygenEventArgs : EventArgs
		{
			/// <summary>
			/// Set once by the constructor; the setter is internal, so handlers outside the
			/// assembly cannot swap the payload.
			/// </summary>
			private MuscleOxygenDisplayData muscleOxygenData;

			public MuscleOxygenDisplayData MuscleOxygenData
			{
				get
				{
					return this.muscleOxygenData;
				}
				internal set
				{
					this.muscleOxygenData = value;
				}
			}

			public MuscleOxygenEventArgs(MuscleOxygenDisplayData muscleOxygenData)
			{
				this.MuscleOxygenData = muscleOxygenData;
			}
		}

		/// <summary>
		/// Backing delegate for subscribers; it is changed only through the add and remove methods
		/// and cleared by ReleaseChannel.
		/// </summary>
		private MuscleOxygenSensor.MuscleOxygenEventHandler muscleOxygenUpdate;

		/// <summary>
		/// Holds the event count and raw values of the last accepted page. It is set to a new
		/// packet in the constructor before the channel handler is attached, so
		/// CalculateMuscleOxygen can always read it.
		/// </summary>
		private MuscleOxygenPacket currentDeviceData;

		private MuscleOxygenDisplayData currentDisplayData = new MuscleOxygenDisplayData();

		public override string DeviceDescription
		{
			get
			{
				return StringResources.DecodeString(-2144480542);
			}
		}

		public override string InternalDeviceName
		{
			get
			{
				return StringResources.DecodeString(-2144480637);
			}
		}

		public MuscleOxygenPacket CurrentMuscleOxygenDeviceData
		{
			get
			{
				return this.currentDeviceData;
			}
			private set
			{
				this.currentDeviceData = value;
			}
		}

		public MuscleOxygenDisplayData CurrentMuscleOxygenDisplayData
		{
			get
			{
				return this.currentDisplayData;
			}
			set
			{
				this.currentDisplayData = value;
				// Notification fires only on assignment here, not when PerformSensorTimeout edits
				// the object in place.
				base.OnPropertyChanged(StringResources.DecodeString(-2144480602));
			}
		}

		public void AddMuscleOxygenUpdate(MuscleOxygenSensor.MuscleOxygenEventHandler handler)
		{
			// Lock-free add: the combined delegate is stored only if the field still holds the
			// snapshot it was built from, otherwise the loop retries with the newer value.
			MuscleOxygenSensor.MuscleOxygenEventHandler current = this.muscleOxygenUpdate;
			MuscleOxygenSensor.MuscleOxygenEventHandler previous;
			do
			{
				previous = current;
				MuscleOxygenSensor.MuscleOxygenEventHandler updated = (MuscleOxygenSensor.MuscleOxygenEventHandler)Delegate.Combine(previous, handler);
				current = Interlocked.CompareExchange<MuscleOxygenSensor.MuscleOxygenEventHandler>(ref this.muscleOxygenUpdate, updated, previous);
			}
			while (current != previous);
		}

		public void RemoveMuscleOxygenUpdate(MuscleOxygenSensor.MuscleOxygenEventHandler handler)
		{
			// Same retry loop as adding, so concurrent changes to the subscriber list are not
			// lost.
			MuscleOxygenSensor.MuscleOxygenEventHandler current = this.muscleOxygenUpdate;
			MuscleOxygenSensor.MuscleOxygenEventHandler previous;
			do
			{
				previous = current;
				MuscleOxygenSensor.MuscleOxygenEventHandler updated = (MuscleOxygenSensor.MuscleOxygenEventHandler)Delegate.Remove(previous, handler);
				current = Interlocked.CompareExchange<MuscleOxygenSensor.MuscleOxygenEventHandler>(ref this.muscleOxygenUpdate, updated, previous);
			}
			while (current != previous);
		}

		protected void OnMuscleOxygenUpdate(object sender, MuscleOxygenSensor.MuscleOxygenEventArgs e)
		{
			// Read once, since a listener may leave on another thread.
			MuscleOxygenSensor.MuscleOxygenEventHandler handler = this.muscleOxygenUpdate;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public MuscleOxygenSensor(ushort deviceId)
		{
			// Unlike the cadence sensor, construction itself initialises the network, configures
			// the channel and starts receiving responses.
			base.InitializeAntNetwork();
			this.DeviceId = deviceId;
			AppLogger.Log(StringResources.DecodeString(-2144480735) + deviceId);
			this.CurrentMuscleOxygenDeviceData = new MuscleOxygenPacket();
			this.ChannelSettings = new ChannelConfig
			{
				ChannelType = ANT_Managed_Library.ANT_ReferenceLibrary.ChannelType.BASE_Slave_Receive_0x00,

				NetworkKeyNumber = NetworkSettings.MuscleOxygenProfile,

				NetworkNumber = 0,

				TransmissionType = HeaderBytes.ValueZero,

				DeviceType = 31,

				DeviceNumber = deviceId,

				ChannelPeriod = 8192,

				RfFrequency = 57
			};
			// ChannelSettings must be set before SetupAntChannel, and its ChannelNumber then picks
			// the channel to subscribe.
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
					// Disposing and nulling the timer happen under its lock, which
					// OnChannelResponse also takes before restarting it.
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
			// Skips detaching when no channel configuration was ever assigned.
			if (this.ChannelSettings != null)
			{
				AntDeviceBase.AntController.Device.getChannel((int)this.ChannelSettings.ChannelNumber).channelResponse -= this.OnChannelResponse;
			}
		}

		public override void ReleaseChannel()
		{
			base.ReleaseChannel();
			// After the base release, every subscriber is dropped at once rather than one by one
			// through RemoveMuscleOxygenUpdate.
			this.muscleOxygenUpdate = null;
		}

		public override void PerformSensorTimeout()
		{
			// Zeros all three displayed values in place and raises the update with the same
			// object, stamped with the local time.
			this.CurrentMuscleOxygenDisplayData.SaturatedHemoglobinPercentage = 0.0;
			this.CurrentMuscleOxygenDisplayData.TotalHemoglobinConcentration = 0.0;
			this.CurrentMuscleOxygenDisplayData.ElapsedMinutes = 0.0;
			this.CurrentMuscleOxygenDisplayData.TimeReceived = DateTime.Now;
			this.OnMuscleOxygenUpdate(this, new MuscleOxygenSensor.MuscleOxygenEventArgs(this.CurrentMuscleOxygenDisplayData));
		}

		private void OnChannelResponse(ANT_Managed_Library.ANT_Response response)
		{
			if (response == null)
			{
				return;
			}
			byte[] page;
			// Null responses and pages TryReadPage rejects produce no update.
			if (this.TryReadPage(response, NetworkSettings.MuscleOxygenProfile, out page))
			{
				MuscleOxygenPacket muscleOxygenDeviceData = ParseMuscleOxygenPage(page, response.timeReceived);
				MuscleOxygenDisplayData currentDisplayData = this.CalculateMuscleOxygen(muscleOxygenDeviceData);
				// While AllowReconnect is set, the first readable page only clears it.
				// CalculateMuscleOxygen has still run, so an in-range page updates the stored
				// event count without being shown.
				if (!this.AllowReconnect)
				{
					if (currentDisplayData.IsNewMuscleOxygenData)
					{
						// Read once, since Dispose nulls the field under this same lock.
						System.Timers.Timer timer = this.SensorTimeoutTimer;
						if (timer != null)
						{
							bool lockTaken = false;
							try
							{
								Monitor.Enter(timer, ref lockTaken);
								// Skip the restart if Dispose replaced the field before the lock
								// was taken, so a disposed timer is never started.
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
						// The timer is restarted before the display data is replaced and
						// subscribers are raised.
						this.CurrentMuscleOxygenDisplayData = currentDisplayData;
						this.OnMuscleOxygenUpdate(this, new MuscleOxygenSensor.MuscleOxygenEventArgs(this.CurrentMuscleOxygenDisplayData));
					}
				}
				else
				{
					this.AllowReconnect = false;
				}
			}
		}

		/// <summary>
		/// Only page 1 fills all three values needed here. A page is accepted when its
		/// EventCount differs from the stored one and both values are in range. A repeated
		/// count leaves IsNewMuscleOxygenData unset.
		/// </summary>
		private MuscleOxygenDisplayData CalculateMuscleOxygen(MuscleOxygenPacket packet)
		{
			MuscleOxygenDisplayData muscleOxygenDisplayData = new MuscleOxygenDisplayData();
			if (packet.EventCount.HasValue && packet.SaturatedHemoglobinPercentage.HasValue && packet.TotalHemoglobinConcentration.HasValue)
			{
				if (packet.EventCount != this.CurrentMuscleOxygenDeviceData.EventCount)
				{
					int totalHemoglobin = packet.TotalHemoglobinConcentration.Value;
					int saturatedHemoglobin = packet.SaturatedHemoglobinPercentage.Value;
					// The raw limits sit just under the field maximums of 4095 and 1023. A
					// rejected page leaves the stored event count unchanged, so a later page with
					// that count can still be accepted.
					if (totalHemoglobin <= 4000 && saturatedHemoglobin <= 1000)
					{
						muscleOxygenDisplayData.IsNewMuscleOxygenData = true;
						muscleOxygenDisplayData.TimeReceived = packet.TimeReceived;
						// Raw values are scaled by fixed factors: a saturation of 655 becomes 65.5
						// and a concentration of 1234 becomes 12.34.
						muscleOxygenDisplayData.SaturatedHemoglobinPercentage = (double)packet.SaturatedHemoglobinPercentage.Value * 0.1;
						muscleOxygenDisplayData.TotalHemoglobinConcentration = (double)packet.TotalHemoglobinConcentration.Value * 0.01;
						this.CurrentMuscleOxygenDeviceData.EventCount = packet.EventCount;
						this.CurrentMuscleOxygenDeviceData.SaturatedHemoglobinPercentage = packet.SaturatedHemoglobinPercentage;
						this.CurrentMuscleOxygenDeviceData.TotalHemoglobinConcentration = packet.TotalHemoglobinConcentration;
					}
				}
			}
			return muscleOxygenDisplayData;
		}

		private static MuscleOxygenPacket ParseMuscleOxygenPage(byte[] data, DateTime timeReceived)
		{
			MuscleOxygenPacket packet = new MuscleOxygenPacket();
			packet.TimeReceived = timeReceived;
			// Only the low seven bits of byte 0 select the page. Unknown pages return a packet
			// holding only TimeReceived.
			int pageNumber = data[0] & 127;
			switch (pageNumber)
			{
				case 1:
					packet.EventCount = new byte?(data[1]);
					packet.TertiaryCount = new byte?(data[3]);
					// Concentration is 12 bits: byte 4 plus the low nibble of byte 5. For example,
					// bytes 0xD2 and 0x04 give 210 + 1024 = 1234.
					packet.TotalHemoglobinConcentration = new ushort?((ushort)(data[4] + ((data[5] & 15) << 8)));
					// Previous saturation is 10 bits: the high nibble of byte 5 forms the low four
					// bits, and the low six bits of byte 6 form the rest.
					packet.PreviousSaturatedHemoglobinPercentage = new ushort?((ushort)(((data[5] & 240) >> 4) + ((data[6] & 63) << 4)));
					// Current saturation is 10 bits: the top two bits of byte 6 plus byte 7
					// shifted left by two. For example, 0xC0 and 0xA3 give 3 + 652 = 655.
					packet.SaturatedHemoglobinPercentage = new ushort?((ushort)(((data[6] & 192) >> 6) + (data[7] << 2)));
					break;

				case 80:
					packet.Flags = data[3];
					// Sequence and Checksum are read high byte first, unlike the little-endian
					// fields on pages 1 and 81.
					packet.Sequence = (ushort)((data[4] << 8) + data[5]);
					packet.Checksum = (ushort)((data[6] << 8) + data[7]);
					break;

				case 81:
					packet.Status = data[2];
					packet.Version = data[3];
					// 32-bit little-endian serial from bytes 4–7. Pages 80 and 81 leave EventCount
					// null, so CalculateMuscleOxygen never marks them as new data.
					packet.SerialNumber = (uint)data[4] + ((uint)data[5] << 8) + ((uint)data[6] << 16) + ((uint)data[7] << 24);
					break;
			}
			return packet;
		}
	}
}
