/// <summary>
/// Reports read, write and seek support, and every one of these queries returns true.
/// </summary>
public sealed class CapabilityFlags
{
    public bool CanRead()
    {
        return true;
    }
    public bool CanWrite()
    {
        return true;
    }
    public bool CanSeek()
    {
        return true;
    }
}
