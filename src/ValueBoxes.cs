/*
 * Wraps one primitive or object value as an ObjectNode, with one sealed box per kind. Writes
 * through Value convert any input to the box's type, so a box can be filled from a value of
 * another kind. CopyFrom relies on that same setter to copy between boxes. Each concrete box only
 * adds a typed read of the stored field and the ValueKind it reports.
 */
using System.Globalization;

/// <summary>
/// A holder of one primitive value. Setting Value converts the given object to T; CopyFrom takes
/// the other holder's Value the same way.
/// </summary>
internal abstract class ValueBox<T> : ObjectNode
{
  /// <summary>
  /// Holds default(T) until Value is first set: false or 0 for the value boxes, and null in
  /// ObjectBox.
  /// </summary>
  protected T Stored;

  public override object Value
  {
    get { return this.Stored; }
    // An input already of type T is kept as is. Anything else goes through Convert.ChangeType with
    // the invariant culture, so the string "1.5" gives 1.5 in a DoubleBox whatever the machine's
    // locale. A long too large for an Int32Box throws OverflowException instead of wrapping.
    set { this.Stored = value is T ? (T)value : (T)System.Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture); }
  }

  public override ObjectNode CopyFrom(ObjectNode from)
  {
    // MetaInfo is taken first, then the value goes through the converting setter, so copying an
    // Int64Box that holds 7 into an Int32Box stores the int 7; the box itself is returned.
    this.MetaInfo = from.MetaInfo;
    this.Value = from.Value;
    return this;
  }

  public override ObjectNode Clone()
  {
    // MemberwiseClone copies fields shallowly: numeric boxes get their own value, but an ObjectBox
    // clone points at the same stored object.
    return (ObjectNode)this.MemberwiseClone();
  }
}

internal sealed class BooleanBox : ValueBox<bool>
{
  public bool BoolValue { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.Boolean; } }
}

internal sealed class SByteBox : ValueBox<sbyte>
{
  public sbyte SByteValue { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.SByte; } }
}

internal sealed class ByteBox : ValueBox<byte>
{
  public byte ByteValue { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.Byte; } }
}

internal sealed class Int16Box : ValueBox<short>
{
  public short Int16Value { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.Int16; } }
}

internal sealed class UInt16Box : ValueBox<ushort>
{
  public ushort UInt16Value { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.UInt16; } }
}

internal sealed class Int32Box : ValueBox<int>
{
  public int Int32Value { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.Int32; } }
}

internal sealed class Int64Box : ValueBox<long>
{
  public long Int64Value { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.Int64; } }
}

internal sealed class UInt64Box : ValueBox<ulong>
{
  public ulong UInt64Value { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.UInt64; } }
}

internal sealed class DoubleBox : ValueBox<double>
{
  public double DoubleValue { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.Double; } }
}

internal sealed class IntPtrBox : ValueBox<System.IntPtr>
{
  public System.IntPtr NativeIntValue { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.IntPtr; } }
}

internal sealed class NativeUIntBox : ValueBox<System.UIntPtr>
{
  public System.UIntPtr NativeUIntValue { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.UIntPtr; } }
}

internal sealed class ObjectBox : ValueBox<object>
{
  public object ObjectValue { get { return Stored; } }
  public override ValueKind Kind { get { return ValueKind.Object; } }
}
