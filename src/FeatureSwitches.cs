/// <summary>
/// Optional feature switches that all return false unless a subclass overrides them. Model-code and
/// model-version support forward to Feature1 and Feature2, so overriding those two also changes the
/// two derived answers unless the derived methods are overridden too.
/// </summary>
public class FeatureSwitches
{
    public virtual bool SupportsFeature1()
    {
        return false;
    }
    public virtual bool SupportsFeature2()
    {
        return false;
    }
    public virtual bool SupportsFeature3()
    {
        return false;
    }
    public virtual bool SupportsSerialNumber()
    {
        return false;
    }
    public virtual bool SupportsVoice()
    {
        return false;
    }
    public virtual bool SupportsRepeater()
    {
        return false;
    }
    public virtual bool SupportsModelCode() => SupportsFeature1();
    public virtual bool SupportsModelVersion() => SupportsFeature2();
}
