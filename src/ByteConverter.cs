using System;
using System.Collections;
using System.Text;

/// <summary>
/// Converts between wire bytes and values. Numbers are little-endian (low byte first) in both
/// directions; bit n of a bit field is bit n % 8 of byte n / 8 (BitArray's own order), and a value
/// of several bits keeps its lowest bit at the lowest index. Texts are UTF-16LE (two bytes a
/// character), cut at the field width and ended by the first NUL when read.
/// </summary>
internal static class ByteConverter
{
    /// <summary>The 2-byte length field of a frame.</summary>
    public static byte[] GetUInt16Bytes(ushort value)
    {
        return GetBytes(value, 2);
    }

    public static byte[] GetBytes(short value)
    {
        return GetBytes(value, 2);
    }

    public static byte[] GetBytes(int value)
    {
        return GetBytes(value, 4);
    }

    /// <summary>The low <paramref name="byteCount"/> bytes of the value, low byte first.</summary>
    public static byte[] GetBytes(int value, int byteCount)
    {
        byte[] result = new byte[byteCount];
        for (int i = 0; i < byteCount && i < 4; i++)
        {
            result[i] = (byte)(value >> (8 * i));
        }
        return result;
    }

    public static byte[] GetBytes(BitArray bits)
    {
        byte[] result = new byte[(bits.Length + 7) / 8];
        bits.CopyTo(result, 0);
        return result;
    }

    /// <summary>A 32-byte name field; null for a null name.</summary>
    public static byte[] GetNameBytes(string name)
    {
        return GetTextBytes(name, 32);
    }

    /// <summary>The text's bytes, at most <paramref name="maxBytes"/>; null for null text.</summary>
    public static byte[] GetTextBytes(string text, int maxBytes)
    {
        if (text == null)
        {
            return null;
        }
        byte[] bytes = Encoding.Unicode.GetBytes(text);
        if (bytes.Length > maxBytes)
        {
            Array.Resize(ref bytes, maxBytes);
        }
        return bytes;
    }

    /// <summary>Writes the low <paramref name="count"/> bits of the value from bit <paramref name="start"/>.</summary>
    public static void SetBits(int value, int start, int count, ref BitArray bits)
    {
        for (int i = 0; i < count; i++)
        {
            bits[start + i] = ((value >> i) & 1) != 0;
        }
    }

    /// <summary>Reads <paramref name="count"/> bits from bit <paramref name="start"/>, as SetBits wrote them.</summary>
    public static int ToInt32(BitArray bits, int start, int count)
    {
        int value = 0;
        for (int i = 0; i < count; i++)
        {
            if (bits[start + i])
            {
                value |= 1 << i;
            }
        }
        return value;
    }

    public static BitArray ToBits(byte[] data, int offset, int byteCount)
    {
        byte[] part = new byte[byteCount];
        Array.Copy(data, offset, part, 0, byteCount);
        return new BitArray(part);
    }

    public static byte ToByte(bool value)
    {
        return value ? (byte)1 : (byte)0;
    }

    public static bool ToBoolean(byte value)
    {
        return value != 0;
    }

    /// <summary>An unsigned number of <paramref name="byteCount"/> bytes (at most 4), low byte first.</summary>
    public static int ReadInt(byte[] data, int offset, int byteCount)
    {
        int value = 0;
        for (int i = 0; i < byteCount; i++)
        {
            value |= data[offset + i] << (8 * i);
        }
        return value;
    }

    public static int ToUInt16(byte[] data, int offset)
    {
        return ReadInt(data, offset, 2);
    }

    /// <summary>Same as ToUInt16.</summary>
    public static int ReadUInt16(byte[] data, int offset)
    {
        return ToUInt16(data, offset);
    }

    public static uint ToUInt32(byte[] data, int offset)
    {
        return (uint)ReadInt(data, offset, 4);
    }

    /// <summary>Same 4 bytes as ToUInt32, as a signed number.</summary>
    public static int ReadInt32(byte[] data, int offset)
    {
        return (int)ToUInt32(data, offset);
    }

    public static string ToText(byte[] data)
    {
        return ToText(data, 0, data.Length);
    }

    /// <summary>The text in at most <paramref name="maxBytes"/> bytes from <paramref name="offset"/>, up to the first NUL.</summary>
    public static string ToText(byte[] data, int offset, int maxBytes)
    {
        int count = Math.Min(maxBytes, data.Length - offset) & ~1;
        string text = Encoding.Unicode.GetString(data, offset, count);
        int end = text.IndexOf('\0');
        return end < 0 ? text : text.Substring(0, end);
    }

    /// <summary>Two upper-case hex digits a byte, no separators.</summary>
    public static string ToHexString(byte[] data)
    {
        StringBuilder text = new StringBuilder(data.Length * 2);
        foreach (byte b in data)
        {
            text.Append(b.ToString("X2"));
        }
        return text.ToString();
    }

    /// <summary>Hex text (two digits a byte) to bytes; false for null, odd-length or non-hex text.</summary>
    public static bool TryParse(string text, out byte[] bytes)
    {
        bytes = null;
        if (text == null || text.Length % 2 != 0)
        {
            return false;
        }
        byte[] result = new byte[text.Length / 2];
        for (int i = 0; i < result.Length; i++)
        {
            if (!byte.TryParse(text.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out result[i]))
            {
                return false;
            }
        }
        bytes = result;
        return true;
    }
}
