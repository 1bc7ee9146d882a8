/*
 * Holds one reading of cadence and speed event times, revolution counts, and a timestamp.
 */
using System;

public struct Sample
{
    public int CadenceEventTime;
    public int CrankRevolutions;
    public int SpeedEventTime;
    public int WheelRevolutions;
    public DateTime Timestamp;
}
