internal sealed partial class DeviceEditor : HandlerFactory
{
    /// <summary>
    /// Returned by GetFeatures. The constructor puts in a new FeatureSet when none is passed, so
    /// after construction this is never null.
    /// </summary>
    private FeatureSet features;
    /// <summary>
    /// Returned by GetSizes. DeviceDataSet reads its table and sink sizes from it while it is being
    /// built, so this must be assigned before dataSet.
    /// </summary>
    private SizeLimits sizes;
    /// <summary>
    /// Set by the constructor and replaced through SetTarget.
    /// </summary>
    private DeviceDataSet dataSet;
    private ConfigSet configSet;
    /// <summary>
    /// The order of steps matters. Features and sizes get their fallbacks first, because the
    /// DeviceDataSet constructor calls back into GetSizes on this object. LoadDefaults runs last,
    /// after every field has been assigned.
    /// </summary>
    public DeviceEditor(ProductModel model, AddressPair address, bool loadDefaults, SizeLimits sizes = null, FeatureSet features = null, FunctionCode code = null, DefaultConfig config = null)
    {
        if (features == null)
        {
            this.features = new FeatureSet();
        }
        else
        {
            this.features = features;
        }

        if (sizes == null)
        {
            this.sizes = new SizeLimits();
        }
        else
        {
            this.sizes = sizes;
        }

        // The editor passes itself as owner, so the data set's sizing depends on the sizes chosen
        // just above.
        dataSet = new DeviceDataSet(this, model, address, code);
        // With no config given, a DefaultConfig is used, so GetConfigSet never returns null after
        // construction.
        if (config == null)
        {
            configSet = new DefaultConfig();
        }
        else
        {
            configSet = config;
        }

        // When loadDefaults is false, the data set keeps only what its constructor registered.
        if (loadDefaults)
        {
            dataSet.LoadDefaults();
        }
    }
    public override FeatureSetBase GetFeatures()
    {
        return features;
    }
    public override LimitSet GetSizes()
    {
        return sizes;
    }
    public override ConfigTarget GetTarget()
    {
        return dataSet;
    }
    /// <summary>
    /// Because this uses an `as` cast, passing a ConfigTarget that is not a DeviceDataSet stores
    /// null instead of throwing. GetTarget then returns null.
    /// </summary>
    public override void SetTarget(ConfigTarget value)
    {
        dataSet = value as DeviceDataSet;
    }
    public override ConfigSet GetConfigSet()
    {
        return configSet;
    }

    /// <summary>
    /// Fixed limits: 16 for names, 16 for titles and 256 for data.
    /// </summary>
    internal sealed class DefaultSizes : SizeLimits
    {
        public override int GetNameLimit()
        {
            return 16;
        }
        public override int GetTitleLimit()
        {
            return 16;
        }
        public override int GetDataLimit()
        {
            return 256;
        }
    }

    private sealed partial class DeviceDataSet : ConfigTarget
    {
        /// <summary>
        /// Declared but not assigned in this constructor; the ProductSettings built there is
        /// registered rather than stored here.
        /// </summary>
        private ProductSettings productSettings;
        private ChannelTable channelTable;
        private NameRange nameRange;
        /// <summary>
        /// Registers the owner and a DeviceConfig for the model, then attaches the address and
        /// function code to the context. After that it registers each sink or registry, sized from
        /// the owner's limits. The channel table and name range are kept in fields instead of being
        /// registered.
        /// </summary>
        public DeviceDataSet(HandlerFactory owner, ProductModel model, AddressPair address, FunctionCode code)
        {
            Register(owner);
            Register(new DeviceConfig(model));
            GetContext().Attach(address);
            GetContext().Attach(code);
            Register(new ProductSettings(model.DispProductName));
            // Rows come from the channel count and columns from the zone count. ChannelTable
            // writes to rows 0–1 and columns 0–2, so the limits must give at least 2 channels and
            // 3 zones; otherwise construction throws IndexOutOfRangeException.
            channelTable = new ChannelTable(owner.GetSizes().GetChannelCount(), owner.GetSizes().GetZoneCount());
            Register(new SlotCollection(owner.GetSizes().GetSlotCount(), owner.GetSizes().GetSlotLength()));
            Register(new BitfieldSink());
            // The text resources supply the display name, and the limits supply how many items
            // there are and how long each may be.
            Register(new ItemRegistry(TextResources.GetText(1317), owner.GetSizes().GetItemCount(), owner.GetSizes().GetItemLength()));
            nameRange = new NameRange(TextResources.GetText(1287), owner.GetSizes().GetNameCount(), owner.GetSizes().GetNameLength());
            Register(new GroupSink(TextResources.GetText(1289), owner.GetSizes().GetGroupCount(), owner.GetSizes().GetGroupLength()));
            Register(new PointSink(GetRoot(), TextResources.GetText(1291), TextResources.GetText(1292)));
            Register(new ScaleSink());
            Register(new NameRegistry(TextResources.GetText(1294), owner.GetSizes().GetRegistryCount(), owner.GetSizes().GetRegistryLength()));
            Register(new GpsConfig());
        }

