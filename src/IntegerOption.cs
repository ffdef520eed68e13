/*
 * Integer-valued option that reports ValueKind.Integer; CopyFrom and Clone carry over both the
 * integer and the base data from GetData/SetData.
 */
using System;

internal sealed class IntegerOption : OptionValueBase
{
    private int value;

    public int GetValue()
    {
        return value;
    }

    public void SetValue(int mValue)
    {
        value = mValue;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.Integer;
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        // The base data is copied before the kind check, so a non-integer source still overwrites
        // it before the exception is thrown.
        SetData(source.GetData());
        if (source.GetKind() == ValueKind.Integer)
        {
            SetValue(((IntegerOption)source).GetValue());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override ValueBase Clone()
    {
        IntegerOption option = new IntegerOption();
        option.SetValue(value);
        option.SetData(GetData());
        return option;
    }
}
