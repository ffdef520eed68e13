/*
 * Turns fixed-layout byte blocks read from a device into configuration objects. Each routine reads
 * fields at fixed offsets, scales some raw bytes into larger units, and writes the results onto
 * the target object passed in. The Decode overloads that take a dataType choose the layout from
 * that byte: 0 selects the first layout, 1 selects the V2 layout where one exists, and any other
 * value returns false. ID-keyed records such as device records, groups and scan lists are looked
 * up by the ID in the block and created and registered when missing, so a repeated block updates
 * the same object. Channel block decoders first create placeholder entries; channel decoders then
 * replace those entries, keeping each one's slot. Only DecodeHeader catches exceptions, so a block
 * too short for its layout throws everywhere else.
 */
using JALBETIX.DP104.BaseClass.Datas;
using System;
using System.Collections;
using System.Text;

internal static class PacketDecoder
{
    /// <summary>
    /// 解析型号头数据
    /// </summary>
    public static bool DecodeHeader(byte[] data, out DeviceConfig config, bool byCollect)
    {
        try
        {
            // The first 8 bytes are an ASCII model code. Any failure here or later, such as an
            // array shorter than 16 bytes, lands in the catch and yields null and false.
            string modelCode = System.Text.Encoding.ASCII.GetString(data, 0, 8);
            // byCollect is passed straight to the catalog lookup. A null result means the code is
            // not a known model, and the header is rejected.
            var model = ModelCatalog.FindModelByCode(modelCode, byCollect);
            if (model != null)
            {
                config = new DeviceConfig(model);
                // Bytes 8–9 and 10–11 hold two 16-bit values that together form the address pair.
                int first = ByteConverter.ToUInt16(data, 8);
                int second = ByteConverter.ToUInt16(data, 10);
                config.Address = new AddressPair(first, second);
                // Bytes 12–15 are the version parts, and 0xFF in the last byte is read as 0. So
                // the bytes 1, 2, 3, 0xFF give version 1.2.3.0.
                if (data[15] != 0xFF)
                    config.Version = new Version(data[12], data[13], data[14], data[15]);
                else
                    config.Version = new Version(data[12], data[13], data[14], 0);
                // Only models flagged with an option function get one, looked up by the same model
                // code; all other models get null.
                if (model.HasOptionFunction)
                    config.Function = ModelCatalog.GetOptionByCode(modelCode);
                else
                    config.Function = null;

                return true;
            }
            else
            {
                config = null;
                // The unrecognised code is logged before returning false, and config is left null.
                Logger.Write("没有识别出型号：" + modelCode);
                return false;
            }
        }
        catch
        {
            config = null;
            return false;
        }
    }

    /// <summary>
    /// Dispatches by layout: 0 reads the basic-settings layout with a two-byte flag block, 1 reads
    /// the V2 layout with a three-byte flag block. Any other value returns false without touching
    /// settings.
    /// </summary>
    public static bool Decode(byte dataType, byte[] data, DeviceSettings settings)
    {
        if (dataType == 0)
        {
            return Decode(data, settings);
        }
        return dataType == 1 && DecodeDeviceSettingsV2(data, settings);
    }

    /// <summary>
    /// Layout 0 reads the two ranges at bytes 25–28. Layout 1 first reads an extra quick-call range
    /// at 25–26 and moves the two ranges to 27–30.
    /// </summary>
    public static bool Decode(byte dataType, byte[] data, ModelHolder holder)
    {
        if (dataType == 0)
        {
            return Decode(data, holder);
        }
        return dataType == 1 && DecodeButtonSettingsV2(data, holder);
    }

    /// <summary>
    /// Only layout 0 exists for labels; any other value returns false.
    /// </summary>
    public static bool Decode(byte dataType, byte[] data, SlotCollection slots)
    {
        if (dataType == 0)
        {
            return DecodeLabel(data, slots);
        }
        return false;
    }

    /// <summary>
    /// Layout 0 packs two gate fields into byte 0. Layout 1 keeps byte 0 as one value and adds a
    /// six-byte password.
    /// </summary>
    public static bool Decode(byte dataType, byte[] data, BitfieldSink sink)
    {
        if (dataType == 0)
        {
            return DecodeBitfield(data, sink);
        }
        return dataType == 1 && DecodeBitfieldFull(data, sink);
    }

    public static bool Decode(byte dataType, byte[] data, ItemRegistry registry)
    {
        if (dataType == 0)
        {
            return DecodeSignalingSystem(data, registry);
        }
        return false;
    }

    public static bool DecodeRecord(byte dataType, byte[] data, ItemRegistry registry)
    {
        if (dataType == 0)
        {
            return DecodeDeviceRecord(data, registry);
        }
        return false;
    }

    public static bool DecodeDigitalRedAlert(byte dataType, byte[] data, ItemRegistry registry)
    {
        if (dataType == 0)
        {
            return DecodeDigitalRedAlertItem(data, registry);
        }
        return false;
    }

    /// <summary>
    /// signalType is passed through and decides the ID width and the field offsets inside
    /// DecodeCallIdentity.
    /// </summary>
    public static bool Decode(byte dataType, byte[] data, SignalTypes signalType, AddressTable table)
    {
        if (dataType == 0)
        {
            return DecodeCallIdentity(data, signalType, table);
        }
        return false;
    }

    public static bool Decode(byte dataType, byte[] data, GroupSink sink)
    {
        if (dataType == 0)
        {
            return DecodeGroup(data, sink);
        }
        return false;
    }

    public static bool Decode(byte dataType, byte[] data, PointSink sink)
    {
        if (dataType == 0)
        {
            return DecodeChannelBlock(data, sink);
        }
        return false;
    }

    /// <summary>
    /// Layouts 0 and 1 differ only in how byte 28 splits its admit and VOX fields.
    /// </summary>
    public static bool DecodeChannel(byte dataType, byte[] data, PointSink sink)
    {
        if (dataType == 0)
        {
            return DecodeChannel(data, sink);
        }
        return dataType == 1 && DecodeChannelV2(data, sink);
    }

    public static bool Decode(byte dataType, byte[] data, ScaleSink sink)
    {
        if (dataType == 0)
        {
            return DecodeScanSettings(data, sink);
        }
        return false;
    }

    public static bool Decode(byte dataType, byte[] data, NameRegistry registry)
    {
        if (dataType == 0)
        {
            return DecodeScanList(data, registry);
        }
        return false;
    }

