using System.Collections.Generic;

/// <summary>
/// The scan lists of a configuration, at most count of them; length is the member count a list
/// may hold, kept as given.
/// </summary>
internal class NameRegistry
{
    private readonly string name;
    private readonly int count;
    private readonly int length;
    private readonly List<CounterBlock> blocks = new List<CounterBlock>();

    public NameRegistry(string name, int count, int length)
    {
        this.name = name;
        this.count = count;
        this.length = length;
    }

    /// <summary>
    /// The list with this ID, or null.
    /// </summary>
    public CounterBlock FindById(int id)
    {
        return blocks.Find(b => b.ID == id);
    }

    /// <summary>
    /// Adds the list unless the registry already holds count lists.
    /// </summary>
    public bool TryAdd(CounterBlock block)
    {
        if (blocks.Count >= count)
        {
            return false;
        }
        blocks.Add(block);
        return true;
    }

    /// <summary>
    /// The live list.
    /// </summary>
    public List<CounterBlock> ToList()
    {
        return blocks;
    }
}
