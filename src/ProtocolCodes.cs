/// <summary>
/// Single-byte codes of the serial protocol. One-byte replies (Ack, Retry, Exit, Pending, Finished)
/// and host commands (ProgramMode, ReadCommand, WriteCommand) are all distinct and non-zero.
/// Frames, from the host (PacketBuilder) and from the radio alike, are
/// [start][code][length, 2 bytes][data][end]; GetStartByte/FrameHead and GetEndByte/FrameTail name
/// one pair of bytes. The start byte is 0x57 ('W'), the byte DeviceLink.ComputeChecksum looks for.
/// </summary>
internal static class ProtocolCodes
{
    private const byte AckCode = 0x06;
    private const byte RetryCode = 0x15;
    private const byte ExitCode = 0x04;
    private const byte FinishedCode = 0x17;
    private const byte PendingCode = 0x16;
    private const byte ProgramModeCode = 0x02;
    private const byte ReadCode = 0x52;
    private const byte WriteCode = 0x50;
    private const byte FrameTypeCode = 0x44;
    private const byte StartCode = 0x57;
    private const byte EndCode = 0x45;

    /// <summary>Acknowledge; also the host's "enter / continue" byte.</summary>
    public static byte Ack()
    {
        return AckCode;
    }

    /// <summary>The radio asks for the last frame again.</summary>
    public static byte Retry()
    {
        return RetryCode;
    }

    /// <summary>Leave the programming session (host request and radio reply).</summary>
    public static byte Exit()
    {
        return ExitCode;
    }

    /// <summary>End of a transfer.</summary>
    public static byte Finished()
    {
        return FinishedCode;
    }

    /// <summary>The radio is busy; a one-byte reply Read accepts.</summary>
    public static byte Pending()
    {
        return PendingCode;
    }

    /// <summary>Host request to enter programming mode.</summary>
    public static byte ProgramMode()
    {
        return ProgramModeCode;
    }

    /// <summary>Code byte of host frames that ask to read.</summary>
    public static byte ReadCommand()
    {
        return ReadCode;
    }

    /// <summary>Code byte of host frames that carry data to write.</summary>
    public static byte WriteCommand()
    {
        return WriteCode;
    }

    /// <summary>Code byte (index 1) of the data frames the radio sends.</summary>
    public static byte FrameType()
    {
        return FrameTypeCode;
    }

    /// <summary>First byte of a radio frame; the same byte as GetStartByte.</summary>
    public static byte FrameHead()
    {
        return StartCode;
    }

    /// <summary>Last byte of a radio frame; the same byte as GetEndByte.</summary>
    public static byte FrameTail()
    {
        return EndCode;
    }

    /// <summary>First byte of a host frame.</summary>
    public static byte GetStartByte()
    {
        return StartCode;
    }

    /// <summary>Last byte of a host frame.</summary>
    public static byte GetEndByte()
    {
        return EndCode;
    }
}
