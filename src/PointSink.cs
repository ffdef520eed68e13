using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The zones of a configuration: channel blocks in the order added, each holding its channels.
/// It enumerates as its blocks; FindEntry looks a channel up by Id across every block.
/// </summary>
internal class PointSink : IEnumerable<ChannelBlock>
{
    private readonly ConfigTarget root;
    private readonly string name;
    private readonly string title;
    private readonly List<ChannelBlock> blocks = new List<ChannelBlock>();

    internal PointSink(ConfigTarget root, string name, string title)
    {
        this.root = root;
        this.name = name;
        this.title = title;
    }

    /// <summary>
    /// The block with this number, or null.
    /// </summary>
    public ChannelBlock FindBlock(int id)
    {
        return blocks.Find(b => b.BlockId == id);
    }

    /// <summary>
    /// Appends the block. The flag (every caller passes true) changes nothing the callers show.
    /// </summary>
    public void AddBlock(ChannelBlock block, bool flag)
    {
        blocks.Add(block);
    }

    /// <summary>
    /// The first channel with this Id in block order, or null.
    /// </summary>
    public ChannelEntry FindEntry(int id)
    {
        foreach (ChannelBlock block in blocks)
        {
            if (block.Entries.Contains(id))
            {
                return block.Entries[id];
            }
        }
        return null;
    }

    public IEnumerator<ChannelBlock> GetEnumerator()
    {
        return blocks.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
