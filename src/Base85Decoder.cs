/*
 * Turns base-85 text into bytes. Decode gathers characters in '!'..'u' into groups of five and
 * sums each group into a 32-bit value. WriteBlock then emits each value as big-endian bytes. A 'z'
 * at a group boundary yields four zero bytes, and a final group of two to four characters is
 * padded and emitted shortened.
 */
using System;
using System.IO;

internal static class Base85Decoder
{
    #region Base85

    static readonly uint[] powers = { 
        1u, 
        85u, 
        85u * 85, 
        85u * 85 * 85, 
        85u * 85 * 85 * 85 
    };

    public static byte[] Decode(string input)
    {
        if (input == null)
        { throw new Exception(); }
        using (MemoryStream stream = new MemoryStream(input.Length * 4 / 5))
        {
            var count = 0;
            var value = 0u;
            foreach (var c in input)
            {
                if (c == 'z' && count == 0) { WriteBlock(stream, value, 0); continue; }
                if (c < '!' || c > 'u')
                { throw new Exception(); }

                // Digit c-33 is weighted by its place in the group: the first character times 1,
                // the fifth times 85^4. Because of checked, any sum or cast past uint range throws
                // OverflowException.
                value = checked(value + (uint)(powers[count] * (long)(c - 33)));
                count++;

                if (count != 5) { continue; }

                WriteBlock(stream, value, 0);
                count = 0;
                value = 0;
            }

            if (count == 1)
            { throw new Exception(); } 
            else if (count > 1)
            {
                // Missing places get digit 84. For example, three leftover characters fill places
                // 3 and 4, and 5-3=2 drops leave two bytes.
                for (var i = count; i < 5; i++)
                { value = checked(value + 84u * powers[i]); }
                WriteBlock(stream, value, 5 - count);
            }

            return stream.ToArray();
        }
    }

    /// <summary>
    /// The dropCount argument is how many trailing bytes to drop. With 0, 1, 2 or 3 it writes 4, 3, 2
    /// or 1 bytes, high byte first.
    /// </summary>
    static void WriteBlock(Stream output, uint value, int dropCount)
    {
        output.WriteByte((byte)(value >> 24));
        if (dropCount == 3) { return; }
        output.WriteByte((byte)((value >> 16) & 0xFF));
        if (dropCount == 2) { return; }
        output.WriteByte((byte)((value >> 8) & 0xFF));
        if (dropCount == 1) { return; }
        output.WriteByte((byte)(value & 0xFF));
    }
    #endregion
}
