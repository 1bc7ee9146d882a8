/*
 * A plain mutable holder for a BindingKind, an integer Index and a BindingTarget; each property
 * only gets and sets its field.
 */
using System;

sealed class ValueBinding
{
    private BindingKind kind;
    private int index;
    private BindingTarget target;

    public BindingKind Kind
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
