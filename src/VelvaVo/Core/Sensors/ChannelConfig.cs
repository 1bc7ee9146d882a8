using ANT_Managed_Library;

namespace VelvaVo.Core.Sensors
{
    /// <summary>
    /// The settings of one ANT channel.
    /// </summary>
    public sealed class ChannelConfig
    {
        public byte ChannelNumber { get; set; }
        public ANT_ReferenceLibrary.ChannelType ChannelType { get; set; }
        public byte NetworkNumber { get; set; }
        public byte NetworkKeyNumber { get; set; }
        public ushort DeviceNumber { get; set; }
        public byte DeviceType { get; set; }
        public byte TransmissionType { get; set; }
        public ushort ChannelPeriod { get; set; }
        public byte RfFrequency { get; set; }

        /// <summary>
        /// Background scanning.
        /// </summary>
        public bool IsEnabled { get; set; }
    }

    /// <summary>
    /// The network key numbers the sensors listen with.
    /// </summary>
    public static class NetworkSettings
    {
        public const byte AntPlusNetwork = 0;
        public const byte AntPlusKey = 0;
        public const byte CadenceProfile = 0;
        public const byte MuscleOxygenProfile = 0;
        public const byte DefaultKeyNumber = 1;
    }
}
