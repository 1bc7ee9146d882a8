using System;

/// <summary>
/// The data of an ItemEventHandler call.
/// </summary>
public class ItemEventArgs : EventArgs
{
}
