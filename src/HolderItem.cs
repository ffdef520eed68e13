/// <summary>
/// A button-settings slot as ProtocolEncoder reads it: the one-touch call it is (GetNumber =
/// CallTarget, GetMode = CallType, GetLevel = PhoneNO) and the range it is given (GetLow = width,
/// GetHigh = height), which is ModelHolder.Ranges[i] for the first two slots, QuickCallRange for
/// the default item, and none for the others.
/// </summary>
internal class HolderItem : OneTouchCall
{
    private readonly Dimensions range;

    public HolderItem(Dimensions range)
    {
        this.range = range;
    }

    public int GetNumber()
    {
        return callTarget;
    }

    public int GetMode()
    {
        return (int)callType;
    }

    public int GetLevel()
    {
        return phoneNo;
    }

    public int GetLow()
    {
        return range.GetWidth();
    }

    public int GetHigh()
    {
        return range.GetHeight();
    }
}
