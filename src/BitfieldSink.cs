/// <summary>
/// The radio's menu flags (6-byte layout, 12 with the admin code). PacketDecoder, ProtocolEncoder
/// and OptionsPanel each use their own names over one field per datum: byte 0 bits 0-4
/// EnableNetGate1 = GetPrimaryMode = OnlyMode (0-30; the whole byte in the 12-byte layout),
/// bits 5-7 EnableNetGate2 = GetSecondaryMode = ServerModel (0-4); bytes 1-5 bits 0-36 BtHold1-8,
/// B1HoldA-Z, BtHoldAa-Cc = GetFlag0-36 = the panel's flags in the order LoadValues reads them
/// (NotAllowHang bit 0 ... NotGetLocalAddress bit 36); bytes 6-11 AdminPassword = GetCode =
/// UnlockPassword (6 digits). The code gives no map to the panel: it was chosen by width and order.
/// The panel's 38th flag, NotGetWeather, has no wire bit and stays in memory.
/// </summary>
internal sealed class BitfieldSink
{
    /// <summary>
    /// Written by EnableNetGate1 and SetOnlyMode, read by GetPrimaryMode and GetOnlyMode. Nothing
    /// here checks the 0-30 range, so any int a setter receives is what the getters return.
    /// </summary>
    private int primaryMode;
    /// <summary>
    /// Shared by EnableNetGate2, SetServerModel, GetSecondaryMode and GetServerModel. It is stored
    /// unchecked, so a value above 4 reaches the encoder as given.
    /// </summary>
    private int secondaryMode;
    // Wire bits 0-36 of bytes 1-5.
    private readonly bool[] flags = new bool[37];
    /// <summary>
    /// Null on a new instance until AdminPassword or SetUnlockPassword sets it, so GetCode and
    /// GetUnlockPassword can return null. The 6-digit length is not checked here.
    /// </summary>
    private string code;
    /// <summary>
    /// Reached only through the panel pair, so decoding a radio neither sets nor clears it. It
    /// keeps its previous value, which is false on a new instance.
    /// </summary>
    private bool notGetWeather;

    #region PacketDecoder

    /// <summary>
    /// These properties are write-only and share their fields with the panel setters. Whichever
    /// writes last wins: a panel edit after decoding replaces the decoded value, and a decode after
    /// an edit discards the edit.
    /// </summary>
    public int EnableNetGate1 { set => primaryMode = value; }
    public int EnableNetGate2 { set => secondaryMode = value; }
    /// <summary>
    /// Flag index n is wire bit n counted from byte 1, that is bit n % 8 of byte 1 + n / 8. BtHold1
    /// to BtHold8 (flags 0-7) therefore fill byte 1, bits 0 to 7.
    /// </summary>
    public bool BtHold1 { set => flags[0] = value; }
    public bool BtHold2 { set => flags[1] = value; }
    public bool BtHold3 { set => flags[2] = value; }
    public bool BtHold4 { set => flags[3] = value; }
    public bool BtHold5 { set => flags[4] = value; }
    public bool BtHold6 { set => flags[5] = value; }
    public bool BtHold7 { set => flags[6] = value; }
    public bool BtHold8 { set => flags[7] = value; }
    /// <summary>
    /// B1HoldA is flags[8], byte 2 bit 0. The 26 letters run on to B1HoldZ at flags[33], which is
    /// byte 1 + 33 / 8 = byte 5, bit 33 % 8 = 1.
    /// </summary>
    public bool B1HoldA { set => flags[8] = value; }
    public bool B1HoldB { set => flags[9] = value; }
    public bool B1HoldC { set => flags[10] = value; }
    public bool B1HoldD { set => flags[11] = value; }
    public bool B1HoldE { set => flags[12] = value; }
    public bool B1HoldF { set => flags[13] = value; }
    public bool B1HoldG { set => flags[14] = value; }
    public bool B1HoldH { set => flags[15] = value; }
    public bool B1HoldI { set => flags[16] = value; }
    public bool B1HoldJ { set => flags[17] = value; }
    public bool B1HoldK { set => flags[18] = value; }
    public bool B1HoldL { set => flags[19] = value; }
    public bool B1HoldM { set => flags[20] = value; }
    public bool B1HoldN { set => flags[21] = value; }
    public bool B1HoldO { set => flags[22] = value; }
    public bool B1HoldP { set => flags[23] = value; }
    public bool B1HoldQ { set => flags[24] = value; }
    public bool B1HoldR { set => flags[25] = value; }
    public bool B1HoldS { set => flags[26] = value; }
    public bool B1HoldT { set => flags[27] = value; }
    public bool B1HoldU { set => flags[28] = value; }
    public bool B1HoldV { set => flags[29] = value; }
    public bool B1HoldW { set => flags[30] = value; }
    public bool B1HoldX { set => flags[31] = value; }
    public bool B1HoldY { set => flags[32] = value; }
    public bool B1HoldZ { set => flags[33] = value; }
    /// <summary>
    /// The last three flags, 34-36, are byte 5 bits 2-4. Bits 5-7 of byte 5 have no field here.
    /// </summary>
    public bool BtHoldAa { set => flags[34] = value; }
    public bool BtHoldBb { set => flags[35] = value; }
    public bool BtHoldCc { set => flags[36] = value; }
    /// <summary>
    /// Stores the string reference as given, with no copy, trim or length check.
    /// </summary>
    public string AdminPassword { set => code = value; }

