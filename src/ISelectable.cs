/// <summary>
/// Public contract for a read-write selection flag on any implementing object.
/// </summary>
public interface ISelectable
{
    bool IsSelected { get; set; }
}
