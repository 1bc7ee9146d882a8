/*
 * Drives a trainer over one ANT channel in both directions. ConnectToDevice configures a receive
 * channel and attaches OnChannelResponse, which decodes each incoming 8-byte page with
 * RequesterCipher. For pages of sequence 1 or 2 it writes speed and power into the shared
 * SpeedData and PowerData objects, raises their events and pushes back the sensor timeout.
 * UpdateResistanceMode goes the other way, turning a ControlModes index into a grade page or a
 * target-power page that ResponderCipher encodes and the channel broadcasts. Both directions key
 * the cipher with DeviceId, which is learnt from a channel id request while it is 0.
 * ConnectToDevice must run before any command is sent.
 */
using VelvaVo.Core.Resources;
using ANT_Managed_Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelvaVo.Core.Sensors;
using VelvaVo.Core.Sensors.DisplayData;
using System.Timers;

namespace App.Profiles
{
    /// <summary>
    /// One trainer on one ANT channel, exposing power, speed and trainer control. DeviceId,
    /// ChannelSettings and SensorTimeoutTimer are inherited from AntDeviceBase and shared by the
    /// connect, send, receive and dispose paths below.
    /// </summary>
    public sealed class AntTrainerDevice : AntDeviceBase, IDeviceBase, IElectronicTrainer, IPowerService, ISpeedService, IDisposable
    {
        /// <summary>
        /// Returned by InternalDeviceName; being static, it can be read without an instance.
        /// </summary>
        public static readonly string DeviceNameText = "FortiusAnt";

        /// <summary>
        /// Single instances that OnChannelResponse updates in place on every page. Each event
        /// passes this same object, so a handler that keeps a reference will see later pages
        /// overwrite it. Only replacing the instance through the PowerData or SpeedData setter
        /// raises PropertyChanged here.
        /// </summary>
        private BikePowerDisplayData powerData = new BikePowerDisplayData();
        private BikeSpeedDisplayData speedData = new BikeSpeedDisplayData();

        #region Trainer Properties

        /// <summary>
        /// Shared by SendTargetPower and SendGrade and written into byte 0 of every outgoing page;
        /// it wraps from 255 to 0. Byte 0 keys the cipher, so repeating the same command still
        /// yields a different encoded page.
        /// </summary>
        private byte sequenceNumber = 0;
        /// <summary>
        /// Becomes ChannelSettings.IsEnabled the next time ConnectToDevice builds the channel; it
        /// is only changed through SetLowPriorityMode, which reconnects at once.
        /// </summary>
        private bool enableBackgroundScanning = false;
        /// <summary>
        /// Stored for the Weight property only; Calibrate asks the rider to keep it equal to the
        /// value entered in the trainer app.
        /// </summary>
        private UInt16 weight = 0;

        // circumference in meters
        private double wheelCircumference = 2.07;

        #endregion

        /// <summary>
        /// Starts with a known device number, so the channel is configured for that device from the
        /// first connect.
        /// </summary>
        public AntTrainerDevice(UInt16 deviceId)
        {
            this.DeviceId = deviceId;
        }

        /// <summary>
        /// Leaves DeviceId as the base class sets it; if it is 0 when data arrives,
        /// OnChannelResponse asks the device for its channel id.
        /// </summary>
        public AntTrainerDevice()
        {
        }

        #region Events

        public event CalibrationEventHandler CalibrationDataReceived;
        public event PowerDataEventHandler PowerDataUpdate;
        public event SpeedDataEventHandler SpeedDataUpdate;

        /// <summary>
        /// The sender argument is ignored and subscribers always get this device as sender; the two
        /// raisers below behave the same way.
        /// </summary>
        protected void OnCalibrationDataReceived(object sender, CalibrationDataEventArgs e)
        {
            if (CalibrationDataReceived != null)
            {
                CalibrationDataReceived(this, e);
            }
        }

