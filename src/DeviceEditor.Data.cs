internal sealed partial class DeviceEditor
{
    /// <summary>
    /// Sends the general settings, the button settings, the menu settings and the channels in
    /// packet layout 1.
    /// </summary>
    internal sealed class EditorFeatureB : DefaultConfig
    {
        public override byte GeneralSettingsCode() { return 1; }
        public override byte ButtonSettingsCode() { return 1; }
        public override byte MenuSettingsCode() { return 1; }
        public override byte ChannelCode() { return 1; }
    }

    /// <summary>
    /// The channel table and the name range are the button settings and the address book.
    /// </summary>
    private sealed partial class DeviceDataSet
    {
        public override ModelHolder GetModelHolder() { return channelTable; }

        public override AddressTable GetAddressTable() { return nameRange; }

        protected override void CopyTables(ConfigTarget source)
        {
            DeviceDataSet other = source as DeviceDataSet;
            if (other != null)
            {
                channelTable = other.channelTable;
                nameRange = other.nameRange;
            }
        }

        internal override void LoadDefaults()
        {
            nameRange.Add((CallIdentity)CallIdentity.GetDefaultInstance().Clone());
        }
    }
}
