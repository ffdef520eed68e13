/*
 * Checks PacketBuilder's two layouts byte by byte. The 2-byte fields are read back with
 * ByteConverter.ReadUInt16, so the tests do not fix their byte order.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Framing of host packets: start, code, a 2-byte length, the data, end; and the section payload
/// whose length field carries the caller's item count.
/// </summary>
public class PacketBuilderTests
{
    [Theory]
    [InlineData(0)]
    [InlineData(3)]
    [InlineData(300)]
    public void BuildFramedPacket_WrapsDataWithLengthField(int count)
    {
        byte[] data = new byte[count];
        // Values 1, 2, 3 and on, so a misplaced copy shows up; a count of 300 needs both bytes of
        // the length field.
        for (int i = 0; i < count; i++)
        {
            data[i] = (byte)(i + 1);
        }

        byte[] packet = PacketBuilder.BuildFramedPacket(ProtocolCodes.ReadCommand(), data);

        // Start, code, two length bytes and end make five bytes. The sixth is one more byte before
        // the end byte, zero in the empty packet below, so 3 data bytes give 9.
        Assert.Equal(count + 6, packet.Length);
        Assert.Equal(ProtocolCodes.GetStartByte(), packet[0]);
        Assert.Equal(ProtocolCodes.ReadCommand(), packet[1]);
        Assert.Equal(count, ByteConverter.ReadUInt16(packet, 2));
        Assert.Equal(data, packet.Skip(4).Take(count).ToArray());
        Assert.Equal(ProtocolCodes.GetEndByte(), packet[packet.Length - 1]);
    }

    [Fact]
    public void BuildFramedPacket_WithoutData_IsShortPacket()
    {
        byte[] packet = PacketBuilder.BuildFramedPacket(ProtocolCodes.WriteCommand(), null);

        Assert.Equal(new byte[] { ProtocolCodes.GetStartByte(), ProtocolCodes.WriteCommand(), 0, 0, 0, ProtocolCodes.GetEndByte() }, packet);
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(7, 7)]
    [InlineData(65537, 1)]
    public void BuildPayloadPacket_WritesItemCountNotDataLength(int itemCount, int expected)
    {
        byte[] data = { 9, 8, 7 };

        byte[] packet = PacketBuilder.BuildPayloadPacket(ConfigSection.Channel, 0x21, data, itemCount);

        Assert.Equal(data.Length + 4, packet.Length);
        Assert.Equal((byte)ConfigSection.Channel, packet[0]);
        Assert.Equal(0x21, packet[1]);
        // 65537 does not fit 16 bits and comes back as 1, its value modulo 65536.
        Assert.Equal(expected, ByteConverter.ReadUInt16(packet, 2));
        Assert.Equal(data, packet.Skip(4).Take(3).ToArray());
    }

    [Fact]
    public void BuildPayloadPacket_WithoutData_IsBareHeader()
    {
        byte[] packet = PacketBuilder.BuildPayloadPacket(ConfigSection.Zone, 0x21, null, 5);

        // With no data, neither the 0x21 code nor the item count 5 is written: all three bytes
        // after the section are zero.
        Assert.Equal(new byte[] { (byte)ConfigSection.Zone, 0, 0, 0 }, packet);
    }
}
