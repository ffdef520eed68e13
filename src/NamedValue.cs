/// <summary>
/// Pairs an integer key with a string value. Both setters are private, so the constructor fixes the
/// pair.
/// </summary>
public sealed class NamedValue
{
    private int key;
    private string value;
    public NamedValue(int key, string value)
    {
        SetKey(key);
        SetValue(value);
    }
    public int GetKey()
    {
        return key;
    }
    private void SetKey(int value)
    {
        key = value;
    }
    public string GetValue()
    {
        return value;
    }
    private void SetValue(string value)
    {
        this.value = value;
    }
}
