/*
 * Round-trips each configuration section through the encoder and decoder. A configuration created
 * with defaults true is filled with known values, and each item goes through its ProtocolEncoder
 * dispatch. Send groups those bytes into packets and hands each framed packet to
 * DeviceLink.ParseConfigFrame against a second configuration created with defaults false, and the
 * test then compares the two sides. Both sides of a test always use the same layout, so their
 * models agree, and most layout-taking tests also assert that the section code equals the layout
 * number. The last four tests feed malformed items and check both the refusal and what the
 * receiving configuration keeps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALBETIX.DP104.BaseClass.Datas;
using Xunit;

/// <summary>
/// Each section of a configuration, encoded by ProtocolEncoder and sliced into packets as
/// DeviceLink's Write_Data does, framed as the radio sends it back and read by
/// DeviceLink.ParseConfigFrame (which calls PacketDecoder) into a fresh configuration of the same
/// model. Layout 0 is the root model's (DefaultConfig), layout 1 the option model's
/// (EditorFeatureB). Then the checks with which the decoder refuses a packet.
/// </summary>
public class CodecTests
{
    /// <summary>A configuration in layout 0 (root model) or 1 (the option model, its first option).</summary>
    private static HandlerFactory Create(int layout, bool defaults)
    {
        ProductModel model = layout == 0 ? ModelCatalog.GetRootModel() : ModelCatalog.GetOptionModel();
        // Layout 0 passes a null option; layout 1 indexes OptionFunctionList[0], which throws if
        // the option model lists no option.
        FunctionCode option = layout == 0 ? null : model.OptionFunctionList[0];
        // Both sides are built on the model's first channel; the tests pass defaults true for the
        // side they fill and encode, and false for the side that receives.
        return HandlerFactory.Create(model, model.GetChannels()[0], defaults, option);
    }

    /// <summary>
    /// Sends the encoded items perPacket to a packet, each framed as the radio's reply, into
    /// ParseConfigFrame; true when every packet is accepted.
    /// </summary>
    private static bool Send(HandlerFactory to, ConfigSection section, byte code, IEnumerable<byte[]> items, int perPacket = 1)
    {
        bool accepted = true;
        // Pairs each item with its index and groups by index / perPacket: eight items with
        // perPacket 7 give group 0 (items 0-6) and group 1 (item 7), while the default of 1 puts
        // every item in its own packet.
        foreach (var batch in items.Select((data, i) => new { data, i }).GroupBy(x => x.i / perPacket, x => x.data))
        {
            // The payload carries the batch's bytes joined end to end, under the given section and
            // code, with batch.Count() as its item count.
            byte[] payload = PacketBuilder.BuildPayloadPacket(section, code, batch.SelectMany(d => d).ToArray(), batch.Count());
            // The &= operator evaluates its right side every time, so a refused packet does not
            // stop later packets from being parsed; the result is false if any packet was refused.
            accepted &= DeviceLink.ParseConfigFrame(PacketBuilder.BuildFramedPacket(ProtocolCodes.FrameType(), payload), to.GetTarget());
        }
        return accepted;
    }

    /// <summary>
    /// extendedFlags is what IsOption16Enabled and IsScanEnabled read back as: true only in layout
    /// 1, which carries those bits.
    /// </summary>
    [Theory]
    [InlineData(0, false)] // flag bits 16-18 only in layout 1
    [InlineData(1, true)]
    public void GeneralSettings_ReadBack(int layout, bool extendedFlags)
    {
        HandlerFactory written = Create(layout, true), read = Create(layout, false);
        byte code = written.GetConfig().GeneralSettingsCode();
        // Tying the code to the InlineData layout makes a case fail if the model's section code
        // differs from the layout the row names.
        Assert.Equal(layout, code);
        DeviceSettings s = written.GetConfig().GetDeviceSettings();
        // The setters' names differ from the getters checked below, and the expected arrays pair
        // them by position: Time4(1500) with GetDelay, Squelch(9) with GetRepeatCount, Edition(3)
        // with GetLockMode and Level2(60) with GetInterval.
        s.ChName("Base 7"); s.CallID(1234567); s.RptID(7654321); s.Level(-5); s.Time4(1500); s.EncryptType(2);
        s.EncryptKey("0123456789"); s.Time1(720); s.Time2(2000); s.Time3(3500); s.Squelch(9); s.Edition(3);
        s.Switch1(true); s.WorkMode(2); s.Switch2(false); s.Switch3(true); s.Switch4(true); s.Switch5(false);
        s.Switch6(true); s.Switch7(false); s.AutoLevel(true); s.ScanTransmission(5); s.MasterSwitch(true);
        s.Switch9(false); s.Switch10(true); s.Level2(60); s.Password("123456");

        Assert.True(Send(read, ConfigSection.GeneralSettings, code, new[] { ProtocolEncoder.DispatchDeviceSettings(code, s) }));

        DeviceSettings r = read.GetConfig().GetDeviceSettings();
        // Level(-5) checks that a negative value keeps its sign through the round trip.
        Assert.Equal(new object[] { "Base 7", 1234567, 7654321, -5, 1500, 2, "0123456789", 720, 2000, 3500, 9, 3, 60, "123456" },
            new object[] { r.GetName(), r.GetRadioId(), r.GetSystemId(), r.GetLevel(), r.GetDelay(), r.GetCodeType(), r.GetCode(),
                r.GetTimeout(), r.GetHoldTime(), r.GetResetTime(), r.GetRepeatCount(), r.GetLockMode(), r.GetInterval(), r.GetLockCode() });
        Assert.Equal(new object[] { true, 2, false, true, true, false, true, false, true, 5 },
            new object[] { r.IsLockEnabled(), r.GetPowerMode(), r.IsOption3Enabled(), r.IsOption4Enabled(), r.IsOption5Enabled(),
                r.IsResetEnabled(), r.IsRepeatEnabled(), r.IsDelayEnabled(), r.IsLevelEnabled(), r.GetScanMode() });
        // MasterSwitch(true), Switch9(false) and Switch10(true) map in order to these three
        // getters; in layout 0 the two true ones come back false, so all three are false there.
        Assert.Equal(new[] { extendedFlags, false, extendedFlags }, new[] { r.IsOption16Enabled(), r.IsIntervalEnabled(), r.IsScanEnabled() });
    }

    /// <summary>
    /// quickLow and quickHigh are what QuickCallRange reads back as: the 12 and 34 set below in
    /// layout 1, and zero in layout 0.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 0)] // the quick call range only in layout 1
    [InlineData(1, 12, 34)]
    public void ButtonSettings_ReadBack(int layout, int quickLow, int quickHigh)
    {
        HandlerFactory written = Create(layout, true), read = Create(layout, false);
        byte code = written.GetConfig().ButtonSettingsCode();
        Assert.Equal(layout, code);
        ModelHolder holder = written.GetConfig().GetModelHolder();
        for (int i = 0; i < 6; i++)
        {
            holder.OneTouchCalls[i].CallTarget = 1000 + i;
            // The cast cycles CallType through enum values 0-3, which GetMode returns as a number.
            holder.OneTouchCalls[i].CallType = (OneTouchCallTypes)(i % 4);
            holder.OneTouchCalls[i].PhoneNO = i + 1;
        }
        holder.QuickPhoneCheckTimerIntervalInMSecs = 1000;
        holder.Ranges[0].SetWidth(5); holder.Ranges[0].SetHeight(6);
        holder.Ranges[1].SetWidth(7); holder.Ranges[1].SetHeight(8);
        holder.QuickCallRange.SetWidth(12); holder.QuickCallRange.SetHeight(34);

        Assert.True(Send(read, ConfigSection.ButtonSettings, code, new[] { ProtocolEncoder.DispatchButtonSettings(code, holder, written) }));

        ModelHolder r = read.GetConfig().GetModelHolder();
        // CallTarget, CallType and PhoneNO read back through GetNumber, GetMode and GetLevel, so
        // item 3 is expected as {1003, 3, 4}.
        Assert.Equal(Enumerable.Range(0, 6).Select(i => new[] { 1000 + i, i % 4, i + 1 }),
            r.GetItems().Select(item => new[] { item.GetNumber(), item.GetMode(), item.GetLevel() }));
        Assert.Equal(1000, r.GetInterval());
        // The six expected values hold only if the read side's Ranges has exactly two entries,
        // with QuickCallRange's pair appended after 7 and 8.
        Assert.Equal(new[] { 5, 6, 7, 8, quickLow, quickHigh },
            r.Ranges.Concat(new[] { r.QuickCallRange }).SelectMany(d => new[] { d.GetWidth(), d.GetHeight() }));
    }

    [Fact]
    public void ShortMessages_ReadBackIntoTheirSlots()
    {
        HandlerFactory written = Create(0, true), read = Create(0, false);
        ConfigSet config = written.GetConfig();
        config.GetSlots().GetSlot(0).Text = "Hello";
        // A 140-character text ending in 'y', so a lost or altered last character shows in the
        // comparison.
        config.GetSlots().GetSlot(200).Text = new string('x', 139) + "y";

        // Only active slots are encoded, one packet each; the result is then checked by slot ID,
        // so the long text must come back at ID 200 and not merely arrive second.
        Assert.True(Send(read, ConfigSection.ShortMessage, config.ShortMessageCode(),
            config.GetSlots().GetActiveSlots().Select(slot => ProtocolEncoder.DispatchTextMessage(config.ShortMessageCode(), slot))));

        Assert.Equal(new[] { "0:Hello", "200:" + new string('x', 139) + "y" },
            read.GetConfig().GetSlots().GetActiveSlots().Select(slot => slot.ID + ":" + slot.Text));
    }

    private static bool[] Flags(BitfieldSink sink)
    {
        // Reflects on GetFlag0 through GetFlag36; a missing getter makes GetMethod return null and
        // Invoke throw, which fails the test.
        return Enumerable.Range(0, 37).Select(i => (bool)typeof(BitfieldSink).GetMethod("GetFlag" + i).Invoke(sink, null)).ToArray();
    }

    [Theory]
    [InlineData(0, 17, 5, true, null)] // byte 0 split in two modes, flags 0-36, no code
    [InlineData(1, 200, 0, false, "654321")] // byte 0 whole, flags 0-35, the code
    public void MenuSettings_ReadBack(int layout, int primaryMode, int secondaryMode, bool flag36, string unlockCode)
    {
        HandlerFactory written = Create(layout, true), read = Create(layout, false);
        byte code = written.GetConfig().MenuSettingsCode();
        Assert.Equal(layout, code);
        BitfieldSink sink = written.GetConfig().GetBitfield();
        // Layout 0 reads SetOnlyMode's 17 and SetServerModel's 5 back as the two modes; layout 1
        // uses 200, which needs all eight bits, and reads back 0 as the secondary mode.
        sink.SetOnlyMode(primaryMode);
        sink.SetServerModel(5);
        // Set in both layouts, but only layout 1 reads the code back; layout 0 gives null.
        sink.SetUnlockPassword("654321");
        // These five properties account for the five flags expected true below (0, 8, 27, 35 and
        // 36), and the whole-array comparison also checks that no other flag is set; flag 36 comes
        // back false in layout 1.
        sink.BtHold1 = true; sink.B1HoldA = true; sink.B1HoldT = true; sink.BtHoldBb = true; sink.BtHoldCc = true;

        Assert.True(Send(read, ConfigSection.MenuSettings, code, new[] { ProtocolEncoder.DispatchMenuFlags(code, sink) }));

        BitfieldSink r = read.GetConfig().GetBitfield();
        Assert.Equal(primaryMode, r.GetPrimaryMode());
        Assert.Equal(secondaryMode, r.GetSecondaryMode());
        Assert.Equal(unlockCode, r.GetCode());
        bool[] expected = new bool[37];
        expected[0] = expected[8] = expected[27] = expected[35] = true;
        expected[36] = flag36;
        Assert.Equal(expected, Flags(r));
    }

    [Fact]
    public void GpsSettings_ReadBack()
    {
        HandlerFactory written = Create(0, true), read = Create(0, false);
        ConfigSet config = written.GetConfig();
        GpsConfig gps = config.GetGpsConfig();
        // Each field gets a distinct value, so two fields swapped between positions would fail the
        // comparison.
        gps.ReportMode = 3; gps.EnableState = 2; gps.ReportInterval = 600; gps.TargetType = 4;
        gps.TargetIndex = 9; gps.TargetAddress = "13800138000";

        Assert.True(Send(read, ConfigSection.GPSSettings, config.GpsSettingsCode(), new[] { ProtocolEncoder.DispatchGpsSettings(config.GpsSettingsCode(), gps) }));

        GpsConfig r = read.GetConfig().GetGpsConfig();
        // The address comes back as its 25 raw bytes, NUL padded.
        Assert.Equal(new object[] { 3, 2, 600, 4, 9, "13800138000".PadRight(25, '\0') },
            new object[] { r.GetReportMode(), r.GetEnableState(), r.GetReportInterval(), r.GetTargetType(), r.GetTargetIndex(), r.GetTargetAddress() });
    }

    /// <summary>
    /// Both sides are read through these same accessors, so the comparison shows the round trip
    /// preserves what the getters report, not the literal values assigned in the test.
    /// </summary>
    private static object[] Fields(DeviceRecord d)
    {
        return new object[] { d.ID, d.Name, d.GetPrimaryId(), d.GetSecondaryId(), d.GetMode(), d.GetOption(), d.GetFirstDuration(),
            d.GetRepeatCount(), d.GetSecondDuration(), d.GetThirdDuration(), d.GetGain(), d.GetChannel(), d.GetVolume(),
            d.GetToneIndex(), d.GetPriority(), d.GetLevel() };
    }

    private static object[] Fields(DigitalRedAlertItem a)
    {
        return new object[] { a.ID, a.Name, a.GetAlarmType(), a.GetAlarmMode(), a.GetTargetChannel(), a.GetRetryCount(), a.GetRepeatCount(), a.GetDuration() };
    }

    [Fact]
    public void SignalingMdcAndRedAlerts_ReadBack()
    {
        HandlerFactory written = Create(0, true), read = Create(0, false);
        ConfigSet config = written.GetConfig();
        ItemRegistry registry = config.GetItemRegistry();
        // Seven distinct registry settings, checked against literals once the read side has the
        // packet.
        registry.SetAutoRenumber(true); registry.SetStrictMode(false); registry.SetRetryCount(3); registry.SetTrimmed(true);
        registry.SetWidth(40); registry.SetDepth(50); registry.SetOffset(6);
        for (int i = 0; i < 2; i++)
        {
            registry.TryAddPrimary(new DeviceRecord
            {
                ID = i, Name = "MDC " + i, MaxAlarm = 100 + i, MaxWarn = 2000 + i, MaxAlarmNum = 1, MaxWarnNum = 2,
                MaxAlarmDelaySecs = 100, MaxWarnDelaySecs = 7, DeltaValue = 50, DeltaDelaySecs = 75, MaxScale = 2.5m,
                ScaleNum = 4, OppositeRunningCondition = 9, SourceId1 = 10, SourceId2 = 11, SourceId3 = 12 + i,
            });
        }
        // Five alerts: a packet of DigitalRedAlertBatch (4) and one of 1; a repeat count of 15 goes as 255.
        for (int i = 0; i < 5; i++)
        {
            registry.TryAddSecondary(new DigitalRedAlertItem
            {
                ID = i, Name = "Alert " + i, SignalIndex = 1, AlarmState = 2, SourceId = 300 + i, DelaySecs = 5,
                RepeatCount = i == 0 ? 15 : i, CallMode = 3,
            });
        }

        Assert.True(Send(read, ConfigSection.SignalingSystem, config.SignalingSystemCode(), new[] { ProtocolEncoder.DispatchSignalingSystem(config.SignalingSystemCode(), registry) }));
        // MDC records go one per packet; the red alerts below go in packets of
        // DigitalRedAlertBatch.
        Assert.True(Send(read, ConfigSection.MDC, config.MdcCode(), registry.GetPrimaryItems().Select(d => ProtocolEncoder.DispatchMdcRecord(config.MdcCode(), d))));
        Assert.True(Send(read, ConfigSection.DigitalRedAlert, config.DigitalRedAlertCode(),
            registry.GetSecondaryItems().Select(a => ProtocolEncoder.DispatchDigitalRedAlert(config.DigitalRedAlertCode(), a)), GlobalSettings.Timing.DigitalRedAlertBatch));

        ItemRegistry r = read.GetConfig().GetItemRegistry();
        Assert.Equal(new object[] { true, false, 3, true, 40, 50, 6 },
            new object[] { r.GetAutoRenumber(), r.GetStrictMode(), r.GetRetryCount(), r.GetTrimmed(), r.GetWidth(), r.GetDepth(), r.GetOffset() });
        Assert.Equal(registry.GetPrimaryItems().Select(Fields), r.GetPrimaryItems().Select(Fields));
        Assert.Equal(registry.GetSecondaryItems().Select(Fields), r.GetSecondaryItems().Select(Fields));
        // Checked against the literal 15, because the field comparison above reads both sides
        // through the same getter and would agree on any value both gave.
        Assert.Equal(15, r.FindSecondaryById(0).GetRepeatCount());
    }

    private static object[] Fields(CallIdentity c)
    {
        return new object[] { c.GetSignalType(), c.ID, c.Name, c.GetCallId(), c.GetCallType(), c.GetSequence(), c.GetTimeSlot() };
    }

    [Fact]
    public void AnalogAndDigitalAddresses_ReadBack()
    {
        HandlerFactory written = Create(0, true), read = Create(0, false);
        ConfigSet config = written.GetConfig();
        AddressTable table = config.GetAddressTable();
        for (int i = 0; i < 7; i++)
        {
            // Entries 0 and 1 are analog and entries 2-6 digital; an even i gives a private call
            // and an odd i a group call.
            bool analog = i < 2;
            CallIdentity identity = table.CreateIdentity(analog ? SignalTypes.Analog : SignalTypes.Digital, i % 2 == 0 ? CallTypes.Private : CallTypes.Group);
            identity.ID = analog ? 200 + i : 40000 + i;
            identity.Name = "Contact " + i;
            // Digital call IDs such as 16000002 need more than 16 bits, while analog ones such as
            // 60001 fit in 16.
            identity.SetCallId(analog ? 60000 + i : 16000000 + i);
            identity.SetSequence(i + 1);
            if (analog)
            {
                // Only the analog entries get a priority.
                identity.SetPriority(i + 3);
            }
            table.Add(identity);
        }

        Assert.True(Send(read, ConfigSection.AnalogAddress, config.AnalogAddressCode(),
            table.GetAnalogEntries().Select(c => ProtocolEncoder.DispatchCallIdentity(config.AnalogAddressCode(), c))));
        // Digital entries go in packets of DigitalAddressBatch; analog ones go one per packet.
        Assert.True(Send(read, ConfigSection.DigitalAddress, config.DigitalAddressCode(),
            table.GetDigitalEntries().Select(c => ProtocolEncoder.DispatchCallIdentity(config.DigitalAddressCode(), c)), GlobalSettings.Timing.DigitalAddressBatch));

        AddressTable r = read.GetConfig().GetAddressTable();
        Assert.Equal(2, r.GetAnalogEntries().Count);
        Assert.Equal(table.GetAnalogEntries().Select(Fields), r.GetAnalogEntries().Select(Fields));
        // The default all-digital entry first, then the five added.
        Assert.Equal(6, r.GetDigitalEntries().Count);
        // For this to hold, the written table must list the same default entry first as well.
        Assert.Equal(table.GetDigitalEntries().Select(Fields), r.GetDigitalEntries().Select(Fields));
    }

    private static object[] Fields(ConfigurationItem g)
    {
        // Members are joined with commas, so group 2 compares as {2, "Group 2", "202,3"}.
        return new object[] { g.ID, g.Name, string.Join(",", Enumerable.Range(0, g.GetCount()).Select(i => g[i])) };
    }

    [Fact]
    public void RxGroups_ReadBack()
    {
        HandlerFactory written = Create(0, true), read = Create(0, false);
        ConfigSet config = written.GetConfig();
        // Eight groups: a packet of RxGroupBatch (7) and one of 1.
        for (int i = 0; i < 8; i++)
        {
            ConfigurationItem group = new ConfigurationItem { ID = i, Name = "Group " + i };
            config.GetGroupSink().Add(group);
            group.AddValue(200 + i);
            group.AddValue(i + 1);
        }

        Assert.True(Send(read, ConfigSection.RxGroup, config.RxGroupCode(),
            config.GetGroupSink().GetItems().Select(g => ProtocolEncoder.DispatchRxGroup(config.RxGroupCode(), g)), GlobalSettings.Timing.RxGroupBatch));

        // All eight groups arrive across the two packets, each with its two members.
        Assert.Equal(8, read.GetConfig().GetGroupSink().GetItems().Count);
        Assert.Equal(config.GetGroupSink().GetItems().Select(Fields), read.GetConfig().GetGroupSink().GetItems().Select(Fields));
    }

    /// <summary>The zones, as Write_Data(PointSink) sends them before their channels.</summary>
    private static bool SendZones(HandlerFactory from, HandlerFactory to)
    {
        ConfigSet config = from.GetConfig();
        // Each zone is encoded together with the source factory and sent in packets of ZoneBatch.
        return Send(to, ConfigSection.Zone, config.ZoneCode(),
            config.GetPointSink().Select(zone => ProtocolEncoder.DispatchChannelBlock(config.ZoneCode(), zone, from)), GlobalSettings.Timing.ZoneBatch);
    }

    [Fact]
    public void Zones_ReadBackWithTheirChannelSlots()
    {
        HandlerFactory written = Create(0, true), read = Create(0, false);
        // Eight zones: a packet of ZoneBatch (7) and one of 1; channels in slots 2 and 16.
        for (int i = 0; i < 8; i++)
        {
            // Channel IDs 2i+1 and 2i+2 are unique across zones, which matters because a channel
            // listed in two zones is refused (see the last test); Enabled alternates, starting
            // true.
            ChannelBlock zone = new ChannelBlock { BlockId = i + 1, Enabled = i % 2 == 0, Name = "Zone " + i };
            zone.Entries.Add(new ChannelEntry { Id = 2 * i + 1, Index = 2 });
            zone.Entries.Add(new ChannelEntry { Id = 2 * i + 2, Index = 16 });
            written.GetConfig().GetPointSink().AddBlock(zone, true);
        }

        Assert.True(SendZones(written, read));

        // Zone 0 compares as {1, true, "Zone 0", "1@2,2@16"}.
        Func<ChannelBlock, object[]> fields = z => new object[] { z.BlockId, z.IsEnabled(), z.GetName(), string.Join(",", z.GetChannels().Select(c => c.Id + "@" + c.Index)) };
        Assert.Equal(8, read.GetConfig().GetPointSink().Count());
        Assert.Equal(written.GetConfig().GetPointSink().Select(fields), read.GetConfig().GetPointSink().Select(fields));
    }

    /// <summary>A channel of this kind with every field the kind carries set.</summary>
    private static ChannelEntry Channel(int id, SignalTypes kind, int admitMode, int voxLevel)
    {
        // Frequencies shift by the id: channel 3 has RX 449.00625 and TX 444.5, so all five
        // decimals of the RX value must survive the round trip.
        ChannelEntry c = new ChannelEntry
        {
            Id = id, Index = id, SignalType = kind, RxFrequency = 446.00625m + id, TxFrequency = 441.5m + id, PowerLevel = 2,
            RxOnly = true, ScanEnabled = true, AdmitMode = admitMode, VoxEnabled = true, VoxLevel = voxLevel,
            Timeout = 60, EmergencySystem = 3, Name = "Channel " + id,
        };
        // DigitalCompAnalog and AnalogCompDigital pass both tests and carry both field sets;
        // Analog takes only the second set and Digital only the first.
        if (kind != SignalTypes.Analog)
        {
            c.ColorCode = 7; c.TimeSlot = 1; c.PrivateCallConfirmed = true; c.DataConfirmed = false; c.EmergencyAlarmEnabled = true; c.DirectModeEnabled = true;
            c.AdmitCriteria = 2; c.ScanListIndex = 4; c.ReceiveListIndex = 5; c.ContactId = 1234; c.DualSlotEnabled = true;
            c.EncryptionEnabled = true; c.EmergencyMode = 1; c.PrivacyMode = 2; c.SlotMode = 3; c.InterruptMode = 1;
        }
        if (kind != SignalTypes.Digital)
        {
            c.Bandwidth = 1; c.CompanderEnabled = true; c.SquelchMode = 2; c.ScrambleMode = 1; c.BusyLockEnabled = true;
            c.TalkaroundEnabled = false; c.ReverseEnabled = true; c.TailMode = 5; c.SignalingMode = 6;
            // As ValueEncoder.EncodeTone writes them, 88.5 becomes 885 (0x0375) and D023I becomes
            // 0x8000 | 0x4000 | 19 = 0xC013.
            c.DecodeTone = "88.5"; c.EncodeTone = "D023I";
        }
        return c;
    }

    private static object[] Fields(ChannelEntry c)
    {
        // Lists every field of every kind, including those a kind leaves unset, so a field the
        // decoder fills for the wrong kind differs from the written side.
        return new object[] { c.GetNumber(), c.Index, c.GetSignalType(), c.GetRxFrequency(), c.GetTxFrequency(), c.GetPowerLevel(),
            c.GetColorCode(), c.IsRxOnly(), c.GetTimeSlot(), c.IsPrivateCallConfirmed(), c.IsDataConfirmed(), c.IsEmergencyAlarmEnabled(),
            c.IsDirectModeEnabled(), c.GetAdmitCriteria(), c.GetScanListIndex(), c.GetReceiveListIndex(), c.GetContactId(),
            c.IsDualSlotEnabled(), c.IsEncryptionEnabled(), c.GetEmergencyMode(), c.GetPrivacyMode(), c.GetSlotMode(), c.GetInterruptMode(),
            c.GetBandwidth(), c.IsCompanderEnabled(), c.GetSquelchMode(), c.GetScrambleMode(), c.IsBusyLockEnabled(), c.IsTalkaroundEnabled(),
            c.IsReverseEnabled(), c.GetTailMode(), c.GetSignalingMode(), c.GetDecodeTone(), c.GetEncodeTone(),
            c.IsScanEnabled(), c.GetAdmitMode(), c.IsVoxEnabled(), c.GetVoxLevel(), c.GetTimeout(), c.GetEmergencySystem(), c.GetName() };
    }

    [Theory]
    [InlineData(0, 1, 20)] // byte 28: a 1-bit admit mode and a 5-bit VOX level
    [InlineData(1, 3, 12)] // byte 28: a 2-bit admit mode and a 4-bit VOX level
    public void Channels_ReadBackOfEachKind(int layout, int admitMode, int voxLevel)
    {
        HandlerFactory written = Create(layout, true), read = Create(layout, false);
        ConfigSet config = written.GetConfig();
        Assert.Equal(layout, config.ChannelCode());
        ChannelBlock zone = new ChannelBlock { BlockId = 1, Enabled = true, Name = "Zone" };
        // Six channels cycle through the four kinds: Analog, Digital, DigitalCompAnalog,
        // AnalogCompDigital, Analog, Digital.
        SignalTypes[] kinds = { SignalTypes.Analog, SignalTypes.Digital, SignalTypes.DigitalCompAnalog, SignalTypes.AnalogCompDigital };
        for (int i = 0; i < 6; i++)
        {
            zone.Entries.Add(Channel(i + 1, kinds[i % 4], admitMode, voxLevel));
        }
        config.GetPointSink().AddBlock(zone, true);

        // The zone goes first, and the final comparison reads the channels back through the read
        // side's block 1.
        Assert.True(SendZones(written, read));
        Assert.True(Send(read, ConfigSection.Channel, config.ChannelCode(),
            zone.GetChannels().Select(c => ProtocolEncoder.DispatchChannel(config.ChannelCode(), c)), GlobalSettings.Timing.ChannelBatch));

        Assert.Equal(zone.GetChannels().Select(Fields), read.GetConfig().GetPointSink().FindBlock(1).GetChannels().Select(Fields));
    }

    [Fact]
    public void ScanSettings_ReadBack()
    {
        HandlerFactory written = Create(0, true), read = Create(0, false);
        ConfigSet config = written.GetConfig();
        config.GetScaleSink().IntervalInMSecs = 3000;
        config.GetScaleSink().Enabled = true;

        Assert.True(Send(read, ConfigSection.ScanSettings, config.ScanSettingsCode(), new[] { ProtocolEncoder.DispatchScanSettings(config.ScanSettingsCode(), config.GetScaleSink()) }));

        Assert.Equal(3000, read.GetConfig().GetScaleSink().GetInterval());
        Assert.True(read.GetConfig().GetScaleSink().IsEnabled());
    }

    private static object[] Fields(CounterBlock b)
    {
        // Members are joined with commas; list 0's are the master id, 3 and 20.
        return new object[] { b.ID, b.Name, string.Join(",", Enumerable.Range(0, b.GetCount()).Select(i => b[i])),
            b.GetStartValue(), b.GetEndValue(), b.GetInterval(), b.IsEnabled(), b.GetStepValue() };
    }

    [Fact]
    public void ScanLists_ReadBack()
    {
        HandlerFactory written = Create(0, true), read = Create(0, false);
        ConfigSet config = written.GetConfig();
        // Seven lists: a packet of ScanBatch (6) and one of 1; each starts with the master channel.
        for (int i = 0; i < 7; i++)
        {
            CounterBlock list = new CounterBlock { ID = i, Name = "Scan " + i, GroupId = 1000 + i, Mode = 2, IntervalInMSecs = 1000, Enabled = i % 2 == 0, TargetId = 500 + i };
            list.AddMember(ChannelEntry.GetMasterId());
            list.AddMember(i + 3);
            list.AddMember(i + 20);
            config.GetNameRegistry().TryAdd(list);
        }

        Assert.True(Send(read, ConfigSection.Scan, config.ScanCode(),
            config.GetNameRegistry().ToList().Select(b => ProtocolEncoder.DispatchScanList(config.ScanCode(), b)), GlobalSettings.Timing.ScanBatch));

        Assert.Equal(7, read.GetConfig().GetNameRegistry().ToList().Count);
        Assert.Equal(config.GetNameRegistry().ToList().Select(Fields), read.GetConfig().GetNameRegistry().ToList().Select(Fields));
    }

    [Theory]
    [InlineData(0)] // a model without options: its code as it is
    [InlineData(1)] // the option model: the option's code in the code's last character
    public void Header_ReadBack(int layout)
    {
        // The header is built from the target's device configuration and never goes through Send.
        DeviceConfig config = Create(layout, true).GetTarget().GetDeviceConfig();
        config.Version = new Version(1, 2, 3, 4);

        // Encoded and decoded directly, with no payload packet or framing.
        Assert.True(PacketDecoder.DecodeHeader(ProtocolEncoder.EncodeProductInfo(config), out DeviceConfig read, false));

        // Assert.Same requires the decoder to return the catalog's own model and option objects,
        // not equal copies.
        Assert.Same(config.GetModel(), read.GetModel());
        Assert.Equal(config.GetSerial(), read.GetSerial());
        Assert.Equal(new Version(1, 2, 3, 4), read.GetVersion());
        Assert.Same(config.GetOption(), read.GetOption());
    }

    [Fact]
    public void ShortMessage_ForAnUnknownSlot_IsRefused()
    {
        // Configurations hold 256 slots, which any slot byte fits; a smaller collection has unknown numbers.
        SlotCollection slots = new SlotCollection(4, 280);
        // Code 0, passed straight to PacketDecoder.Decode with no framing.
        byte[] data = ProtocolEncoder.DispatchTextMessage(0, new LabelControl(4) { Text = "Lost" });

        Assert.False(PacketDecoder.Decode(0, data, slots));
        // The refusal leaves no slot active, so nothing of the message is stored.
        Assert.Empty(slots.GetActiveSlots());
    }

    [Fact]
    public void RxGroup_WithAHoleInItsMembers_IsRefused()
    {
        HandlerFactory written = Create(0, true), read = Create(0, false);
        ConfigSet config = written.GetConfig();
        ConfigurationItem group = new ConfigurationItem { ID = 3, Name = "Holed" };
        config.GetGroupSink().Add(group);
        group.AddValue(4);
        // The default call identity ID as the second member is the hole.
        group.AddValue(CallIdentity.GetDefaultId());

        Assert.False(Send(read, ConfigSection.RxGroup, config.RxGroupCode(), new[] { ProtocolEncoder.DispatchRxGroup(config.RxGroupCode(), group) }));
        // The packet is refused, yet the group keeps its ID, its name and the member before the
        // hole.
        Assert.Equal(new object[] { 3, "Holed", "4" }, Fields(read.GetConfig().GetGroupSink().FindById(3)));
    }

    [Fact]
    public void ScanList_NotStartingWithTheMasterChannel_IsRefused()
    {
        HandlerFactory written = Create(0, true), read = Create(0, false);
        ConfigSet config = written.GetConfig();
        // Sent directly; this list is never added to the written configuration's registry.
        CounterBlock list = new CounterBlock { ID = 2, Name = "No master" };
        list.AddMember(5);
        list.AddMember(6);

        Assert.False(Send(read, ConfigSection.Scan, config.ScanCode(), new[] { ProtocolEncoder.DispatchScanList(config.ScanCode(), list) }));
        // After the refusal the read side still has list 2, with no members.
        Assert.Equal(0, read.GetConfig().GetNameRegistry().FindById(2).GetCount());
    }

    [Fact]
    public void Zone_ListingAChannelOfAnotherZone_IsRefused()
    {
        HandlerFactory written = Create(0, true), read = Create(0, false);
        for (int i = 1; i <= 2; i++)
        {
            ChannelBlock zone = new ChannelBlock { BlockId = i, Name = "Zone " + i };
            // Channel 7 sits at slot 1 in both zones.
            zone.Entries.Add(new ChannelEntry { Id = 7, Index = 1 });
            written.GetConfig().GetPointSink().AddBlock(zone, true);
        }

        Assert.False(SendZones(written, read));
        // After the refusal, zone 2 does not list channel 7.
        Assert.False(read.GetConfig().GetPointSink().FindBlock(2).GetChannels().Contains(7));
    }
}
