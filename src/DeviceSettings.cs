/// <summary>
/// The radio's general settings (67 bytes; 68 with the extended flags). Decoder, encoder, panel and
/// login-dialog names reach one field per datum (byte: decoder = encoder = SettingsPanel):
/// 0-31 DeviceName = GetName = ChName; 32-35 RadioId = GetRadioId = CallID (and
/// SetRadioId); 36-39 SystemId = GetSystemId = RptID;
/// 40 SignedLevel = GetLevel = Level (a signed byte: the panel's -20..20);
/// 41 Delay = GetDelay = Time4; 42 CodeType = GetCodeType = EncryptType;
/// 43-52 Code = GetCode = EncryptKey; 53 Timeout = GetTimeout = Time1;
/// 54 HoldTime = GetHoldTime = Time2;
/// 55 ResetTime = GetResetTime = Time3;
/// 56 RepeatCount = GetRepeatCount = Squelch; 57 LockMode = GetLockMode = Edition;
/// flag bit 0 LockEnabled = IsLockEnabled = Switch1; bits 1-2 PowerMode = GetPowerMode = WorkMode;
/// bit 3 Option3Enabled = IsOption3Enabled = Switch2;
/// bit 4 Option4Enabled = IsOption4Enabled = Switch3;
/// bit 5 Option5Enabled = IsOption5Enabled = Switch4;
/// bit 7 ResetEnabled = IsResetEnabled = Switch5;
/// bit 8 RepeatEnabled = IsRepeatEnabled = Switch6; bit 9 DelayEnabled = IsDelayEnabled =
/// Switch7; bit 10 LevelEnabled = IsLevelEnabled = AutoLevel;
/// bits 11-13 ScanMode = GetScanMode = ScanTransmission;
/// bit 16 Option16Enabled = IsOption16Enabled = MasterSwitch;
/// bit 17 IntervalEnabled = IsIntervalEnabled = Switch9;
/// bit 18 ScanEnabled = IsScanEnabled = Switch10;
/// 60 (61 extended) Interval = GetInterval = Level2;
/// 61-66 (62-67) AdministratorPW = GetLockCode = Password.
/// The code maps no panel pair: they were matched by width and meaning. SccKey, Option1, Option2,
/// SpeakMode, Offset, Switch11, Bluetooth, BluetoothOption, Denoise and the login password
/// (SetPassword/GetPassword) have no wire field and stay in memory.
/// </summary>
internal class DeviceSettings
{
    private string name;
    // A new record starts at the panel's minimums (IDs 1, Time4 500), so loading it into the
    // up-down controls does not go out of their range.
    private int radioId = 1;
    private int systemId = 1;
    private int level;
    private int delay = 500;
    private int codeType;
    private string code;
    private int timeout;
    private int holdTime;
    private int resetTime;
    private int repeatCount;
    private int lockMode;
    private bool lockEnabled;
    private int powerMode;
    private bool option3Enabled;
    private bool option4Enabled;
    private bool option5Enabled;
    private bool resetEnabled;
    private bool repeatEnabled;
    private bool delayEnabled;
    private bool levelEnabled;
    private int scanMode;
    private bool option16Enabled;
    private bool intervalEnabled;
    private bool scanEnabled;
    private int interval;
    private string lockCode;

    private string password;
    private string sccKey;
    private int option1;
    private int option2;
    private int speakMode;
    private int offset;
    private bool switch11;
    private bool bluetooth;
    private bool bluetoothOption;
    private bool denoise;

    #region PacketDecoder

    public string DeviceName { set => name = value; }
    public uint RadioId { set => radioId = (int)value; }
    public uint SystemId { set => systemId = (int)value; }
    // The byte is read back as the signed level that the encoder's byte cast wrote.
    public int SignedLevel { set => level = (sbyte)value; }
    public int Delay { set => delay = value; }
    public int CodeType { set => codeType = value; }
    public string Code { set => code = value; }
    public int Timeout { set => timeout = value; }
    public int HoldTime { set => holdTime = value; }
    public int ResetTime { set => resetTime = value; }
    public int RepeatCount { set => repeatCount = value; }
    public int LockMode { set => lockMode = value; }
    public bool LockEnabled { set => lockEnabled = value; }
    public int PowerMode { set => powerMode = value; }
    public bool Option3Enabled { set => option3Enabled = value; }
    public bool Option4Enabled { set => option4Enabled = value; }
    public bool Option5Enabled { set => option5Enabled = value; }
    public bool ResetEnabled { set => resetEnabled = value; }
    public bool RepeatEnabled { set => repeatEnabled = value; }
    public bool DelayEnabled { set => delayEnabled = value; }
    public bool LevelEnabled { set => levelEnabled = value; }
    public int ScanMode { set => scanMode = value; }
    public bool Option16Enabled { set => option16Enabled = value; }
    public bool IntervalEnabled { set => intervalEnabled = value; }
    public bool ScanEnabled { set => scanEnabled = value; }
    public int Interval { set => interval = value; }
    public string AdministratorPW { set => lockCode = value; }

    #endregion

    #region ProtocolEncoder

