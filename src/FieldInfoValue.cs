/*
 * Pairs a reflected field with an object, copying only from another node of the same kind.
 */
using System.Reflection;

internal sealed class FieldInfoValue : FieldValueBase
{
  public FieldInfoValue()
  {
  }

  public object Instance { get; set; }
  public System.Reflection.FieldInfo Field { get; set; }

  #region Overridden Properties
  public override ValueKind Kind { get { return ValueKind.FieldInfo; } }
  #endregion

  #region Overridden Methods
  /// <summary>
  /// Both references are shared with the source, not duplicated; any other kind throws
  /// ArgumentOutOfRangeException.
  /// </summary>
  public override ObjectNode CopyFrom(ObjectNode from)
  {
    this.MetaInfo = from.MetaInfo;

    switch (from.Kind)
    {
      case ValueKind.FieldInfo:
        this.Instance = ((FieldInfoValue)from).Instance;
        this.Field = ((FieldInfoValue)from).Field;
        break;

      default:
        throw new System.ArgumentOutOfRangeException();
    }

    return this;
  }

  /// <summary>
  /// The clone points at the same Instance and FieldInfo objects as this node.
  /// </summary>
  public override ObjectNode Clone()
  {
    FieldInfoValue result = new FieldInfoValue();
    result.Instance = this.Instance;
    result.Field = this.Field;
    result.MetaInfo = this.MetaInfo;

    return result;
  }
  #endregion
}
