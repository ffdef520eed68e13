/// <summary>
/// Holds channel and bank arrays, an enabled flag, a label, a count and a limit, each behind a
/// get/set pair. The setters store the arrays by reference and check nothing, so count and limit
/// are not tied to either array's length. Until something is set, the arrays and label are null,
/// the flag is false and the numbers are zero.
/// </summary>
internal sealed class ChannelOptions
{
    private ChannelItem[] channels;
    private BankItem[] banks;
    private bool isEnabled;
    private string label;
    private int count;
    private int limit;
    public ChannelItem[] GetChannels()
    {
        return channels;
    }
    public void SetChannels(ChannelItem[] value)
    {
        channels = value;
    }
    public BankItem[] GetBanks()
    {
        return banks;
    }
    public void SetBanks(BankItem[] value)
    {
        banks = value;
    }
    public bool GetIsEnabled()
    {
        return isEnabled;
    }
    public void SetIsEnabled(bool value)
    {
        isEnabled = value;
    }
    public string GetLabel()
    {
        return label;
    }
    public void SetLabel(string value)
    {
        label = value;
    }
    public int GetCount()
    {
        return count;
    }
    public void SetCount(int value)
    {
        count = value;
    }
    public int GetLimit()
    {
        return limit;
    }
    public void SetLimit(int value)
    {
        limit = value;
    }
}
