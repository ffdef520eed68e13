using JALBETIX.DP104.BaseClass.Datas;

/// <summary>
/// One channel record of 63 bytes (62 in the compact layout). PacketDecoder sets it through
/// properties and ProtocolEncoder reads it through getters; each pair below shares one field,
/// paired by byte and bit. Index, the 1-based slot in its block, and
/// AlarmSourceId, whose bytes 26-27 the encoder fills with the encode tone again, are kept in
/// memory only.
/// </summary>
internal class ChannelEntry
{
    private int number;
    private int index;
    private SignalTypes signalType;
    private decimal rxFrequency;
    private decimal txFrequency;
    private int powerLevel;
    private int colorCode;
    private bool rxOnly;
    private int timeSlot;
    private bool privateCallConfirmed;
    private bool dataConfirmed;
    private bool emergencyAlarm;
    private bool directMode;
    private int encryptionMode;
    private int admitCriteria;
    private int scanListIndex;
    private int receiveListIndex;
    private int contactId;
    private bool dualSlot;
    private bool timeoutEnabled;
    private bool encryption;
    private int emergencyMode;
    private int privacyMode;
    private int slotMode;
    private int interruptMode;
    private int bandwidth;
    private bool compander;
    private int squelchMode;
    private int scrambleMode;
    private bool busyLock;
    private bool talkaround;
    private bool reverse;
    private int tailMode;
    private int signalingMode;
    private string decodeTone;
    private string encodeTone;
    private int alarmSourceId;
    private bool scan;
    private int admitMode;
    private bool vox;
    private int voxLevel;
    private int timeout;
    private int emergencySystem;
    private string name;

    /// <summary>
    /// The first member of every scan list (CounterBlock): the channel in use.
    /// </summary>
    public static int GetMasterId()
    {
        return 0;
    }

    /// <summary>
    /// The empty-slot mark (all ones), as CallIdentity.GetDefaultId marks a hole in a group.
    /// </summary>
    public static int GetInvalidId()
    {
        return 65535;
    }

    /// <summary>Bytes 0-1.</summary>
    public int Id { get { return number; } set { number = value; } }

    public short GetNumber() { return (short)number; }

    /// <summary>Slot number (1-16) in the block; not on the wire.</summary>
    public int Index { get { return index; } set { index = value; } }

    /// <summary>Byte 2.</summary>
    public SignalTypes SignalType { get { return signalType; } set { signalType = value; } }

    public SignalTypes GetSignalType() { return signalType; }

    public int GetChannelKind() { return (int)signalType; }

    /// <summary>Bytes 3-6 and 7-10, in MHz.</summary>
    public decimal RxFrequency { set { rxFrequency = value; } }

    public decimal GetRxFrequency() { return rxFrequency; }

    public decimal TxFrequency { set { txFrequency = value; } }

    public decimal GetTxFrequency() { return txFrequency; }

    /// <summary>Byte 11.</summary>
    public int PowerLevel { set { powerLevel = value; } }

    public int GetPowerLevel() { return powerLevel; }

    /// <summary>Byte 12.</summary>
    public int ColorCode { set { colorCode = value; } }

    public int GetColorCode() { return colorCode; }

    /// <summary>Byte 13 bit 0, and byte 20 bit 7 in the analog flags.</summary>
    public bool RxOnly { set { rxOnly = value; } }

    public bool IsRxOnly() { return rxOnly; }

    /// <summary>Byte 13 bits 1 to 7.</summary>
    public int TimeSlot { set { timeSlot = value; } }

    public int GetTimeSlot() { return timeSlot; }

    public bool PrivateCallConfirmed { set { privateCallConfirmed = value; } }

    public bool IsPrivateCallConfirmed() { return privateCallConfirmed; }

    public bool DataConfirmed { set { dataConfirmed = value; } }

    public bool IsDataConfirmed() { return dataConfirmed; }

    public bool EmergencyAlarmEnabled { set { emergencyAlarm = value; } }

    public bool IsEmergencyAlarmEnabled() { return emergencyAlarm; }

    /// <summary>Bit 5 in the 63-byte layouts.</summary>
    public bool DirectModeEnabled { set { directMode = value; } }

    public bool IsDirectModeEnabled() { return directMode; }

    /// <summary>Bit 5 in the compact layout.</summary>
    public int EncryptionMode { set { encryptionMode = value; } }

