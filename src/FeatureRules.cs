/// <summary>
/// What one editor's model has: the optional sections the link writes, and the rule objects its
/// panels ask. DeviceEditor.FeatureSet answers every member from its own rule objects.
/// </summary>
internal abstract class FeatureSetBase
{
    public abstract bool HasMdc();

    public abstract bool HasDigitalRedAlert();

    public abstract bool HasAnalogAddress();

    public abstract bool HasDigitalAddress();

    public abstract bool HasMenuSettings();

    public abstract bool HasGps();

    /// <summary>
    /// The switches SettingsPanel asks (through ConfigTarget.GetFeatureFlags).
    /// </summary>
    public abstract FeatureFlags GetFeatureFlags();

    /// <summary>
    /// The rows OptionsPanel shows.
    /// </summary>
    public abstract VisibilityRules GetVisibilityRules();

    /// <summary>
    /// The rows ModelInfoPanel shows.
    /// </summary>
    public abstract FeatureSwitches GetFeatureSwitches();
}

internal sealed partial class DeviceEditor
{
    /// <summary>
    /// The answers of FeatureSetBase, taken from the shared rule objects: each optional section
    /// follows one grant (Grant01-06 in the order DeviceLink writes the sections).
    /// </summary>
    internal partial class FeatureSet
    {
        private static FeatureSwitches featureSwitches = new HeaderSwitches();

        public override bool HasMdc() => derivedGrants.Grant01();

        public override bool HasDigitalRedAlert() => derivedGrants.Grant02();

        public override bool HasAnalogAddress() => derivedGrants.Grant03();

        public override bool HasDigitalAddress() => derivedGrants.Grant04();

        public override bool HasMenuSettings() => derivedGrants.Grant05();

        public override bool HasGps() => derivedGrants.Grant06();

        public override FeatureFlags GetFeatureFlags() => allowAllRules;

        public override VisibilityRules GetVisibilityRules() => visibilityRules;

        public override FeatureSwitches GetFeatureSwitches() => featureSwitches;
    }
}

/// <summary>
/// The rows a radio's header and identity fill: model code, model version and serial number.
/// </summary>
internal sealed class HeaderSwitches : FeatureSwitches
{
    public override bool SupportsFeature1() => true;

    public override bool SupportsFeature2() => true;

    public override bool SupportsSerialNumber() => true;
}

/// <summary>
/// The switches of SettingsPanel. Each answers from one permit; controls that work together (a
/// box and what it enables, a numbered series) share one: 01 channel name, 02 digital ID,
/// 03 repeater ID, 04 AES key, 05 encryption and its key, 06 work mode, 07 extended work mode,
/// 08 switch 1, 09 auto level and level, 10 option 1, 11 option 2, 12 times 1-4, 13 version,
/// 14 switch 2, 15 speak mode, 16 switches 3-5, 17 squelch, 18 password, 19 switches 6-7,
/// 20 radio settings heading, 21 master switch and what it locks (switches 9-11, scan
/// transmission), 22 offset, 23 level 2.
/// </summary>
internal abstract class FeatureFlags
{
    public abstract bool Permit01();

    public abstract bool Permit02();

    public abstract bool Permit03();

    public abstract bool Permit04();

    public abstract bool Permit05();

    public abstract bool Permit06();

    public abstract bool Permit07();

    public abstract bool Permit08();

    public abstract bool Permit09();

    public abstract bool Permit10();

    public abstract bool Permit11();

    public abstract bool Permit12();

    public abstract bool Permit13();

    public abstract bool Permit14();

    public abstract bool Permit15();

    public abstract bool Permit16();

    public abstract bool Permit17();

    public abstract bool Permit18();

    public abstract bool Permit19();

    public abstract bool Permit20();

    public abstract bool Permit21();

    public abstract bool Permit22();

    public abstract bool Permit23();

    public bool IsChNameFunction() => Permit01();

    public bool IsDigitalIDFunction() => Permit02();

    public bool IsRptIDFunction() => Permit03();

    public bool IsAESKeyFunction() => Permit04();

    public bool IsEncryptFunction() => Permit05();

    public bool IsEncryptKeyFunction() => Permit05();

    public bool IsWorkModeFunction() => Permit06();

    public bool IsWorkModeExtended() => Permit07();

    public bool IsSwitch1Function() => Permit08();

    public bool IsAutoLevelFunction() => Permit09();

    public bool IsLevelFunction() => Permit09();

    public bool IsOption1Function() => Permit10();

    public bool IsOption2Function() => Permit11();

    public bool IsTime1Function() => Permit12();

    public bool IsTime2Function() => Permit12();

    public bool IsTime3Function() => Permit12();

    public bool IsTime4Function() => Permit12();

    public bool IsVersionFunction() => Permit13();

    public bool IsSwitch2Function() => Permit14();

    public bool IsSpeakFunction() => Permit15();

    public bool IsSwitch3Function() => Permit16();

    public bool IsSwitch4Function() => Permit16();

    public bool IsSwitch5Function() => Permit16();

    public bool IsSquelchFunction() => Permit17();

    public bool IsPasswordFunction() => Permit18();

    public bool IsSwitch6Function() => Permit19();

    public bool IsSwitch7Function() => Permit19();

    public bool HasRadioSettings() => Permit20();

    public bool IsMasterSwitchFunction() => Permit21();

    public bool IsSwitch9Function() => Permit21();

    public bool IsSwitch10Function() => Permit21();

    public bool IsScanTransmissionFunction() => Permit21();

    public bool IsSwitch11Function() => Permit21();

    public bool IsOffsetFunction() => Permit22();

    public bool IsLevel2Function() => Permit23();
}

internal abstract class GrantRules
{
    public abstract bool Grant01();

    public abstract bool Grant02();

    public abstract bool Grant03();

    public abstract bool Grant04();

    public abstract bool Grant05();

    public abstract bool GrantViaFlag();

    public abstract bool Grant06();
}

internal abstract class AcceptRules
{
    public abstract bool Accept01();

    public abstract bool Accept02();

    public abstract bool Accept03();

    public abstract bool Accept04();

    public abstract bool Accept05();

    public abstract bool Accept06();

    public abstract bool Accept07();

    public abstract bool Accept08();

    public abstract bool Accept09();
}

internal abstract class AccessRules
{
    public abstract bool IsReadOnly();

    public abstract bool IsWritable();
}

internal abstract class ApprovalRules
{
    public abstract bool Approve01();

    public abstract bool Approve02();
}

/// <summary>
/// The rule objects below are only constructed (DeviceEditor.FeatureSet's static fields); no
/// member of theirs is asked.
/// </summary>
internal sealed class BaseRules
{
}

internal sealed class CoreRules
{
}

internal sealed class GroupRules
{
}

internal sealed class NumberRules
{
}

internal sealed class ExtraRules
{
}

internal sealed class InputRules
{
}

internal sealed class RangeRules
{
}

internal sealed class AlarmRules
{
}

internal sealed class GpsRules
{
}

internal sealed class LinkRules
{
}

internal sealed class WirelessRules
{
}

internal sealed class VariantRules
{
}

internal sealed class AlternateRules
{
}
