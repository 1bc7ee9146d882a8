/*
 * Wraps a non-null System.Enum so that Underlying always has a runtime enum type. CopyFrom and the
 * Value setter use that current type to turn numbers, objects or text into a value of the same
 * enum. Copying from another EnumValue takes over that node's enum, type included.
 */
using System;

internal sealed class EnumValue : ObjectNode
{
  /// <summary>
  /// Both the constructor and the Underlying setter keep this non-null, so Value and CopyFrom can
  /// call GetType on it without a check.
  /// </summary>
  private System.Enum underlying;

  public EnumValue(System.Enum value)
  {
    if (value == null)
    {
      throw new System.ArgumentException();
    }

    this.Underlying = value;
  }

  public System.Enum Underlying
  {
    get { return this.underlying; }
    set
    {
      if (value == null)
      {
        throw new System.ArgumentException();
      }

      this.underlying = value;
    }
  }

  #region Overridden Properties
  public override object Value
  {
    get { return this.Underlying; }
    // The new value is rendered as text and parsed against the current enum type, so a member name
    // and a number such as 2 are both accepted; value must not be null.
    set { this.Underlying = (System.Enum)System.Enum.Parse(this.Underlying.GetType(), value.ToString()); }
  }

  public override ValueKind Kind { get { return ValueKind.Enum; } }
  #endregion

  #region Overridden Methods
  public override ObjectNode CopyFrom(ObjectNode from)
  {
    this.MetaInfo = from.MetaInfo;

    switch (from.Kind)
    {
      case ValueKind.Enum:
        // Only this case can change the enum type; every other case keeps the current one.
        this.Underlying = ((EnumValue)from).Underlying;
        break;

      case ValueKind.Int16:
        // Enum.ToObject keeps the target type and does not need a defined member, so 7 in a
        // three-member enum still becomes a value of that type.
        this.Underlying = (System.Enum)System.Enum.ToObject(this.Underlying.GetType(), ((Int16Box)from).Int16Value);
        break;

      case ValueKind.Int32:
        this.Underlying = (System.Enum)System.Enum.ToObject(this.Underlying.GetType(), ((Int32Box)from).Int32Value);
        break;

      case ValueKind.Int64:
        this.Underlying = (System.Enum)System.Enum.ToObject(this.Underlying.GetType(), ((Int64Box)from).Int64Value);
        break;

      case ValueKind.UInt16:
        this.Underlying = (System.Enum)System.Enum.ToObject(this.Underlying.GetType(), ((UInt16Box)from).UInt16Value);
        break;

      case ValueKind.UInt32:
        this.Underlying = (System.Enum)System.Enum.ToObject(this.Underlying.GetType(), ((UInt32Value)from).Number);
        break;

      case ValueKind.UInt64:
        this.Underlying = (System.Enum)System.Enum.ToObject(this.Underlying.GetType(), ((UInt64Box)from).UInt64Value);
        break;

      case ValueKind.SByte:
        this.Underlying = (System.Enum)System.Enum.ToObject(this.Underlying.GetType(), ((SByteBox)from).SByteValue);
        break;

      case ValueKind.Byte:
        this.Underlying = (System.Enum)System.Enum.ToObject(this.Underlying.GetType(), ((ByteBox)from).ByteValue);
        break;

      case ValueKind.Object:
        // Enum.ToObject needs a boxed integral or enum value here and throws ArgumentException for
        // other objects.
        this.Underlying = (System.Enum)System.Enum.ToObject(this.Underlying.GetType(), ((ObjectBox)from).ObjectValue);
        break;

      default:
        throw new System.ArgumentOutOfRangeException();
    }

    return this;
  }

  public override ObjectNode Clone()
  {
    EnumValue result = new EnumValue(this.Underlying);
    result.MetaInfo = this.MetaInfo;

    return result;
  }
  #endregion
}
