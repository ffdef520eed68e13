static class GlobalSettings
{
    public static int DefaultTimeout = 2000;

    /// <summary>
    /// Shared by every caller; SetHandler replaces it for all later GetHandler calls, and null is
    /// stored as given.
    /// </summary>
    private static Logger2 plc = new Logger2();

    /// <summary>
    /// 解析软件注册状态
    /// </summary>
    public static Logger2 GetHandler()
    {
        return plc;
    }

    /// <summary>
    /// 设置软件注册状态
    /// </summary>
    public static void SetHandler(Logger2 value)
    {
        plc = value;
    }

    /// <summary>
    /// 是否包含声码板型号
    /// </summary>
    public static bool Enabled = true;

    /// <summary>
    /// 产品要用到的加密因子步骤数默认值
    /// </summary>
    public static TimingSettings Timing = new TimingSettings
    {
        FirstDelay = 4,
        SecondDelay = 5,
        ThirdDelay = 7,
        FourthDelay = 7,
        FifthDelay = 5,
        SixthDelay = 6,
    };

    /// <summary>
    /// Holds the six default step counts; a copy of Timing is a value copy, so editing the copy
    /// leaves the shared default unchanged.
    /// </summary>
    public struct TimingSettings
    {
        public int FirstDelay;
        public int SecondDelay;
        public int ThirdDelay;
        public int FourthDelay;
        public int FifthDelay;
        public int SixthDelay;
    }
}
