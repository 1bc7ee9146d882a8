/// <summary>
/// The record a Revision belongs to.
/// </summary>
internal sealed class RecordHandle
{
}
