using System;
using Visiblox.Charts;

/// <summary>
/// A point of a target power line: watts at an elapsed time in minutes.
/// </summary>
public sealed class TargetPowerPoint : IDataPoint
{
    public TargetPowerPoint(double elapsedMinutes, double watts)
    {
        X = elapsedMinutes;
        Y = watts;
    }

    public IComparable X { get; private set; }

    public IComparable Y { get; private set; }
}
