/// <summary>
/// A struct, so changing Index on a copy leaves the original unchanged.
/// </summary>
internal struct PendingItem
{
    public PointerKind Item;
    public int Index;
}
