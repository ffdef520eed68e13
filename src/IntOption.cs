/*
 * Holds a 32-bit integer option value and narrows other kinds into it: SetValue takes a raw
 * object, while Merge takes another ValueBase and switches on its ValueKind. Clone copies both the
 * value and No into a new instance.
 */
using System;

internal sealed class IntOption : ValueBase
{
	private Int32 intValue;

	public Int32 Value
	{
		get
		{
			return intValue;
		}
		set
		{
			intValue = value;
		}
	}

    public override Object GetValue()
    {
        return this.Value;
    }

    /// <summary>
    /// Wider and floating types are cast explicitly: floating values truncate toward zero, so 2.9
    /// becomes 2, and in an unchecked context an Int64 of 4294967297 keeps its low 32 bits and
    /// becomes 1.
    /// </summary>
    public override void SetValue(Object value)
    {
        if (value is Int64)
        {
            this.Value = (Int32)((Int64)value);
            return;
        }
        if (value is UInt16)
        {
            this.Value = (UInt16)value;
            return;
        }
        if (value is UInt32)
        {
            this.Value = (Int32)((UInt32)value);
            return;
        }
        if (value is UInt64)
        {
            this.Value = (Int32)((UInt64)value);
            return;
        }
        if (value is Single)
        {
            this.Value = (Int32)((Single)value);
            return;
        }
        if (value is Double)
        {
            this.Value = (Int32)((Double)value);
            return;
        }
        // Any other type, such as Int32, Byte or String, goes through Convert.ToInt32, which
        // returns 0 for null and throws on text it cannot parse or on values out of range.
        this.Value = Convert.ToInt32(value);
    }

    public override ValueBase Clone()
    {
        IntOption intOption = new IntOption();
        intOption.Value = intValue;
        intOption.No = No;
        return intOption;
    }

    public override ValueKind GetValueKind()
    {
        return ValueKind.Integer;
    }

    /// <summary>
    /// Overwrites this instance and returns it rather than a new one; No is copied before the
    /// switch, so an unknown kind throws ArgumentOutOfRangeException with No already changed.
    /// </summary>
    public override ValueBase Merge(ValueBase val)
    {
        No = val.No;
        switch (val.GetValueKind())
        {
            case ValueKind.Boolean:
                // true becomes 1 and false becomes 0.
                this.Value = Convert.ToByte(((BoolValue) val).Value);
                break;
            case ValueKind.Byte:
                this.Value = ((ByteValue) val).Value;
                break;
            case ValueKind.Short:
                this.Value = ((ShortValue) val).Value;
                break;
            case ValueKind.Integer:
                this.Value = ((IntOption) val).Value;
                break;
            case ValueKind.Long:
                this.Value = (Int32) ((LongValue) val).Value;
                break;
            case ValueKind.UShort:
                this.Value = ((UShortValue) val).Value;
                break;
            case ValueKind.String:
                this.Value = Convert.ToInt32(((StringValue) val).Value);
                break;
            case ValueKind.Enum:
                this.Value = Convert.ToInt32(((EnumValue) val).Value);
                break;
            case ValueKind.Holder:
                this.Value = Convert.ToInt32(((IValueHolder) val).Value);
                break;
            case ValueKind.IntPtr:
                this.Value = (Int32) ((IntPtrValue) val).Value;
                break;
            case ValueKind.UIntPtr:
                // The pointer-sized value is cut to UInt32 first, then reinterpreted as signed.
                this.Value = (Int32) (UInt32) ((UIntPtrValue) val).Value;
                break;
            case ValueKind.Float:
                this.Value = (Int32) ((FloatValue) val).Value;
                break;
            case ValueKind.Double:
                this.Value = (Int32) ((DoubleValue) val).Value;
                break;
            case ValueKind.SByte:
                this.Value = ((SByteValue) val).Value;
                break;
            case ValueKind.UInt:
                this.Value = (Int32) ((UIntValue) val).Value;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
