using System;

/// <summary>
/// One digital red-alert item of the item registry (40 bytes). The decoder's and encoder's names
/// share one field per datum: 1 SignalIndex = GetAlarmType, 2 AlarmState = GetAlarmMode, 3-4
/// SourceId = GetTargetChannel, 5 DelaySecs = GetRetryCount, 6 RepeatCount = GetRepeatCount, 7
/// CallMode = GetDuration. Items sort by ID.
/// </summary>
public sealed class DigitalRedAlertItem : IComparable
{
    private int alarmType;
    private int alarmMode;
    private int targetChannel;
    private int retryCount;
    private int repeatCount;
    private int duration;

    public int ID { get; set; }
    public string Name { get; set; }

    #region PacketDecoder

    public int SignalIndex { set => alarmType = value; }
    public int AlarmState { set => alarmMode = value; }
    public int SourceId { set => targetChannel = value; }
    public int DelaySecs { set => retryCount = value; }
    public int RepeatCount { set => repeatCount = value; }
    public int CallMode { set => duration = value; }

    #endregion

    #region ProtocolEncoder

    public int GetAlarmType() => alarmType;
    public int GetAlarmMode() => alarmMode;
    /// <summary>
    /// A short, so the encoder writes the 2 bytes the decoder read.
    /// </summary>
    public short GetTargetChannel() => (short)targetChannel;
    public int GetRetryCount() => retryCount;
    public int GetRepeatCount() => repeatCount;
    public int GetDuration() => duration;

    #endregion

    /// <summary>
    /// Orders by ID; anything that is not a DigitalRedAlertItem sorts before this one.
    /// </summary>
    public int CompareTo(object obj)
    {
        DigitalRedAlertItem other = obj as DigitalRedAlertItem;
        return other == null ? 1 : ID.CompareTo(other.ID);
    }
}
