/// <summary>
/// Builds byte arrays for the device protocol: headers and payloads keyed by section, and short or
/// framed packets wrapped in start and end bytes.
/// </summary>
internal static class PacketBuilder
{
    /// <summary>
    /// Four bytes: the section number, then three zero bytes.
    /// </summary>
    public static byte[] BuildHeaderPacket(ConfigSection section)
    {
        byte[] array = new byte[4];
        array[0] = (byte)section;
        array[1] = 0;
        array[2] = 0;
        array[3] = 0;
        return array;
    }

    /// <summary>
    /// itemCount is written into bytes 2 and 3 and need not equal opdata's length; values above
    /// 65535 are cut down by the ushort cast. Null opdata falls back to a bare header.
    /// </summary>
    public static byte[] BuildPayloadPacket(ConfigSection section, byte layoutCode, byte[] opdata, int itemCount)
    {
        byte[] result;
        if (opdata != null)
        {
            // Assumes GetUInt16Bytes returns exactly two bytes, since opdata is copied in at offset 4
            // right after it.
            byte[] countBytes = ByteConverter.GetUInt16Bytes((ushort)itemCount);
            result = new byte[opdata.Length + 4];
            result[0] = (byte)section;
            result[1] = layoutCode;
            countBytes.CopyTo(result, 2);
            opdata.CopyTo(result, 4);
        }
        else
        {
            result = BuildHeaderPacket(section);
        }
        return result;
    }

    /// <summary>
    /// Six bytes: start, code, two zero length bytes, one unused zero byte, end.
    /// </summary>
    public static byte[] BuildShortPacket(byte code)
    {
        byte[] array = new byte[6];
        array[0] = ProtocolCodes.GetStartByte();
        array[1] = code;
        array[2] = 0;
        array[3] = 0;
        array[array.Length - 1] = ProtocolCodes.GetEndByte();
        return array;
    }

    /// <summary>
    /// Layout is start, code, two length bytes, opdata, end; for example 3 data bytes give a 9-byte
    /// packet.
    /// </summary>
    public static byte[] BuildFramedPacket(byte code, byte[] opdata)
    {
        byte[] result;
        if (opdata != null)
        {
            byte[] bytes = ByteConverter.GetUInt16Bytes((ushort)opdata.Length);
            result = new byte[opdata.Length + 6];
            result[0] = ProtocolCodes.GetStartByte();
            result[1] = code;
            bytes.CopyTo(result, 2);
            opdata.CopyTo(result, 4);
            result[result.Length - 1] = ProtocolCodes.GetEndByte();
        }
        else
        {
            result = BuildShortPacket(code);
        }
        return result;
    }
}
