/// <summary>
/// Holds a string node value that can be copied only from another string node or from an object
/// node that holds a string.
/// </summary>
internal sealed class StringValue : ObjectNode
{
  public StringValue()
  {
  }

  public string Text { get; set; }

  #region Overridden Properties
  public override object Value
  {
    get { return this.Text; }
    set { this.Text = (string)value; }
  }

  public override ValueKind Kind { get { return ValueKind.String; } }
  #endregion

  #region Overridden Methods
  public override ObjectNode CopyFrom(ObjectNode from)
  {
    this.MetaInfo = from.MetaInfo;

    switch (from.Kind)
    {
      case ValueKind.String:
        this.Text = ((StringValue)from).Text;
        break;

      case ValueKind.Object:
        // The cast lets null through but throws InvalidCastException for any non-string object;
        // the Value setter works the same way.
        this.Text = (string)((ObjectBox)from).ObjectValue;
        break;

      default:
        throw new System.ArgumentOutOfRangeException();
    }
    return this;
  }

  public override ObjectNode Clone()
  {
    StringValue result = new StringValue();
    result.Text = this.Text;
    result.MetaInfo = this.MetaInfo;

    return result;
  }
  #endregion
}
