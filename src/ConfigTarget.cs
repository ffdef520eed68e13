using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// The data set of one configuration: the factory that built it, the device config (model, address
/// pair, option, version, serial) and one record per section. A reader fills a target section by
/// section; the panels show and edit the records and refresh through the handlers registered here.
/// </summary>
internal abstract class ConfigTarget
{
    private HandlerFactory factory;
    private DeviceConfig config;
    private DeviceSettings deviceSettings;
    private SlotCollection slots;
    private BitfieldSink bitfield;
    private ItemRegistry itemRegistry;
    private GroupSink groupSink;
    private PointSink pointSink;
    private ScaleSink scaleSink;
    private NameRegistry nameRegistry;
    private GpsConfig gpsConfig;
    private readonly List<MethodInvoker> refreshHandlers = new List<MethodInvoker>();
    private readonly List<MethodInvoker> paramCallbacks = new List<MethodInvoker>();

    protected void Register(HandlerFactory owner) { factory = owner; }
    protected void Register(DeviceConfig value) { config = value; }
    protected void Register(DeviceSettings value) { deviceSettings = value; }
    protected void Register(SlotCollection value) { slots = value; }
    protected void Register(BitfieldSink value) { bitfield = value; }
    protected void Register(ItemRegistry value) { itemRegistry = value; }
    protected void Register(GroupSink value) { groupSink = value; }
    protected void Register(PointSink value) { pointSink = value; }
    protected void Register(ScaleSink value) { scaleSink = value; }
    protected void Register(NameRegistry value) { nameRegistry = value; }
    protected void Register(GpsConfig value) { gpsConfig = value; }

    /// <summary>
    /// The device config registered last.
    /// </summary>
    protected DeviceConfig GetContext() { return config; }

    protected ConfigTarget GetRoot() { return this; }

    public HandlerFactory GetFactory() { return factory; }
    public DeviceConfig GetDeviceConfig() { return config; }
    public void SetConfig(DeviceConfig value) { config = value; }
    public DeviceSettings GetDeviceSettings() { return deviceSettings; }
    public abstract ModelHolder GetModelHolder();
    public SlotCollection GetSlots() { return slots; }
    public BitfieldSink GetBitfield() { return bitfield; }
    public GpsConfig GetGpsConfig() { return gpsConfig; }
    public ItemRegistry GetItemRegistry() { return itemRegistry; }
    public abstract AddressTable GetAddressTable();
    public GroupSink GetGroupSink() { return groupSink; }
    public PointSink GetPointSink() { return pointSink; }
    public ScaleSink GetScaleSink() { return scaleSink; }
    public NameRegistry GetNameRegistry() { return nameRegistry; }

    /// <summary>
    /// Fills the sections with their default entries.
    /// </summary>
    internal abstract void LoadDefaults();

    /// <summary>
    /// A fresh, empty target of the given model to read a radio into.
    /// </summary>
    public ConfigTarget CreateTarget(ProductModel model, AddressPair address, FunctionCode code)
    {
        return HandlerFactory.Create(model, address, false, code).GetTarget();
    }

    /// <summary>
    /// Takes over every section of a target read from a radio, keeps the handlers registered on
    /// this target and calls them.
    /// </summary>
    public void CopyFrom(ConfigTarget source)
    {
        config = source.config;
        deviceSettings = source.deviceSettings;
        slots = source.slots;
        bitfield = source.bitfield;
        itemRegistry = source.itemRegistry;
        groupSink = source.groupSink;
        pointSink = source.pointSink;
        scaleSink = source.scaleSink;
        nameRegistry = source.nameRegistry;
        gpsConfig = source.gpsConfig;
        CopyTables(source);
        Refresh();
    }

    /// <summary>
    /// Takes over the sections a subclass keeps itself.
    /// </summary>
    protected abstract void CopyTables(ConfigTarget source);

    /// <summary>
    /// Calls every registered refresh handler, then the parameter callbacks.
    /// </summary>
    public void Refresh()
    {
        foreach (MethodInvoker handler in refreshHandlers.ToArray())
        {
            handler();
        }
        CheckAndCreateParam();
    }

    /// <summary>
    /// Gives the parameters to every panel that asked for them.
    /// </summary>
    public void CheckAndCreateParam()
    {
        foreach (MethodInvoker callback in paramCallbacks.ToArray())
        {
            callback();
        }
    }

    public void AddRefreshHandler(MethodInvoker handler) { refreshHandlers.Add(handler); }

    public void RemoveRefreshHandler(MethodInvoker handler) { refreshHandlers.Remove(handler); }

    /// <summary>
    /// Registers a panel's callback for when the parameters are checked or created.
    /// </summary>
    public void AddParamCallback(MethodInvoker callback) { paramCallbacks.Add(callback); }

    public FeatureSwitches GetFeatureSwitches() { return factory.GetFeatures().GetFeatureSwitches(); }
    public VisibilityRules GetVisibilityRules() { return factory.GetFeatures().GetVisibilityRules(); }
    public FeatureFlags GetFeatureFlags() { return factory.GetFeatures().GetFeatureFlags(); }
    public int GetMaxItemCount() { return factory.GetSizes().GetMaxItemCount(); }
    public int GetMaxChannelCount() { return factory.GetSizes().GetMaxChannelCount(); }
}