    public int GetEncryptionMode() { return encryptionMode; }

    public int AdmitCriteria { set { admitCriteria = value; } }

    public int GetAdmitCriteria() { return admitCriteria; }

    /// <summary>Bytes 14, 15 and 16-17.</summary>
    public int ScanListIndex { set { scanListIndex = value; } }

    public int GetScanListIndex() { return scanListIndex; }

    public int ReceiveListIndex { set { receiveListIndex = value; } }

    public int GetReceiveListIndex() { return receiveListIndex; }

    public int ContactId { set { contactId = value; } }

    public int GetContactId() { return contactId; }

    /// <summary>Byte 18 bit 0 in the 63-byte layouts.</summary>
    public bool DualSlotEnabled { set { dualSlot = value; } }

    public bool IsDualSlotEnabled() { return dualSlot; }

    /// <summary>Byte 18 bit 0 in the compact layout.</summary>
    public bool TimeoutEnabled { set { timeoutEnabled = value; } }

    public bool IsTimeoutEnabled() { return timeoutEnabled; }

    /// <summary>Byte 18 bit 1.</summary>
    public bool EncryptionEnabled { set { encryption = value; } }

    public bool IsEncryptionEnabled() { return encryption; }

    /// <summary>Byte 19, two bits each.</summary>
    public int EmergencyMode { set { emergencyMode = value; } }

    public int GetEmergencyMode() { return emergencyMode; }

    public int PrivacyMode { set { privacyMode = value; } }

    public int GetPrivacyMode() { return privacyMode; }

    public int SlotMode { set { slotMode = value; } }

    public int GetSlotMode() { return slotMode; }

    public int InterruptMode { set { interruptMode = value; } }

    public int GetInterruptMode() { return interruptMode; }

    /// <summary>Byte 20 bits 0 to 6.</summary>
    public int Bandwidth { set { bandwidth = value; } }

    public int GetBandwidth() { return bandwidth; }

    public bool CompanderEnabled { set { compander = value; } }

    public bool IsCompanderEnabled() { return compander; }

    public int SquelchMode { set { squelchMode = value; } }

    public int GetSquelchMode() { return squelchMode; }

    public int ScrambleMode { set { scrambleMode = value; } }

    public int GetScrambleMode() { return scrambleMode; }

    public bool BusyLockEnabled { set { busyLock = value; } }

    public bool IsBusyLockEnabled() { return busyLock; }

    public bool TalkaroundEnabled { set { talkaround = value; } }

    public bool IsTalkaroundEnabled() { return talkaround; }

    /// <summary>Byte 21.</summary>
    public bool ReverseEnabled { set { reverse = value; } }

    public bool IsReverseEnabled() { return reverse; }

    public int TailMode { set { tailMode = value; } }

    public int GetTailMode() { return tailMode; }

    public int SignalingMode { set { signalingMode = value; } }

    public int GetSignalingMode() { return signalingMode; }

    /// <summary>Bytes 22-23 and 24-25.</summary>
    public string DecodeTone { set { decodeTone = value; } }

    public string GetDecodeTone() { return decodeTone; }

    public string EncodeTone { set { encodeTone = value; } }

    public string GetEncodeTone() { return encodeTone; }

    /// <summary>Bytes 26-27 as read; not written back.</summary>
    public int AlarmSourceId { set { alarmSourceId = value; } }

    /// <summary>Byte 28.</summary>
    public bool ScanEnabled { set { scan = value; } }

    public bool IsScanEnabled() { return scan; }

    public int AdmitMode { set { admitMode = value; } }

    public int GetAdmitMode() { return admitMode; }

    public bool VoxEnabled { set { vox = value; } }

    public bool IsVoxEnabled() { return vox; }

    public int VoxLevel { set { voxLevel = value; } }

    public int GetVoxLevel() { return voxLevel; }

    /// <summary>Byte 29, in seconds (15 a step on the wire).</summary>
    public int Timeout { set { timeout = value; } }

    public int GetTimeout() { return timeout; }

    /// <summary>Byte 30.</summary>
    public int EmergencySystem { set { emergencySystem = value; } }

    public int GetEmergencySystem() { return emergencySystem; }

    /// <summary>Bytes 31-62.</summary>
    public string Name { set { name = value; } }

    public string GetName() { return name; }
}
