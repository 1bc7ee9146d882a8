using System;

/// <summary>
/// A plain holder whose setters neither validate nor raise change notifications.
/// </summary>
sealed class ValueBinding
{
    private ValueKind2 kind;
    private int index;
    private BindingTarget target;

    public ValueKind2 Kind
    {
        get { return kind; }
        set { kind = value; }
    }

    public int Index
    {
        get { return index; }
        set { index = value; }
    }

    public BindingTarget Target
    {
        get { return target; }
        set { target = value; }
    }
}