        /// <summary>
        /// A named address table whose count and length are fixed when it is constructed.
        /// </summary>
        internal sealed class NameRange : AddressTable
        {
            public NameRange(string name, int count, int length)
            {
                SetName(name);
                SetCount(count);
                SetLength(length);
            }
        }

        /// <summary>
        /// Builds a table layout with a fixed 18×19 header, zeroed first rows and columns, a zero
        /// footer and six blank cells.
        /// </summary>
        internal sealed class ChannelTable : ModelHolder
        {
            public ChannelTable(int rowCount, int columnCount)
            {
                // Capacity is always 1000, whatever rowCount and columnCount are.
                SetCapacity(1000);
                SetHeaderSize(new Dimensions());
                GetHeaderSize().SetWidth(18);
                GetHeaderSize().SetHeight(19);
                // A new array holds only nulls, so the loop below fills every slot before any
                // element is read.
                SetRowSizes(new Dimensions[rowCount]);
                int index = 0;
                while (index < rowCount)
                {
                    GetRowSizes()[index] = new Dimensions();
                    index++;
                }

                // Only rows 0 and 1 are set explicitly. For example, with rowCount 1, indexing row
                // 1 throws.
                GetRowSizes()[0].SetWidth(0);
                GetRowSizes()[0].SetHeight(0);
                GetRowSizes()[1].SetWidth(0);
                GetRowSizes()[1].SetHeight(0);

                SetFooterSize(new Dimensions());
                GetFooterSize().SetWidth(0);
                GetFooterSize().SetHeight(0);

                // Allocated the same way as the rows, then filled so every column has a Dimensions
                // object.
                SetColumnSizes(new Dimensions[columnCount]);
                index = 0;
                while (index < columnCount)
                {
                    GetColumnSizes()[index] = new Dimensions();
                    index++;
                }

                // Columns 0, 1 and 2 are zeroed, so columnCount must be at least 3.
                GetColumnSizes()[0].SetWidth(0);
                GetColumnSizes()[0].SetHeight(0);
                GetColumnSizes()[1].SetWidth(0);
                GetColumnSizes()[1].SetHeight(0);
                GetColumnSizes()[2].SetWidth(0);
                GetColumnSizes()[2].SetHeight(0);

                // The cell count is fixed at six, whatever the row and column counts are, and each
                // cell is created so none stays null.
                SetCells(new TableCell[6]);
                index = 0;
                while (index < GetCells().Length)
                {
                    GetCells()[index] = new TableCell();
                    index++;
                }
            }
        }
    }

    internal partial class FeatureSet : FeatureSetBase
    {
        /// <summary>
        /// These rule objects are static, so one instance of each is created when the type is first
        /// used. It is shared by every FeatureSet and by both derived feature sets.
        /// </summary>
        private static BaseRules baseRules = new BaseRules();
        private static AllowAllRules allowAllRules = new AllowAllRules();
        private static GroupRules groupRules = new GroupRules();
        private static SettingsValidator validator = new SettingsValidator();
        private static EnabledRules enabledRules = new EnabledRules();
        private static CoreRules coreRules = new CoreRules();
        private static NumberRules numberRules = new NumberRules();
        private static ExtraRules extraRules = new ExtraRules();
        private static InputRules inputRules = new InputRules();
        private static ExtendedFlags extendedFlags = new ExtendedFlags();
        private static DerivedGrants derivedGrants = new DerivedGrants();
        private static ReadOnlyFlags readOnlyFlags = new ReadOnlyFlags();
        private static VisibilityRules visibilityRules = new VisibilityRules();
        private static RangeRules rangeRules = new RangeRules();
        private static AlarmRules alarmRules = new AlarmRules();
        private static GpsRules gpsRules = new GpsRules();
        private static CapabilityFlags capabilityFlags = new CapabilityFlags();
        private static LinkRules linkRules = new LinkRules();
        private static WirelessRules wirelessRules = new WirelessRules();

