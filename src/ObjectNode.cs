/// <summary>
/// A typed value holder: Kind names what it holds, CopyFrom converts another holder's value into
/// this one, Clone copies it. MetaInfo travels with the value.
/// </summary>
internal abstract class ObjectNode
{
  public object MetaInfo { get; set; }

  public abstract object Value { get; set; }

  public abstract ValueKind Kind { get; }

  public abstract ObjectNode CopyFrom(ObjectNode from);

  public abstract ObjectNode Clone();
}

internal enum ValueKind
{
  Boolean,
  SByte,
  Byte,
  Char,
  Int16,
  UInt16,
  Int32,
  UInt32,
  Int64,
  UInt64,
  Single,
  Double,
  IntPtr,
  UIntPtr,
  String,
  Enum,
  Object,
  ValueType,
  FieldInfo,
  MethodBase,
}

/// <summary>
/// Base of the holders that stand for a storage location rather than a value of their own.
/// </summary>
internal abstract class FieldValueBase : ObjectNode
{
  public override object Value { get; set; }
}
