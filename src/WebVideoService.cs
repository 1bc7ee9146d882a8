/// <summary>
/// A web video site a ride can show beside the charts.
/// </summary>
public sealed class WebVideoService
{
    public string Name { get; set; }

    public override string ToString()
    {
        return Name;
    }
}
