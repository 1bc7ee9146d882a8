/*
 * Holds one heart rate monitor's readings and device details for display. Three properties,
 * ComputedHeartRate, CumulativeOperatingTime and SerialNumber, store into backing fields and raise
 * OnPropertyChanged from ViewModelBase. The others are plain auto-properties that raise no
 * notification. OperatingTimeString is derived from the operating time field on each read.
 */
using VelvaVo.Core.ViewModels;
using VelvaVo.Core.Sensors.DisplayData;
using System;

/// <summary>
/// View model holding a heart rate monitor's data.
/// </summary>
public sealed class HeartRateMonitorViewModel : ViewModelBase
{
    public HeartRateMonitorViewModel()
    {

    }

    private int _computedHeartRate;

    public int HeartBeatEventTime { get; set; }
    public int PreviousHeartBeatEventTime { get; set; }
    public int HeartBeatCount { get; set; }
    public int ComputedHeartRate
    {
        get { return _computedHeartRate; }
        set 
        { 
            _computedHeartRate = value;
            OnPropertyChanged(StringResources.DecodeString(-2144482826));
        }
    }

    public int ManufacturerId { get; set; }
    public int HardwareVersion { get; set; }
    public int SoftwareVersion { get; set; }
    public int ModelNumber { get; set; }

    private int _cumulativeOperatingTime;
    public int CumulativeOperatingTime
    {
        get { return _cumulativeOperatingTime; }
        set
        {
            _cumulativeOperatingTime = value;
            // Two change notifications fire for one set, each named by its own resource string.
            OnPropertyChanged(StringResources.DecodeString(-2144483060));
            OnPropertyChanged(StringResources.DecodeString(-2144483026));
        }
    }

    public string OperatingTimeString
    {
        get
        {
            // The stored count is doubled to get seconds. For 45900 the span is 91800 seconds,
            // which is 1 day and 1.5 hours.
            var timeSpan = new TimeSpan(0, 0, 0, _cumulativeOperatingTime * 2);
            // TotalHours keeps the fraction, so in the example 25.5 minus 24 leaves 1.5 for the
            // format string.
            var remainingHours = timeSpan.TotalHours - (timeSpan.Days * 24);
            return Convert.ToString(timeSpan.Days + StringResources.DecodeString(-2144482876) + string.Format(StringResources.DecodeString(-2144499706), remainingHours) + StringResources.DecodeString(-2144482858));
        }
    }

    private int serialNumber;
    public int SerialNumber
    {
        get { return serialNumber; }
        set
        {
            serialNumber = value;
            OnPropertyChanged(StringResources.DecodeString(-2144482845));
        }
    }
    public DateTime TimeReceived { get; set; }
}
