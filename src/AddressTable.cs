using System.Collections.Generic;
using JALBETIX.DP104.BaseClass.Datas;

/// <summary>
/// The address book: analog and digital call identities in one list, told apart by signal type.
/// Name, count and length are set by the subclass and kept as given.
/// </summary>
internal class AddressTable
{
    private string name;
    private int count;
    private int length;
    private readonly List<CallIdentity> entries = new List<CallIdentity>();

    protected void SetName(string name)
    {
        this.name = name;
    }

    protected void SetCount(int count)
    {
        this.count = count;
    }

    protected void SetLength(int length)
    {
        this.length = length;
    }

    /// <summary>
    /// The identity of this signal type with this ID, or null.
    /// </summary>
    public CallIdentity Find(SignalTypes signalType, int id)
    {
        return entries.Find(e => e.GetSignalType() == signalType && e.ID == id);
    }

    /// <summary>
    /// A new identity of these types, not yet added.
    /// </summary>
    public CallIdentity CreateIdentity(SignalTypes signalType, CallTypes callType)
    {
        CallIdentity identity = new CallIdentity();
        identity.SetSignalType(signalType);
        identity.SetCallType(callType);
        return identity;
    }

    public void Add(CallIdentity identity)
    {
        entries.Add(identity);
    }

    public List<CallIdentity> GetAnalogEntries()
    {
        return entries.FindAll(e => e.GetSignalType() == SignalTypes.Analog);
    }

    /// <summary>
    /// Every identity that is not analog.
    /// </summary>
    public List<CallIdentity> GetDigitalEntries()
    {
        return entries.FindAll(e => e.GetSignalType() != SignalTypes.Analog);
    }
}
