/*
 * Keeps two capped lists, device records and alert items, and gives each added item an id and a
 * name that do not collide with items already held. TryAddPrimary and TryAddSecondary check the
 * count against the limits passed to the constructor, then use the linear Contains scans to repair
 * a taken id or name before appending. The item itself is changed in place, so the caller sees the
 * final id and name. The other flags and sizes are plain stored values. Both lists are returned
 * directly, so callers share and can change the live collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALBETIX.Windows.Forms;

public sealed class ItemRegistry
{
    private List<DeviceRecord> primaryItems;
    private List<DigitalRedAlertItem> secondaryItems;

    /// <summary>
    /// Format passed to int.ToString when a name is generated, e.g. "00" turns 3 into "03".
    /// </summary>
    private string numberFormat;
    /// <summary>
    /// Cap on primaryItems; with zero or a negative value, HasPrimaryCapacity is false and nothing
    /// can be added.
    /// </summary>
    private int limit;
    private int maxSecondary;
    private bool autoRenumber;
    private bool strictMode;
    private bool compact;
    private int retryCount;
    private bool trimmed;
    private int width;
    private int depth;
    private int offset;

    /// <summary>
    /// Setters run before the lists exist; they only store values, so this order is harmless.
    /// </summary>
    public ItemRegistry(string format, int primaryLimit, int secondaryLimit)
    {
        SetNumberFormat(format);
        SetLimit(primaryLimit);
        SetMaxSecondary(secondaryLimit);

        autoRenumber = true;
        strictMode = false;
        compact = true;
        retryCount = 10;

        primaryItems = new List<DeviceRecord>();
        secondaryItems = new List<DigitalRedAlertItem>();

        trimmed = false;
        width = 10;
        depth = 10;
    }

    public string GetNumberFormat()
        => numberFormat;

    protected void SetNumberFormat(string value)
        => numberFormat = value;

    public int GetLimit()
        => limit;

    protected void SetLimit(int value)
        => limit = value;

    public int GetMaxSecondary()
        => maxSecondary;

    protected void SetMaxSecondary(int value)
        => maxSecondary = value;

    public bool HasPrimaryCapacity()
        => null != primaryItems && primaryItems.Count < GetLimit();

    public bool HasSecondaryCapacity()
        => null != secondaryItems && secondaryItems.Count < GetMaxSecondary();

    public int GetPrimaryCount()
        => null != primaryItems ? primaryItems.Count : 0;

    public int GetSecondaryCount()
        => null != secondaryItems ? secondaryItems.Count : 0;

    public bool GetAutoRenumber()
        => autoRenumber;

    public void SetAutoRenumber(bool value)
        => autoRenumber = value;

    public bool GetStrictMode()
        => strictMode;

    public void SetStrictMode(bool value)
        => strictMode = value;

    public bool GetCompact()
        => compact;

    public void SetCompact(bool value)
        => compact = value;

    public int GetRetryCount()
        => retryCount;

    public void SetRetryCount(int value)
        => retryCount = value;

    public bool GetTrimmed()
        => trimmed;

    public void SetTrimmed(bool value)
        => trimmed = value;

    public int GetWidth()
        => width;

    public void SetWidth(int value)
        => width = value;

    public int GetDepth()
        => depth;

    public void SetDepth(int value)
        => depth = value;

    public int GetOffset()
        => offset;

    public void SetOffset(int value)
        => offset = value;

    /// <summary>
    /// Returns false when the list is full or when anything throws. A null item, an item in the
    /// list with a null Name, or a bad format string all land in the empty catch.
    /// </summary>
    public bool TryAddPrimary(DeviceRecord item)
    {
        try
        {
            if (HasPrimaryCapacity())
            {
                int id = item.ID;
                string name = item.Name;
                if (ContainsPrimaryId(id))
                {
                    // Finds the lowest free id from 0 upward. With ids {0,1,3} held and an
                    // incoming id of 1, the loop stops at 2.
                    for (id = 0; id < GetLimit() && ContainsPrimaryId(id); id++) ;
                }

                // The empty-name default uses the id after repair, so id 2 with format "00" gives
                // "03".
                if (string.IsNullOrEmpty(name)) name = (id + 1).ToString(GetNumberFormat());
                if (ContainsPrimaryName(name))
                {
                    // Tries "1", "2" and so on up to the limit. If every candidate is taken, the
                    // name last tried is kept.
                    for (int i = 1; i <= GetLimit(); i++)
                    {
                        name = i.ToString(GetNumberFormat());
                        if (!ContainsPrimaryName(name)) break;
                    }
                }

                // Writes back onto the caller's object only after both values are settled.
                item.ID = id;
                item.Name = name;

                primaryItems.Add(item);

                return true;
            }
        }
        catch
        {
        }

        return false;
    }

    public void RemovePrimary(DeviceRecord item)
        => primaryItems.Remove(item);

    /// <summary>
    /// Linear scan that returns the first match, or null when no item has that id.
    /// </summary>
    public DeviceRecord FindPrimaryById(int id)
    {
        foreach (var item in primaryItems)
            if (item.ID.Equals(id)) return item;

        return null;
    }

    public DeviceRecord FindPrimaryByName(string name)
    {
        DeviceRecord found = null;

        // Dereferences each item's Name, so one item with a null Name makes this throw.
        foreach (var item in primaryItems)
            if (item.Name.Equals(name))
            {
                found = item;
                break;
            }

        return found;
    }

    public bool ContainsPrimaryId(int id)
    {
        foreach (var item in primaryItems)
            if (item.ID.Equals(id)) return true;

        return false;
    }

    public bool ContainsPrimaryName(string name)
    {
        foreach (var item in primaryItems)
            if (item.Name.Equals(name)) return true;

        return false;
    }

    public List<DeviceRecord> GetPrimaryItems()
        => primaryItems;

    /// <summary>
    /// The default comparer throws InvalidOperationException unless the element type supplies its
    /// own ordering. Lists with zero or one item are skipped.
    /// </summary>
    public void SortPrimary()
    {
        if (1 < GetPrimaryCount()) primaryItems.Sort();
    }

    /// <summary>
    /// Same steps as TryAddPrimary, but ids and names are checked against secondaryItems and capped
    /// by maxSecondary.
    /// </summary>
    public bool TryAddSecondary(DigitalRedAlertItem item)
    {
        try
        {
            if (HasSecondaryCapacity())
            {
                int id = item.ID;
                string name = item.Name;
                if (ContainsSecondaryId(id))
                {
                    // Lowest free id from 0 up. Only ids below maxSecondary are tried.
                    for (id = 0; id < GetMaxSecondary() && ContainsSecondaryId(id); id++) ;
                }

                if (string.IsNullOrEmpty(name)) name = (id + 1).ToString(GetNumberFormat());
                if (ContainsSecondaryName(name))
                {
                    // Name candidates run from 1 to maxSecondary, formatted with the shared number
                    // format.
                    for (int i = 1; i <= GetMaxSecondary(); i++)
                    {
                        name = i.ToString(GetNumberFormat());
                        if (!ContainsSecondaryName(name)) break;
                    }
                }

                item.ID = id;
                item.Name = name;

                secondaryItems.Add(item);

                return true;
            }
        }
        catch
        {
        }

        return false;
    }

    public void RemoveSecondary(DigitalRedAlertItem item)
        => secondaryItems.Remove(item);

    public DigitalRedAlertItem FindSecondaryById(int id)
    {
        foreach (var item in secondaryItems)
            if (item.ID.Equals(id)) return item;

        return null;
    }

    public DigitalRedAlertItem FindSecondaryByName(string name)
    {
        DigitalRedAlertItem found = null;

        foreach (var item in secondaryItems)
            if (item.Name.Equals(name))
            {
                found = item;
                break;
            }

        return found;
    }

    public bool ContainsSecondaryId(int id)
    {
        foreach (var item in secondaryItems)
            if (item.ID.Equals(id)) return true;

        return false;
    }

    public bool ContainsSecondaryName(string name)
    {
        foreach (var item in secondaryItems)
            if (item.Name.Equals(name)) return true;

        return false;
    }

    public List<DigitalRedAlertItem> GetSecondaryItems()
        => secondaryItems;

    public void SortSecondary()
    {
        if (1 < GetSecondaryCount()) secondaryItems.Sort();
    }
}