    #endregion

    #region ProtocolEncoder

    /// <summary>
    /// Each getter returns whatever the decoder or the panel wrote last, or the type's default if
    /// neither wrote anything.
    /// </summary>
    public int GetPrimaryMode() => primaryMode;
    public int GetSecondaryMode() => secondaryMode;
    /// <summary>
    /// GetFlagN reads flags[N] for N from 0 to 36, so the number in the name equals the wire bit
    /// index from byte 1. Every accessor uses a constant index inside the 37-element array.
    /// </summary>
    public bool GetFlag0() => flags[0];
    public bool GetFlag1() => flags[1];
    public bool GetFlag2() => flags[2];
    public bool GetFlag3() => flags[3];
    public bool GetFlag4() => flags[4];
    public bool GetFlag5() => flags[5];
    public bool GetFlag6() => flags[6];
    public bool GetFlag7() => flags[7];
    public bool GetFlag8() => flags[8];
    public bool GetFlag9() => flags[9];
    public bool GetFlag10() => flags[10];
    public bool GetFlag11() => flags[11];
    public bool GetFlag12() => flags[12];
    public bool GetFlag13() => flags[13];
    public bool GetFlag14() => flags[14];
    public bool GetFlag15() => flags[15];
    public bool GetFlag16() => flags[16];
    public bool GetFlag17() => flags[17];
    public bool GetFlag18() => flags[18];
    public bool GetFlag19() => flags[19];
    public bool GetFlag20() => flags[20];
    public bool GetFlag21() => flags[21];
    public bool GetFlag22() => flags[22];
    public bool GetFlag23() => flags[23];
    public bool GetFlag24() => flags[24];
    public bool GetFlag25() => flags[25];
    public bool GetFlag26() => flags[26];
    public bool GetFlag27() => flags[27];
    public bool GetFlag28() => flags[28];
    public bool GetFlag29() => flags[29];
    public bool GetFlag30() => flags[30];
    public bool GetFlag31() => flags[31];
    public bool GetFlag32() => flags[32];
    public bool GetFlag33() => flags[33];
    public bool GetFlag34() => flags[34];
    public bool GetFlag35() => flags[35];
    public bool GetFlag36() => flags[36];
    /// <summary>
    /// Returns null when no password was decoded or entered.
    /// </summary>
    public string GetCode() => code;

    #endregion

    #region OptionsPanel

