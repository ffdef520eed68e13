using System;
using System.Linq;
using Xunit;

/// <summary>
/// HandlerFactory.Create builds the configuration of every catalogue model, and ConfigSet.Apply
/// takes a configuration read from a radio into the open one.
/// </summary>
public class HandlerFactoryTests
{
    /// <summary>
    /// One theory case per catalogue model code, so a failing case names the model that broke.
    /// </summary>
    public static TheoryData<string> AllModels()
    {
        TheoryData<string> data = new TheoryData<string>();
        foreach (ProductModel model in ModelCatalog.GetAllModels())
        {
            data.Add(model.ModelCode);
        }
        return data;
    }

    private static ProductModel Model(string code)
    {
        return ModelCatalog.GetAllModels().First(m => m.ModelCode == code);
    }

    [Theory]
    [MemberData(nameof(AllModels))]
    public void Create_EveryModel_TargetCarriesModelAndAddress(string code)
    {
        ProductModel model = Model(code);
        // The first channel of each model serves as the address in every test here.
        AddressPair address = model.GetChannels()[0];

        HandlerFactory factory = HandlerFactory.Create(model, address, true, null);

        DeviceConfig config = factory.GetTarget().GetDeviceConfig();
        Assert.Same(model, config.GetModel());
        Assert.Equal(address, config.GetSerial());
        // The target and the config set must share one DeviceSettings instance, so an edit made
        // through either is seen by the other.
        Assert.Same(factory.GetTarget().GetDeviceSettings(), factory.GetConfig().GetDeviceSettings());
    }

    [Fact]
    public void Create_PicksTheEditorOfEachModel()
    {
        Func<ProductModel, HandlerFactory> create = m => HandlerFactory.Create(m, m.GetChannels()[0], false, null);

        Assert.IsType<MonitorEditor>(create(ModelCatalog.GetPrimaryModel()));
        Assert.IsType<ConfigEditor>(create(ModelCatalog.GetSecondaryModel()));
        Assert.IsType<AlarmEditor>(create(ModelCatalog.GetModelWithOptionA()));
        Assert.IsType<ChannelEditor>(create(ModelCatalog.GetModelWithOptionB()));
        Assert.IsType<DeviceEditor>(create(ModelCatalog.GetRootModel()));
        // For the option model the editor type is checked through GetConfigSet, as the nested
        // DeviceEditor.EditorFeatureB.
        Assert.IsType<DeviceEditor.EditorFeatureB>(create(ModelCatalog.GetOptionModel()).GetConfigSet());
    }

    [Fact]
    public void Create_NullOrUnknownInput_IsNull()
    {
        ProductModel root = ModelCatalog.GetRootModel();
        // The channel is a real one, so only the code absent from the catalogue can make the third
        // Create return null.
        ProductModel unknown = new ProductModel("x", "UNKNOWN0", new[] { root.GetChannels()[0] });

        Assert.Null(HandlerFactory.Create(null, root.GetChannels()[0], true, null));
        Assert.Null(HandlerFactory.Create(root, null, true, null));
        Assert.Null(HandlerFactory.Create(unknown, root.GetChannels()[0], true, null));
    }

    [Fact]
    public void Create_OptionModel_KeepsOption()
    {
        ProductModel model = ModelCatalog.GetOptionModel();
        FunctionCode option = new FifthOptionFunction(3);

        HandlerFactory factory = HandlerFactory.Create(model, model.GetChannels()[0], true, option);

        // The option passed in must be kept as the same instance.
        Assert.Same(option, factory.GetTarget().GetDeviceConfig().GetFunctionCode());
    }

    [Theory]
    [InlineData(true, 1)]
    [InlineData(false, 0)]
    public void Create_LoadDefaults_FillsTheAddressBook(bool loadDefaults, int defaults)
    {
        ProductModel root = ModelCatalog.GetRootModel();

        HandlerFactory factory = HandlerFactory.Create(root, root.GetChannels()[0], loadDefaults, null);

        // With loadDefaults the root model's address book starts with exactly one digital entry;
        // without it the book is empty.
        Assert.Equal(defaults, factory.GetTarget().GetAddressTable().GetDigitalEntries().Count);
    }

    [Fact]
    public void Apply_TakesReadTargetAndRefreshes()
    {
        ProductModel root = ModelCatalog.GetRootModel();
        HandlerFactory open = HandlerFactory.Create(root, root.GetChannels()[0], true, null);
        // A second target built from the open one stands for a configuration read from a radio,
        // and radio ID 4242 marks it.
        ConfigTarget read = open.GetTarget().CreateTarget(root, root.GetChannels()[0], null);
        read.GetDeviceSettings().SetRadioId(4242);
        int refreshed = 0;
        open.GetTarget().AddRefreshHandler(() => refreshed++);

        Assert.True(open.GetConfig().Apply(read));

        Assert.Equal(4242, open.GetTarget().GetDeviceSettings().GetRadioId());
        Assert.Same(read.GetModelHolder(), open.GetConfig().GetModelHolder());
        // Apply must raise the refresh handlers exactly once, and null is refused with false.
        Assert.Equal(1, refreshed);
        Assert.False(open.GetConfig().Apply(null));
    }
}
