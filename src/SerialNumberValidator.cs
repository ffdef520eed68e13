/// <summary>
/// Accepts two register formats. An 8-character string is valid unless it equals either of two
/// fixed strings. A 32-character string needs fixed segments at indices 0–10, 16–17 and 24–25 to
/// match stored strings, and its digit at index 15 must equal a check digit computed from indices
/// 3–14.
/// </summary>
internal static class SerialNumberValidator
{
    internal static bool IsValidSerial(string register)
    {
        if (!string.IsNullOrEmpty(register) && register.Length == 8)
        {
            return !register.Equals(ControlNames.GetString(1615111461)) && !register.Equals(ControlNames.GetString(1615112914));
        }
        if (!string.IsNullOrEmpty(register) && register.Length == 32 && register.Substring(0, 11).Equals(ControlNames.GetString(1615112899)) && register.Substring(16, 2).Equals(ControlNames.GetString(1615112949)) && register.Substring(24, 2).Equals(ControlNames.GetString(1615112940)))
        {
            // A non-digit at index 15 makes int.Parse throw here, and this method does not catch
            // it.
            int checkDigit = int.Parse(register.Substring(15, 1));
            int computed = ComputeCheckDigit(register);
            return computed == checkDigit;
        }
        return false;
    }

    private static int ComputeCheckDigit(string register)
    {
        if (string.IsNullOrEmpty(register) || register.Length < 15)
        {
            return -1;
        }
        try
        {
            // Digits at odd indices 3–13 weigh 1 and at even indices 4–14 weigh 3, then the result
            // is 10 minus the sum mod 10, with 0 staying 0. All ones give 6 + 18 = 24, remainder
            // 4, check digit 6.
            int num = 0;
            num += int.Parse(register.Substring(3, 1)) + int.Parse(register.Substring(5, 1)) + int.Parse(register.Substring(7, 1)) + int.Parse(register.Substring(9, 1)) + int.Parse(register.Substring(11, 1)) + int.Parse(register.Substring(13, 1));
            num += (int.Parse(register.Substring(4, 1)) + int.Parse(register.Substring(6, 1)) + int.Parse(register.Substring(8, 1)) + int.Parse(register.Substring(10, 1)) + int.Parse(register.Substring(12, 1)) + int.Parse(register.Substring(14, 1))) * 3;
            num %= 10;
            if (num > 0)
            {
                num = 10 - num;
            }
            return num;
        }
        catch
        {
            // -1 can never equal a parsed digit, so a non-digit in indices 3–14 makes
            // IsValidSerial return false.
            return -1;
        }
    }
}
