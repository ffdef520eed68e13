using System.Windows.Forms;

/// <summary>
/// 功能选项配置
/// </summary>
sealed class OptionRegistry
{
    /// <summary>
    /// DP300
    /// </summary>
    public static FunctionCode FirstOption = new FirstOptionFunction();

    /// <summary>
    /// DP301
    /// </summary>
    public static FunctionCode SecondOption = new DenoiseOption();

    /// <summary>
    /// DP400
    /// </summary>
    public static FunctionCode ThirdOption = new ThirdOptionFunction();

    /// <summary>
    /// DP100
    /// </summary>
    public static FunctionCode FourthOption = new FourthOptionFunction();

    /// <summary>
    /// DPR400
    /// </summary>
    public static FunctionCode FifthOption = new FifthOptionFunction(48);

    /// <summary>
    /// 该选项集中的功能配置
    /// </summary>
    public static FunctionCode[] AllOptions = new FunctionCode[] { FirstOption, SecondOption, ThirdOption, FourthOption, FifthOption };
}
