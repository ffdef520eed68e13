using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A block (zone) of channels. The decoder's BlockId, Enabled, Name and Entries and the encoder's
/// GetNumber, IsEnabled, GetName and GetChannels reach the same four fields.
/// </summary>
internal class ChannelBlock
{
    private int number;
    private bool enabled;
    private string name;
    private readonly ChannelEntryCollection entries = new ChannelEntryCollection();

    public int BlockId { get { return number; } set { number = value; } }

    public short GetNumber() { return (short)number; }

    public bool Enabled { set { enabled = value; } }

    public bool IsEnabled() { return enabled; }

    public string Name { set { name = value; } }

    public string GetName() { return name; }

    public ChannelEntryCollection Entries { get { return entries; } }

    public ChannelEntryCollection GetChannels() { return entries; }
}

/// <summary>
/// The channels of one block, in the order added. Contains, the indexer and Replace look an entry
/// up by its Id; Find looks it up by its slot number (Index). Lookups that find nothing give null.
/// </summary>
internal class ChannelEntryCollection : IEnumerable<ChannelEntry>
{
    private readonly List<ChannelEntry> items = new List<ChannelEntry>();

    public void Add(ChannelEntry entry)
    {
        items.Add(entry);
    }

    public bool Contains(int id)
    {
        return this[id] != null;
    }

    public ChannelEntry this[int id]
    {
        get { return items.Find(e => e.Id == id); }
    }

    /// <summary>
    /// Puts the new entry at the old one's place; an entry not held is left alone.
    /// </summary>
    public void Replace(ChannelEntry oldEntry, ChannelEntry newEntry)
    {
        int at = items.IndexOf(oldEntry);
        if (at >= 0)
        {
            items[at] = newEntry;
        }
    }

    public ChannelEntry Find(int number)
    {
        return items.Find(e => e.Index == number);
    }

    public IEnumerator<ChannelEntry> GetEnumerator()
    {
        return items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
