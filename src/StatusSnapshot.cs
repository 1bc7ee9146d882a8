/// <summary>
/// Holds a number and an enabled flag, both freely settable.
/// </summary>
internal sealed class StatusSnapshot
{
    public int Number { get; set; }

    public bool Enabled { get; set; }
}
