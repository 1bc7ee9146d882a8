/// <summary>
/// Holds a 32-bit float node value and turns other numeric kinds into it in CopyFrom by switching
/// on the source Kind.
/// </summary>
internal sealed class SingleValue : ObjectNode
{
  public SingleValue()
  {
  }

  public float Number { get; set; }

  #region Overridden Properties
  public override object Value
  {
    get { return this.Number; }
    set { this.Number = System.Convert.ToSingle(value); }
  }

  public override ValueKind Kind { get { return ValueKind.Single; } }
  #endregion

  #region Overridden Methods
  public override ObjectNode CopyFrom(ObjectNode from)
  {
    this.MetaInfo = from.MetaInfo;

    switch (from.Kind)
    {
      case ValueKind.Single: this.Number = ((SingleValue)from).Number; break;
      case ValueKind.Byte: this.Number = ((ByteBox)from).ByteValue; break;
      case ValueKind.Int16: this.Number = ((Int16Box)from).Int16Value; break;
      // Int32 and wider integers convert implicitly but can lose precision, because float keeps 24
      // significant bits: 16777217 becomes 16777216.
      case ValueKind.Int32: this.Number = ((Int32Box)from).Int32Value; break;
      case ValueKind.Int64: this.Number = ((Int64Box)from).Int64Value; break;
      case ValueKind.SByte: this.Number = ((SByteBox)from).SByteValue; break;
      case ValueKind.UInt16: this.Number = ((UInt16Box)from).UInt16Value; break;
      case ValueKind.UInt32: this.Number = (float)((UInt32Value)from).Number; break;
      case ValueKind.UInt64: this.Number = (float)((UInt64Box)from).UInt64Value; break;
      // Narrowing a double rounds to the nearest float, and values beyond float's range become
      // infinity.
      case ValueKind.Double: this.Number = (float)((DoubleBox)from).DoubleValue; break;
      case ValueKind.Enum: this.Number = System.Convert.ToSingle((object)((EnumValue)from).Underlying); break;
      // This is an unboxing cast, so the object must be a boxed float; a boxed int or double
      // throws InvalidCastException.
      case ValueKind.Object: this.Number = (float)((ObjectBox)from).ObjectValue; break;
      default:
        throw new System.ArgumentOutOfRangeException();
    }

    return this;
  }

  public override ObjectNode Clone()
  {
    SingleValue result = new SingleValue();
    result.Number = this.Number;
    result.MetaInfo = this.MetaInfo;

    return result;
  }
  #endregion
}
