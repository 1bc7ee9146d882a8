using System;

/// <summary>
/// Mutable struct; by default every int field is zero and Timestamp is DateTime.MinValue.
/// </summary>
public struct Sample
{
    public int Primary;
    public int Secondary;
    public int Tertiary;
    public int Quaternary;
    public DateTime Timestamp;
}
