/// <summary>
/// Pairs a changeable revision number with a fixed record handle; equality, hashing and ToString
/// use only the number, so revisions with different sources are equal when their numbers match.
/// </summary>
internal sealed class Revision
{
    private readonly RecordHandle _source;
    private int _number;

    public Revision(int number, RecordHandle source)
    {
        _number = number;
        _source = source;
    }

    public RecordHandle Source => _source;

    public int Number
    {
        get { return _number; }
        // Setting this changes GetHashCode, so don't renumber a revision while it is a key in a
        // hash-based collection.
        set { _number = value; }
    }

    public override bool Equals(object obj)
    {
        return (obj is Revision && HasSameNumber((Revision)obj));
    }

    public bool HasSameNumber(Revision obj)
    {
        return !ReferenceEquals(obj, null) && obj._number == _number;
    }

    public static bool operator ==(Revision c, Revision d)
    {
        // A null left side equals only null; a null right side makes HasSameNumber return false.
        if (ReferenceEquals(c, null))
            return ReferenceEquals(d, null);
        return c.HasSameNumber(d);
    }

    public static bool operator !=(Revision c, Revision d)
    {
        return !(c == d);
    }

    public override int GetHashCode()
    {
        return _number.GetHashCode();
    }

    public override string ToString()
    {
        return _number.ToString();
    }
}
