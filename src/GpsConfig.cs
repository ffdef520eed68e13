using System;

/// <summary>
/// The radio's time zone and position report settings (36 bytes). The decoder's and encoder's
/// names share one field per datum: bits 16-23 ReportMode, bits 25-26 EnableState, bytes 4-7
/// ReportInterval, 8 TargetType, 9 TargetIndex, 10-34 TargetAddress, each read through its Get
/// method. The time zone (bits 0-15 and 24) is written but never read back: it is the computer's own.
/// </summary>
internal sealed class GpsConfig
{
    private int reportMode;
    private int enableState;
    private int reportInterval;
    private int targetType;
    private int targetIndex;
    // The encoder takes the ASCII bytes of the address, so it is never null.
    private string targetAddress = string.Empty;

    #region PacketDecoder

    public int ReportMode { set => reportMode = value; }
    public int EnableState { set => enableState = value; }
    public uint ReportInterval { set => reportInterval = (int)value; }
    public int TargetType { set => targetType = value; }
    public int TargetIndex { set => targetIndex = value; }
    public string TargetAddress { set => targetAddress = value; }

    #endregion

    #region ProtocolEncoder

    public TimeZoneInfo GetTimeZone() => TimeZoneInfo.Local;
    public int GetReportMode() => reportMode;
    public int GetEnableState() => enableState;
    public int GetReportInterval() => reportInterval;
    public int GetTargetType() => targetType;
    public int GetTargetIndex() => targetIndex;
    public string GetTargetAddress() => targetAddress;

    #endregion
}