    public string GetName() => name;
    public int GetRadioId() => radioId;
    public int GetSystemId() => systemId;
    public int GetLevel() => level;
    public int GetDelay() => delay;
    public int GetCodeType() => codeType;
    public string GetCode() => code;
    public void SetCode(string value) => code = value;
    public int GetTimeout() => timeout;
    public int GetHoldTime() => holdTime;
    public int GetResetTime() => resetTime;
    public int GetRepeatCount() => repeatCount;
    public int GetLockMode() => lockMode;
    public bool IsLockEnabled() => lockEnabled;
    public int GetPowerMode() => powerMode;
    public bool IsOption3Enabled() => option3Enabled;
    public bool IsOption4Enabled() => option4Enabled;
    public bool IsOption5Enabled() => option5Enabled;
    public bool IsResetEnabled() => resetEnabled;
    public bool IsRepeatEnabled() => repeatEnabled;
    public bool IsDelayEnabled() => delayEnabled;
    public bool IsLevelEnabled() => levelEnabled;
    public int GetScanMode() => scanMode;
    public bool IsOption16Enabled() => option16Enabled;
    public bool IsIntervalEnabled() => intervalEnabled;
    public bool IsScanEnabled() => scanEnabled;
    public int GetInterval() => interval;
    public string GetLockCode() => lockCode;

    #endregion

    #region Login dialog and DeviceLink

    /// <summary>
    /// The radio ID that the alias dialog captures and steps; the same field as GetRadioId.
    /// </summary>
    public void SetRadioId(int value) => radioId = value;

    /// <summary>
    /// The login password (up to 8 hex characters) that DeviceLink hashes and writes.
    /// </summary>
    public string GetPassword() => password;
    public void SetPassword(string value) => password = value;

    #endregion

    #region SettingsPanel (getter and setter share a name)

    public string ChName() => name;
    public void ChName(string value) => name = value;
    public int CallID() => radioId;
    public void CallID(int value) => radioId = value;
    public int RptID() => systemId;
    public void RptID(int value) => systemId = value;
    public string SccKey() => sccKey;
    public void SccKey(string value) => sccKey = value;
    public int EncryptType() => codeType;
    public void EncryptType(int value) => codeType = value;
    public string EncryptKey() => code;
    public void EncryptKey(string value) => code = value;
    public int WorkMode() => powerMode;
    public void WorkMode(int value) => powerMode = value;
    public bool Switch1() => lockEnabled;
    public void Switch1(bool value) => lockEnabled = value;
    public bool AutoLevel() => levelEnabled;
    public void AutoLevel(bool value) => levelEnabled = value;
    public int Level() => level;
    public void Level(int value) => level = value;
    public int Option1() => option1;
    public void Option1(int value) => option1 = value;
    public int Option2() => option2;
    public void Option2(int value) => option2 = value;
    public int Time1() => timeout;
    public void Time1(int value) => timeout = value;
    public int Time2() => holdTime;
    public void Time2(int value) => holdTime = value;
    public int Time3() => resetTime;
    public void Time3(int value) => resetTime = value;
    public int Edition() => lockMode;
    public void Edition(int value) => lockMode = value;
    public bool Switch2() => option3Enabled;
    public void Switch2(bool value) => option3Enabled = value;
    public int SpeakMode() => speakMode;
    public void SpeakMode(int value) => speakMode = value;
    public bool Switch3() => option4Enabled;
    public void Switch3(bool value) => option4Enabled = value;
    public bool Switch4() => option5Enabled;
    public void Switch4(bool value) => option5Enabled = value;
    public bool Switch5() => resetEnabled;
    public void Switch5(bool value) => resetEnabled = value;
    public int Squelch() => repeatCount;
    public void Squelch(int value) => repeatCount = value;
    public int Time4() => delay;
    public void Time4(int value) => delay = value;
    public string Password() => lockCode;
    public void Password(string value) => lockCode = value;
    public bool Switch6() => repeatEnabled;
    public void Switch6(bool value) => repeatEnabled = value;
    public bool Switch7() => delayEnabled;
    public void Switch7(bool value) => delayEnabled = value;
    public bool MasterSwitch() => option16Enabled;
    public void MasterSwitch(bool value) => option16Enabled = value;
    public bool Switch9() => intervalEnabled;
    public void Switch9(bool value) => intervalEnabled = value;
    public bool Switch10() => scanEnabled;
    public void Switch10(bool value) => scanEnabled = value;
    public int ScanTransmission() => scanMode;
    public void ScanTransmission(int value) => scanMode = value;
    public int Offset() => offset;
    public void Offset(int value) => offset = value;
    public int Level2() => interval;
    public void Level2(int value) => interval = value;
    public bool Switch11() => switch11;
    public void Switch11(bool value) => switch11 = value;
    public bool Bluetooth() => bluetooth;
    public void Bluetooth(bool value) => bluetooth = value;
    public bool BluetoothOption() => bluetoothOption;
    public void BluetoothOption(bool value) => bluetoothOption = value;
    public bool Denoise() => denoise;
    public void Denoise(bool value) => denoise = value;

    #endregion
}

/// <summary>
/// The general settings of a new configuration; the product's display name is the initial name.
/// </summary>
internal sealed class ProductSettings : DeviceSettings
{
    public ProductSettings(string productName)
    {
        ChName(productName);
    }
}
