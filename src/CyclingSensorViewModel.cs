/*
 * Holds one cycling sensor's latest readings for display. Most readings are plain public fields
 * that raise no change notification, while Power, Cadence, CumulativeOperatingTime and
 * SerialNumber call OnPropertyChanged from ViewModelBase when set.
 */
using System;
using VelvaVo.Core.Sensors.DisplayData;
using VelvaVo.Core.ViewModels;

public sealed class CyclingSensorViewModel : ViewModelBase
{
    public byte channelId;
    public byte instantaneousCadence;
    public int wheelPeriod;
    public int wheelAccumulatedTorque;
    public int crankPeriod;
    public int crankAccumulatedTorque;
    public byte gearIndex;
    public int averageSpeed;
    public int speed;
    public int distance;
    public int heartRate;
    public int calories;
    public DateTime timestamp;
    public byte? wheelTorqueEventCount = null;
    public byte? crankTorqueEventCount = null;
    public byte? powerEventCount = null;

    private byte _cadence;

    private int _power;

    private int _cumulativeOperatingTime;

    private int serialNumber;

    public CyclingSensorViewModel()
    {
    }

    public int Power
    {
        get
        {
            return _power;
        }
        set
        {
            if (value != _power)
            {
                _power = value;
                OnPropertyChanged("Power");
            }
        }
    }

    public byte Cadence
    {
        get
        {
            return _cadence;
        }
        set
        {
            if (value != _cadence)
            {
                // A cadence of 255 is stored and reported as 0. The comparison above uses the raw
                // value, so 255 gets past it even when 0 is already stored.
                if (value == 255)
                {
                    value = 0;
                }
                _cadence = value;
                OnPropertyChanged("Cadence");
            }
        }
    }

    public int CumulativeOperatingTime
    {
        get
        {
            return _cumulativeOperatingTime;
        }
        set
        {
            // Unlike Power and Cadence, this notifies on every set, even when the value is
            // unchanged. It also notifies OperatingTimeString because that text is derived from
            // this field.
            _cumulativeOperatingTime = value;
            OnPropertyChanged("CumulativeOperatingTime");
            OnPropertyChanged("OperatingTimeString");
        }
    }

    public string OperatingTimeString
    {
        get
        {
            // The stored count is doubled to get seconds. For example, 45000 gives 90000 seconds,
            // which is 25 hours and is shown as "1 Days 1.0 Hours".
            TimeSpan span = new TimeSpan(0, 0, 0, _cumulativeOperatingTime * 2, 0);
            // Subtracting the whole days leaves only the hours past the last full day, keeping the
            // fraction for the one-decimal format.
            var hoursDouble = span.TotalHours - span.Days * 24.0;

            return Convert.ToString(span.Days + " Days " + string.Format("{0:0.0}", hoursDouble) + " Hours");
        }
    }

    public int SerialNumber
    {
        get
        {
            return serialNumber;
        }
        set
        {
            serialNumber = value;
            OnPropertyChanged("SerialNumber");
        }

    }

}