    public static bool Decode(byte dataType, byte[] data, GpsConfig config)
    {
        if (dataType == 0)
        {
            return DecodeGpsSettings(data, config);
        }
        return false;
    }

    /// <summary>
    /// 解析基本设置数据
    /// </summary>
    public static bool Decode(byte[] data, DeviceSettings settings)
    {
        // Bytes 0–31 are the device name, and bytes 32–35 and 36–39 are two 32-bit IDs.
        settings.DeviceName = ByteConverter.ToText(data, 0, 32);
        settings.RadioId = ByteConverter.ToUInt32(data, 32);
        settings.SystemId = ByteConverter.ToUInt32(data, 36);
        settings.SignedLevel = data[40];
        // Several bytes are stored in coarse units and scaled here. A Delay byte of 4 becomes
        // 2000, and a Timeout byte of 5 becomes 1200.
        settings.Delay = data[41] * 500;
        settings.CodeType = data[42];

        // Bytes 43–52 are read as a 10-character ASCII code; zero bytes stay in the string as
        // characters.
        settings.Code = System.Text.Encoding.ASCII.GetString(data, 43, 10);

        settings.Timeout = data[53] * 240;
        settings.HoldTime = data[54] * 500;
        settings.ResetTime = data[55] * 500;

        settings.RepeatCount = data[56];
        settings.LockMode = data[57];

        // Bytes 58–59 form a 16-bit flag set. Bit 6 and bits 14–15 are not read in this layout.
        BitArray bytes = ByteConverter.ToBits(data, 58, 2);
        settings.LockEnabled = bytes[0];
        // Bits 1–2 form a two-bit power mode and bits 11–13 a three-bit scan mode; every other bit
        // read here is a single flag.
        settings.PowerMode = ByteConverter.ToInt32(bytes, 1, 2);
        settings.Option3Enabled = bytes[3];
        settings.Option4Enabled = bytes[4];
        settings.Option5Enabled = bytes[5];
        settings.ResetEnabled = bytes[7];
        settings.RepeatEnabled = bytes[8];
        settings.DelayEnabled = bytes[9];
        settings.LevelEnabled = bytes[10];
        settings.ScanMode = ByteConverter.ToInt32(bytes, 11, 3);
        // Interval is stored in steps of 5, so a byte of 12 becomes 60.
        settings.Interval = data[60] * 5;
        // Bytes 61–66 hold the administrator password. Bytes are never negative, so the sum is
        // zero only when all six bytes are zero; that case gives null, meaning no password.
        byte[] tempPass = new byte[6];
        Buffer.BlockCopy(data, 61, tempPass, 0, 6);
        int byteSum = tempPass[0] + tempPass[1] + tempPass[2] + tempPass[3] + tempPass[4] + tempPass[5];
        if (byteSum == 0)
            settings.AdministratorPW = null;
        else
            settings.AdministratorPW = System.Text.Encoding.ASCII.GetString(tempPass);

        return true;
    }

    /// <summary>
    /// 解析一键通设置
    /// </summary>
    public static bool Decode(byte[] data, ModelHolder holder)
    {
        // Six one-touch call records of 4 bytes each fill bytes 0–23. Each record is a 16-bit
        // target, a call type byte and a phone number byte, so record 2 starts at byte 8.
        int index;
        for (index = 0; index < 6; index++)
        {
            holder.OneTouchCalls[index].CallTarget = ByteConverter.ToUInt16(data, index * 4);
            holder.OneTouchCalls[index].CallType = (OneTouchCallTypes)data[index * 4 + 2];
            holder.OneTouchCalls[index].PhoneNO = data[index * 4 + 3];
        }
        // Byte 24 is in 250 ms steps, so a byte of 8 gives 2000.
        holder.QuickPhoneCheckTimerIntervalInMSecs = data[24] * 250;
        // The two ranges take width/height byte pairs at 25–26 and 27–28.
        for (index = 0; index < 2; index++)
        {
            holder.Ranges[index].SetWidth(data[index * 2 + 25]);
            holder.Ranges[index].SetHeight(data[index * 2 + 26]);
        }
        return true;
    }

