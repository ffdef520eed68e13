using System;

/// <summary>
/// The radio's time zone and position report settings (36 bytes). The decoder's and encoder's
/// names share one field per datum: bits 16-23 EnableNetGate = GetReportMode, bits 25-26
/// DialApnType = GetEnableState, bytes 4-7 DialZoneIP = GetReportInterval, 8
/// SmsConnectDurationInSecs = GetTargetType, 9 SmsCheckOffLineInMins = GetTargetIndex, 10-
/// IPhone = GetTargetAddress. The time zone (bits 0-15 and 24) is written but never read back: it
/// is the computer's own.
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

    public int EnableNetGate { set => reportMode = value; }
    public int DialApnType { set => enableState = value; }
    public uint DialZoneIP { set => reportInterval = (int)value; }
    public int SmsConnectDurationInSecs { set => targetType = value; }
    public int SmsCheckOffLineInMins { set => targetIndex = value; }
    public string IPhone { set => targetAddress = value; }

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
