// Stand-in for the ANT USB stick and its driver library (a device): the members the program
// calls. There is no radio. A channel keeps the settings the program gives it, records the pages
// sent through it, and raises channelResponse for a message handed to it with deliverMessage, the
// way the stick delivers a received page; the device records the messages requested from it.
using System;
using System.Collections.Generic;

namespace ANT_Managed_Library
{
    public delegate void dChannelResponseHandler(ANT_Response response);

    public static class ANT_ReferenceLibrary
    {
        public enum ChannelType : byte
        {
            BASE_Slave_Receive_0x00 = 0x00,
        }

        public enum ANTMessageID : byte
        {
            BROADCAST_DATA_0x4E = 0x4E,
            ACKNOWLEDGED_DATA_0x4F = 0x4F,
            CHANNEL_ID_0x51 = 0x51,
            EXT_BROADCAST_DATA_0x5D = 0x5D,
            EXT_ACKNOWLEDGED_DATA_0x5E = 0x5E,
        }

        public enum RequestMessageID : byte
        {
            CHANNEL_ID_0x51 = 0x51,
        }
    }

    /// <summary>
    /// A message from the stick: its id and contents, the channel number first.
    /// </summary>
    public sealed class ANT_Response
    {
        public ANT_Response(byte responseID, byte[] messageContents)
        {
            this.responseID = responseID;
            this.messageContents = messageContents;
            timeReceived = DateTime.Now;
        }

        public byte responseID;
        public byte[] messageContents;
        public DateTime timeReceived;
    }

    public sealed class ANT_Channel
    {
        private readonly List<byte[]> sentBroadcasts = new List<byte[]>();

        internal ANT_Channel(byte channelNumber)
        {
            this.channelNumber = channelNumber;
        }

        public event dChannelResponseHandler channelResponse;

        public readonly byte channelNumber;
        public ANT_ReferenceLibrary.ChannelType channelType { get; private set; }
        public byte networkNumber { get; private set; }
        public ushort deviceNumber { get; private set; }
        public byte deviceType { get; private set; }
        public byte transmissionType { get; private set; }
        public ushort channelPeriod { get; private set; }
        public byte radioFrequency { get; private set; }
        public bool isOpen { get; private set; }

        public IReadOnlyList<byte[]> sentBroadcastData { get { return sentBroadcasts; } }

        public void assignChannel(ANT_ReferenceLibrary.ChannelType type, byte network)
        {
            channelType = type;
            networkNumber = network;
        }

        public void setChannelID(ushort device, bool pairingEnabled, byte type, byte transmission)
        {
            deviceNumber = device;
            deviceType = type;
            transmissionType = transmission;
        }

        public void setChannelPeriod(ushort period) { channelPeriod = period; }

        public void setChannelFreq(byte frequency) { radioFrequency = frequency; }

        public void openChannel() { isOpen = true; }

        public void closeChannel() { isOpen = false; }

        public void sendBroadcastData(byte[] data)
        {
            sentBroadcasts.Add((byte[])data.Clone());
        }

        /// <summary>
        /// Raises channelResponse for the message, as the stick does for a received one.
        /// </summary>
        public void deliverMessage(ANT_Response response)
        {
            if (channelResponse != null)
            {
                channelResponse(response);
            }
        }
    }

    public sealed class ANT_Device
    {
        private readonly ANT_Channel[] channels;
        private readonly List<(byte Channel, ANT_ReferenceLibrary.RequestMessageID Message)> requests = new List<(byte, ANT_ReferenceLibrary.RequestMessageID)>();

        public ANT_Device()
        {
            channels = new ANT_Channel[8];
            for (byte i = 0; i < channels.Length; i++)
            {
                channels[i] = new ANT_Channel(i);
            }
        }

        public int getNumChannels() { return channels.Length; }

        public ANT_Channel getChannel(int channel) { return channels[channel]; }

        public IReadOnlyList<(byte Channel, ANT_ReferenceLibrary.RequestMessageID Message)> requestedMessages { get { return requests; } }

        public void requestMessage(byte channel, ANT_ReferenceLibrary.RequestMessageID message)
        {
            requests.Add((channel, message));
        }
    }
}