    /// <summary>
    /// 解析自定义SMS设置
    /// </summary>
    public static bool DecodeLabel(byte[] data, SlotCollection slots)
    {
        // Byte 0 selects the slot. An unknown slot returns false and changes nothing.
        LabelControl label = slots.GetSlot(data[0]);
        if (label != null)
        {
            // The text takes up to 280 bytes from offset 1, so a full label block is 281 bytes.
            label.Text = ByteConverter.ToText(data, 1, 280);
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Byte 0 is split into a 5-bit field at bits 0–4 and a 3-bit field at bits 5–7. Bytes 1–5 give
    /// 40 flag bits, of which bits 0–36 are mapped onto the sink in order.
    /// </summary>
    public static bool DecodeBitfield(byte[] data, BitfieldSink sink)
    {
        BitArray _bytes = ByteConverter.ToBits(data, 0, 1);
        sink.EnableNetGate1 = ByteConverter.ToInt32(_bytes, 0, 5);
        sink.EnableNetGate2 = ByteConverter.ToInt32(_bytes, 5, 3);
        BitArray bytes = ByteConverter.ToBits(data, 1, 5);
        sink.BtHold1 = bytes[0];
        sink.BtHold2 = bytes[1];
        sink.BtHold3 = bytes[2];
        sink.BtHold4 = bytes[3];
        sink.BtHold5 = bytes[4];
        sink.BtHold6 = bytes[5];
        sink.BtHold7 = bytes[6];
        sink.BtHold8 = bytes[7];
        sink.B1HoldA = bytes[8];
        sink.B1HoldB = bytes[9];
        sink.B1HoldC = bytes[10];
        sink.B1HoldD = bytes[11];
        sink.B1HoldE = bytes[12];
        sink.B1HoldF = bytes[13];
        sink.B1HoldG = bytes[14];
        sink.B1HoldH = bytes[15];
        sink.B1HoldI = bytes[16];
        sink.B1HoldJ = bytes[17];
        sink.B1HoldK = bytes[18];
        sink.B1HoldL = bytes[19];
        sink.B1HoldM = bytes[20];
        sink.B1HoldN = bytes[21];
        sink.B1HoldO = bytes[22];
        sink.B1HoldP = bytes[23];
        sink.B1HoldQ = bytes[24];
        sink.B1HoldR = bytes[25];
        sink.B1HoldS = bytes[26];
        sink.B1HoldT = bytes[27];
        sink.B1HoldU = bytes[28];
        sink.B1HoldV = bytes[29];
        sink.B1HoldW = bytes[30];
        sink.B1HoldX = bytes[31];
        sink.B1HoldY = bytes[32];
        sink.B1HoldZ = bytes[33];
        sink.BtHoldAa = bytes[34];
        sink.BtHoldBb = bytes[35];
        sink.BtHoldCc = bytes[36];
        return true;
    }

    /// <summary>
    /// Bytes 0–6 each carry one setting, read in order. Bytes 0, 1 and 3 are flags converted by
    /// ToBoolean; the others are raw values.
    /// </summary>
    public static bool DecodeSignalingSystem(byte[] data, ItemRegistry registry)
    {
        registry.SetAutoRenumber(ByteConverter.ToBoolean(data[0]));
        registry.SetStrictMode(ByteConverter.ToBoolean(data[1]));
        registry.SetRetryCount(data[2]);
        registry.SetTrimmed(ByteConverter.ToBoolean(data[3]));
        registry.SetWidth(data[4]);
        registry.SetDepth(data[5]);
        registry.SetOffset(data[6]);
        return true;
    }

    public static bool DecodeDeviceRecord(byte[] data, ItemRegistry registry)
    {
        // Byte 0 is the record ID. An existing record is updated in place; otherwise a new record
        // with that ID is registered first and its fields are filled afterwards.
        int tempId = data[0];
        DeviceRecord tempData = registry.FindPrimaryById(tempId);
        if (tempData == null)
        {
            tempData = new DeviceRecord();
            tempData.ID = tempId;
            registry.TryAddPrimary(tempData);
        }

        // Bytes 1 and 6 are skipped, and bytes 2–3 and 4–5 are 16-bit limits.
        tempData.MaxAlarm = ByteConverter.ToUInt16(data, 2);
        tempData.MaxWarn = ByteConverter.ToUInt16(data, 4);

        tempData.MaxAlarmNum = data[7];

        tempData.MaxWarnNum = data[8];

        // The alarm delay and both delta values are in steps of 25, while the warn delay byte is
        // taken as is. So an alarm delay byte of 4 gives 100, but a warn delay byte of 4 gives 4.
        tempData.MaxAlarmDelaySecs = data[9] * 25;

        tempData.MaxWarnDelaySecs = data[10];

        tempData.DeltaValue = data[11] * 25;

        tempData.DeltaDelaySecs = data[12] * 25;

        // Byte 13 is in tenths: 25 becomes 2.5. Decimal division keeps the result exact.
        tempData.MaxScale = (decimal)data[13] / 10m;

        tempData.ScaleNum = data[14];

        tempData.OppositeRunningCondition = data[15];

        tempData.SourceId1 = data[16];

        tempData.SourceId2 = data[17];

        tempData.SourceId3 = data[18];

        // The name takes bytes 19–50.
        tempData.Name = ByteConverter.ToText(data, 19, 32);

        return true;
    }

    public static bool DecodeDigitalRedAlertItem(byte[] data, ItemRegistry registry)
    {
        // Uses the same find-or-register pattern as device records, keyed by byte 0 in the
        // secondary collection.
        int tempId = data[0];
        DigitalRedAlertItem item = registry.FindSecondaryById(tempId);
        if (item == null)
        {
            item = new DigitalRedAlertItem();
            item.ID = tempId;
            registry.TryAddSecondary(item);
        }
        item.SignalIndex = data[1];
        item.AlarmState = data[2];
        // Bytes 3–4 are a 16-bit source ID.
        item.SourceId = ByteConverter.ToUInt16(data, 3);
        item.DelaySecs = data[5];
        int repeatCount = data[6];
        // A raw repeat byte of 255 is stored as 15; every other value passes through unchanged.
        if (repeatCount == 255)
        {
            repeatCount = 15;
        }
        item.RepeatCount = repeatCount;
        item.CallMode = data[7];
        // The name takes bytes 8–39.
        item.Name = ByteConverter.ToText(data, 8, 32);
        return true;
    }

    /// <summary>
    /// Analog identities use a one-byte ID, a name at 1–32, a 16-bit call ID at 34–35 and a
    /// priority at 36. Other signal types use a 16-bit ID at 0–1, a name at 2–33 and a three-byte
    /// call ID at 34–36, with no priority. Both read the call type at 37 and the sequence at 38.
    /// </summary>
    public static bool DecodeCallIdentity(byte[] data, SignalTypes signalType, AddressTable table)
    {
        int tempID;
        if (signalType == SignalTypes.Analog)
        {
            tempID = data[0];
        }
        else tempID = ByteConverter.ToUInt16(data, 0);

        // Lookup is by both signal type and ID, so the same number under analog and digital refers
        // to two separate identities.
        CallIdentity source = table.Find(signalType, tempID);
        if (source == null)
        {
            // A new identity is created as a group call and added before its fields are set. Its
            // call type is then overwritten from byte 37.
            source = table.CreateIdentity(signalType, CallTypes.Group);
            source.ID = tempID;
            table.Add(source);
        }
        if (signalType == SignalTypes.Analog)
        {
            source.Name = ByteConverter.ToText(data, 1, 32);
            source.SetCallId(ByteConverter.ToUInt16(data, 34));
            source.SetPriority(data[36]);
            source.SetCallType((CallTypes)data[37]);
            source.SetSequence(data[38]);
            return true;
        }
        source.Name = ByteConverter.ToText(data, 2, 32);
        source.SetCallId(ByteConverter.ReadInt(data, 34, 3));
        source.SetCallType((CallTypes)data[37]);
        source.SetSequence(data[38]);
        return true;
    }

    /// <summary>
    /// 解析群呼信息
    /// </summary>
    public static bool DecodeGroup(byte[] data, GroupSink sink)
    {
        // Byte 0 is the group ID. The group is found, or created and added to the sink, before any
        // members are read.
        int tempId = data[0];
        ConfigurationItem item = sink.FindById(tempId);
        if (item == null)
        {
            item = new ConfigurationItem();
            item.ID = tempId;
            sink.Add(item);
        }
        // The name sits at 34–65, after the member list at 1–32 and the member count at 33.
        item.Name = ByteConverter.ToText(data, 34, 32);
        int memberId;
        // Reads at most GetMaxCount members and at most the count in byte 33, two bytes each from
        // offset 1. A count of 3 reads offsets 1, 3 and 5.
        for (int i = 0; i < sink.GetMaxCount() && i < data[33]; i++)
        {
            memberId = ByteConverter.ToUInt16(data, 1 + i * 2);
            // Reaching the default ID stops decoding with false. Members added before that point
            // stay in the item, and the item stays in the sink.
            if (memberId != CallIdentity.GetDefaultId())
            {
                item.AddValue(memberId);
            }
            else return false;
        }
        return true;
    }

    /// <summary>
    /// Reads a channel block: 16-bit block ID at 0–1, enable byte at 2, name at 3–34, a 16-bit used
    /// mask at 35–36 and sixteen 16-bit entry IDs at 37–68.
    /// </summary>
    public static bool DecodeChannelBlock(byte[] data, PointSink sink)
    {
        ChannelBlock block;
        int tempId = ByteConverter.ToUInt16(data, 0);
        block = sink.FindBlock(tempId);
        if (block == null)
        {
            block = new ChannelBlock();
            block.BlockId = tempId;
            // The enable byte is honoured only when the block reaches the end of the ID list, at
            // 37 + 16 × 2 = 69 bytes. It is read only for a newly created block, so an existing
            // block keeps its Enabled value.
            if (data.Length < 69)
            {
                block.Enabled = false;
            }
            else
            {
                block.Enabled = ByteConverter.ToBoolean(data[2]);
            }
            sink.AddBlock(block, true);
        }
        block.Name = ByteConverter.ToText(data, 3, 32);
        int index;
        ChannelEntry entry;
        BitArray usedBits = ByteConverter.ToBits(data, 35, 2);
        // All 16 ID slots are read, but only slots whose mask bit is set are used.
        for (index = 0; index < 16; index++)
        {
            tempId = ByteConverter.ToUInt16(data, index * 2 + 37);
            if (usedBits[index])
            {
                // An ID the sink does not know yet becomes a placeholder entry whose Index is the
                // one-based slot, so slot 0 gives Index 1. DecodeChannel later replaces it with
                // the full entry.
                entry = sink.FindEntry(tempId);
                if (entry == null)
                {
                    entry = new ChannelEntry();
                    entry.Id = tempId;
                    entry.Index = index + 1;
                    block.Entries.Add(entry);
                }
                else if (!block.Entries.Contains(tempId))
                {
                    // An ID the sink already knows but this block does not list ends decoding with
                    // false, and entries added for earlier slots stay in the block. An ID already
                    // in this block is left as it is.
                    return false;
                }
            }
        }
        return true;
    }

    public static bool DecodeChannel(byte[] data, PointSink sink)
    {
        // A fresh entry is built on every call and only replaces an existing entry at the end. If
        // no block lists this ID, the decoded values are not stored.
        ChannelEntry entry = new ChannelEntry();
        BitArray bits;
        // Bytes 0–1 are the channel ID and byte 2 the signal type, which selects which of the
        // following bytes are read.
        int pointId = ByteConverter.ToUInt16(data, 0);
        entry.Id = pointId;
        entry.SignalType = (SignalTypes)data[2];
        // Each frequency is a 32-bit value divided by one million, so 438500000 becomes 438.5.
        entry.RxFrequency = (decimal)ByteConverter.ToUInt32(data, 3) / 1000000m;
        entry.TxFrequency = (decimal)ByteConverter.ToUInt32(data, 7) / 1000000m;
        entry.PowerLevel = data[11];
        // Between bytes 12 and 27, analog reads only 20–27, digital reads only 12–19, and any
        // other type reads both ranges.
        if (entry.SignalType == SignalTypes.Analog)
        {
            // Byte 20: bit 0 is bandwidth, bit 1 compander, bits 2–3 squelch, bit 4 scramble, and
            // bits 5–7 single flags.
            bits = ByteConverter.ToBits(data, 20, 1);
            entry.Bandwidth = ByteConverter.ToInt32(bits, 0, 1);
            entry.CompanderEnabled = bits[1];
            entry.SquelchMode = ByteConverter.ToInt32(bits, 2, 2);
            entry.ScrambleMode = ByteConverter.ToInt32(bits, 4, 1);
            entry.BusyLockEnabled = bits[5];
            entry.TalkaroundEnabled = bits[6];
            entry.RxOnly = bits[7];
            bits = ByteConverter.ToBits(data, 21, 1);
            entry.ReverseEnabled = bits[0];
            entry.TailMode = ByteConverter.ToInt32(bits, 1, 3);
            entry.SignalingMode = ByteConverter.ToInt32(bits, 4, 3);
            // The two tone values are each read by ValueEncoder, at offsets 22 and 24.
            entry.DecodeTone = ValueEncoder.ReadValue(data, 22);
            entry.EncodeTone = ValueEncoder.ReadValue(data, 24);
            entry.AlarmSourceId = ByteConverter.ToUInt16(data, 26);
        }
        else if (entry.SignalType == SignalTypes.Digital)
        {
            entry.ColorCode = data[12];
            // Byte 13 holds six single flags and a two-bit admit criteria at bits 6–7.
            bits = ByteConverter.ToBits(data, 13, 1);
            entry.RxOnly = bits[0];
            entry.TimeSlot = ByteConverter.ToInt32(bits, 1, 1);
            entry.PrivateCallConfirmed = bits[2];
            entry.DataConfirmed = bits[3];
            entry.EmergencyAlarmEnabled = bits[4];
            entry.DirectModeEnabled = bits[5];
            entry.AdmitCriteria = ByteConverter.ToInt32(bits, 6, 2);
            entry.ScanListIndex = data[14];
            entry.ReceiveListIndex = data[15];
            entry.ContactId = ByteConverter.ToUInt16(data, 16);
            // Bytes 18–19: bits 0–1 are flags and bits 8–15 hold four two-bit modes. Bits 2–7 are
            // not read.
            bits = ByteConverter.ToBits(data, 18, 2);
            entry.DualSlotEnabled = bits[0];
            entry.EncryptionEnabled = bits[1];
            entry.EmergencyMode = ByteConverter.ToInt32(bits, 8, 2);
            entry.PrivacyMode = ByteConverter.ToInt32(bits, 10, 2);
            entry.SlotMode = ByteConverter.ToInt32(bits, 12, 2);
            entry.InterruptMode = ByteConverter.ToInt32(bits, 14, 2);
        }
        else
        {
            // This case repeats the digital fields and then the analog ones. RxOnly comes only
            // from byte 13, because bit 7 of byte 20 is not read here.
            entry.ColorCode = data[12];
            bits = ByteConverter.ToBits(data, 13, 1);
            entry.RxOnly = bits[0];
            entry.TimeSlot = ByteConverter.ToInt32(bits, 1, 1);
            entry.PrivateCallConfirmed = bits[2];
            entry.DataConfirmed = bits[3];
            entry.EmergencyAlarmEnabled = bits[4];
            entry.DirectModeEnabled = bits[5];
            entry.AdmitCriteria = ByteConverter.ToInt32(bits, 6, 2);
            entry.ScanListIndex = data[14];
            entry.ReceiveListIndex = data[15];
            entry.ContactId = ByteConverter.ToUInt16(data, 16);
            bits = ByteConverter.ToBits(data, 18, 2);
            entry.DualSlotEnabled = bits[0];
            entry.EncryptionEnabled = bits[1];
            entry.EmergencyMode = ByteConverter.ToInt32(bits, 8, 2);
            entry.PrivacyMode = ByteConverter.ToInt32(bits, 10, 2);
            entry.SlotMode = ByteConverter.ToInt32(bits, 12, 2);
            entry.InterruptMode = ByteConverter.ToInt32(bits, 14, 2);
            bits = ByteConverter.ToBits(data, 20, 1);
            entry.Bandwidth = ByteConverter.ToInt32(bits, 0, 1);
            entry.CompanderEnabled = bits[1];
            entry.SquelchMode = ByteConverter.ToInt32(bits, 2, 2);
            entry.ScrambleMode = ByteConverter.ToInt32(bits, 4, 1);
            entry.BusyLockEnabled = bits[5];
            entry.TalkaroundEnabled = bits[6];
            bits = ByteConverter.ToBits(data, 21, 1);
            entry.ReverseEnabled = bits[0];
            entry.TailMode = ByteConverter.ToInt32(bits, 1, 3);
            entry.SignalingMode = ByteConverter.ToInt32(bits, 4, 3);
            entry.DecodeTone = ValueEncoder.ReadValue(data, 22);
            entry.EncodeTone = ValueEncoder.ReadValue(data, 24);
            entry.AlarmSourceId = ByteConverter.ToUInt16(data, 26);
        }
        // Byte 28 is shared by all types: bit 0 is scan, bit 1 admit mode, bit 2 VOX on, and bits
        // 3–7 a five-bit VOX level.
        bits = ByteConverter.ToBits(data, 28, 1);
        entry.ScanEnabled = bits[0];
        entry.AdmitMode = ByteConverter.ToInt32(bits, 1, 1);
        entry.VoxEnabled = bits[2];
        entry.VoxLevel = ByteConverter.ToInt32(bits, 3, 5);
        // Timeout is in steps of 15, so a byte of 4 gives 60.
        entry.Timeout = data[29] * 15;
        entry.EmergencySystem = data[30];
        // The name sits at 31–62 for every signal type.
        entry.Name = ByteConverter.ToText(data, 31, 32);
        // Only the first block holding the ID receives the new entry. The entry inherits the old
        // entry's Index, so the channel keeps its slot.
        foreach (ChannelBlock block in sink)
        {
            if (block.Entries.Contains(pointId))
            {
                ChannelEntry existing = block.Entries[pointId];
                entry.Index = existing.Index;
                block.Entries.Replace(existing, entry);
                break;
            }
        }
        return true;
    }

    public static bool DecodeScanSettings(byte[] data, ScaleSink sink)
    {
        // Byte 0 is in 500 ms steps, so 3 gives 1500.
        sink.IntervalInMSecs = data[0] * 500;
        sink.Enabled = ByteConverter.ToBoolean(data[1]);
        return true;
    }

    /// <summary>
    /// Layout: list ID at 0, up to sixteen 16-bit member IDs at 1–32, group ID at 33–34, mode at
    /// 35, interval at 37, member count at 38, enable at 39, target ID at 40–41 and name at 42–73.
    /// Byte 36 is not read.
    /// </summary>
    public static bool DecodeScanList(byte[] data, NameRegistry registry)
    {
        int tempId = data[0];
        CounterBlock block = registry.FindById(tempId);
        // The list is registered before its members are checked, so it stays registered even when
        // decoding later returns false.
        if (block == null)
        {
            block = new CounterBlock();
            block.ID = tempId;
            registry.TryAdd(block);
        }
        int firstId = ByteConverter.ToUInt16(data, 1);
        // The first member slot must hold the master ID, which is added as the first member. Any
        // other value returns false before the remaining fields are read.
        if (firstId == ChannelEntry.GetMasterId())
        {
            block.AddMember(ChannelEntry.GetMasterId());
        }
        else
        {
            return false;
        }
        // The remaining members start at slot 1, bounded by 16 slots and by the count in byte 38,
        // so a count of 4 reads offsets 3, 5 and 7. An invalid ID ends decoding with false and
        // leaves the earlier members in place.
        for (int i = 1; i < 16 && i < data[38]; i++)
        {
            tempId = ByteConverter.ToUInt16(data, 1 + i * 2);
            if (tempId != ChannelEntry.GetInvalidId())
            {
                block.AddMember(tempId);
            }
            else
            {
                return false;
            }
        }
        block.GroupId = ByteConverter.ToUInt16(data, 33);
        block.Mode = data[35];
        // Interval is in 250 ms steps.
        block.IntervalInMSecs = data[37] * 250;
        block.Enabled = ByteConverter.ToBoolean(data[39]);
        block.TargetId = ByteConverter.ToUInt16(data, 40);
        block.Name = ByteConverter.ToText(data, 42, 32);
        return true;
    }

    public static bool DecodeGpsSettings(byte[] data, GpsConfig config)
    {
        // Bytes 0–3 form a 32-bit flag set, and bits 16–23 give the report mode as one 8-bit
        // number.
        BitArray tempBytes = ByteConverter.ToBits(data, 0, 4);
        config.ReportMode = ByteConverter.ToInt32(tempBytes, 16, 8);
        // Bits 25 and 26 give a three-way state. Bit 25 clear gives 0 whatever bit 26 holds; bit
        // 25 set gives 1, or 2 when bit 26 is also set.
        if (tempBytes[25])
        {
            if (tempBytes[26])
            {
                config.EnableState = 2;
            }
            else
            {
                config.EnableState = 1;
            }
        }
        else
        {
            config.EnableState = 0;
        }

        // Bytes 4–7 are a 32-bit report interval, byte 8 the target type and byte 9 its index.
        config.ReportInterval = ByteConverter.ToUInt32(data, 4);
        config.TargetType = data[8];
        config.TargetIndex = data[9];
        // Bytes 10–34 are a 25-character ASCII address; zero bytes stay in the string as
        // characters.
        config.TargetAddress = System.Text.Encoding.ASCII.GetString(data, 10, 25);
        return true;
    }

    public static bool DecodeDeviceSettingsV2(byte[] data, DeviceSettings settings)
    {
        // Matches the first layout up to byte 57. The flag block grows to three bytes (58–60) and
        // adds bits 16–18, so the interval moves to 61 and the password to 62–67.
        settings.DeviceName = ByteConverter.ToText(data, 0, 32);
        settings.RadioId = ByteConverter.ToUInt32(data, 32);
        settings.SystemId = ByteConverter.ToUInt32(data, 36);
        settings.SignedLevel = data[40];
        settings.Delay = data[41] * 500;
        settings.CodeType = data[42];

        settings.Code = System.Text.Encoding.ASCII.GetString(data, 43, 10);

        settings.Timeout = data[53] * 240;
        settings.HoldTime = data[54] * 500;
        settings.ResetTime = data[55] * 500;

        settings.RepeatCount = data[56];
        settings.LockMode = data[57];

        // Bit 6 and bits 14–15 are skipped as in the first layout; bits 19–23 are not read.
        BitArray bytes = ByteConverter.ToBits(data, 58, 3);
        settings.LockEnabled = bytes[0];
        settings.PowerMode = ByteConverter.ToInt32(bytes, 1, 2);
        settings.Option3Enabled = bytes[3];
        settings.Option4Enabled = bytes[4];
        settings.Option5Enabled = bytes[5];
        settings.ResetEnabled = bytes[7];
        settings.RepeatEnabled = bytes[8];
        settings.DelayEnabled = bytes[9];
        settings.LevelEnabled = bytes[10];
        settings.ScanMode = ByteConverter.ToInt32(bytes, 11, 3);
        settings.Option16Enabled = bytes[16];
        settings.IntervalEnabled = bytes[17];
        settings.ScanEnabled = bytes[18];

        settings.Interval = data[61] * 5;
        byte[] tempPass = new byte[6];
        Buffer.BlockCopy(data, 62, tempPass, 0, 6);
        int byteSum = tempPass[0] + tempPass[1] + tempPass[2] + tempPass[3] + tempPass[4] + tempPass[5];
        if (byteSum == 0)
            settings.AdministratorPW = null;
        else
            settings.AdministratorPW = System.Text.Encoding.ASCII.GetString(tempPass);

        return true;
    }

    public static bool DecodeButtonSettingsV2(byte[] data, ModelHolder holder)
    {
        // Same as the first layout, plus a quick-call range at 25–26 that pushes the two ranges to
        // 27–30.
        int index;
        for (index = 0; index < 6; index++)
        {
            holder.OneTouchCalls[index].CallTarget = ByteConverter.ToUInt16(data, index * 4);
            holder.OneTouchCalls[index].CallType = (OneTouchCallTypes)data[index * 4 + 2];
            holder.OneTouchCalls[index].PhoneNO = data[index * 4 + 3];
        }
        holder.QuickPhoneCheckTimerIntervalInMSecs = data[24] * 250;
        holder.QuickCallRange.SetWidth(data[25]);
        holder.QuickCallRange.SetHeight(data[26]);
        for (index = 0; index < 2; index++)
        {
            holder.Ranges[index].SetWidth(data[index * 2 + 27]);
            holder.Ranges[index].SetHeight(data[index * 2 + 28]);
        }
        return true;
    }

    public static bool DecodeBitfieldFull(byte[] data, BitfieldSink sink)
    {
        // Byte 0 is one whole value here instead of two packed fields. Bits 0–35 of bytes 1–5 map
        // as in DecodeBitfield, and bit 36 is not read.
        sink.EnableNetGate1 = data[0];
        BitArray bytes = ByteConverter.ToBits(data, 1, 5);
        sink.BtHold1 = bytes[0];
        sink.BtHold2 = bytes[1];
        sink.BtHold3 = bytes[2];
        sink.BtHold4 = bytes[3];
        sink.BtHold5 = bytes[4];
        sink.BtHold6 = bytes[5];
        sink.BtHold7 = bytes[6];
        sink.BtHold8 = bytes[7];
        sink.B1HoldA = bytes[8];
        sink.B1HoldB = bytes[9];
        sink.B1HoldC = bytes[10];
        sink.B1HoldD = bytes[11];
        sink.B1HoldE = bytes[12];
        sink.B1HoldF = bytes[13];
        sink.B1HoldG = bytes[14];
        sink.B1HoldH = bytes[15];
        sink.B1HoldI = bytes[16];
        sink.B1HoldJ = bytes[17];
        sink.B1HoldK = bytes[18];
        sink.B1HoldL = bytes[19];
        sink.B1HoldM = bytes[20];
        sink.B1HoldN = bytes[21];
        sink.B1HoldO = bytes[22];
        sink.B1HoldP = bytes[23];
        sink.B1HoldQ = bytes[24];
        sink.B1HoldR = bytes[25];
        sink.B1HoldS = bytes[26];
        sink.B1HoldT = bytes[27];
        sink.B1HoldU = bytes[28];
        sink.B1HoldV = bytes[29];
        sink.B1HoldW = bytes[30];
        sink.B1HoldX = bytes[31];
        sink.B1HoldY = bytes[32];
        sink.B1HoldZ = bytes[33];
        sink.BtHoldAa = bytes[34];
        sink.BtHoldBb = bytes[35];
        // Bytes 6–11 hold a password that becomes null when all six bytes are zero.
        byte[] tempPass = new byte[6];
        Buffer.BlockCopy(data, 6, tempPass, 0, 6);
        int byteSum = tempPass[0] + tempPass[1] + tempPass[2] + tempPass[3] + tempPass[4] + tempPass[5];
        if (byteSum == 0)
            sink.AdminPassword = null;
        else
            sink.AdminPassword = System.Text.Encoding.ASCII.GetString(tempPass);
        return true;
    }

    public static bool DecodeChannelBlockV2(byte[] data, PointSink sink)
    {
        // Compact block layout: one-byte block ID at 0, name at 1–32, 16-bit used mask at 33–34,
        // sixteen one-byte entry IDs at 35–50, and the enable byte at 51, hence the 52-byte check.
        // Otherwise it behaves like DecodeChannelBlock.
        ChannelBlock block;
        int tempId = data[0];
        block = sink.FindBlock(tempId);
        if (block == null)
        {
            block = new ChannelBlock();
            block.BlockId = tempId;
            if (data.Length < 52)
            {
                block.Enabled = false;
            }
            else
            {
                block.Enabled = ByteConverter.ToBoolean(data[51]);
            }
            sink.AddBlock(block, true);
        }
        block.Name = ByteConverter.ToText(data, 1, 32);
        int index;
        ChannelEntry entry;
        BitArray usedBits = ByteConverter.ToBits(data, 33, 2);
        for (index = 0; index < 16; index++)
        {
            tempId = data[index + 35];
            if (usedBits[index])
            {
                entry = sink.FindEntry(tempId);
                if (entry == null)
                {
                    entry = new ChannelEntry();
                    entry.Id = tempId;
                    entry.Index = index + 1;
                    block.Entries.Add(entry);
                }
                else if (!block.Entries.Contains(tempId))
                {
                    return false;
                }
            }
        }
        return true;
    }

    public static bool DecodeChannelV2(byte[] data, PointSink sink)
    {
        // Identical to DecodeChannel except for how byte 28 is split.
        ChannelEntry entry = new ChannelEntry();
        BitArray bits;
        int pointId = ByteConverter.ToUInt16(data, 0);
        entry.Id = pointId;
        entry.SignalType = (SignalTypes)data[2];
        entry.RxFrequency = (decimal)ByteConverter.ToUInt32(data, 3) / 1000000m;
        entry.TxFrequency = (decimal)ByteConverter.ToUInt32(data, 7) / 1000000m;
        entry.PowerLevel = data[11];
        if (entry.SignalType == SignalTypes.Analog)
        {
            bits = ByteConverter.ToBits(data, 20, 1);
            entry.Bandwidth = ByteConverter.ToInt32(bits, 0, 1);
            entry.CompanderEnabled = bits[1];
            entry.SquelchMode = ByteConverter.ToInt32(bits, 2, 2);
            entry.ScrambleMode = ByteConverter.ToInt32(bits, 4, 1);
            entry.BusyLockEnabled = bits[5];
            entry.TalkaroundEnabled = bits[6];
            entry.RxOnly = bits[7];
            bits = ByteConverter.ToBits(data, 21, 1);
            entry.ReverseEnabled = bits[0];
            entry.TailMode = ByteConverter.ToInt32(bits, 1, 3);
            entry.SignalingMode = ByteConverter.ToInt32(bits, 4, 3);
            entry.DecodeTone = ValueEncoder.ReadValue(data, 22);
            entry.EncodeTone = ValueEncoder.ReadValue(data, 24);
            entry.AlarmSourceId = ByteConverter.ToUInt16(data, 26);
        }
        else if (entry.SignalType == SignalTypes.Digital)
        {
            entry.ColorCode = data[12];
            bits = ByteConverter.ToBits(data, 13, 1);
            entry.RxOnly = bits[0];
            entry.TimeSlot = ByteConverter.ToInt32(bits, 1, 1);
            entry.PrivateCallConfirmed = bits[2];
            entry.DataConfirmed = bits[3];
            entry.EmergencyAlarmEnabled = bits[4];
            entry.DirectModeEnabled = bits[5];
            entry.AdmitCriteria = ByteConverter.ToInt32(bits, 6, 2);
            entry.ScanListIndex = data[14];
            entry.ReceiveListIndex = data[15];
            entry.ContactId = ByteConverter.ToUInt16(data, 16);
            bits = ByteConverter.ToBits(data, 18, 2);
            entry.DualSlotEnabled = bits[0];
            entry.EncryptionEnabled = bits[1];
            entry.EmergencyMode = ByteConverter.ToInt32(bits, 8, 2);
            entry.PrivacyMode = ByteConverter.ToInt32(bits, 10, 2);
            entry.SlotMode = ByteConverter.ToInt32(bits, 12, 2);
            entry.InterruptMode = ByteConverter.ToInt32(bits, 14, 2);
        }
        else
        {
            entry.ColorCode = data[12];
            bits = ByteConverter.ToBits(data, 13, 1);
            entry.RxOnly = bits[0];
            entry.TimeSlot = ByteConverter.ToInt32(bits, 1, 1);
            entry.PrivateCallConfirmed = bits[2];
            entry.DataConfirmed = bits[3];
            entry.EmergencyAlarmEnabled = bits[4];
            entry.DirectModeEnabled = bits[5];
            entry.AdmitCriteria = ByteConverter.ToInt32(bits, 6, 2);
            entry.ScanListIndex = data[14];
            entry.ReceiveListIndex = data[15];
            entry.ContactId = ByteConverter.ToUInt16(data, 16);
            bits = ByteConverter.ToBits(data, 18, 2);
            entry.DualSlotEnabled = bits[0];
            entry.EncryptionEnabled = bits[1];
            entry.EmergencyMode = ByteConverter.ToInt32(bits, 8, 2);
            entry.PrivacyMode = ByteConverter.ToInt32(bits, 10, 2);
            entry.SlotMode = ByteConverter.ToInt32(bits, 12, 2);
            entry.InterruptMode = ByteConverter.ToInt32(bits, 14, 2);
            bits = ByteConverter.ToBits(data, 20, 1);
            entry.Bandwidth = ByteConverter.ToInt32(bits, 0, 1);
            entry.CompanderEnabled = bits[1];
            entry.SquelchMode = ByteConverter.ToInt32(bits, 2, 2);
            entry.ScrambleMode = ByteConverter.ToInt32(bits, 4, 1);
            entry.BusyLockEnabled = bits[5];
            entry.TalkaroundEnabled = bits[6];
            bits = ByteConverter.ToBits(data, 21, 1);
            entry.ReverseEnabled = bits[0];
            entry.TailMode = ByteConverter.ToInt32(bits, 1, 3);
            entry.SignalingMode = ByteConverter.ToInt32(bits, 4, 3);
            entry.DecodeTone = ValueEncoder.ReadValue(data, 22);
            entry.EncodeTone = ValueEncoder.ReadValue(data, 24);
            entry.AlarmSourceId = ByteConverter.ToUInt16(data, 26);
        }
        bits = ByteConverter.ToBits(data, 28, 1);
        entry.ScanEnabled = bits[0];
        // Byte 28 here: bit 0 is scan, bits 1–2 admit mode, bit 3 VOX on, and bits 4–7 a four-bit
        // VOX level.
        entry.AdmitMode = ByteConverter.ToInt32(bits, 1, 2);
        entry.VoxEnabled = bits[3];
        entry.VoxLevel = ByteConverter.ToInt32(bits, 4, 4);
        entry.Timeout = data[29] * 15;
        entry.EmergencySystem = data[30];
        entry.Name = ByteConverter.ToText(data, 31, 32);
        foreach (ChannelBlock block in sink)
        {
            if (block.Entries.Contains(pointId))
            {
                ChannelEntry existing = block.Entries[pointId];
                entry.Index = existing.Index;
                block.Entries.Replace(existing, entry);
                break;
            }
        }
        return true;
    }

    /// <summary>
    /// This layout reads only one switch flag byte at 18. That shifts the analog fields, the common
    /// byte and the name one byte earlier than in DecodeChannel, so the name starts at 30.
    /// </summary>
    public static bool DecodeChannelCompact(byte[] data, PointSink sink)
    {
        ChannelEntry entry = new ChannelEntry();
        BitArray bits;
        int pointId = ByteConverter.ToUInt16(data, 0);
        entry.Id = pointId;
        entry.SignalType = (SignalTypes)data[2];
        entry.RxFrequency = (decimal)ByteConverter.ToUInt32(data, 3) / 1000000m;
        entry.TxFrequency = (decimal)ByteConverter.ToUInt32(data, 7) / 1000000m;
        entry.PowerLevel = data[11];
        if (entry.SignalType == SignalTypes.Analog)
        {
            // Analog flags sit at 19 and 20, tones at 21 and 23, and the alarm source at 25–26.
            bits = ByteConverter.ToBits(data, 19, 1);
            entry.Bandwidth = ByteConverter.ToInt32(bits, 0, 1);
            entry.CompanderEnabled = bits[1];
            entry.SquelchMode = ByteConverter.ToInt32(bits, 2, 2);
            entry.ScrambleMode = ByteConverter.ToInt32(bits, 4, 1);
            entry.BusyLockEnabled = bits[5];
            entry.TalkaroundEnabled = bits[6];
            entry.RxOnly = bits[7];
            bits = ByteConverter.ToBits(data, 20, 1);
            entry.ReverseEnabled = bits[0];
            entry.TailMode = ByteConverter.ToInt32(bits, 1, 3);
            entry.SignalingMode = ByteConverter.ToInt32(bits, 4, 3);
            entry.DecodeTone = ValueEncoder.ReadValue(data, 21);
            entry.EncodeTone = ValueEncoder.ReadValue(data, 23);
            entry.AlarmSourceId = ByteConverter.ToUInt16(data, 25);
        }
        else if (entry.SignalType == SignalTypes.Digital)
        {
            entry.ColorCode = data[12];
            bits = ByteConverter.ToBits(data, 13, 1);
            entry.RxOnly = bits[0];
            entry.TimeSlot = ByteConverter.ToInt32(bits, 1, 1);
            entry.PrivateCallConfirmed = bits[2];
            entry.DataConfirmed = bits[3];
            entry.EmergencyAlarmEnabled = bits[4];
            // Bit 5 of byte 13 is read as a one-bit encryption mode here, where the other channel
            // layouts read it as direct mode.
            entry.EncryptionMode = ByteConverter.ToInt32(bits, 5, 1);
            entry.AdmitCriteria = ByteConverter.ToInt32(bits, 6, 2);
            entry.ScanListIndex = data[14];
            entry.ReceiveListIndex = data[15];
            entry.ContactId = ByteConverter.ToUInt16(data, 16);
            // Only bits 0 and 1 of byte 18 are read.
            bits = ByteConverter.ToBits(data, 18, 1);
            entry.TimeoutEnabled = bits[0];
            entry.EncryptionEnabled = bits[1];
        }
        else
        {
            entry.ColorCode = data[12];
            bits = ByteConverter.ToBits(data, 13, 1);
            entry.RxOnly = bits[0];
            entry.TimeSlot = ByteConverter.ToInt32(bits, 1, 1);
            entry.PrivateCallConfirmed = bits[2];
            entry.DataConfirmed = bits[3];
            entry.EmergencyAlarmEnabled = bits[4];
            entry.EncryptionMode = ByteConverter.ToInt32(bits, 5, 1);
            entry.AdmitCriteria = ByteConverter.ToInt32(bits, 6, 2);
            entry.ScanListIndex = data[14];
            entry.ReceiveListIndex = data[15];
            entry.ContactId = ByteConverter.ToUInt16(data, 16);
            bits = ByteConverter.ToBits(data, 18, 1);
            entry.TimeoutEnabled = bits[0];
            entry.EncryptionEnabled = bits[1];
            bits = ByteConverter.ToBits(data, 19, 1);
            entry.Bandwidth = ByteConverter.ToInt32(bits, 0, 1);
            entry.CompanderEnabled = bits[1];
            entry.SquelchMode = ByteConverter.ToInt32(bits, 2, 2);
            entry.ScrambleMode = ByteConverter.ToInt32(bits, 4, 1);
            entry.BusyLockEnabled = bits[5];
            entry.TalkaroundEnabled = bits[6];
            bits = ByteConverter.ToBits(data, 20, 1);
            entry.ReverseEnabled = bits[0];
            entry.TailMode = ByteConverter.ToInt32(bits, 1, 3);
            entry.SignalingMode = ByteConverter.ToInt32(bits, 4, 3);
            entry.DecodeTone = ValueEncoder.ReadValue(data, 21);
            entry.EncodeTone = ValueEncoder.ReadValue(data, 23);
            entry.AlarmSourceId = ByteConverter.ToUInt16(data, 25);
        }
        // Byte 27 is split the same way as DecodeChannel's byte 28, and timeout and emergency
        // system follow at 28 and 29.
        bits = ByteConverter.ToBits(data, 27, 1);
        entry.ScanEnabled = bits[0];
        entry.AdmitMode = ByteConverter.ToInt32(bits, 1, 1);
        entry.VoxEnabled = bits[2];
        entry.VoxLevel = ByteConverter.ToInt32(bits, 3, 5);
        entry.Timeout = data[28] * 15;
        entry.EmergencySystem = data[29];
        entry.Name = ByteConverter.ToText(data, 30, 32);
        // Same replacement as DecodeChannel: the first block listing the ID receives the new entry
        // with the old Index.
        foreach (ChannelBlock block in sink)
        {
            if (block.Entries.Contains(pointId))
            {
                ChannelEntry existing = block.Entries[pointId];
                entry.Index = existing.Index;
                block.Entries.Replace(existing, entry);
                break;
            }
        }
        return true;
    }
}
