/// <summary>
/// Declares a single parameterless Refresh operation that implementers must provide.
/// </summary>
internal interface IRefreshable
{
    void Refresh();
}
