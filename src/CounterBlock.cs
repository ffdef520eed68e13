using System.Collections.Generic;

/// <summary>
/// One scan list (74 bytes): up to 16 channel Ids, the first being ChannelEntry.GetMasterId(), and
/// its settings. Decoder and encoder names share one field each: GroupId and GetStartValue (bytes
/// 33-34), Mode and GetEndValue (35-36), IntervalInMSecs and GetInterval (37, 250 ms a step),
/// Enabled and IsEnabled (39), TargetId and GetStepValue (40-41).
/// </summary>
internal class CounterBlock
{
    private readonly List<int> members = new List<int>();
    private int startValue;
    private int endValue;
    private int interval;
    private bool enabled;
    private int stepValue;

    public int ID { get; set; }

    public string Name { get; set; }

    public void AddMember(int id)
    {
        members.Add(id);
    }

    public int GetCount()
    {
        return members.Count;
    }

    public short this[int index]
    {
        get { return (short)members[index]; }
    }

    public int GroupId { set { startValue = value; } }

    public short GetStartValue() { return (short)startValue; }

    public int Mode { set { endValue = value; } }

    public short GetEndValue() { return (short)endValue; }

    public int IntervalInMSecs { set { interval = value; } }

    public int GetInterval() { return interval; }

    public bool Enabled { set { enabled = value; } }

    public bool IsEnabled() { return enabled; }

    public int TargetId { set { stepValue = value; } }

    public short GetStepValue() { return (short)stepValue; }
}
