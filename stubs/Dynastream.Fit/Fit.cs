// Stand-in for the FIT SDK, which no package registry serves: the members FitFileExporter calls,
// as a small working encoder written from the FIT protocol. A file is the 14-byte header, a
// definition message before the first data message of each layout, little-endian data messages
// with each field's scale, and a CRC-16 at the end; the header's data size and CRC are filled in
// at Close.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Dynastream.Fit
{
    public enum File : byte { Activity = 4 }

    public enum Sport : byte { Cycling = 2 }

    public enum SubSport : byte { IndoorCycling = 6 }

    public enum Event : byte { Lap = 9, Activity = 26 }

    public enum EventType : byte { Stop = 1 }

    public enum LapTrigger : byte { Time = 1, SessionEnd = 7 }

    public enum Activity : byte { Manual = 0 }

    /// <summary>
    /// A FIT time: seconds since 1989-12-31 00:00:00 UTC.
    /// </summary>
    public sealed class DateTime
    {
        private static readonly System.DateTime Epoch = new System.DateTime(1989, 12, 31, 0, 0, 0, System.DateTimeKind.Utc);

        private readonly uint timeStamp;

        public DateTime(uint timeStamp)
        {
            this.timeStamp = timeStamp;
        }

        /// <summary>
        /// Takes the clock time as it is given, as UTC, to the nearest second.
        /// </summary>
        public DateTime(System.DateTime dateTime)
        {
            timeStamp = (uint)System.Math.Round((dateTime.Ticks - Epoch.Ticks) / (double)System.TimeSpan.TicksPerSecond);
        }

        public uint GetTimeStamp()
        {
            return timeStamp;
        }
    }

    /// <summary>
    /// A message: its global number and the fields set on it, by field number, as raw values.
    /// </summary>
    public abstract class Mesg
    {
        internal const byte EnumType = 0x00, UInt8 = 0x02, UInt16 = 0x84, UInt32 = 0x86, UInt32z = 0x8C;

        internal readonly ushort GlobalNumber;
        internal readonly SortedDictionary<byte, (byte BaseType, ulong Value)> Fields = new SortedDictionary<byte, (byte, ulong)>();

        protected Mesg(ushort globalNumber)
        {
            GlobalNumber = globalNumber;
        }

        internal static int SizeOf(byte baseType)
        {
            return baseType == UInt16 ? 2 : baseType == UInt32 || baseType == UInt32z ? 4 : 1;
        }

        protected void Set(byte field, byte baseType, double value, double scale = 1)
        {
            Fields[field] = (baseType, (ulong)System.Math.Round(value * scale));
        }

        protected float? Get(byte field, double scale)
        {
            return Fields.TryGetValue(field, out var f) ? (float?)(f.Value / scale) : null;
        }

        public void SetTimestamp(DateTime time) { Set(253, UInt32, time.GetTimeStamp()); }
    }

    public sealed class FileIdMesg : Mesg
    {
        public FileIdMesg() : base(0) { }
        public void SetType(File type) { Set(0, EnumType, (byte)type); }
        public void SetManufacturer(ushort manufacturer) { Set(1, UInt16, manufacturer); }
        public void SetProduct(ushort product) { Set(2, UInt16, product); }
        public void SetSerialNumber(uint serialNumber) { Set(3, UInt32z, serialNumber); }
        public void SetTimeCreated(DateTime time) { Set(4, UInt32, time.GetTimeStamp()); }
    }

    /// <summary>
    /// Only the fields the exporter sets exist here, and each setter takes a plain value where the
    /// SDK's setters take nullable ones. The SDK's RecordMesg has many more fields, each with a
    /// getter.
    /// </summary>
    public sealed class RecordMesg : Mesg
    {
        public RecordMesg() : base(20) { }
        public void SetHeartRate(byte heartRate) { Set(3, UInt8, heartRate); }
        public void SetCadence(byte cadence) { Set(4, UInt8, cadence); }
        public void SetDistance(float meters) { Set(5, UInt32, meters, 100); }
        public void SetSpeed(float metersPerSecond) { Set(6, UInt16, metersPerSecond, 1000); }
        public float? GetSpeed() { return Get(6, 1000); }
        public void SetPower(ushort watts) { Set(7, UInt16, watts); }
        public void SetTotalHemoglobinConc(float gramsPerDeciliter) { Set(54, UInt16, gramsPerDeciliter, 100); }
        public void SetSaturatedHemoglobinPercent(float percent) { Set(57, UInt16, percent, 10); }
    }

    /// <summary>
    /// The fields a lap and a session share, at their own field numbers.
    /// </summary>
    public abstract class SummaryMesg : Mesg
    {
        private readonly byte sportField, subSportField;

        protected SummaryMesg(ushort globalNumber, byte sportField, byte subSportField) : base(globalNumber)
        {
            this.sportField = sportField;
            this.subSportField = subSportField;
        }

        public void SetMessageIndex(ushort index) { Set(254, UInt16, index); }
        public void SetEvent(Event value) { Set(0, EnumType, (byte)value); }
        public void SetEventType(EventType value) { Set(1, EnumType, (byte)value); }
        public void SetStartTime(DateTime time) { Set(2, UInt32, time.GetTimeStamp()); }
        public void SetTotalElapsedTime(float seconds) { Set(7, UInt32, seconds, 1000); }
        public void SetSport(Sport sport) { Set(sportField, EnumType, (byte)sport); }
        public void SetSubSport(SubSport subSport) { Set(subSportField, EnumType, (byte)subSport); }
    }

    public sealed class LapMesg : SummaryMesg
    {
        public LapMesg() : base(19, 25, 39) { }
        public void SetLapTrigger(LapTrigger trigger) { Set(24, EnumType, (byte)trigger); }
    }

    public sealed class SessionMesg : SummaryMesg
    {
        public SessionMesg() : base(18, 5, 6) { }
        public void SetTotalDistance(float meters) { Set(9, UInt32, meters, 100); }
        public void SetTotalCalories(ushort calories) { Set(11, UInt16, calories); }
        public void SetAvgSpeed(float metersPerSecond) { Set(14, UInt16, metersPerSecond, 1000); }
        public void SetMaxSpeed(float metersPerSecond) { Set(15, UInt16, metersPerSecond, 1000); }
        public void SetAvgHeartRate(byte heartRate) { Set(16, UInt8, heartRate); }
        public void SetMaxHeartRate(byte heartRate) { Set(17, UInt8, heartRate); }
        public void SetAvgCadence(byte cadence) { Set(18, UInt8, cadence); }
        public void SetMaxCadence(byte cadence) { Set(19, UInt8, cadence); }
        public void SetAvgPower(ushort watts) { Set(20, UInt16, watts); }
        public void SetMaxPower(ushort watts) { Set(21, UInt16, watts); }
        public void SetFirstLapIndex(ushort index) { Set(25, UInt16, index); }
        public void SetNumLaps(ushort laps) { Set(26, UInt16, laps); }
        public void SetTotalWork(uint joules) { Set(48, UInt32, joules); }
        public void SetMinHeartRate(byte heartRate) { Set(64, UInt8, heartRate); }
    }

    public sealed class ActivityMesg : Mesg
    {
        public ActivityMesg() : base(34) { }
        public void SetNumSessions(ushort sessions) { Set(1, UInt16, sessions); }
        public void SetType(Activity type) { Set(2, EnumType, (byte)type); }
        public void SetEvent(Event value) { Set(3, EnumType, (byte)value); }
        public void SetEventType(EventType value) { Set(4, EnumType, (byte)value); }
    }

    /// <summary>
    /// Writes messages to a FIT file. Each global message number gets its own local message type;
    /// a definition is written whenever the fields of that type change.
    /// </summary>
    public sealed class Encode
    {
        private const int HeaderSize = 14;

        private Stream stream;
        private long start;
        private readonly Dictionary<ushort, byte> localTypes = new Dictionary<ushort, byte>();
        private readonly Dictionary<byte, string> definitions = new Dictionary<byte, string>();

        public void Open(Stream output)
        {
            stream = output;
            start = output.Position;
            output.Write(new byte[HeaderSize], 0, HeaderSize);
        }

        public void Write(Mesg mesg)
        {
            // Here each global number gets its own local type, numbered in the order first
            // written. The SDK's Encode uses the message's LocalNum instead, which is 0 unless
            // set, and writes a new definition when a message does not fit the last one for that
            // number.
            if (!localTypes.TryGetValue(mesg.GlobalNumber, out byte local))
            {
                local = (byte)localTypes.Count;
                localTypes[mesg.GlobalNumber] = local;
            }

            var writer = new BinaryWriter(stream, Encoding.ASCII, true);
            string layout = string.Join(",", mesg.Fields.Select(f => f.Key + ":" + f.Value.BaseType));
            if (!definitions.TryGetValue(local, out string written) || written != layout)
            {
                definitions[local] = layout;
                writer.Write((byte)(0x40 | local));
                writer.Write((byte)0);   // reserved
                writer.Write((byte)0);   // little-endian
                writer.Write(mesg.GlobalNumber);
                writer.Write((byte)mesg.Fields.Count);
                foreach (var field in mesg.Fields)
                {
                    writer.Write(field.Key);
                    writer.Write((byte)Mesg.SizeOf(field.Value.BaseType));
                    writer.Write(field.Value.BaseType);
                }
            }

            writer.Write(local);
            foreach (var field in mesg.Fields.Values)
            {
                ulong value = field.Value;
                for (int i = 0; i < Mesg.SizeOf(field.BaseType); i++)
                {
                    writer.Write((byte)(value >> (8 * i)));
                }
            }
        }

        public void Close()
        {
            long end = stream.Position;
            uint dataSize = (uint)(end - start - HeaderSize);
            byte[] header = new byte[HeaderSize];
            header[0] = HeaderSize;
            header[1] = 0x20;                 // protocol version 2.0
            header[2] = 0x08; header[3] = 0x08; // profile version 20.56
            System.BitConverter.GetBytes(dataSize).CopyTo(header, 4);
            Encoding.ASCII.GetBytes(".FIT").CopyTo(header, 8);
            ushort headerCrc = Crc.Compute(header, 0, 12, 0);
            header[12] = (byte)headerCrc;
            header[13] = (byte)(headerCrc >> 8);

            stream.Position = start;
            stream.Write(header, 0, HeaderSize);
            byte[] data = new byte[dataSize];
            stream.ReadExactly(data, 0, data.Length);
            ushort crc = Crc.Compute(data, 0, data.Length, Crc.Compute(header, 0, HeaderSize, 0));
            stream.Position = end;
            stream.WriteByte((byte)crc);
            stream.WriteByte((byte)(crc >> 8));
            stream.Flush();
        }
    }

    /// <summary>
    /// The FIT CRC-16, computed four bits at a time.
    /// </summary>
    internal static class Crc
    {
        private static readonly ushort[] Table =
        {
            0x0000, 0xCC01, 0xD801, 0x1400, 0xF001, 0x3C00, 0x2800, 0xE401,
            0xA001, 0x6C00, 0x7800, 0xB401, 0x5000, 0x9C01, 0x8801, 0x4400
        };

        internal static ushort Compute(byte[] bytes, int offset, int count, ushort crc)
        {
            for (int i = offset; i < offset + count; i++)
            {
                ushort tmp = Table[crc & 0xF];
                crc = (ushort)((crc >> 4) & 0x0FFF);
                crc = (ushort)(crc ^ tmp ^ Table[bytes[i] & 0xF]);
                tmp = Table[crc & 0xF];
                crc = (ushort)((crc >> 4) & 0x0FFF);
                crc = (ushort)(crc ^ tmp ^ Table[(bytes[i] >> 4) & 0xF]);
            }
            return crc;
        }
    }
}
