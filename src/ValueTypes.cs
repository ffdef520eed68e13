using System;

/// <summary>
/// Boolean value (kind Boolean).
/// </summary>
internal sealed class BoolValue : ValueBase
{
    public bool Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.Boolean;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// Byte value (kind Byte).
/// </summary>
internal sealed class ByteValue : ValueBase
{
    public byte Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.Byte;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// Signed byte value (kind SByte).
/// </summary>
internal sealed class SByteValue : ValueBase
{
    public sbyte Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.SByte;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// 16-bit value (kind Short).
/// </summary>
internal sealed class ShortValue : ValueBase
{
    public short Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.Short;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// Unsigned 16-bit value (kind UShort).
/// </summary>
internal sealed class UShortValue : ValueBase
{
    public ushort Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.UShort;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// Unsigned 32-bit value (kind UInt).
/// </summary>
internal sealed class UIntValue : ValueBase
{
    public uint Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.UInt;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// 64-bit value (kind Long).
/// </summary>
internal sealed class LongValue : ValueBase
{
    public long Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.Long;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// Single-precision value (kind Float).
/// </summary>
internal sealed class FloatValue : ValueBase
{
    public float Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.Float;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// Double-precision value (kind Double).
/// </summary>
internal sealed class DoubleValue : ValueBase
{
    public double Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.Double;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// String value (kind String).
/// </summary>
internal sealed class StringValue : ValueBase
{
    public string Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.String;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// Enum value (kind Enum).
/// </summary>
internal sealed class EnumValue : ValueBase
{
    public Enum Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.Enum;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// Pointer-sized value (kind IntPtr).
/// </summary>
internal sealed class IntPtrValue : ValueBase
{
    public IntPtr Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.IntPtr;
    }

    public override object GetValue()
    {
        return Value;
    }
}

/// <summary>
/// Unsigned pointer-sized value (kind UIntPtr).
/// </summary>
internal sealed class UIntPtrValue : ValueBase
{
    public UIntPtr Value { get; set; }

    public override ValueKind GetValueKind()
    {
        return ValueKind.UIntPtr;
    }

    public override object GetValue()
    {
        return Value;
    }
}
