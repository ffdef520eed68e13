/// <summary>
/// The capacities a data set is built with, fitted to the wire layouts: every section whose items
/// are keyed by one byte (text slots, MDC records, red-alert items, rx groups, scan lists) holds
/// 256, so any key the radio sends is kept. A text slot carries 280 bytes, a group and a scan list
/// 16 members, a zone 16 channels (a 16-bit mask), a name 32 bytes; the button block writes 2
/// range pairs. ChannelTable indexes rows 0-1 and columns 0-2 and reaches no section, so it gets
/// just that.
/// </summary>
internal class LimitSet
{
    public int GetChannelCount() => 2;

    public int GetZoneCount() => 3;

    public int GetSlotCount() => 256;

    public int GetSlotLength() => 280;

    /// <summary>
    /// MDC records (ItemRegistry's first list).
    /// </summary>
    public int GetItemCount() => 256;

    /// <summary>
    /// Red-alert items (ItemRegistry's second list).
    /// </summary>
    public int GetItemLength() => 256;

    /// <summary>
    /// Address book entries (analog keys are one byte); AddressTable only keeps it.
    /// </summary>
    public int GetNameCount() => 256;

    public int GetNameLength() => 32;

    public int GetGroupCount() => 256;

    public int GetGroupLength() => 16;

    public int GetRegistryCount() => 256;

    public int GetRegistryLength() => 16;

    /// <summary>
    /// Range pairs the button block writes (bytes 25-28, or 27-30 in the extended layout).
    /// </summary>
    public int GetMaxItemCount() => 2;

    /// <summary>
    /// Channels a zone block lists (16-bit mask at bytes 35-36).
    /// </summary>
    public int GetMaxChannelCount() => 16;
}

/// <summary>
/// The limits DeviceEditor keeps: the capacities of LimitSet, and text limits a subclass may
/// narrow. By default they are the wire's widths: names and titles 32 bytes, data 280 bytes.
/// </summary>
internal class SizeLimits : LimitSet
{
    public virtual int GetNameLimit() => 32;

    public virtual int GetTitleLimit() => 32;

    public virtual int GetDataLimit() => 280;
}
