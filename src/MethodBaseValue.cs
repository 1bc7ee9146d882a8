/*
 * Holds a reflected method or constructor as a node value, copied and cloned by reference and
 * readable as a native entry point.
 */
using System;
using System.Reflection;

internal sealed class MethodBaseValue : ObjectNode
{
  public MethodBaseValue()
  {
  }

  public System.Reflection.MethodBase Method { get; set; }

  /// <summary>
  /// Reads the address through the method's runtime handle, so Method must be set before this is
  /// called.
  /// </summary>
  public IntPtr GetFunctionPointer()
  {
    return this.Method.MethodHandle.GetFunctionPointer();
  }

  #region Overridden Properties
  public override object Value
  {
    get { return this.Method; }
    // A value that is not a MethodBase throws InvalidCastException; null is stored as is.
    set { this.Method = (System.Reflection.MethodBase)value; }
  }

  public override ValueKind Kind { get { return ValueKind.MethodBase; } }
  #endregion

  #region Overridden Methods
  public override ObjectNode CopyFrom(ObjectNode from)
  {
    this.MetaInfo = from.MetaInfo;

    switch (from.Kind)
    {
      case ValueKind.MethodBase:
        this.Method = ((MethodBaseValue)from).Method;
        break;

      default:
        throw new System.ArgumentOutOfRangeException();
    }

    return this;
  }

  public override ObjectNode Clone()
  {
    MethodBaseValue result = new MethodBaseValue();
    result.Method = this.Method;
    result.MetaInfo = this.MetaInfo;

    return result;
  }
  #endregion
}
