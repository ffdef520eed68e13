/// <summary>
/// How a configuration goes over the wire: the packet layout (0 or 1) each section uses, the
/// feature answers that decide which sections are written, and the data sections of the factory's
/// own target (the same objects, not copies).
/// </summary>
internal class ConfigSet
{
    private HandlerFactory factory;

    /// <summary>
    /// Binds this set to the factory whose target holds the data.
    /// </summary>
    internal void Attach(HandlerFactory owner) { factory = owner; }

    public virtual byte GeneralSettingsCode() { return 0; }
    public virtual byte ButtonSettingsCode() { return 0; }
    public virtual byte ShortMessageCode() { return 0; }
    public virtual byte MenuSettingsCode() { return 0; }
    public virtual byte GpsSettingsCode() { return 0; }
    public virtual byte SignalingSystemCode() { return 0; }
    public virtual byte MdcCode() { return 0; }
    public virtual byte DigitalRedAlertCode() { return 0; }
    public virtual byte AnalogAddressCode() { return 0; }
    public virtual byte DigitalAddressCode() { return 0; }
    public virtual byte RxGroupCode() { return 0; }
    public virtual byte ZoneCode() { return 0; }
    public virtual byte ChannelCode() { return 0; }
    public virtual byte ScanSettingsCode() { return 0; }
    public virtual byte ScanCode() { return 0; }

    public FeatureSetBase GetFeatures() { return factory.GetFeatures(); }

    /// <summary>
    /// Takes a target read from a radio into this configuration; false when it is of no model.
    /// </summary>
    internal bool Apply(ConfigTarget target)
    {
        if (target == null || target.GetDeviceConfig() == null)
        {
            return false;
        }
        factory.GetTarget().CopyFrom(target);
        return true;
    }

    public DeviceSettings GetDeviceSettings() { return factory.GetTarget().GetDeviceSettings(); }
    public ModelHolder GetModelHolder() { return factory.GetTarget().GetModelHolder(); }
    public SlotCollection GetSlots() { return factory.GetTarget().GetSlots(); }
    public BitfieldSink GetBitfield() { return factory.GetTarget().GetBitfield(); }
    public GpsConfig GetGpsConfig() { return factory.GetTarget().GetGpsConfig(); }
    public ItemRegistry GetItemRegistry() { return factory.GetTarget().GetItemRegistry(); }
    public AddressTable GetAddressTable() { return factory.GetTarget().GetAddressTable(); }
    public GroupSink GetGroupSink() { return factory.GetTarget().GetGroupSink(); }
    public PointSink GetPointSink() { return factory.GetTarget().GetPointSink(); }
    public ScaleSink GetScaleSink() { return factory.GetTarget().GetScaleSink(); }
    public NameRegistry GetNameRegistry() { return factory.GetTarget().GetNameRegistry(); }
}

/// <summary>
/// Every section in packet layout 0.
/// </summary>
internal class DefaultConfig : ConfigSet
{
}
