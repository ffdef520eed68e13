/// <summary>
/// The radio's general settings (67 bytes; 68 with the extended flags). Decoder, encoder, panel and
/// login-dialog names reach one field per datum (byte: decoder = encoder = SettingsPanel):
/// 0-31 DeviceName = GetName = ChName; 32-35 TraceSnNumberOffSet = GetRadioId = CallID (and
/// SetRadioId); 36-39 TraceSnWarnOffSet = GetSystemId = RptID;
/// 40 AlarmConnectTimeoutDurationInSecs = GetLevel = Level (a signed byte: the panel's -20..20);
/// 41 ResendIntervalInMSecs = GetDelay = Time4; 42 CallMaxCount = GetCodeType = EncryptType;
/// 43-52 CdmaTMEI = GetCode = EncryptKey; 53 GprsSwitchSecs = GetTimeout = Time1;
/// 54 ScPortSendIntervalInMSecs = GetHoldTime = Time2;
/// 55 P2PIpCheckTimerIntervalInMSecs = GetResetTime = Time3;
/// 56 ServerPort = GetRepeatCount = Squelch; 57 ForwardPort = GetLockMode = Edition;
/// flag bit 0 EnableP2p = IsLockEnabled = Switch1; bits 1-2 SwType = GetPowerMode = WorkMode;
/// bit 3 P2pOfflineSMS = IsOption3Enabled = Switch2;
/// bit 4 DialOnDemand = IsOption4Enabled = Switch3;
/// bit 5 EnableAuthentication = IsOption5Enabled = Switch4;
/// bit 7 EnableAdslCapability = IsResetEnabled = Switch5;
/// bit 8 EnableFirewall = IsRepeatEnabled = Switch6; bit 9 EnablePassiveWait = IsDelayEnabled =
/// Switch7; bit 10 EnableTroubleConnect = IsLevelEnabled = AutoLevel;
/// bits 11-13 NetworkMode = GetScanMode = ScanTransmission;
/// bit 16 EnableTalkbackOffHook = IsOption16Enabled = MasterSwitch;
/// bit 17 EnableTalkbackOneTouch = IsIntervalEnabled = Switch9;
/// bit 18 EnableRedialPhone = IsScanEnabled = Switch10;
/// 60 (61 extended) AlarmAlgorithmInterval = GetInterval = Level2;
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
    public uint TraceSnNumberOffSet { set => radioId = (int)value; }
    public uint TraceSnWarnOffSet { set => systemId = (int)value; }
    // The byte is read back as the signed level that the encoder's byte cast wrote.
    public int AlarmConnectTimeoutDurationInSecs { set => level = (sbyte)value; }
    public int ResendIntervalInMSecs { set => delay = value; }
    public int CallMaxCount { set => codeType = value; }
    public string CdmaTMEI { set => code = value; }
    public int GprsSwitchSecs { set => timeout = value; }
    public int ScPortSendIntervalInMSecs { set => holdTime = value; }
    public int P2PIpCheckTimerIntervalInMSecs { set => resetTime = value; }
    public int ServerPort { set => repeatCount = value; }
    public int ForwardPort { set => lockMode = value; }
    public bool EnableP2p { set => lockEnabled = value; }
    public int SwType { set => powerMode = value; }
    public bool P2pOfflineSMS { set => option3Enabled = value; }
    public bool DialOnDemand { set => option4Enabled = value; }
    public bool EnableAuthentication { set => option5Enabled = value; }
    public bool EnableAdslCapability { set => resetEnabled = value; }
    public bool EnableFirewall { set => repeatEnabled = value; }
    public bool EnablePassiveWait { set => delayEnabled = value; }
    public bool EnableTroubleConnect { set => levelEnabled = value; }
    public int NetworkMode { set => scanMode = value; }
    public bool EnableTalkbackOffHook { set => option16Enabled = value; }
    public bool EnableTalkbackOneTouch { set => intervalEnabled = value; }
    public bool EnableRedialPhone { set => scanEnabled = value; }
    public int AlarmAlgorithmInterval { set => interval = value; }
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
