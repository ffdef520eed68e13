/// <summary>
/// An editor for one catalogue model: it keeps that model's configuration in a DeviceEditor built
/// for the model, with the default feature set and sizes.
/// </summary>
internal abstract class ModelEditor : HandlerFactory
{
    private readonly DeviceEditor editor;

    protected ModelEditor(ProductModel model, AddressPair channel, bool sign)
    {
        editor = new DeviceEditor(model, channel, sign);
    }

    public override FeatureSetBase GetFeatures() { return editor.GetFeatures(); }
    public override LimitSet GetSizes() { return editor.GetSizes(); }
    public override ConfigTarget GetTarget() { return editor.GetTarget(); }
    public override void SetTarget(ConfigTarget navi) { editor.SetTarget(navi); }
    public override ConfigSet GetConfigSet() { return editor.GetConfigSet(); }
}

internal sealed class MonitorEditor : ModelEditor
{
    public MonitorEditor(AddressPair channel, bool sign) : base(ModelCatalog.GetPrimaryModel(), channel, sign) { }
}

internal sealed class ConfigEditor : ModelEditor
{
    public ConfigEditor(AddressPair channel, bool sign) : base(ModelCatalog.GetSecondaryModel(), channel, sign) { }
}

internal sealed class AlarmEditor : ModelEditor
{
    public AlarmEditor(AddressPair channel, bool sign) : base(ModelCatalog.GetModelWithOptionA(), channel, sign) { }
}

internal sealed class ChannelEditor : ModelEditor
{
    public ChannelEditor(AddressPair channel, bool sign) : base(ModelCatalog.GetModelWithOptionB(), channel, sign) { }
}
