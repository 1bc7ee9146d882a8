/// <summary>
/// Holds one UTF-16 char as a node value and turns other node kinds into it in CopyFrom, by
/// switching on the source Kind and casting to that source's concrete box type. Clone and CopyFrom
/// carry MetaInfo over along with the character.
/// </summary>
internal sealed class CharValue : ObjectNode
{
  public CharValue()
  {
  }

  public char Character { get; set; }

  #region Overridden Properties
  public override object Value
  {
    get { return this.Character; }
    // Setting goes through Convert.ToChar, so a string must be exactly one character long and a
    // bool throws InvalidCastException, although CopyFrom accepts a Boolean source.
    set { this.Character = System.Convert.ToChar(value); }
  }

  public override ValueKind Kind { get { return ValueKind.Char; } }
  #endregion

  #region Overridden Methods
  public override ObjectNode CopyFrom(ObjectNode from)
  {
    this.MetaInfo = from.MetaInfo;

    switch (from.Kind)
    {
      case ValueKind.Boolean: this.Character = (char)System.Convert.ToUInt16(((BooleanBox)from).BoolValue); break;
      case ValueKind.Int32: this.Character = (char)((Int32Box)from).Int32Value; break;
      // In an unchecked context the explicit cast keeps only the low 16 bits: an Int64 of 65601
      // yields 'A' (65601 - 65536 = 65).
      case ValueKind.Int64: this.Character = (char)((Int64Box)from).Int64Value; break;
      case ValueKind.Int16: this.Character = (char)((Int16Box)from).Int16Value; break;
      case ValueKind.UInt32: this.Character = (char)((UInt32Value)from).Number; break;
      case ValueKind.UInt64: this.Character = (char)((UInt64Box)from).UInt64Value; break;
      case ValueKind.UInt16: this.Character = (char)((UInt16Box)from).UInt16Value; break;
      case ValueKind.IntPtr: this.Character = (char)(int)(System.IntPtr)((IntPtrBox)from).NativeIntValue; break;
      case ValueKind.UIntPtr: this.Character = (char)(uint)(System.UIntPtr)((NativeUIntBox)from).NativeUIntValue; break;
      case ValueKind.Object: this.Character = System.Convert.ToChar(((ObjectBox)from).ObjectValue); break;
      case ValueKind.SByte: this.Character = (char)((SByteBox)from).SByteValue; break;
      case ValueKind.Byte: this.Character = (char)((ByteBox)from).ByteValue; break;
      case ValueKind.Char: this.Character = ((CharValue)from).Character; break;
      case ValueKind.Enum: this.Character = System.Convert.ToChar((object)((EnumValue)from).Underlying); break;
      default:
        throw new System.ArgumentOutOfRangeException();
    }

    return this;
  }

  public override ObjectNode Clone()
  {
    CharValue result = new CharValue();
    result.Character = this.Character;
    result.MetaInfo = this.MetaInfo;

    return result;
  }
  #endregion
}
