using System.Collections.Generic;

/// <summary>
/// The rx groups of a configuration and the owner of each. Length caps the values of one group,
/// both for ConfigurationItem.AddValue (GetListsLength) and for the decoder (GetMaxCount); count,
/// the number of groups, is kept as given.
/// </summary>
internal class GroupSink
{
    private readonly string name;
    private readonly int count;
    private readonly int length;
    private readonly List<ConfigurationItem> items = new List<ConfigurationItem>();

    public GroupSink(string name, int count, int length)
    {
        this.name = name;
        this.count = count;
        this.length = length;
    }

    public int GetListsLength()
    {
        return length;
    }

    public int GetMaxCount()
    {
        return length;
    }

    /// <summary>
    /// Whether a group already has this name.
    /// </summary>
    public bool Contains(string name)
    {
        return items.Exists(i => i.Name == name);
    }

    /// <summary>
    /// The group with this ID, or null.
    /// </summary>
    public ConfigurationItem FindById(int id)
    {
        return items.Find(i => i.ID == id);
    }

    /// <summary>
    /// Adds the group and becomes its owner.
    /// </summary>
    public void Add(ConfigurationItem item)
    {
        item.SetOwner(this);
        items.Add(item);
    }

    /// <summary>
    /// The live list.
    /// </summary>
    public List<ConfigurationItem> GetItems()
    {
        return items;
    }
}
