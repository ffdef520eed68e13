using Xunit;

/// <summary>
/// ItemRegistry's allocation of IDs and names when records are added.
/// </summary>
public class ItemRegistryTests
{
    [Fact]
    public void TakenIdIsReplacedByLowestFreeId()
    {
        var registry = new ItemRegistry("000", 5, 5);
        registry.TryAddPrimary(new DeviceRecord { ID = 0 });
        registry.TryAddPrimary(new DeviceRecord { ID = 2 });
        var item = new DeviceRecord { ID = 2 };

        Assert.True(registry.TryAddPrimary(item));
        Assert.Equal(1, item.ID);
    }

    [Fact]
    public void FullListRejectsItem()
    {
        // Each list is bounded by its own limit: one record, two alert items.
        var registry = new ItemRegistry("000", 1, 2);
        registry.TryAddPrimary(new DeviceRecord { ID = 0 });
        registry.TryAddSecondary(new DigitalRedAlertItem { ID = 0 });
        registry.TryAddSecondary(new DigitalRedAlertItem { ID = 1 });

        Assert.False(registry.TryAddPrimary(new DeviceRecord { ID = 1 }));
        Assert.False(registry.TryAddSecondary(new DigitalRedAlertItem { ID = 2 }));
        Assert.Equal(1, registry.GetPrimaryCount());
        Assert.Equal(2, registry.GetSecondaryCount());
    }

    [Theory]
    [InlineData(null, "005")] // no name: ID + 1 in the registry's format
    [InlineData("001", "002")] // a taken name: the first free of 1, 2, ... in the format
    public void NamesDefaultToFormattedNumbers(string name, string expected)
    {
        var registry = new ItemRegistry("000", 5, 5);
        registry.TryAddPrimary(new DeviceRecord { ID = 0 }); // named "001"
        var item = new DeviceRecord { ID = 4, Name = name };

        registry.TryAddPrimary(item);

        Assert.Equal(expected, item.Name);
    }
}
