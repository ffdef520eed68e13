/*
 * Holds a named, ID-tagged set of distinct integers kept in ascending order, optionally attached
 * to a GroupSink owner. The owner caps how many values the item may hold, and it can reject a name
 * it already contains. AddValue asks CanAddValue, which compares the count with the owner's
 * GetListsLength, and TrySetName asks the owner's Contains before assigning. With no owner, both
 * checks pass. Items compare by Name, so sorting them needs non-null names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public sealed class ConfigurationItem : IComparable
{
    /// <summary>
    /// AddValue keeps this list sorted and free of duplicates; the indexer setter writes in place
    /// without re-sorting.
    /// </summary>
    private List<int> values;

    private int id;

    private string name;

    private GroupSink owner;

    public ConfigurationItem()
    {
        ID = 0;
        Name = null;
        values = new List<int>();
    }

    internal static int GetMaxValue()
    {
        return 255;
    }

    /// <summary>
    /// With an owner, the item is full once Count reaches the owner's GetListsLength: a length of 3
    /// with 3 values gives false, and a null list gives false. Without an owner it is never full.
    /// </summary>
    internal bool CanAddValue()
    {
        if (GetOwner() != null)
        {
            if (values != null)
            {
                if (values.Count >= GetOwner().GetListsLength())
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        return true;
    }

    public int ID
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }

    internal GroupSink GetOwner()
    {
        return owner;
    }

    internal void SetOwner(GroupSink value)
    {
        owner = value;
    }

    internal int GetCount()
    {
        return values.Count;
    }

    [IndexerName("ListItem")]
    internal int this[int index]
    {
        get
        {
            if (index >= 0 && index < values.Count)
            {
                return values[index];
            }
            throw new IndexOutOfRangeException();
        }
        set
        {
            if (index >= 0 && index < values.Count)
            {
                values[index] = value;
                return;
            }
            throw new IndexOutOfRangeException();
        }
    }

    /// <summary>
    /// A duplicate, or an add while full, is dropped silently. Sorting after each add keeps
    /// ascending order, so adding 2 to [1, 5] gives [1, 2, 5].
    /// </summary>
    public void AddValue(int item)
    {
        if (CanAddValue() && !values.Contains(item))
        {
            values.Add(item);
            values.Sort();
        }
    }

    /// <summary>
    /// Without an owner any name, including null, is accepted.
    /// </summary>
    public bool TrySetName(string s)
    {
        if (GetOwner() != null)
        {
            if (!GetOwner().Contains(s))
            {
                Name = s;
                return true;
            }
            return false;
        }
        Name = s;
        return true;
    }

    public bool RemoveValue(int i)
    {
        return values.Remove(i);
    }

    public void ClearValues()
    {
        values.Clear();
    }

    public int CompareTo(object o)
    {
        ConfigurationItem other = o as ConfigurationItem;
        // A null or non-ConfigurationItem argument sorts this item after it. A null Name on this
        // item throws.
        if (other == null)
        {
            return 1;
        }
        return Name.CompareTo(other.Name);
    }
}
