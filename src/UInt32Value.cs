/// <summary>
/// Holds an unsigned 32-bit node value. The Value setter and CopyFrom both turn other numeric kinds
/// into it, mostly with explicit casts that wrap or truncate rather than throw.
/// </summary>
internal sealed class UInt32Value : ObjectNode
{
  public UInt32Value()
  {
  }

  public uint Number { get; set; }

  #region Overridden Properties
  public override object Value
  {
    get { return this.Number; }
    set
    {
      // These types are cast instead of being passed to Convert.ToUInt32, which throws for
      // negatives and rounds fractions. In an unchecked context int -1 gives 4294967295 and 2.7f
      // gives 2, where Convert would throw or give 3.
      if (value is short) { this.Number = (uint)(short)value; return; }
      if (value is int) { this.Number = (uint)(int)value; return; }
      if (value is long) { this.Number = (uint)(long)value; return; }
      if (value is ulong) { this.Number = (uint)(ulong)value; return; }
      if (value is float) { this.Number = (uint)(float)value; return; }
      if (value is double) { this.Number = (uint)(double)value; return; }

      // Every other type, such as byte, bool or string, goes through Convert, so a string must
      // parse as a number in the uint range.
      this.Number = System.Convert.ToUInt32(value);
    }
  }

  public override ValueKind Kind { get { return ValueKind.UInt32; } }
  #endregion

  #region Overridden Methods
  public override ObjectNode CopyFrom(ObjectNode from)
  {
    this.MetaInfo = from.MetaInfo;

    switch (from.Kind)
    {
      // true becomes 1 and false becomes 0.
      case ValueKind.Boolean: this.Number = System.Convert.ToByte(((BooleanBox)from).BoolValue); break;
      case ValueKind.Byte: this.Number = ((ByteBox)from).ByteValue; break;
      case ValueKind.Int16: this.Number = (uint)((Int16Box)from).Int16Value; break;
      case ValueKind.Int32: this.Number = (uint)((Int32Box)from).Int32Value; break;
      case ValueKind.SByte: this.Number = (uint)((SByteBox)from).SByteValue; break;
      case ValueKind.UInt16: this.Number = ((UInt16Box)from).UInt16Value; break;
      case ValueKind.UInt32: this.Number = ((UInt32Value)from).Number; break;
      // In an unchecked context the cast keeps the low 32 bits: 4294967297 becomes 1.
      case ValueKind.Int64: this.Number = (uint)((Int64Box)from).Int64Value; break;
      case ValueKind.UInt64: this.Number = (uint)((UInt64Box)from).UInt64Value; break;
      // Enum and Object sources go through Convert and, unlike the casts around them, throw
      // OverflowException for values outside the uint range.
      case ValueKind.Enum: this.Number = System.Convert.ToUInt32((object)((EnumValue)from).Underlying); break;
      case ValueKind.Object: this.Number = System.Convert.ToUInt32(((ObjectBox)from).ObjectValue); break;
      case ValueKind.IntPtr: this.Number = (uint)(int)(System.IntPtr)((IntPtrBox)from).NativeIntValue; break;
      case ValueKind.UIntPtr: this.Number = (uint)(System.UIntPtr)((NativeUIntBox)from).NativeUIntValue; break;
      case ValueKind.Single: this.Number = (uint)((SingleValue)from).Number; break;
      case ValueKind.Double: this.Number = (uint)((DoubleBox)from).DoubleValue; break;
      default:
        throw new System.ArgumentOutOfRangeException();
    }

    return this;
  }

  public override ObjectNode Clone()
  {
    UInt32Value result = new UInt32Value();
    result.Number = this.Number;
    result.MetaInfo = this.MetaInfo;

    return result;
  }
  #endregion
}
