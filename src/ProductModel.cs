using System;

/// <summary>
/// 代表产品定义的类
/// </summary>
public sealed class ProductModel
{
    /// <param name="parent">父产品</param>
    /// <param name="disp">是否在列表控件中显示</param>
    /// <param name="option_functions">选项功能配置列表</param>
    public ProductModel(string productName, string modelCode, string productCode, AddressPair[] channelList,
        ProtocolVersion vocoderKeyType = ProtocolVersion.TELEMETRY_KEY_04, ProductModel parent = null, bool disp = true,
        bool hasOptionFunction = false, string dispProductName = "", FunctionCode[] option_functions = null)
    {
        ProductName = productName;
        ModelCode = modelCode;
        ProductCode = productCode;
        VocoderKeyType = vocoderKeyType;
        Parent = parent;
        Disp = disp;
        // Stored by reference, so later edits to the caller's array change this product's channel
        // table.
        SetChannels(channelList);
        HasOptionFunction = hasOptionFunction;
        // 显示产品名称
        if (String.IsNullOrEmpty(dispProductName))
        {
            DispProductName = productName;
        }
        else
        {
            DispProductName = dispProductName;
        }
        // Stored as passed, so it may be null even when hasOptionFunction is true; callers must
        // check both.
        OptionFunctionList = option_functions;
    }

    /// <summary>
    /// This overload leaves ProductCode null and always shows ProductName, unlike the other
    /// constructor.
    /// </summary>
    public ProductModel(string productName, string modelCode, AddressPair[] channelList, 
        ProtocolVersion vocoderKeyType = ProtocolVersion.TELEMETRY_KEY_04, ProductModel parent = null, bool disp = true,
        bool hasOptionFunction = false, FunctionCode[] option_functions = null)
    {
        ProductName = productName;
        DispProductName = productName;
        ModelCode = modelCode;
        VocoderKeyType = vocoderKeyType;
        Parent = parent;
        Disp = disp;
        SetChannels(channelList);
        HasOptionFunction = hasOptionFunction;
        OptionFunctionList = option_functions;
    }

    private AddressPair[] channels;

    /// <summary>
    /// 获取或设置产品型号
    /// </summary>
    public string ProductName { get; private set; }

    /// <summary>
    /// 获取显示产品型号
    /// </summary>
    public string DispProductName { get; private set; }

    /// <summary>
    /// 获取或设置型号代号。现用于在打包模块中识别采用的固件版本。
    /// </summary>
    public string ModelCode { get; private set; }

    /// <summary>
    /// 获取或设置产品编号信息
    /// </summary>
    [Obsolete("此属性已过时，不再使用ProductCode标识型号。")]
    public string ProductCode { get; private set; }

    internal AddressPair[] GetChannels()
    {
        return channels;
    }

    private void SetChannels(AddressPair[] value)
    {
        channels = value;
    }

    /// <summary>
    /// 遥测秘钥类型- 4位或8位
    /// </summary> 
    public ProtocolVersion VocoderKeyType { get; private set; }

    /// <summary>
    /// 该产品的父产品实例
    /// </summary>
    public ProductModel Parent { get; private set; }

    /// <summary>
    /// 该产品是否在列表控件中显示
    /// </summary>
    public bool Disp { get; private set; }

    /// <summary>
    /// 是否存在选项功能配置
    /// </summary>
    public bool HasOptionFunction { get; private set; } 

    /// <summary>
    /// 选项的功能配置对象实例
    /// </summary>
    public FunctionCode[] OptionFunctionList { get; private set; }

    /// <summary>
    /// 获取指定配置字范围对应的频道值
    /// </summary> 
    /// <param name="pm04"> 04型遥测All扫描秘钥 </param>
    /// <param name="pm08"> 08型遥测秘钥 </param>
    /// <returns>获取指定配置字范围对应的频道，若无对应的频道，返回null引用</returns>
    public AddressPair FindChannel(int pm04, int pm08)
    {
        // Returns the first channel whose range matches, so table order decides which of
        // overlapping entries wins; a null table throws here.
        for (int i = 0; i < GetChannels().Length; i++)
        {
            if (GetChannels()[i].Matches(pm04, pm08))
            {
                return GetChannels()[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 判断指定配置字范围是否存在对应的频道
    /// </summary> 
    /// <param name="pm04"> 04型遥测All扫描秘钥 </param>
    /// <param name="pm08"> 08型遥测秘钥 </param>
    /// <returns>获取指定配置字范围是否存在对应的频道</returns>
    internal bool HasChannel(int pm04, int pm08)
    {
        // Same scan as FindChannel but only reports presence, so both must agree on the match rule.
        for (int i = 0; i < GetChannels().Length; i++)
        {
            if (GetChannels()[i].Matches(pm04, pm08))
            {
                return true;
            }
        }
        return false;
    }

    public override string ToString()
    {
        return ProductName;
    }
}
