using System;

/// <summary>
/// One MDC record of the item registry (53 bytes). The decoder's and encoder's names share one
/// field per datum: 2-3 MaxAlarm = GetPrimaryId, 4-5 MaxWarn = GetSecondaryId, 7 MaxAlarmNum =
/// GetMode, 8 MaxWarnNum = GetOption, 9 MaxAlarmDelaySecs = GetFirstDuration, 10 MaxWarnDelaySecs
/// = GetRepeatCount, 11 DeltaValue = GetSecondDuration, 12 DeltaDelaySecs = GetThirdDuration, 13
/// MaxScale = GetGain, 14 ScaleNum = GetChannel, 15 OppositeRunningCondition = GetVolume, 16-18
/// SourceId1-3 = GetToneIndex, GetPriority, GetLevel. Records sort by ID.
/// </summary>
public sealed class DeviceRecord : IComparable
{
    private int primaryId;
    private int secondaryId;
    private int mode;
    private int option;
    private int firstDuration;
    private int repeatCount;
    private int secondDuration;
    private int thirdDuration;
    private decimal gain;
    private int channel;
    private int volume;
    private int toneIndex;
    private int priority;
    private int level;

    public int ID { get; set; }
    public string Name { get; set; }

    #region PacketDecoder

    public int MaxAlarm { set => primaryId = value; }
    public int MaxWarn { set => secondaryId = value; }
    public int MaxAlarmNum { set => mode = value; }
    public int MaxWarnNum { set => option = value; }
    public int MaxAlarmDelaySecs { set => firstDuration = value; }
    public int MaxWarnDelaySecs { set => repeatCount = value; }
    public int DeltaValue { set => secondDuration = value; }
    public int DeltaDelaySecs { set => thirdDuration = value; }
    public decimal MaxScale { set => gain = value; }
    public int ScaleNum { set => channel = value; }
    public int OppositeRunningCondition { set => volume = value; }
    public int SourceId1 { set => toneIndex = value; }
    public int SourceId2 { set => priority = value; }
    public int SourceId3 { set => level = value; }

    #endregion

    #region ProtocolEncoder

    public int GetPrimaryId() => primaryId;
    public int GetSecondaryId() => secondaryId;
    public int GetMode() => mode;
    public int GetOption() => option;
    public int GetFirstDuration() => firstDuration;
    public int GetRepeatCount() => repeatCount;
    public int GetSecondDuration() => secondDuration;
    public int GetThirdDuration() => thirdDuration;
    public decimal GetGain() => gain;
    public int GetChannel() => channel;
    public int GetVolume() => volume;
    public int GetToneIndex() => toneIndex;
    public int GetPriority() => priority;
    public int GetLevel() => level;

    #endregion

    /// <summary>
    /// Orders by ID; anything that is not a DeviceRecord sorts before this one.
    /// </summary>
    public int CompareTo(object obj)
    {
        DeviceRecord other = obj as DeviceRecord;
        return other == null ? 1 : ID.CompareTo(other.ID);
    }
}