        /// <summary>
        /// Reports the settings as writable and never read-only.
        /// </summary>
        internal sealed class ReadOnlyFlags : AccessRules
        {
            public override bool IsReadOnly() => false;

            public override bool IsWritable() => true;
        }

        /// <summary>
        /// Every one of the 23 permit checks returns true, so no feature is blocked by these flags.
        /// </summary>
        internal sealed class AllowAllRules : FeatureFlags
        {
            public override bool Permit01() => true;

            public override bool Permit02() => true;

            public override bool Permit03() => true;

            public override bool Permit04() => true;

            public override bool Permit05() => true;

            public override bool Permit06() => true;

            public override bool Permit07() => true;

            public override bool Permit08() => true;

            public override bool Permit09() => true;

            public override bool Permit10() => true;

            public override bool Permit11() => true;

            public override bool Permit12() => true;

            public override bool Permit13() => true;

            public override bool Permit14() => true;

            public override bool Permit15() => true;

            public override bool Permit16() => true;

            public override bool Permit17() => true;

            public override bool Permit18() => true;

            public override bool Permit19() => true;

            public override bool Permit20() => true;

            public override bool Permit21() => true;

            public override bool Permit22() => true;

            public override bool Permit23() => true;
        }

        internal sealed class DerivedGrants : GrantRules
        {
            public override bool Grant01() => true;

            public override bool Grant02() => true;

            public override bool Grant03() => true;

            public override bool Grant04() => true;

            public override bool Grant05() => true;

            /// <summary>
            /// Delegates to Grant05, so it returns true in the same way. Because the class is
            /// sealed, this link cannot be changed by a subclass.
            /// </summary>
            public override bool GrantViaFlag() => Grant05();

            public override bool Grant06() => true;
        }

        /// <summary>
        /// All nine accept checks return true.
        /// </summary>
        internal sealed class EnabledRules : AcceptRules
        {
            public override bool Accept01() => true;

            public override bool Accept02() => true;

            public override bool Accept03() => true;

            public override bool Accept04() => true;

            public override bool Accept05() => true;

            public override bool Accept06() => true;

            public override bool Accept07() => true;

            public override bool Accept08() => true;

            public override bool Accept09() => true;
        }

        internal class SettingsValidator : ValidationBase
        {
            /// <summary>
            /// Built with both constructor flags true. Neither finder below reads it.
            /// </summary>
            private IssueList issues = new IssueList(true, true);
            public SettingsValidator()
            {
            }
            /// <summary>
            /// Returns a new, empty list on each call, whatever the scope and flags, so a caller
            /// can change the result without affecting later calls.
            /// </summary>
            public override System.Collections.Generic.List<Finding> FindFindings(Scope scope, bool argsRT, bool argsDX) => new System.Collections.Generic.List<Finding>();
            /// <summary>
            /// Also returns a new, empty list for any call type.
            /// </summary>
            public override System.Collections.Generic.List<Directive> FindDirectives(JALBETIX.DP104.BaseClass.Datas.CallTypes callType, bool argsRT) => new System.Collections.Generic.List<Directive>();
        }

        /// <summary>
        /// Both approval checks return true.
        /// </summary>
        internal sealed class ExtendedFlags : ApprovalRules
        {
            public override bool Approve01() => true;

            public override bool Approve02() => true;
        }
    }

    internal sealed partial class VariantFeatureSet : FeatureSet
    {
        /// <summary>
        /// Adds a shared VariantRules on top of the static rules it inherits from FeatureSet.
        /// </summary>
        private static VariantRules variantRules = new VariantRules();
    }

    internal sealed partial class AlternateFeatureSet : FeatureSet
    {
        /// <summary>
        /// Adds a shared AlternateRules on top of the inherited static rules.
        /// </summary>
        private static AlternateRules alternateRules = new AlternateRules();
    }
}
