/// <summary>
/// The parts every editor gives: its feature set, its sizes, its target (the data set) and its
/// wire configuration.
/// </summary>
abstract partial class HandlerFactory
{
    public abstract FeatureSetBase GetFeatures();

    public abstract LimitSet GetSizes();

    public abstract ConfigTarget GetTarget();

    public abstract ConfigSet GetConfigSet();

    /// <summary>
    /// The wire configuration, bound to this factory's target.
    /// </summary>
    internal ConfigSet GetConfig()
    {
        ConfigSet config = GetConfigSet();
        config.Attach(this);
        return config;
    }
}
