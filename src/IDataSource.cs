/// <summary>
/// Exposes a validity check, a payload object and a reset operation.
/// </summary>
internal interface IDataSource
{
    bool Validate();

    object Payload { get; }

    void Reset();
}
