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
    /// 是否合并操作模式（多个条目合并为一个数据包发送）
    /// </summary>
    public static bool CombinePackets = true;

    /// <summary>
    /// 合并操作模式下每个数据包的条目数默认值
    /// </summary>
    public static TimingSettings Timing = new TimingSettings
    {
        DigitalRedAlertBatch = 4,
        DigitalAddressBatch = 5,
        RxGroupBatch = 7,
        ZoneBatch = 7,
        ChannelBatch = 5,
        ScanBatch = 6,
    };

    /// <summary>
    /// Holds the six default batch sizes; a copy of Timing is a value copy, so editing the copy
    /// leaves the shared default unchanged.
    /// </summary>
    public struct TimingSettings
    {
        public int DigitalRedAlertBatch;
        public int DigitalAddressBatch;
        public int RxGroupBatch;
        public int ZoneBatch;
        public int ChannelBatch;
        public int ScanBatch;
    }
}
