using VelvaVo.Core.Sensors.DisplayData;
using System;

public struct ZoomSetting : IComparable
{
    /// <summary>
    /// Zoom scale; settings sort by it in descending order.
    /// </summary>
    public Double ZoomScale { get; set; }
    /// <summary>
    /// Sample rate.
    /// </summary>
    public int SampleRate { get; set; }

    public int CompareTo(Object obj)
    {
        if (!(obj is ZoomSetting))
        {
            return 1;
        }

        // Comparing the other scale to this one sorts descending: scales 1, 4, 2 sort as 4, 2, 1.
        return ((ZoomSetting)obj).ZoomScale.CompareTo(ZoomScale);
    }
}
