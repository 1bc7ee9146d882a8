/// <summary>
/// Combines IRefreshable and IDataSource with a typed read-only Value property.
/// </summary>
internal interface IValueHolder<T> : IRefreshable, IDataSource
{
    T Value { get; }
}
