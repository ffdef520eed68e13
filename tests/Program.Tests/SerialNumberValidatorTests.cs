using Xunit;

/// <summary>
/// SerialNumberValidator: an 8-character code passes unless it is one of the two rejected codes; a
/// 32-character code must also match fixed text, which the stand-in's tokens never do, so it fails
/// whatever its check digit; other lengths fail.
/// </summary>
public class SerialNumberValidatorTests
{
    [Theory]
    [InlineData("12345678")]
    [InlineData("ABCDEFGH")]
    public void EightCharacters_AreAccepted(string serial)
    {
        Assert.True(SerialNumberValidator.IsValidSerial(serial));
    }

    [Theory]
    [InlineData(1615111461)]
    [InlineData(1615112914)]
    public void EightCharacters_RejectedCodes_AreRefused(int id)
    {
        Assert.False(SerialNumberValidator.IsValidSerial(ControlNames.GetString(id)));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData("1234567")]
    [InlineData("123456789")]
    [InlineData("00000000000000000000000000000000")]
    public void OtherCodes_AreRefused(string serial)
    {
        Assert.False(SerialNumberValidator.IsValidSerial(serial));
    }

    /// <summary>
    /// Characters 3-14 weigh to 92, so 8 is the right check digit; but the 11 characters at 0-10 never
    /// equal the stand-in's 8-character token, so the check digit is never reached and a non-digit
    /// does not throw.
    /// </summary>
    [Theory]
    [InlineData('8')]
    [InlineData('7')]
    [InlineData('x')]
    public void ThirtyTwoCharacters_AreRefused_WhateverTheCheckDigit(char checkDigit)
    {
        string serial = "ABC123456789012" + checkDigit + "0000000000000000";

        Assert.Equal(32, serial.Length);
        Assert.False(SerialNumberValidator.IsValidSerial(serial));
    }
}
