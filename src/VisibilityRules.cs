/// <summary>
/// Which rows OptionsPanel shows, asked through the editor's FeatureSet. Like the FeatureSet's
/// other rule objects it adds no restriction: every group heading and every row is shown.
/// </summary>
internal sealed class VisibilityRules
{
    /// <summary>
    /// Every member answers true from no argument and no state, so the answer never varies by
    /// model, by settings already entered, or by the order in which OptionsPanel asks; a false here
    /// would be the first restriction this class makes.
    /// </summary>
    public bool ShowOnlyMode() => true;

    public bool ShowNotAllowHang() => true;

    public bool ShowServerModel() => true;

    /// <summary>
    /// The group members (ShowSmsGroup, ShowClassGroup, ShowLedAndBuzzerGroup, ShowProhibitGroup,
    /// ShowControlOptionGroup) are never read by the row members after them, so making a group
    /// answer false here leaves its rows' own answers unchanged.
    /// </summary>
    public bool ShowSmsGroup() => true;

    public bool ShowNotAllowSms() => true;

    public bool ShowNotArmSms() => true;

    public bool ShowNotAllowCall() => true;

    public bool ShowNotArmCall() => true;

    public bool ShowNotArmVoiceBroad() => true;

    public bool ShowNotArmBuzzerLight() => true;

    public bool ShowNotArm15() => true;

    public bool ShowClassGroup() => true;

    public bool ShowNotBuzzerClass() => true;

    public bool ShowNotClassLight() => true;

    public bool ShowLedAndBuzzerGroup() => true;

    public bool ShowNotMute() => true;

    public bool ShowNotVoiceBroad() => true;

    public bool ShowNotAudio() => true;

    public bool ShowProhibitGroup() => true;

    public bool ShowNotNetCloudControl() => true;

    public bool ShowNotRingOff() => true;

    public bool ShowNotNetPasswordError() => true;

    public bool ShowNotArmedDetachWarn() => true;

    public bool ShowNotAlarmLight() => true;

    public bool ShowNotRing5() => true;

    public bool ShowNotArmingControl() => true;

    public bool ShowNotVoiceBroadWarn() => true;

    public bool ShowNotAudioLocalWarn() => true;

    public bool ShowNotRingOn() => true;

    public bool ShowNotHelp() => true;

    public bool ShowNotZigbee() => true;

    public bool ShowControlOptionGroup() => true;

    public bool ShowNotSimSms() => true;

    public bool ShowNotRemoteArmSms() => true;

    public bool ShowNotRemoteArmCall() => true;

    public bool ShowNotSmsWarn() => true;

    public bool ShowNotCallWarn() => true;

    public bool ShowNotDbMsgClear() => true;

    public bool ShowNotCallOutHelp() => true;

    public bool ShowNotDbMsgWarn() => true;

    public bool ShowNotDoorBell() => true;

    public bool ShowNotHostReset() => true;

    public bool ShowNotReceiveArmedDetachWarn() => true;

    public bool ShowNotGetLocalAddress() => true;

    public bool ShowNotGetWeather() => true;

    /// <summary>
    /// Like each member above, this takes no argument, so no value entered for another row can hide
    /// this one through this class.
    /// </summary>
    public bool ShowNotUnlockPassword() => true;
}
