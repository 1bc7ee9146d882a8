using System;
using System.Collections.Generic;
using System.Linq;

namespace VelvaVo.Core.Sensors.DisplayData
{
    /// <summary>
    /// One timed sample of a ride. MainValue is the sample's own quantity (watts for power, rpm for
    /// cadence, mph for speed, ...), so statistics can be taken over any sample type.
    /// </summary>
    public class DisplayDataBase
    {
        public double ElapsedMinutes { get; set; }

        public double ElapsedSeconds
        {
            get { return ElapsedMinutes * 60.0; }
        }

        public DateTime TimeReceived { get; set; }

        public virtual double MainValue { get; set; }

        /// <summary>
        /// A shallow copy of this sample.
        /// </summary>
        internal DisplayDataBase Copy()
        {
            return (DisplayDataBase)MemberwiseClone();
        }

        /// <summary>
        /// Sets this sample's values to the averages of the given samples of the same type.
        /// </summary>
        internal virtual void AverageOf(IList<DisplayDataBase> samples)
        {
            MainValue = samples.Average(s => s.MainValue);
        }
    }

    public sealed class BikePowerDisplayData : DisplayDataBase
    {
        public BikePowerDisplayData()
        {
        }

        public BikePowerDisplayData(double power, double elapsedMinutes)
        {
            Power = power;
            ElapsedMinutes = elapsedMinutes;
        }

        public double Power { get; set; }

        public bool IsNewPowerData { get; set; }

        public override double MainValue
        {
            get { return Power; }
            set { Power = value; }
        }

        public BikePowerDisplayData DeepClone()
        {
            return (BikePowerDisplayData)Copy();
        }
    }

    public sealed class BikeCadenceDisplayData : DisplayDataBase
    {
        public double Cadence { get; set; }

        public bool IsNewCadenceData { get; set; }

        public override double MainValue
        {
            get { return Cadence; }
            set { Cadence = value; }
        }

        public BikeCadenceDisplayData DeepClone()
        {
            return (BikeCadenceDisplayData)Copy();
        }
    }

    public sealed class BikeSpeedDisplayData : DisplayDataBase
    {
        public const double MphToKmh = 1.609344;

        /// <summary>
        /// Speed is kept in miles per hour.
        /// </summary>
        public double SpeedMph { get; set; }

        /// <summary>
        /// The speed in the units the rider chose: km/h when the settings are metric, else mph.
        /// </summary>
        public double SpeedUserUnits
        {
            get { return VelvaVo.Properties.Settings.Default.IsMetric ? SpeedMph * MphToKmh : SpeedMph; }
        }

        public bool IsNewSpeedData { get; set; }

        public override double MainValue
        {
            get { return SpeedMph; }
            set { SpeedMph = value; }
        }

        public BikeSpeedDisplayData DeepClone()
        {
            return (BikeSpeedDisplayData)Copy();
        }
    }

    public sealed class HeartRateDisplayData : DisplayDataBase
    {
        public double ComputedHeartRate { get; set; }

        /// <summary>
        /// The heart rate taken from the time between the last two beats.
        /// </summary>
        public double RrHeartRate { get; set; }

        public override double MainValue
        {
            get { return ComputedHeartRate; }
            set { ComputedHeartRate = value; }
        }

        internal override void AverageOf(IList<DisplayDataBase> samples)
        {
            ComputedHeartRate = samples.Cast<HeartRateDisplayData>().Average(s => s.ComputedHeartRate);
            RrHeartRate = samples.Cast<HeartRateDisplayData>().Average(s => s.RrHeartRate);
        }

        public HeartRateDisplayData DeepClone()
        {
            return (HeartRateDisplayData)Copy();
        }
    }

    public sealed class MuscleOxygenDisplayData : DisplayDataBase
    {
        public double SaturatedHemoglobinPercentage { get; set; }

        public double TotalHemoglobinConcentration { get; set; }

        public bool IsNewMuscleOxygenData { get; set; }

        public override double MainValue
        {
            get { return SaturatedHemoglobinPercentage; }
            set { SaturatedHemoglobinPercentage = value; }
        }

        internal override void AverageOf(IList<DisplayDataBase> samples)
        {
            SaturatedHemoglobinPercentage = samples.Cast<MuscleOxygenDisplayData>().Average(s => s.SaturatedHemoglobinPercentage);
            TotalHemoglobinConcentration = samples.Cast<MuscleOxygenDisplayData>().Average(s => s.TotalHemoglobinConcentration);
        }

        public MuscleOxygenDisplayData DeepClone()
        {
            return (MuscleOxygenDisplayData)Copy();
        }
    }

    /// <summary>
    /// A point of a workout's target curve: the share of FTP asked for at ElapsedMinutes.
    /// </summary>
    public sealed class TargetValuesDisplayData : DisplayDataBase
    {
        public TargetValuesDisplayData()
        {
        }

        public TargetValuesDisplayData(double percentOfFtp, double elapsedMinutes, double minutesLeft, string description, uint intervalNumber)
        {
            PercentOfFtp = percentOfFtp;
            ElapsedMinutes = elapsedMinutes;
            MinutesLeft = minutesLeft;
            Description = description;
            IntervalIndex = intervalNumber;
        }

        public double PercentOfFtp { get; set; }

        public double MinutesLeft { get; set; }

        public string Description { get; set; }

        public uint IntervalIndex { get; set; }

        public override double MainValue
        {
            get { return PercentOfFtp; }
            set { PercentOfFtp = value; }
        }
    }

    /// <summary>
    /// The target power in watts at ElapsedMinutes.
    /// </summary>
    public sealed class TargetPowerDisplayData : DisplayDataBase
    {
        public double TargetPower { get; set; }

        public override double MainValue
        {
            get { return TargetPower; }
            set { TargetPower = value; }
        }
    }

    /// <summary>
    /// The readings one bike sensor page gives.
    /// </summary>
    public sealed class BikeDisplayData
    {
        private BikePowerDisplayData powerData = new BikePowerDisplayData();

        public BikePowerDisplayData PowerData
        {
            get { return powerData; }
            set { powerData = value; }
        }

        private BikeCadenceDisplayData cadenceData = new BikeCadenceDisplayData();

        public BikeCadenceDisplayData CadenceData
        {
            get { return cadenceData; }
            set { cadenceData = value; }
        }

        private BikeSpeedDisplayData speedData = new BikeSpeedDisplayData();

        public BikeSpeedDisplayData SpeedData
        {
            get { return speedData; }
            set { speedData = value; }
        }
    }
}
