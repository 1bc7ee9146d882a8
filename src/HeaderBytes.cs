/// <summary>
/// Holds four named byte constants as static readonly fields.
/// </summary>
public static class HeaderBytes
{
    public static readonly byte ValueZero = 0;
    public static readonly byte ValueOne = 1;
    public static readonly byte ValueFive = 5;
    public static readonly byte ValueOneSixtyFive = 165;
}
