/*
 * Carries readings from the sensor services to their subscribers. Each reading kind has its own
 * delegate and event-argument class holding one display-data sample. Calibration has a class that
 * reports completion with a title and a message. The service interfaces declare their events with
 * these delegates, so a power subscriber receives BikePowerDisplayData without casting.
 */
using System;
using VelvaVo.Core.Sensors.DisplayData;

namespace VelvaVo.Core.Sensors
{
    public delegate void PowerDataEventHandler(object sender, PowerDataEventArgs e);
    public delegate void CadenceDataEventHandler(object sender, CadenceDataEventArgs e);
    public delegate void SpeedDataEventHandler(object sender, SpeedDataEventArgs e);
    public delegate void HeartRateDataEventHandler(object sender, HeartRateDataEventArgs e);
    public delegate void CalibrationEventHandler(object sender, CalibrationDataEventArgs e);

    /// <summary>
    /// Each argument is set once in the constructor, and the private setter keeps a handler from
    /// replacing the sample that later handlers of the same event read.
    /// </summary>
    public sealed class PowerDataEventArgs : EventArgs
    {
        public PowerDataEventArgs(BikePowerDisplayData powerData) { PowerData = powerData; }
        public BikePowerDisplayData PowerData { get; private set; }
    }

    public sealed class CadenceDataEventArgs : EventArgs
    {
        public CadenceDataEventArgs(BikeCadenceDisplayData cadenceData) { CadenceData = cadenceData; }
        public BikeCadenceDisplayData CadenceData { get; private set; }
    }

    public sealed class SpeedDataEventArgs : EventArgs
    {
        public SpeedDataEventArgs(BikeSpeedDisplayData speedData) { SpeedData = speedData; }
        public BikeSpeedDisplayData SpeedData { get; private set; }
    }

    public sealed class HeartRateDataEventArgs : EventArgs
    {
        public HeartRateDataEventArgs(HeartRateDisplayData heartRateData) { HeartRateData = heartRateData; }
        public HeartRateDisplayData HeartRateData { get; private set; }
    }

    public sealed class CalibrationDataEventArgs : EventArgs
    {
        /// <summary>
        /// The three values are stored as given, and nothing checks Title or Message for null.
        /// </summary>
        public CalibrationDataEventArgs(bool isComplete, string title, string message)
        {
            IsComplete = isComplete;
            Title = title;
            Message = message;
        }

        public bool IsComplete { get; private set; }
        public string Title { get; private set; }
        public string Message { get; private set; }
    }
}