    /// <summary>
    /// The panel reaches the same primaryMode, secondaryMode and code fields as the decoder and
    /// encoder, so a value shown here is the decoded one, and an edit here is what GetPrimaryMode,
    /// GetSecondaryMode and GetCode hand to the encoder.
    /// </summary>
    public int GetOnlyMode() => primaryMode;
    public void SetOnlyMode(int value) => primaryMode = value;
    public int GetServerModel() => secondaryMode;
    public void SetServerModel(int value) => secondaryMode = value;
    public string GetUnlockPassword() => code;
    public void SetUnlockPassword(string value) => code = value;
    /// <summary>
    /// The panel flags keep wire order. NotAllowHang is flags[0], byte 1 bit 0, and each following
    /// pair takes the next index.
    /// </summary>
    public bool GetNotAllowHang() => flags[0];
    public void SetNotAllowHang(bool value) => flags[0] = value;
    public bool GetNotAllowSms() => flags[1];
    public void SetNotAllowSms(bool value) => flags[1] = value;
    public bool GetNotArmSms() => flags[2];
    public void SetNotArmSms(bool value) => flags[2] = value;
    public bool GetNotAllowCall() => flags[3];
    public void SetNotAllowCall(bool value) => flags[3] = value;
    public bool GetNotArmCall() => flags[4];
    public void SetNotArmCall(bool value) => flags[4] = value;
    public bool GetNotArmVoiceBroad() => flags[5];
    public void SetNotArmVoiceBroad(bool value) => flags[5] = value;
    public bool GetNotArmBuzzerLight() => flags[6];
    public void SetNotArmBuzzerLight(bool value) => flags[6] = value;
    public bool GetNotArm15() => flags[7];
    public void SetNotArm15(bool value) => flags[7] = value;
    public bool GetNotBuzzerClass() => flags[8];
    public void SetNotBuzzerClass(bool value) => flags[8] = value;
    public bool GetNotClassLight() => flags[9];
    public void SetNotClassLight(bool value) => flags[9] = value;
    public bool GetNotMute() => flags[10];
    public void SetNotMute(bool value) => flags[10] = value;
    public bool GetNotVoiceBroad() => flags[11];
    public void SetNotVoiceBroad(bool value) => flags[11] = value;
    public bool GetNotAudio() => flags[12];
    public void SetNotAudio(bool value) => flags[12] = value;
    public bool GetNotNetCloudControl() => flags[13];
    public void SetNotNetCloudControl(bool value) => flags[13] = value;
    public bool GetNotNetPasswordError() => flags[14];
    public void SetNotNetPasswordError(bool value) => flags[14] = value;
    public bool GetNotArmedDetachWarn() => flags[15];
    public void SetNotArmedDetachWarn(bool value) => flags[15] = value;
    /// <summary>
    /// flags[16] is the first bit of byte 3, because 16 / 8 = 2 and 1 + 2 = 3.
    /// </summary>
    public bool GetNotAlarmLight() => flags[16];
    public void SetNotAlarmLight(bool value) => flags[16] = value;
    public bool GetNotRing5() => flags[17];
    public void SetNotRing5(bool value) => flags[17] = value;
    public bool GetNotRingOff() => flags[18];
    public void SetNotRingOff(bool value) => flags[18] = value;
    public bool GetNotArmingControl() => flags[19];
    public void SetNotArmingControl(bool value) => flags[19] = value;
    public bool GetNotVoiceBroadWarn() => flags[20];
    public void SetNotVoiceBroadWarn(bool value) => flags[20] = value;
    public bool GetNotAudioLocalWarn() => flags[21];
    public void SetNotAudioLocalWarn(bool value) => flags[21] = value;
    public bool GetNotRingOn() => flags[22];
    public void SetNotRingOn(bool value) => flags[22] = value;
    public bool GetNotHelp() => flags[23];
    public void SetNotHelp(bool value) => flags[23] = value;
    public bool GetNotZigbee() => flags[24];
    public void SetNotZigbee(bool value) => flags[24] = value;
    public bool GetNotSimSms() => flags[25];
    public void SetNotSimSms(bool value) => flags[25] = value;
    public bool GetNotRemoteArmSms() => flags[26];
    public void SetNotRemoteArmSms(bool value) => flags[26] = value;
    /// <summary>
    /// flags[27] is byte 1 + 27 / 8 = byte 4, bit 27 % 8 = 3.
    /// </summary>
    public bool GetNotRemoteArmCall() => flags[27];
    public void SetNotRemoteArmCall(bool value) => flags[27] = value;
    public bool GetNotSmsWarn() => flags[28];
    public void SetNotSmsWarn(bool value) => flags[28] = value;
    public bool GetNotCallWarn() => flags[29];
    public void SetNotCallWarn(bool value) => flags[29] = value;
    public bool GetNotDbMsgClear() => flags[30];
    public void SetNotDbMsgClear(bool value) => flags[30] = value;
    public bool GetNotCallOutHelp() => flags[31];
    public void SetNotCallOutHelp(bool value) => flags[31] = value;
    public bool GetNotDbMsgWarn() => flags[32];
    public void SetNotDbMsgWarn(bool value) => flags[32] = value;
    public bool GetNotDoorBell() => flags[33];
    public void SetNotDoorBell(bool value) => flags[33] = value;
    public bool GetNotHostReset() => flags[34];
    public void SetNotHostReset(bool value) => flags[34] = value;
    public bool GetNotReceiveArmedDetachWarn() => flags[35];
    public void SetNotReceiveArmedDetachWarn(bool value) => flags[35] = value;
    /// <summary>
    /// flags[36] is the highest index in the array, byte 5 bit 4. No panel flag goes past it.
    /// </summary>
    public bool GetNotGetLocalAddress() => flags[36];
    public void SetNotGetLocalAddress(bool value) => flags[36] = value;
    /// <summary>
    /// This is the one panel flag outside the array. The encoder getters never read it and the
    /// decoder setters never write it.
    /// </summary>
    public bool GetNotGetWeather() => notGetWeather;
    public void SetNotGetWeather(bool value) => notGetWeather = value;

    #endregion
}