        protected void OnPowerDataUpdate(object sender, PowerDataEventArgs e)
        {
            if (PowerDataUpdate != null)
            {
                PowerDataUpdate(this, e);
            }
        }

        protected void OnSpeedDataUpdate(object sender, SpeedDataEventArgs e)
        {
            if (SpeedDataUpdate != null)
            {
                SpeedDataUpdate(this, e);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Always empty, since calibration is not supported; see Calibrate.
        /// </summary>
        public string CalibrationInformation
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Plain storage with no change notification, unlike the other settable properties.
        /// </summary>
        public UInt16 Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public override string DeviceDescription
        {
            get { return "Power, Cadence and Speed"; }
        }

        public BikePowerDisplayData PowerData
        {
            get
            {
                return powerData;

            }
            set
            {
                powerData = value;
                this.OnPropertyChanged("PowerData");
            }
        }

        public BikeSpeedDisplayData SpeedData
        {
            get
            {
                return speedData;
            }
            set
            {
                speedData = value;
                this.OnPropertyChanged("SpeedData");
            }
        }

        public override string InternalDeviceName
        {
            get { return DeviceNameText; }
        }

        public double WheelCircumferenceInMeters
        {
            get { return wheelCircumference; }
            set
            {
                wheelCircumference = value;
                this.OnPropertyChanged("WheelCircumferenceInMeters");
            }
        }

        /// <summary>
        /// Builds a new array on every read. Its order is the contract with UpdateResistanceMode:
        /// index 0 selects grade control and index n from 1 to 26 selects a target of 10 × (n − 1);
        /// for example, index 5 is ErgMode40.
        /// </summary>
        public string[] ControlModes => new string[] {
            ComputrainerControls.RealWorldRollingTire,
            ComputrainerControls.ErgMode0,
            ComputrainerControls.ErgMode10,
            ComputrainerControls.ErgMode20,
            ComputrainerControls.ErgMode30,
            ComputrainerControls.ErgMode40,
            ComputrainerControls.ErgMode50,
            ComputrainerControls.ErgMode60,
            ComputrainerControls.ErgMode70,
            ComputrainerControls.ErgMode80,
            ComputrainerControls.ErgMode90,
            ComputrainerControls.ErgMode100,
            ComputrainerControls.ErgMode110,
            ComputrainerControls.ErgMode120,
            ComputrainerControls.ErgMode130,
            ComputrainerControls.ErgMode140,
            ComputrainerControls.ErgMode150,
            ComputrainerControls.ErgMode160,
            ComputrainerControls.ErgMode170,
            ComputrainerControls.ErgMode180,
            ComputrainerControls.ErgMode190,
            ComputrainerControls.ErgMode200,
            ComputrainerControls.ErgMode210,
            ComputrainerControls.ErgMode220,
            ComputrainerControls.ErgMode230,
            ComputrainerControls.ErgMode240,
            ComputrainerControls.ErgMode250
        };

        #endregion

        /// <summary>
        /// Every call subscribes OnChannelResponse anew, so a repeat connect goes through
        /// SetLowPriorityMode, which detaches and releases the old channel first.
        /// </summary>
        public override void ConnectToDevice()
        {

            InitializeAntNetwork();
            // DeviceNumber takes the current DeviceId; in ANT a device number of 0 is a wildcard,
            // the case OnChannelResponse handles by requesting the channel id. IsEnabled carries
            // the choice made in SetLowPriorityMode.
            ChannelSettings = new ChannelConfig
            {
                ChannelType = ANT_ReferenceLibrary.ChannelType.BASE_Slave_Receive_0x00,
                NetworkNumber = 1,
                DeviceNumber = DeviceId,
                NetworkKeyNumber = NetworkSettings.DefaultKeyNumber,
                TransmissionType = HeaderBytes.ValueZero,
                DeviceType = 53,
                ChannelPeriod = 8182,
                RfFrequency = 255,
                ChannelNumber = AntController.GetNextChannelNumber(),
                IsEnabled = enableBackgroundScanning
            };
            AntController.ConfigureChannel(ChannelSettings);
            // The handler is attached by the channel number just configured. Dispose and
            // SetLowPriorityMode detach it through the same ChannelSettings.ChannelNumber, so
            // ChannelSettings must not be replaced in between.
            AntController.Device.getChannel(ChannelSettings.ChannelNumber).channelResponse += OnChannelResponse;
        }

        /// <summary>
        /// Rebuilds the channel so the new flag reaches ChannelSettings.IsEnabled; on a first call,
        /// with no channel yet, it only connects.
        /// </summary>
        public void SetLowPriorityMode(bool enableBackgroundScanning)
        {
            this.enableBackgroundScanning = enableBackgroundScanning;
            // The old channel is released first, or its pages would be decoded twice.
            if (ChannelSettings != null)
            {
                AntController.Device.getChannel(ChannelSettings.ChannelNumber).channelResponse -= OnChannelResponse;
                ReleaseChannel();
            }
            ConnectToDevice();
        }

        /// <summary>
        /// The timer is disposed under its own lock and the field is nulled. This pairs with the
        /// read-once check in OnChannelResponse, so a late page cannot restart a disposed timer.
        /// </summary>
        public override void Dispose()
        {
            if (SensorTimeoutTimer != null)
            {
                lock (SensorTimeoutTimer)
                {
                    SensorTimeoutTimer.Dispose();
                    SensorTimeoutTimer = null;
                }
            }

            if (ChannelSettings != null)
            {
                // After this, data arriving on the channel is no longer decoded by this instance.
                AntController.Device.getChannel(ChannelSettings.ChannelNumber).channelResponse -= OnChannelResponse;
            }
        }

        /// <summary>
        /// Reports synchronously on the caller's thread through CalibrationDataReceived; nothing is
        /// sent to the trainer.
        /// </summary>
        public void Calibrate()
        {
            OnCalibrationDataReceived(this, new CalibrationDataEventArgs(true, "No Calibration", "FortiusANT doesn't suppport calibration at this time. Ensure Weight is the same as what's entered in trainer app."));
        }

        /// <summary>
        /// Nothing to stop, since Calibrate finishes immediately.
        /// </summary>
        public void CancelCalibration()
        {
        }

        /// <summary>
        /// controlIndex is a position in ControlModes. Index 0 sends value as a grade page; 1 to 26
        /// send a fixed target of 10 × (controlIndex − 1) and ignore value; any other index,
        /// negative or 27 and up, sends nothing. For example, controlIndex 12 sends 110.
        /// </summary>
        public void UpdateResistanceMode(int controlIndex, ushort value)
        {
            switch (controlIndex)
            {
                default:
                    return;

                case 0: // RealWorldRollingTire
                    SendGrade(value);
                    return;

                case 1:
                    SendTargetPower(0);
                    return;

                case 2:
                    SendTargetPower((byte)10);
                    return;

                case 3:
                    SendTargetPower((byte)20);
                    return;

                case 4:
                    SendTargetPower((byte)30);
                    return;

                case 5:
                    SendTargetPower((byte)40);
                    return;

                case 6:
                    SendTargetPower((byte)50);
                    return;

                case 7:
                    SendTargetPower((byte)60);
                    return;

                case 8:
                    SendTargetPower((byte)70);
                    return;

                case 9:
                    SendTargetPower((byte)80);
                    return;

                case 10:
                    SendTargetPower((byte)90);
                    return;

                case 11:
                    SendTargetPower((byte)100);
                    return;

                case 12:
                    SendTargetPower((byte)110);
                    return;

                case 13:
                    SendTargetPower((byte)120);
                    return;

                case 14:
                    SendTargetPower((byte)130);
                    return;

                case 15:
                    SendTargetPower((byte)140);
                    return;

                case 16:
                    SendTargetPower((byte)150);
                    return;

                case 17:
                    SendTargetPower((byte)160);
                    return;

                case 18:
                    SendTargetPower((byte)170);
                    return;

                case 19:
                    SendTargetPower((byte)180);
                    return;

                case 20:
                    SendTargetPower((byte)190);
                    return;

                case 21:
                    SendTargetPower((byte)200);
                    return;

                case 22:
                    SendTargetPower((byte)210);
                    return;

                case 23:
                    SendTargetPower((byte)220);
                    return;

                case 24:
                    SendTargetPower((byte)230);
                    return;

                case 25:
                    SendTargetPower((byte)240);
                    return;

                case 26:
                    SendTargetPower((byte)250);
                    return;
            }
        }

        private void SendTargetPower(byte power)
        {
            // Page layout: a fresh sequence byte, three fixed header bytes, the target in byte 4
            // and zero padding. power is a byte, so targets above 255 cannot be expressed.
            byte[] broadcastData = new byte[8];
            broadcastData[0] = sequenceNumber++;
            broadcastData[1] = 0x20;
            broadcastData[2] = 0xa1;
            broadcastData[3] = 0x50;
            broadcastData[4] = power;
            broadcastData[5] = 0;
            broadcastData[6] = 0;
            broadcastData[7] = 0;

            // Outgoing pages use ResponderCipher, the inverse of the RequesterCipher applied to
            // incoming pages, keyed with the current DeviceId.
            byte[] broadcastDataEncrypted = ResponderCipher(DeviceId, broadcastData);

            AntController.Device.getChannel(ChannelSettings.ChannelNumber).sendBroadcastData(broadcastDataEncrypted);
        }

        private void SendGrade(UInt16 value)
        {
            // Only the low 12 bits are kept, so 0x1ABC and 0xABC send the same page; grade and crr
            // both take these same bits.
            UInt16 grade = (ushort)(value & 0xFFF);
            ushort crr = (ushort)(value & 0xFFF);

            byte[] broadcastData = new byte[8];
            broadcastData[0] = sequenceNumber++;
            broadcastData[1] = 0x10;
            // Two 12-bit fields span bytes 2 to 4: byte 2 holds grade's top 8 bits, byte 3 holds
            // grade's low nibble followed by crr's top nibble, and byte 4 holds crr's low 8 bits.
            // For example, 0xABC gives 0xAB, 0xCA, 0xBC.
            broadcastData[2] = (byte)(grade >> 4);
            // grade << 4 is computed as an int; the byte cast keeps only its low 8 bits, which are
            // grade's low nibble moved up, plus crr >> 8.
            broadcastData[3] = (byte)((grade << 4) + (crr >> 8));
            broadcastData[4] = (byte)(crr);
            broadcastData[5] = 0;
            broadcastData[6] = 0;
            broadcastData[7] = 0;

            byte[] broadcastDataEncrypted = ResponderCipher(DeviceId, broadcastData);

            AntController.Device.getChannel(ChannelSettings.ChannelNumber).sendBroadcastData(broadcastDataEncrypted);
        }

        public static void DumpEncryptedPages()
        {
            var testData = new List<byte[]>();
            testData.Add(new byte[] { 0xA5, 0xFB, 0x5A, 0x07, 0x50, 0xd8, 0xfa, 0xfa });
            testData.Add(new byte[] { 0xA6, 0xDD, 0x6A, 0x04, 0x60, 0xDb, 0xCA, 0xCA});
            testData.Add(new byte[] { 0xA7, 0xDc, 0x7A, 0x05, 0x70, 0xDA, 0xDA, 0xDa});
            foreach (var testItem in testData)
            {
                var encryptedData = RequesterCipher(63621, testItem);
                var sb = new StringBuilder();
                foreach (var value in encryptedData)
                {
                    // Each byte becomes "0x", two uppercase hex digits and a separator; for
                    // example, 10 gives "0x0A, ".
                    sb.Append("0x" + Convert.ToString(value, 16).ToUpper().PadLeft(2, '0') + ", ");
                }
                // Same rule as OnChannelResponse: the low two bits of byte 0 plus one.
                sb.Append("Sequence is " + ((encryptedData[0] & 3) + 1));
            }
        }

        /// <summary>
        /// Requester's Function
        /// </summary>
        private static byte[] RequesterCipher(UInt16 id, byte[] plain)
        {
            byte original, index;
            // Key bytes for positions 1 to 3 when the tested bit is set; positions 4 to 7 use
            // id_high instead.
            var iv = new byte[] { 0xEE, 0xE9, 0x87 };
            var encrypted = new byte[8];

            // The device id is split into its two bytes; for example, 0x1234 gives id_low 0x34 and
            // id_high 0x12. ResponderCipher splits it the same way.
            var id_low = (byte)(id & 0xFF);
            var id_high = (byte)(id >> 8);

            // Input shorter than 8 bytes is padded with zeros and longer input is cut to 8. Byte 0
            // is copied unchanged and is then mixed into every other byte.
            Array.Copy(plain, encrypted, Math.Min(plain.Length, encrypted.Length));

            // Bytes 1 to 7 are encoded in order, each depending on the already-encoded byte before
            // it, so the order cannot change.
            for (index = 1; index <= 7; index++)
            {
                original = encrypted[index];

                // encrypted is overwritten in place, so this tests the previous byte's output. For
                // index = 1 it tests byte 0, which never changes.
                if ((encrypted[index - 1] & 2) == 2)
                {
                    switch (index)
                    {
                        case 1:
                            {
                                original ^= iv[0];
                                break;
                            }
                        case 2:
                            {
                                original ^= iv[1];
                                break;
                            }
                        case 3:
                            {
                                original ^= iv[2];
                                break;
                            }
                        default:
                            {
                                original ^= id_high;
                                break;
                            }
                    }
                }
                else
                {
                    original ^= id_high;
                    // Without the bit, the byte is XORed with id_high and its nibbles are swapped;
                    // the shift pair plus the addition turns, for example, 0x3A into 0xA3.
                    var rval = (byte)(original << 4);
                    original = (byte)(original >> 4);
                    original = (byte)(original + rval);
                }

                // Whichever branch ran, each position is finally XORed with byte 0 and id_low;
                // ResponderCipher removes these two first.
                original ^= encrypted[0];
                original ^= id_low;

                encrypted[index] = original;
            }

            return encrypted;
        }

        /// <summary>
        /// Responder's Function
        /// </summary>
        private static byte[] ResponderCipher(UInt16 id, byte[] data)
        {
            byte original, index;
            var iv = new byte[] { 0xEE, 0xE9, 0x87 };
            var decrypted = new byte[8];

            var id_low = (byte)(id & 0xFF);
            var id_high = (byte)(id >> 8);

            Array.Copy(data, decrypted, Math.Min(data.Length, decrypted.Length));

            for (index = 1; index <= 7; index++)
            {
                original = decrypted[index];

                // XOR undoes itself, and decrypted[0] is never written, so this strips
                // RequesterCipher's last step using the unchanged byte 0.
                original ^= id_low;
                original ^= decrypted[0];

                // The test reads data, the untouched input, not decrypted. Each position therefore
                // tests the encoded byte before it, just as RequesterCipher tests its own output,
                // which makes each cipher undo the other in either order.
                if ((data[index - 1] & 2) == 2)
                {
                    switch (index)
                    {
                        case 1:
                            {
                                original ^= iv[0];
                                break;
                            }
                        case 2:
                            {
                                original ^= iv[1];
                                break;
                            }
                        case 3:
                            {
                                original ^= iv[2];
                                break;
                            }
                        default:
                            {
                                original ^= id_high;
                                break;
                            }
                    }
                }
                else
                {
                    // A nibble swap undoes itself, so swapping and then XORing id_high reverses
                    // RequesterCipher's XOR-then-swap; for example, 0xA3 swaps back to 0x3A.
                    var rval = (byte)(original << 4);
                    original = (byte)(original >> 4);
                    original = (byte)(original + rval);

                    original ^= id_high;
                }

                decrypted[index] = original;
            }

            return decrypted;
        }

        /// <summary>
        /// The channel id reply gives the device number; data pages are decoded, and every other
        /// response is ignored.
        /// </summary>
        private void OnChannelResponse(ANT_Response response)
        {
            if (response == null)
                return;

            // The reply to the channel id request: the device number is bytes 1-2, after the
            // channel number.
            if (response.responseID == (byte)ANT_ReferenceLibrary.ANTMessageID.CHANNEL_ID_0x51)
            {
                DeviceId = (ushort)(response.messageContents[1] + (response.messageContents[2] << 8));
                return;
            }

            if (response.responseID == (byte)ANT_ReferenceLibrary.ANTMessageID.BROADCAST_DATA_0x4E
                || response.responseID == (byte)ANT_ReferenceLibrary.ANTMessageID.ACKNOWLEDGED_DATA_0x4F
                || response.responseID == (byte)ANT_ReferenceLibrary.ANTMessageID.EXT_BROADCAST_DATA_0x5D
                || response.responseID == (byte)ANT_ReferenceLibrary.ANTMessageID.EXT_ACKNOWLEDGED_DATA_0x5E)
            {
                // While DeviceId is 0, every data message sends another request, and the page
                // below is still decoded with id 0 until the reply arrives.
                if (DeviceId == 0)
                {
                    //if we don't know the device id, request it when we receive a broadcast
                    AntController.Device.requestMessage(ChannelSettings.ChannelNumber, ANT_ReferenceLibrary.RequestMessageID.CHANNEL_ID_0x51);
                }
                byte[] contents;
                // In ANT data messages byte 0 is the channel number, so the 8-byte payload starts
                // at index 1; in the extended ones the 4-byte channel id follows it first.
                if (!TryReadPage(response, NetworkSettings.DefaultKeyNumber, out contents))
                    return;
                // No check follows decoding, so a page keyed with the wrong DeviceId yields wrong
                // values rather than an error.
                var decryptedMessage = RequesterCipher(DeviceId, contents);
                // The low two bits of byte 0 give sequence 1 to 4; for example, byte 0 of 0x05
                // gives 2. Pages of sequence 3 or 4 are not read here.
                var sequence = (decryptedMessage[0] & 3) + 1;

                if (sequence == 1 || sequence == 2)
                {
                    // Both values are 12 bits: the low nibble of one byte is the high part and the
                    // next byte is the low part. For example, 0x13 and 0xE8 give (3 << 8) + 232 =
                    // 1000.
                    UInt16 speedRaw = (ushort)(((decryptedMessage[4] & 15) << 8) + decryptedMessage[5]);
                    UInt16 powerRaw = (ushort)(((decryptedMessage[6] & 15) << 8) + decryptedMessage[7]);

                    // Scales raw speed to miles per hour; a raw value of 1000 gives about 22.37.
                    SpeedData.SpeedMph = speedRaw * 0.0223693629;                    
                    SpeedData.TimeReceived = response.timeReceived;
                    // Speed is published before PowerData is updated, so a SpeedDataUpdate handler
                    // that reads PowerData sees the previous page's power.
                    OnSpeedDataUpdate(this, new SpeedDataEventArgs(SpeedData));
                    

                    // Stored raw with no scaling, so it ranges from 0 to 4095.
                    PowerData.Power = powerRaw;
                    PowerData.TimeReceived = response.timeReceived;
                    OnPowerDataUpdate(this, new PowerDataEventArgs(PowerData));

                    // The timeout is pushed back only for pages with sequence 1 or 2.
                    // Read once, since Dispose nulls the field under this same lock.
                    System.Timers.Timer timer = SensorTimeoutTimer;
                    if (timer != null)
                    {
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
            }
        }
    }
}
