/// <summary>
/// The two 16-bit values of the model header (bytes 8-11; pm04 and pm08 in ProductModel) that
/// name a sub-model. Two pairs are equal when both values are.
/// </summary>
public class AddressPair
{
    private readonly int first;
    private readonly int second;

    public AddressPair(int first, int second)
    {
        this.first = first;
        this.second = second;
    }

    public int GetFirst()
    {
        return first;
    }

    public int GetSecond()
    {
        return second;
    }

    /// <summary>True when the pair read from a radio is this one.</summary>
    public bool Matches(int pm04, int pm08)
    {
        return first == pm04 && second == pm08;
    }

    /// <summary>The 4 header bytes, in the order PacketDecoder.DecodeHeader reads them.</summary>
    public byte[] ToBytes()
    {
        byte[] result = new byte[4];
        ByteConverter.GetBytes(first, 2).CopyTo(result, 0);
        ByteConverter.GetBytes(second, 2).CopyTo(result, 2);
        return result;
    }

    public override bool Equals(object obj)
    {
        AddressPair other = obj as AddressPair;
        return other != null && Matches(other.first, other.second);
    }

    public override int GetHashCode()
    {
        return (first << 16) ^ second;
    }

    public override string ToString()
    {
        return first.ToString("X4") + " / " + second.ToString("X4");
    }
}

/// <summary>
/// The six address pairs the model catalogue builds its tables from.
/// </summary>
internal static class AddressFactory
{
    public static AddressPair GetFirstAddress()
    {
        return new AddressPair(0x0401, 0x0801);
    }

    public static AddressPair GetSecondAddress()
    {
        return new AddressPair(0x0402, 0x0802);
    }

    public static AddressPair GetThirdAddress()
    {
        return new AddressPair(0x0403, 0x0803);
    }

    public static AddressPair GetFourthAddress()
    {
        return new AddressPair(0x0404, 0x0804);
    }

    public static AddressPair GetFifthAddress()
    {
        return new AddressPair(0x0405, 0x0805);
    }

    public static AddressPair GetSixthAddress()
    {
        return new AddressPair(0x0406, 0x0806);
    }
}
