/*
 * Builds the records directly, with no configuration or device, and reads a group's values back
 * through its indexer with the Values helper.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Rules of the configuration records: a group's ordered distinct values, its owner's length limit
/// and name check, and the zones' lookup of a channel across blocks.
/// </summary>
public class RecordRulesTests
{
    private static int[] Values(ConfigurationItem item)
    {
        return Enumerable.Range(0, item.GetCount()).Select(i => item[i]).ToArray();
    }

    [Fact]
    public void GroupValuesAreKeptDistinctAndAscending()
    {
        ConfigurationItem item = new ConfigurationItem();
        item.AddValue(7);
        item.AddValue(3);
        item.AddValue(7);
        item.AddValue(5);

        // Adding 7, 3, 7, 5 leaves 3, 5, 7: the repeated 7 is dropped and the rest are sorted.
        Assert.Equal(new[] { 3, 5, 7 }, Values(item));
    }

    [Theory]
    [InlineData(false, new[] { 1, 2, 3 })]
    [InlineData(true, new[] { 1, 2 })]
    public void OwnerLimitsTheValuesOfAGroup(bool owned, int[] expected)
    {
        ConfigurationItem item = new ConfigurationItem();
        if (owned)
        {
            // The item joins a sink built with 2 as its last argument before any value is added.
            // It then keeps 1 and 2 and drops 3, while an unowned item keeps all three.
            new GroupSink("groups", 4, 2).Add(item);
        }
        item.AddValue(1);
        item.AddValue(2);
        item.AddValue(3);

        Assert.Equal(expected, Values(item));
    }

    [Theory]
    [InlineData("Taken", false, null)]
    [InlineData("Free", true, "Free")]
    public void OwnerRefusesANameAnotherGroupHas(string name, bool accepted, string kept)
    {
        GroupSink sink = new GroupSink("groups", 4, 16);
        ConfigurationItem first = new ConfigurationItem { ID = 1, Name = "Taken" };
        ConfigurationItem second = new ConfigurationItem { ID = 2 };
        sink.Add(first);
        sink.Add(second);

        Assert.Equal(accepted, second.TrySetName(name));
        // A refused name is not stored, so Name stays null; two groups of one sink cannot share a
        // name.
        Assert.Equal(kept, second.Name);
    }

    [Theory]
    [InlineData(12, true)]
    [InlineData(99, false)]
    public void ZonesFindAChannelInAnyBlock(int id, bool found)
    {
        PointSink sink = new PointSink(null, "zones", "channels");
        ChannelBlock first = new ChannelBlock { BlockId = 1 };
        ChannelBlock second = new ChannelBlock { BlockId = 2 };
        first.Entries.Add(new ChannelEntry { Id = 11, Index = 1 });
        ChannelEntry wanted = new ChannelEntry { Id = 12, Index = 1 };
        second.Entries.Add(wanted);
        sink.AddBlock(first, true);
        sink.AddBlock(second, true);

        // Both entries have Index 1 in different blocks; lookup is by Id across all blocks, and an
        // Id found in none gives null.
        Assert.Same(found ? wanted : null, sink.FindEntry(id));
    }
}
