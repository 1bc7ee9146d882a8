/// <summary>
/// A struct, so changing Rank on a copy leaves the original unchanged.
/// </summary>
internal struct PendingItem
{
    public PointerKind Kind;
    public int Rank;
}
