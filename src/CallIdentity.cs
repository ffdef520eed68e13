using System;
using JALBETIX.DP104.BaseClass.Datas;

/// <summary>
/// This class is used to encapsulate the basic information of a target node.
/// </summary>
public sealed class CallIdentity : ICloneable, IComparable
{
    #region Constants and fields

    private int _callId;
    private static CallIdentity _defaultInstance;
    private AddressTable _direction;
    private CallTypes _callType;
    private SignalTypes _signalType;
    private int _id;
    private string _name;
    private int _kchid;
    private int _sequence;
    private int _timeSlot;

    #endregion

    /// <summary>
    /// Initializes static members of the <see cref="CallIdentity" /> class.
    /// </summary>
    static CallIdentity()
    {
        // The shared default is an all-digital entry with call type None, so GetCallId returns its
        // stored call ID rather than an all-call value.
        _defaultInstance = new CallIdentity();
        _defaultInstance.SetSignalType(SignalTypes.Digital);
        _defaultInstance.SetCallType(CallTypes.None);
        _defaultInstance.Name = "All Digital";
        // The default gets the value from GetDefaultId, while its call ID stays 0 because
        // SetCallId is never called.
        _defaultInstance.ID = GetDefaultId();
    }

    #region Properties

    /// <summary>
    /// Gets MaxDigitalID.
    /// </summary>
    public static int MaxDigitalID
    {
        // The highest ordinary digital ID sits below DigitalAllCallID, which is 0xFFFFFF, the
        // largest 24-bit value.
        get { return 16776415; }
    }

    /// <summary>
    /// Gets DigitalAllCallID.
    /// </summary>
    public static int DigitalAllCallID
    {
        get { return 16777215; }
    }

    /// <summary>
    /// Gets DefaultRepeaterID.
    /// </summary>
    public static int DefaultRepeaterID
    {
        // The default repeater ID equals MaxRepeaterID and DigitalAllCallID.
        get { return 16777215; }
    }

    /// <summary>
    /// Gets MaxRepeaterID.
    /// </summary>
    public static int MaxRepeaterID
    {
        get { return 16777215; }
    }

    #endregion

    #region TM-9200 support

    /// <summary>
    /// Gets the default ID.
    /// </summary>
    /// <returns>Default ID.</returns>
    internal static int GetDefaultId()
    {
        return 65535;
    }

    /// <summary>
    /// Gets the maximum channel ID.
    /// </summary>
    /// <returns>Maximum channel ID.</returns>
    internal static int GetMaxChannelId()
    {
        return 255;
    }

    /// <summary>
    /// Gets the shared default instance.
    /// </summary>
    /// <returns>A target object.</returns>
    internal static CallIdentity GetDefaultInstance()
    {
        // Every caller gets the same mutable instance, so changing it changes the default for all
        // callers.
        return _defaultInstance;
    }

    /// <summary>
    /// Gets direction.
    /// </summary>
    /// <returns>Direction.</returns>
    internal AddressTable GetDirection()
    {
        return _direction;
    }

    /// <summary>
    /// Sets direction.
    /// </summary>
    internal void SetDirection(AddressTable direction)
    {
        _direction = direction;
    }

    /// <summary>
    /// Get call-type.
    /// </summary>
    /// <returns>Call-type.</returns>
    internal CallTypes GetCallType()
    {
        return _callType;
    }

    /// <summary>
    /// Set call-type.
    /// </summary>
    internal void SetCallType(CallTypes type)
    {
        _callType = type;
    }

    /// <summary>
    /// Gets signal-type.
    /// </summary>
    /// <returns>signal-type.</returns>
    internal SignalTypes GetSignalType()
    {
        return _signalType;
    }

    /// <summary>
    /// Sets signal-type.
    /// </summary>
    internal void SetSignalType(SignalTypes type)
    {
        _signalType = type;
    }

    /// <summary>
    /// Gets or sets target's ID.
    /// </summary>
    public int ID
    {
        get { return _id; }
        set { _id = value; }
    }

    /// <summary>
    /// Gets targets' name.
    /// </summary>
    public string Name
    {
        get { return _name; }
        set { _name = value; }
    }

    /// <summary>
    /// Gets target id.
    /// </summary>
    /// <returns>target ID.</returns>
    internal int GetCallId()
    {
        // Call type All overrides any stored ID: reads return the fixed all-call value for the
        // signal type, 65535 for analog and DigitalAllCallID for any other signal type.
        if (GetCallType() == CallTypes.All)
        {
            if (GetSignalType() == SignalTypes.Analog)
            {
                return 65535;
            }
            else
            {
                return DigitalAllCallID;
            }
        }

        return _callId;
    }

    /// <summary>
    /// Sets target's id.
    /// </summary>
    internal void SetCallId(int id)
    {
        // Mirrors GetCallId, so for call type All the argument is ignored and the fixed all-call
        // value is stored; set the call and signal types before calling this.
        if (GetCallType() == CallTypes.All)
        {
            if (GetSignalType() == SignalTypes.Analog)
            {
                _callId = 65535;
            }
            else
            {
                _callId = DigitalAllCallID;
            }
        }
        else
        {
            _callId = id;
        }
    }

    /// <summary>
    /// 获取通用ID
    /// </summary>
    /// <returns></returns>
    internal int GetKchId()
    {
        return _kchid;
    }

    /// <summary>
    /// 设置通用ID
    /// </summary>
    /// <param name="id"></param>
    internal void SetKchId(int id)
    {
        _kchid = id;
    }

    /// <summary>
    /// Gets sequence.
    /// </summary>
    internal int GetSequence()
    {
        return _sequence;
    }

    /// <summary>
    /// Sets sequence.
    /// </summary>
    internal void SetSequence(int sequence)
    {
        _sequence = sequence;
    }

    /// <summary>
    /// Analog byte 36: the decoder's priority is the encoder's time slot.
    /// </summary>
    internal void SetPriority(int priority) { _timeSlot = priority; }

    internal int GetTimeSlot() { return _timeSlot; }

    #endregion

    /// <summary>
    /// Clones itself.
    /// </summary>
    /// <returns>Cloned object.</returns>
    public object Clone()
    {
        // Only call type, signal type and name are copied; ID, call ID, direction, channel ID and
        // sequence come back with their default values.
        CallIdentity target = new CallIdentity();
        target.SetCallType(GetCallType());
        target.SetSignalType(GetSignalType());
        target.Name = this.Name;
        return target;
    }

    /// <summary>
    /// 对象有效性比较
    /// </summary>
    /// <param name="obj">比较的对象</param>
    /// <returns>对象有效性比较结果</returns>
    public int CompareTo(object obj)
    {
        CallIdentity t = obj as CallIdentity;
        if (t != null)
        {
            // Ordering groups targets by signal type first and sorts by name only within the same
            // signal type.
            if (t.GetSignalType() == GetSignalType()) 
            {  
                // A null Name on this instance throws here; a null Name on the other instance
                // sorts before any non-null name.
                return this.Name.CompareTo(t.Name);
            }
            else
            {
                return GetSignalType().CompareTo(t.GetSignalType());
            }
        }
        else
        {
            // Anything that is not a CallIdentity, including null, sorts before this instance.
            return 1;
        }
    }
}
