using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using ANT_Managed_Library;
using VelvaVo.Core.ViewModels;

namespace VelvaVo.Core.Sensors
{
    /// <summary>
    /// Base of the ANT sensors: the shared ANT controller, the channel a sensor listens on, its
    /// timeout and the page helpers.
    /// </summary>
    public abstract class AntDeviceBase : ViewModelBase, IDeviceBase, IDisposable
    {
        /// <summary>
        /// How long a device search listens.
        /// </summary>
        public static TimeSpan SearchTime = TimeSpan.FromSeconds(5);

        /// <summary>
        /// A sensor that sends nothing new for this long drops to zero.
        /// </summary>
        public const double SensorTimeoutMilliseconds = 8000;

        private static readonly AntController antController = new AntController();

        public static AntController AntController
        {
            get { return antController; }
        }

        public ushort DeviceId { get; set; }

        public ChannelConfig ChannelSettings { get; set; }

        public System.Timers.Timer SensorTimeoutTimer { get; set; }

        /// <summary>
        /// Set on every connect: the first page after it only sets the sensor's baseline.
        /// </summary>
        public bool AllowReconnect { get; set; }

        public abstract string DeviceDescription { get; }

        public abstract string InternalDeviceName { get; }

        public string DeviceIdentifier
        {
            get { return DeviceId == 0 ? DeviceBase.UnpairedDeviceText : DeviceId.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// The device number as text; any text that is not a device number unpairs the sensor.
        /// </summary>
        public string UniqueDeviceIdentifier
        {
            get { return DeviceId.ToString(CultureInfo.InvariantCulture); }
            set
            {
                ushort id;
                DeviceId = ushort.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out id) ? id : (ushort)0;
                OnPropertyChanged("UniqueDeviceIdentifier");
                OnPropertyChanged("DeviceIdentifier");
            }
        }

        public override string ToString()
        {
            return DeviceDescription + " " + DeviceIdentifier;
        }

        public virtual void ConnectToDevice()
        {
        }

        public virtual void PerformSensorTimeout()
        {
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Closes the sensor's channel on the stick.
        /// </summary>
        public virtual void ReleaseChannel()
        {
            if (ChannelSettings != null && AntController.Device != null)
            {
                AntController.Device.getChannel(ChannelSettings.ChannelNumber).closeChannel();
            }
        }

        /// <summary>
        /// Starts the ANT network unless it runs already, so every sensor may call it.
        /// </summary>
        public void InitializeAntNetwork()
        {
            AntController.Initialize();
        }

        public static void ShutdownAntNetwork(string reason)
        {
            AppLogger.Log("ANT network shut down. " + reason);
            AntController.Shutdown();
        }

        /// <summary>
        /// Opens the channel in ChannelSettings on the next channel number in turn, and starts the
        /// timeout.
        /// </summary>
        public void SetupAntChannel()
        {
            ChannelSettings.ChannelNumber = AntController.GetNextChannelNumber();
            AntController.ConfigureChannel(ChannelSettings);
            AllowReconnect = true;
            if (SensorTimeoutTimer != null)
            {
                SensorTimeoutTimer.Dispose();
            }
            SensorTimeoutTimer = new System.Timers.Timer(SensorTimeoutMilliseconds);
            SensorTimeoutTimer.Elapsed += (sender, e) => PerformSensorTimeout();
            SensorTimeoutTimer.Start();
        }

        /// <summary>
        /// True for a data message, with its 8-byte payload; the extended messages carry the
        /// sender's channel id before it. key is not read.
        /// </summary>
        public bool TryReadPage(ANT_Response response, byte key, out byte[] page)
        {
            page = null;
            int start;
            switch (response.responseID)
            {
                case (byte)ANT_ReferenceLibrary.ANTMessageID.BROADCAST_DATA_0x4E:
                case (byte)ANT_ReferenceLibrary.ANTMessageID.ACKNOWLEDGED_DATA_0x4F:
                    start = 1;
                    break;
                case (byte)ANT_ReferenceLibrary.ANTMessageID.EXT_BROADCAST_DATA_0x5D:
                case (byte)ANT_ReferenceLibrary.ANTMessageID.EXT_ACKNOWLEDGED_DATA_0x5E:
                    start = 5;
                    break;
                default:
                    return false;
            }
            if (response.messageContents == null || response.messageContents.Length < start + 8)
            {
                return false;
            }
            page = new byte[8];
            Array.Copy(response.messageContents, start, page, 0, 8);
            return true;
        }

        /// <summary>
        /// The step of an 8-bit counter that may have rolled over: 250 to 4 is 10.
        /// </summary>
        public static byte Delta8(byte current, byte previous)
        {
            return (byte)(current - previous);
        }

        /// <summary>
        /// The step of a 16-bit counter that may have rolled over: 65530 to 4 is 10.
        /// </summary>
        public static int Delta16(int current, int previous)
        {
            return (current - previous) & 0xFFFF;
        }

        /// <summary>
        /// A copy of this sensor, paired with the same device.
        /// </summary>
        public IDeviceBase DeepClone()
        {
            AntDeviceBase copy = GetType().GetConstructor(Type.EmptyTypes) != null
                ? (AntDeviceBase)Activator.CreateInstance(GetType())
                : (AntDeviceBase)Activator.CreateInstance(GetType(), DeviceId);
            copy.DeviceId = DeviceId;
            return copy;
        }

        /// <summary>
        /// Listens on a wildcard channel of this sensor's kind for SearchTime, and returns one new
        /// sensor of the same kind per device number heard in the channel id of an extended data
        /// message or a channel id reply. A plain data page, which names no sender, asks for the
        /// channel id until a number is heard.
        /// </summary>
        public List<IDeviceBase> SearchForDevices()
        {
            List<ushort> heard = new List<ushort>();
            AntDeviceBase searcher = (AntDeviceBase)DeepClone();
            searcher.DeviceId = 0;
            searcher.InitializeAntNetwork();
            if (searcher.ChannelSettings == null)
            {
                searcher.ConnectToDevice();
            }
            ANT_Channel channel = AntController.Device.getChannel(searcher.ChannelSettings.ChannelNumber);
            dChannelResponseHandler listen = response =>
            {
                byte id = response.responseID;
                if ((id == (byte)ANT_ReferenceLibrary.ANTMessageID.EXT_BROADCAST_DATA_0x5D
                     || id == (byte)ANT_ReferenceLibrary.ANTMessageID.EXT_ACKNOWLEDGED_DATA_0x5E
                     || id == (byte)ANT_ReferenceLibrary.ANTMessageID.CHANNEL_ID_0x51)
                    && response.messageContents.Length >= 3)
                {
                    ushort deviceNumber = (ushort)(response.messageContents[1] + (response.messageContents[2] << 8));
                    lock (heard)
                    {
                        if (deviceNumber != 0 && !heard.Contains(deviceNumber))
                        {
                            heard.Add(deviceNumber);
                        }
                    }
                }
                else if ((id == (byte)ANT_ReferenceLibrary.ANTMessageID.BROADCAST_DATA_0x4E
                          || id == (byte)ANT_ReferenceLibrary.ANTMessageID.ACKNOWLEDGED_DATA_0x4F)
                         && heard.Count == 0)
                {
                    AntController.Device.requestMessage(channel.channelNumber, ANT_ReferenceLibrary.RequestMessageID.CHANNEL_ID_0x51);
                }
            };
            channel.channelResponse += listen;
            Thread.Sleep(SearchTime);
            channel.channelResponse -= listen;
            searcher.Dispose();
            searcher.ReleaseChannel();

            List<IDeviceBase> found = new List<IDeviceBase>();
            lock (heard)
            {
                foreach (ushort deviceNumber in heard)
                {
                    AntDeviceBase device = (AntDeviceBase)DeepClone();
                    device.DeviceId = deviceNumber;
                    found.Add(device);
                }
            }
            return found;
        }
    }

    /// <summary>
    /// The ANT stick the sensors share: it hands out channel numbers and configures and opens
    /// channels.
    /// </summary>
    public sealed class AntController
    {
        private readonly object channelLock = new object();
        private byte nextChannel;

        public ANT_Device Device { get; private set; }

        /// <summary>
        /// Set when the sensors of a ride share one scanning channel.
        /// </summary>
        public bool IsContinuousScanningMode { get; set; }

        internal void Initialize()
        {
            lock (channelLock)
            {
                if (Device == null)
                {
                    Device = new ANT_Device();
                    nextChannel = 0;
                }
            }
        }

        internal void Shutdown()
        {
            lock (channelLock)
            {
                Device = null;
            }
        }

        /// <summary>
        /// 0 when the stick is ready for the channels, below 0 when there is no stick.
        /// </summary>
        public int StartEngine()
        {
            return Device == null ? -1 : 0;
        }

        /// <summary>
        /// The channel numbers in turn, starting again at 0 after the stick's last channel.
        /// </summary>
        public byte GetNextChannelNumber()
        {
            lock (channelLock)
            {
                byte channel = nextChannel;
                nextChannel = (byte)((nextChannel + 1) % Device.getNumChannels());
                return channel;
            }
        }

        public void ConfigureChannel(ChannelConfig config)
        {
            ANT_Channel channel = Device.getChannel(config.ChannelNumber);
            channel.assignChannel(config.ChannelType, config.NetworkNumber);
            channel.setChannelID(config.DeviceNumber, false, config.DeviceType, config.TransmissionType);
            channel.setChannelPeriod(config.ChannelPeriod);
            channel.setChannelFreq(config.RfFrequency);
            channel.openChannel();
        }
    }
}
