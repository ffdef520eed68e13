/// <summary>
/// The radio's scan settings (2 bytes): byte 0 IntervalInMSecs = GetInterval, byte 1 Enabled =
/// IsEnabled, one field each.
/// </summary>
internal sealed class ScaleSink
{
    private int interval;
    private bool enabled;

    public int IntervalInMSecs { set => interval = value; }
    public bool Enabled { set => enabled = value; }

    public int GetInterval() => interval;
    public bool IsEnabled() => enabled;
}
