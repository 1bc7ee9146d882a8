/// <summary>
/// Holds either null or a boxed value type under the ValueType kind. The constructor and the
/// Instance setter both reject any reference-type object. CopyFrom either overwrites the fields of
/// the existing box in place or replaces the stored object.
/// </summary>
internal sealed class ObjectValue : ObjectNode
{
  private object instance;

  public ObjectValue(object value)
  {
    if (value != null &&
        !(value is System.ValueType))
    {
      throw new System.ArgumentException();
    }

    this.Instance = value;
  }

  public object Instance
  {
    get { return this.instance; }
    set
    {
      if (value != null &&
          !(value is System.ValueType))
      {
        throw new System.ArgumentException();
      }
      this.instance = value;
    }
  }

  #region Overridden Properties
  public override object Value
  {
    get { return this.Instance; }
    set { this.Instance = value; }
  }
  public override ValueKind Kind { get { return ValueKind.ValueType; } }
  #endregion

  #region Overridden Methods
  public override ObjectNode CopyFrom(ObjectNode from)
  {
    this.MetaInfo = from.MetaInfo;

    switch (from.Kind)
    {
      case ValueKind.ValueType:
        if (this.Instance != null)
        {
          object fromTmp = ((ObjectValue)from).Instance;
          System.Type objType = this.Instance.GetType();

          // A struct type is assignable only from itself, so this path runs when both sides hold
          // the same non-primitive, non-enum struct type. SetValue then writes into the existing
          // box, and other holders of that box see the new field values rather than a new object.
          if (fromTmp != null && !objType.IsPrimitive && !objType.IsEnum && objType.IsAssignableFrom(fromTmp.GetType()))
          {
            var fields = objType.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.SetField);
            foreach (var field in fields)
            {
              field.SetValue(this.Instance, field.GetValue(fromTmp));
            }
          }
          else
          {
            this.Instance = fromTmp;
          }
        }
        else
        {
          this.Instance = ((ObjectValue)from).Instance;
        }
        break;

      case ValueKind.Object:
        this.Instance = ((ObjectBox)from).ObjectValue;
        break;

      default:
        // Any other kind is read through its Value; a reference-type result makes the Instance
        // setter throw ArgumentException.
        this.Instance = from.Value;
        break;
    }

    return this;
  }

  public override ObjectNode Clone()
  {
    ObjectValue result = new ObjectValue(this.Instance);
    result.MetaInfo = this.MetaInfo;

    return result;
  }
  #endregion
}
