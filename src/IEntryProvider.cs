/// <summary>
/// Hands out an IDataSource through its single GetState method.
/// </summary>
internal interface IEntryProvider
{
    IDataSource GetState();
}
