/*
 * Drives the ANT+ sensor classes without hardware by pushing data pages straight into channels of
 * the shared AntController device and reading the events the sensors raise. Most decoding tests
 * deliver a baseline page and then a second page, because the readings come from the difference
 * between consecutive counts and timestamps. A repeated page adds nothing. The trainer tests
 * encode and decode pages through the trainer's private cipher methods by reflection. The search
 * test runs SearchForDevices on a worker task while the test thread answers its channel, and the
 * last test saves and reloads bike profiles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ANT_Managed_Library;
using App.Profiles;
using VelvaVo.Core.Sensors;
using VelvaVo.Core.Sensors.DisplayData;
using Xunit;

public class SensorTests
{
    /// <summary>
    /// Looks the channel up by number on the static controller, so it returns whichever channel the
    /// sensor holds now, including a new one after a mode switch.
    /// </summary>
    private static ANT_Channel Channel(AntDeviceBase sensor)
    {
        return AntDeviceBase.AntController.Device.getChannel(sensor.ChannelSettings.ChannelNumber);
    }

    /// <summary>
    /// Hands the stick's data message for the page to the sensor's channel.
    /// </summary>
    private static void Deliver(AntDeviceBase sensor, params byte[] page)
    {
        // The message payload is the channel number followed by the page bytes, so the first page
        // byte lands right after the channel number.
        Channel(sensor).deliverMessage(new ANT_Response(0x4E, new[] { sensor.ChannelSettings.ChannelNumber }.Concat(page).ToArray()));
    }

    /// <summary>
    /// The sensor's channel listens for its ANT+ device type on the ANT+ frequency.
    /// </summary>
    private static void ListensFor(AntDeviceBase sensor, byte deviceType)
    {
        // Both bytes are compared as one array, so a failure shows the device type and the
        // frequency together.
        Assert.Equal(new byte[] { deviceType, 57 }, new[] { Channel(sensor).deviceType, Channel(sensor).radioFrequency });
    }

    [Fact]
    public void BikePowerSensorDecodesItsThreePowerPages()
    {
        // 2.07 is the wheel circumference in metres used by the wheel-torque speed check below.
        var sensor = new AntBikeSensor(11, 2.07);
        sensor.ConnectToDevice();
        ListensFor(sensor, 11);
        var power = new List<double>();
        var cadence = new List<double>();
        var speed = new List<double>();
        sensor.PowerDataUpdate += (s, e) => power.Add(e.PowerData.Power);
        sensor.CadenceDataUpdate += (s, e) => cadence.Add(e.CadenceData.Cadence);
        sensor.SpeedDataUpdate += (s, e) => speed.Add(e.SpeedData.SpeedMph);

        Deliver(sensor, 0x10, 1, 0, 80, 0, 0, 200, 0);     // first page after connect: baseline only
        Assert.Empty(power);
        // Bytes 6 and 7 hold the power low byte first: 0x2C + 0x01 × 256 = 300.
        Deliver(sensor, 0x10, 2, 0, 85, 0, 0, 0x2C, 0x01);  // 300 W at 85 rpm
        Assert.Equal(new[] { 300.0 }, power);
        Assert.Equal(new[] { 85.0 }, cadence);

        // Wheel torque: one revolution of 2.07 m in 2048 ticks (1 s) with 320 torque units.
        Deliver(sensor, 0x11, 10, 0, 90, 0, 0, 0, 0);
        // Period 0x0800 = 2048 ticks (1 s) and torque 0x0140 = 320 units, which is 10 N·m at 1/32
        // N·m per unit. One revolution a second is 2π rad/s, so power is 2π × 10 W, and 2.07 m/s
        // is 3.6 × 2.07 km/h converted to mph.
        Deliver(sensor, 0x11, 11, 0, 90, 0x00, 0x08, 0x40, 0x01);
        Assert.Equal(2 * Math.PI * 10, power.Last(), 6);
        Assert.Equal(3.6 * 2.07 * 0.621371, speed.Single(), 6);
        // 90 matches the cadence byte carried in both wheel-torque pages.
        Assert.Equal(90, cadence.Last());

        // Crank torque: one revolution in 1024 ticks (0.5 s) with 640 torque units.
        Deliver(sensor, 0x12, 5, 0, 0, 0, 0, 0, 0);
        // Period 0x0400 = 1024 ticks is 0.5 s, so one revolution gives 120 rpm. Torque 0x0280 =
        // 640 units is 20 N·m, and power is 20 × 2π / 0.5 W.
        Deliver(sensor, 0x12, 6, 0, 0, 0x00, 0x04, 0x80, 0x02);
        Assert.Equal(120, cadence.Last(), 6);
        Assert.Equal(20 * 2 * Math.PI / 0.5, power.Last(), 6);

        // The product pages reach the device data.
        Deliver(sensor, 0x51, 0, 0, 0, 0x39, 0x30, 0, 0);
        Assert.Equal(12345, sensor.CurrentBikePowerDeviceData.SerialNumber);
        sensor.Dispose();
    }

    [Fact]
    public void SilentSensorDropsToZero()
    {
        var sensor = new AntBikeSensor(12, 2.07);
        sensor.ConnectToDevice();
        var zeroed = new ManualResetEventSlim();
        // The timeout handler fires on a timer thread, so it only signals the event and the test
        // thread does the asserting.
        sensor.PowerDataUpdate += (s, e) => { if (e.PowerData.Power == 0) zeroed.Set(); };
        Deliver(sensor, 0x10, 1, 0, 80, 0, 0, 200, 0);
        // The second page publishes the 200 W from its power bytes, which is the value the timeout
        // must clear.
        Deliver(sensor, 0x10, 2, 0, 80, 0, 0, 200, 0);
        Assert.Equal(200, sensor.PowerData.Power);
        sensor.SensorTimeoutTimer.Interval = 30;   // restarts the timeout, now short

        // The 5 s bound makes a timeout that never fires fail the test instead of hanging it.
        Assert.True(zeroed.Wait(TimeSpan.FromSeconds(5)));
        // All three readings are expected back at zero, not only power.
        Assert.Equal((0.0, 0.0, 0.0), (sensor.PowerData.Power, sensor.CadenceData.Cadence, sensor.SpeedData.SpeedMph));
        sensor.Dispose();
    }

    [Fact]
    public void CadenceAndSpeedSensorsComputeFromEventCounts()
    {
        var cadenceSensor = new CadenceSensor(21);
        cadenceSensor.ConnectToDevice();
        ListensFor(cadenceSensor, 122);
        var cadence = new List<double>();
        cadenceSensor.CadenceDataUpdate += (s, e) => cadence.Add(e.CadenceData.Cadence);
        Deliver(cadenceSensor, 0, 0, 0, 0, 0, 0, 0, 0);
        // Bytes 4 and 5 are the event time 0x0400 = 1024 ticks, which is 1 s, so 2 revolutions in
        // 1 s is 120 rpm.
        Deliver(cadenceSensor, 0, 0, 0, 0, 0x00, 0x04, 2, 0);   // 2 revolutions in 1024 ticks
        Deliver(cadenceSensor, 0, 0, 0, 0, 0x00, 0x04, 2, 0);   // nothing new
        // A single entry shows that the repeated page raised no event at all, neither a zero nor a
        // duplicate.
        Assert.Equal(new[] { 120.0 }, cadence);

        var both = new CadenceSpeedSensor(22, 2.07);
        both.ConnectToDevice();
        ListensFor(both, 121);
        var speed = new List<double>();
        cadence.Clear();
        both.CadenceDataUpdate += (s, e) => cadence.Add(e.CadenceData.Cadence);
        both.SpeedDataUpdate += (s, e) => speed.Add(e.SpeedData.SpeedMph);
        Deliver(both, 0, 0, 0, 0, 0, 0, 0, 0);
        // Crank time and count come first (1024 ticks, 1 revolution, so 60 rpm), then wheel time
        // and count (1024 ticks, 2 revolutions, so 2 × 2.07 m in 1 s).
        Deliver(both, 0x00, 0x04, 1, 0, 0x00, 0x04, 2, 0);   // 1 crank and 2 wheel revolutions in 1 s
        Assert.Equal(new[] { 60.0 }, cadence);
        // Metres per second times 3600 gives metres per hour, and 0.000621371192 turns metres into
        // miles.
        Assert.Equal(2 * 2.07 * 3600 * 0.000621371192, speed.Single(), 6);

        cadenceSensor.Dispose();
        both.Dispose();
    }

    [Fact]
    public void MuscleOxygenAndHeartRateSensorsRaiseTheirReadings()
    {
        var oxygen = new MuscleOxygenSensor(31);
        // Unlike the other sensors, this one is never connected through ConnectToDevice, yet its
        // channel already listens for its device type.
        ListensFor(oxygen, 31);
        var readings = new List<MuscleOxygenDisplayData>();
        oxygen.AddMuscleOxygenUpdate((s, e) => readings.Add(e.MuscleOxygenData));
        // The event counter moves from 5 to 6 between the two pages, and the pair yields exactly
        // one reading.
        Deliver(oxygen, 1, 5, 0, 0, 64, 0x01, 0x80, 175);
        Deliver(oxygen, 1, 6, 0, 0, 64, 0x01, 0x80, 175);   // THb 320 (3.20), SmO2 702 (70.2 %)
        // Rounding to six places removes floating-point noise from the scaled values before the
        // tuple comparison.
        Assert.Equal((70.2, 3.2), (Math.Round(readings.Single().SaturatedHemoglobinPercentage, 6), Math.Round(readings.Single().TotalHemoglobinConcentration, 6)));

        var heart = new HeartRateSensor(41);
        heart.ConnectToDevice();
        var beats = new List<HeartRateDisplayData>();
        heart.HeartRateDataUpdate += (s, e) => beats.Add(e.HeartRateData);
        Deliver(heart, 4, 0, 0, 0, 0x00, 0x04, 1, 70);
        // Bytes 4 and 5 are the last beat time (0x0400 then 0x0A00, 1536 ticks or 1.5 s apart),
        // and byte 6 is the beat count (1 then 3). Two beats in 1.5 s gives the 80 bpm RR rate,
        // while 72 is the page's own heart rate byte.
        Deliver(heart, 4, 0, 0, 0, 0x00, 0x0A, 3, 72);    // 2 beats in 1536 ticks
        Deliver(heart, 4, 0, 0, 0, 0x00, 0x0A, 3, 72);    // same beat again
        // The repeated page raised nothing, so exactly one reading exists.
        Assert.Equal((72.0, 80.0), (beats.Single().ComputedHeartRate, beats.Single().RrHeartRate));

        oxygen.Dispose();
        heart.Dispose();
    }

    /// <summary>
    /// Invokes one of AntTrainerDevice's private static cipher methods by name, passing the device
    /// id and the 8-byte page. A misspelt name makes GetMethod return null, and the call then
    /// throws.
    /// </summary>
    private static byte[] Cipher(string name, ushort id, params byte[] data)
    {
        return (byte[])typeof(AntTrainerDevice).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { id, data });
    }

    [Fact]
    public void TrainerSendsEncipheredTargetsAndDecodesSpeedAndPower()
    {
        // The same id, 1234, is passed to every cipher call below.
        var trainer = new AntTrainerDevice(1234);
        trainer.ConnectToDevice();
        ANT_Channel channel = Channel(trainer);

        // Each UpdateResistanceMode call is sent as one broadcast, recorded in order in
        // sentBroadcastData.
        trainer.UpdateResistanceMode(5, 0);       // ERG 40 W
        trainer.UpdateResistanceMode(0, 0x123);   // grade
        // Deciphering the sent bytes with the same id recovers the plain pages, with 40 W in the
        // fifth byte of the first page.
        Assert.Equal(new byte[] { 0, 0x20, 0xA1, 0x50, 40, 0, 0, 0 }, Cipher("RequesterCipher", 1234, channel.sentBroadcastData[0]));
        Assert.Equal(new byte[] { 1, 0x10, 0x12, 0x31, 0x23, 0, 0, 0 }, Cipher("RequesterCipher", 1234, channel.sentBroadcastData[1]));
        // The raw bytes differ from the plain page, which shows that the grade page went out
        // enciphered.
        Assert.NotEqual(new byte[] { 1, 0x10, 0x12, 0x31, 0x23, 0, 0, 0 }, channel.sentBroadcastData[1]);

        var power = new List<double>();
        var speed = new List<double>();
        trainer.PowerDataUpdate += (s, e) => power.Add(e.PowerData.Power);
        trainer.SpeedDataUpdate += (s, e) => speed.Add(e.SpeedData.SpeedMph);
        // Speed 0x03E8 = 1000 units and power 0x00FA = 250 W are written high byte first. 1000
        // units is 10 m/s, which 0.0223693629 per unit turns into mph.
        byte[] page = Cipher("ResponderCipher", 1234, 0, 0, 0, 0, 0x03, 0xE8, 0x00, 0xFA);   // 10 m/s, 250 W
        channel.deliverMessage(new ANT_Response(0x4E, new[] { channel.channelNumber }.Concat(page).ToArray()));
        // The extended form carries the channel id before the page.
        channel.deliverMessage(new ANT_Response(0x5D, new byte[] { channel.channelNumber, 0xD2, 0x04, 53, 0 }.Concat(page).ToArray()));
        // The plain message and the extended message each produced a reading, so a page is decoded
        // in either form; speed[1] comes from the extended one.
        Assert.Equal(new[] { 250.0, 250.0 }, power);
        Assert.Equal(1000 * 0.0223693629, speed[1], 6);

        // After a switch to background scanning, pages arrive once, on the new channel only.
        trainer.SetLowPriorityMode(true);
        Assert.False(channel.isOpen);
        power.Clear();
        Channel(trainer).deliverMessage(new ANT_Response(0x4E, new[] { trainer.ChannelSettings.ChannelNumber }.Concat(page).ToArray()));
        channel.deliverMessage(new ANT_Response(0x4E, new[] { channel.channelNumber }.Concat(page).ToArray()));
        // Only the delivery to the new channel counts; the page sent on the closed channel raises
        // nothing.
        Assert.Single(power);
        trainer.Dispose();
    }

    [Fact]
    public void UnknownTrainerAsksForItsIdAndUsesTheReply()
    {
        // Built without a device id, so the id has to come from the channel-id reply below.
        var trainer = new AntTrainerDevice();
        trainer.ConnectToDevice();
        ANT_Channel channel = Channel(trainer);
        byte[] page = Cipher("ResponderCipher", 1234, 0, 0, 0, 0, 0, 0, 0x00, 0x64);   // 100 W

        channel.deliverMessage(new ANT_Response(0x4E, new[] { channel.channelNumber }.Concat(page).ToArray()));
        // A plain page names no sender, so the trainer requests the channel-id message for its
        // channel.
        Assert.Contains((channel.channelNumber, ANT_ReferenceLibrary.RequestMessageID.CHANNEL_ID_0x51), AntDeviceBase.AntController.Device.requestedMessages);
        // After the channel number, 0xD2 and 0x04 read low byte first give 1234, followed by two
        // more bytes.
        channel.deliverMessage(new ANT_Response(0x51, new byte[] { channel.channelNumber, 0xD2, 0x04, 53, 0 }));
        Assert.Equal(1234, trainer.DeviceId);

        var power = new List<double>();
        trainer.PowerDataUpdate += (s, e) => power.Add(e.PowerData.Power);
        channel.deliverMessage(new ANT_Response(0x4E, new[] { channel.channelNumber }.Concat(page).ToArray()));
        // Once the id is known, the same page deciphers to 100 W (0x0064, high byte first).
        Assert.Equal(new[] { 100.0 }, power);
        trainer.Dispose();
    }

    [Fact]
    public void SearchFindsTheDeviceNumbersHeard()
    {
        new CadenceSensor().InitializeAntNetwork();
        var device = AntDeviceBase.AntController.Device;
        // Channels already open are excluded, so the channel found below must be the one the
        // search opened.
        var openBefore = Enumerable.Range(0, device.getNumChannels()).Where(i => device.getChannel(i).isOpen).ToList();
        int requestsBefore = device.requestedMessages.Count;
        // SearchTime is static, so this one-second value also applies to any later search in the
        // process.
        AntDeviceBase.SearchTime = TimeSpan.FromSeconds(1);
        // The search blocks for SearchTime, so it runs on a worker task while this thread feeds
        // its channel.
        Task<List<IDeviceBase>> search = Task.Run(() => new CadenceSensor().SearchForDevices());

        ANT_Channel channel = null;
        // SpinUntil retries for up to 5 s while the worker opens a new channel with device number
        // 0.
        Assert.True(SpinWait.SpinUntil(() => (channel = Enumerable.Range(0, device.getNumChannels()).Select(device.getChannel)
            .FirstOrDefault(c => c.isOpen && c.deviceNumber == 0 && !openBefore.Contains(c.channelNumber))) != null, 5000));
        // A plain page names no sender: the search asks for the channel id, and hears the reply.
        Assert.True(SpinWait.SpinUntil(() =>
        {
            // The page is delivered again on each spin until the request appears, because the
            // search may not be listening yet when the first page arrives.
            channel.deliverMessage(new ANT_Response(0x4E, new byte[] { channel.channelNumber, 0, 0, 0, 0, 0, 0, 0, 0 }));
            return device.requestedMessages.Count > requestsBefore;
        }, 5000));
        Assert.Equal((channel.channelNumber, ANT_ReferenceLibrary.RequestMessageID.CHANNEL_ID_0x51), device.requestedMessages[requestsBefore]);
        // 0xF4, 0x01 read low byte first is 500.
        channel.deliverMessage(new ANT_Response(0x51, new byte[] { channel.channelNumber, 0xF4, 0x01, 121, 0 }));   // 500
        // Extended pages name their sender; they keep coming until the search ends.
        Assert.True(SpinWait.SpinUntil(() =>
        {
            // 501 is sent twice to check that a repeated sender is listed only once.
            foreach (ushort heard in new ushort[] { 501, 502, 501 })
            {
                // After the channel number come the sender's device number (low byte first), two
                // more bytes, and then an 8-byte page.
                channel.deliverMessage(new ANT_Response(0x5D, new byte[] { channel.channelNumber, (byte)heard, (byte)(heard >> 8), 57, 0, 0, 0, 0, 0, 0, 0, 0, 0 }));
            }
            // Wait(20) paces the loop and ends it once the search returns; the whole loop is
            // capped at 30 s.
            return search.Wait(20);
        }, 30000));

        List<IDeviceBase> found = search.Result;
        Assert.All(found, d => Assert.IsType<CadenceSensor>(d));
        // The identifiers are the device numbers as decimal strings, each listed once.
        Assert.Equal(new[] { "500", "501", "502" }, found.Select(d => d.UniqueDeviceIdentifier));
        // The search closes its channel when it ends.
        Assert.False(channel.isOpen);
    }

    [Fact]
    public void BikeProfileSavedAndLoadedBackEqual()
    {
        // A fresh folder means LoadAll finds only the two files saved here.
        TestData.UseNewDataRoot();
        var bike = new BikeProfile("Road", 2.1);
        bike.PowerSource = new AntBikeSensor().InternalDeviceName;
        bike.SpeedSource = new AntTrainerDevice().InternalDeviceName;
        bike.CadenceSource = new CadenceSensor().InternalDeviceName;
        bike.PowerUniqueIdentifier = "1101";
        bike.CadenceUniqueIdentifier = "654";
        bike.SaveToFile();
        var track = new BikeProfile("Track", 2.0);
        track.PowerSource = track.SpeedSource = new AntBikeSensor().InternalDeviceName;
        track.PowerUniqueIdentifier = "2101";
        track.SaveToFile();

        List<BikeProfile> loaded = BikeProfile.LoadAll();

        // Two files give three profiles because LoadAll adds one more at the end, the one
        // IsFakeBikeProfile marks.
        Assert.Equal(3, loaded.Count);
        BikeProfile road = loaded.Single(b => b.Name == "Road"), trackLoaded = loaded.Single(b => b.Name == "Track");
        Assert.Equal(bike, road);
        // The 2.1 passed to the constructor reads back as 2100 mm.
        Assert.Equal((2100.0, "1101", "654"), (road.WheelCircumferenceInMm, road.PowerUniqueIdentifier, road.CadenceUniqueIdentifier));
        Assert.Equal(AntTrainerDevice.DeviceNameText, road.SpeedSource);
        Assert.Equal("2101", trackLoaded.PowerUniqueIdentifier);
        // Sources that name one device share one object; a new profile starts unpaired.
        Assert.Same(trackLoaded.PowerServiceDevice, trackLoaded.SpeedServiceDevice);
        var fresh = new BikeProfile();
        fresh.PowerSource = new AntBikeSensor().InternalDeviceName;
        // A source that has not been paired reports the identifier "0".
        Assert.Equal("0", fresh.PowerUniqueIdentifier);
        Assert.True(loaded.Last().IsFakeBikeProfile);
        Assert.True(loaded.Last().Clone().IsFakeBikeProfile);
        // A file from before the identifiers were saved loads, and its profile can be hashed.
        string olderFile = Path.Combine(AppPaths.dataRoot, "older.xml");
        // The file holds only a Name attribute, with no identifiers or sources.
        File.WriteAllText(olderFile, "<bikeprofile Name=\"Older\" />");
        BikeProfile older = BikeProfile.LoadFromFile(olderFile);
        Assert.True(older.IsProfileOldVersion);
        // HashSet needs GetHashCode, so this shows that a profile with those fields unset can
        // still be hashed.
        Assert.Contains(older, new HashSet<BikeProfile> { older });
    }
}
