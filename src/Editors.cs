/// <summary>
/// An editor for one catalogue model: it keeps that model's configuration in a DeviceEditor built
/// for the model, with the default feature set and sizes.
/// </summary>
internal abstract class ModelEditor : HandlerFactory
{
    /// <summary>
    /// The single DeviceEditor behind every override below; being readonly, the model chosen at
    /// construction stays fixed, while SetTarget can still swap the target it holds.
    /// </summary>
    private readonly DeviceEditor editor;

    protected ModelEditor(ProductModel model, AddressPair channel, bool loadDefaults)
    {
        editor = new DeviceEditor(model, channel, loadDefaults);
    }

    /// <summary>
    /// Each override forwards to the wrapped editor, so features, sizes, target and config set all
    /// come from one DeviceEditor.
    /// </summary>
    public override FeatureSetBase GetFeatures() { return editor.GetFeatures(); }
    public override LimitSet GetSizes() { return editor.GetSizes(); }
    public override ConfigTarget GetTarget() { return editor.GetTarget(); }
    public override void SetTarget(ConfigTarget target) { editor.SetTarget(target); }
    public override ConfigSet GetConfigSet() { return editor.GetConfigSet(); }
}

/// <summary>
/// The four sealed editors differ only in which catalogue model they pass to the base constructor.
/// </summary>
internal sealed class MonitorEditor : ModelEditor
{
    public MonitorEditor(AddressPair channel, bool loadDefaults) : base(ModelCatalog.GetPrimaryModel(), channel, loadDefaults) { }
}

internal sealed class ConfigEditor : ModelEditor
{
    public ConfigEditor(AddressPair channel, bool loadDefaults) : base(ModelCatalog.GetSecondaryModel(), channel, loadDefaults) { }
}

internal sealed class AlarmEditor : ModelEditor
{
    public AlarmEditor(AddressPair channel, bool loadDefaults) : base(ModelCatalog.GetModelWithOptionA(), channel, loadDefaults) { }
}

internal sealed class ChannelEditor : ModelEditor
{
    public ChannelEditor(AddressPair channel, bool loadDefaults) : base(ModelCatalog.GetModelWithOptionB(), channel, loadDefaults) { }
}
