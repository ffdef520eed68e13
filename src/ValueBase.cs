using System;

/// <summary>
/// Base of the setting values. Its subclasses name each concept one of two ways (GetKind or GetValueKind,
/// CopyFrom or Merge, Content or GetValue), so each name forwards to the other and a subclass overrides
/// one of each pair it answers; merges across the two families then see the same kind and value.
/// GetData/SetData, GetTag/SetTag and No are three names for the one datum a copy takes first.
/// </summary>
internal abstract class ValueBase
{
    private object data;

    public object No
    {
        get
        {
            return data;
        }
        set
        {
            data = value;
        }
    }

    public object GetData()
    {
        return data;
    }

    public void SetData(object value)
    {
        data = value;
    }

    public object GetTag()
    {
        return data;
    }

    public void SetTag(object value)
    {
        data = value;
    }

    /// <summary>
    /// Same as GetValueKind.
    /// </summary>
    public virtual ValueKind GetKind()
    {
        return GetValueKind();
    }

    /// <summary>
    /// Same as GetKind.
    /// </summary>
    public virtual ValueKind GetValueKind()
    {
        return GetKind();
    }

    /// <summary>
    /// Same as Merge: copies source into this object and returns this.
    /// </summary>
    public virtual ValueBase CopyFrom(ValueBase source)
    {
        return Merge(source);
    }

    /// <summary>
    /// Same as CopyFrom.
    /// </summary>
    public virtual ValueBase Merge(ValueBase other)
    {
        return CopyFrom(other);
    }

    /// <summary>
    /// Same as GetValue: the held value, boxed.
    /// </summary>
    public virtual object Content()
    {
        return GetValue();
    }

    /// <summary>
    /// Same as Content.
    /// </summary>
    public virtual object GetValue()
    {
        return Content();
    }

    /// <summary>
    /// Sets the held value; subclasses that can take one override this.
    /// </summary>
    public virtual void SetValue(object value)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// A shallow copy: the same value and datum.
    /// </summary>
    public virtual ValueBase Clone()
    {
        return (ValueBase)MemberwiseClone();
    }
}

/// <summary>
/// Base of the option values (IntegerOption).
/// </summary>
internal abstract class OptionValueBase : ValueBase
{
    /// <summary>
    /// IntegerOption's value is its own int GetValue(), which this base cannot reach; without this the
    /// Content/GetValue forwarding would recurse.
    /// </summary>
    public override object Content()
    {
        throw new NotSupportedException();
    }
}

/// <summary>
/// Kind of a ValueBase. IntOption.Merge and ObjectHolder.Merge switch on it. Holder and UserKey are one
/// kind under the two families' names: a value read through IValueHolder.
/// </summary>
internal enum ValueKind
{
    Boolean,
    Byte,
    SByte,
    Short,
    UShort,
    Integer,
    UInt,
    Long,
    Float,
    Double,
    String,
    Enum,
    IntPtr,
    UIntPtr,
    Holder,
    UserKey = Holder,
    UserParam2
}

/// <summary>
/// A value whose content is reached through the holder (kinds Holder/UserKey); Value and GetValue() are
/// the same.
/// </summary>
internal interface IValueHolder
{
    object Value { get; }

    object GetValue();
}
