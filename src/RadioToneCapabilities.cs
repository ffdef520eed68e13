/// <summary>
/// Tells the ValueEncoder base that tones use the standard chip, allow inverted codes, and offer
/// neither a "none" choice nor custom tones. The tone lists return the static arrays themselves,
/// not copies, so every instance and caller shares them.
/// </summary>
public class RadioToneCapabilities : ValueEncoder
{
    private static double[] toneFrequencies;
    private static string[] ctcssTones;
    private static string[] dcsCodes;
    public override SubAudioChipType SubAudioChip {
        get {
            return SubAudioChipType.Standard;
        }
    }
    public override bool NoneEnable {
        get {
            return false;
        }
    }
    public override bool InvertEnable {
        get {
            return true;
        }
    }
    public override bool CustomizeEnable {
        get {
            return false;
        }
    }
    public override string[] listCTCS {
        get {
            return ctcssTones;
        }
    }
    public override string[] listDCS {
        get {
            return dcsCodes;
        }
    }
}
