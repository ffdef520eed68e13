using System.Globalization;

/// <summary>
/// The sub-audio chip a model's tone list is made for.
/// </summary>
public enum SubAudioChipType
{
    Standard
}

/// <summary>
/// Tone capabilities of a model, and the 2-byte tone field of channel entries. A tone is text:
/// empty for none (0x0000), a CTCSS frequency in Hz such as "88.5" (tenths of Hz), or a DCS code
/// such as "D023N" / "D023I" (bit 15 set, bit 14 for inverted, octal code in bits 0-13). The
/// field is little-endian like every other number (ByteConverter).
/// </summary>
public abstract class ValueEncoder
{
    private const int DcsFlag = 0x8000;
    private const int InvertedFlag = 0x4000;

    public abstract SubAudioChipType SubAudioChip { get; }

    public abstract bool NoneEnable { get; }

    public abstract bool InvertEnable { get; }

    public abstract bool CustomizeEnable { get; }

    public abstract string[] listCTCS { get; }

    public abstract string[] listDCS { get; }

    /// <summary>The tone in the 2 bytes at <paramref name="offset"/>.</summary>
    public static string ReadValue(byte[] data, int offset)
    {
        int raw = ByteConverter.ReadInt(data, offset, 2);
        if (raw == 0)
        {
            return string.Empty;
        }
        if ((raw & DcsFlag) != 0)
        {
            string code = System.Convert.ToString(raw & 0x3FFF, 8).PadLeft(3, '0');
            return "D" + code + ((raw & InvertedFlag) != 0 ? "I" : "N");
        }
        return (raw / 10.0).ToString("0.0", CultureInfo.InvariantCulture);
    }

    /// <summary>The 2 bytes of a tone as ReadValue reads them.</summary>
    public static byte[] EncodeTone(string tone)
    {
        int raw = 0;
        if (!string.IsNullOrEmpty(tone))
        {
            if (tone[0] == 'D')
            {
                bool inverted = tone.EndsWith("I");
                string code = tone.Substring(1).TrimEnd('N', 'I');
                raw = DcsFlag | (inverted ? InvertedFlag : 0) | System.Convert.ToInt32(code, 8);
            }
            else
            {
                raw = (int)System.Math.Round(double.Parse(tone, CultureInfo.InvariantCulture) * 10);
            }
        }
        return ByteConverter.GetBytes(raw, 2);
    }
}
