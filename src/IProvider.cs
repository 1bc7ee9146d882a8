/// <summary>
/// Typed variant whose GetState hides the base method and returns IValueHolder&lt;T&gt; instead.
/// </summary>
internal interface IProvider<T> : IEntryProvider
{
    new IValueHolder<T> GetState();
}
