/*
 * Turns device configuration objects into fixed-size byte blocks for a device protocol. Each
 * encoder allocates a zero-filled array of a set length and writes each field at a fixed offset,
 * so any field that is not written, or is skipped because a helper returned null, stays zero. The
 * Dispatch methods pick an encoder by protocol version byte and return null for any version they
 * do not list, so callers must check for null. Flag bytes are built in BitArray instances, filled
 * bit by bit or through ByteConverter.SetBits, then converted with ByteConverter.GetBytes and
 * copied to their offset. Scaled quantities are divided by a unit step or multiplied by a factor,
 * then truncated by a byte or int cast. The class holds no state, so its methods can be called in
 * any order.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using JALBETIX.DP104.BaseClass.Datas;

//命令生成
internal static class ProtocolEncoder
{
    /// <summary>
    ///     产生产品信息
    /// </summary>
    /// <param name="parameters">设备配置</param>
    /// <returns>产品信息</returns>
    public static byte[] EncodeProductInfo(DeviceConfig parameters)
    {
        // Layout: bytes 0–7 hold the ASCII device type, 8–11 the serial and 12–15 the four version
        // parts, one byte each.
        var result = new byte[16];
        byte[] bytes;
        string deviceType;
        if (parameters.GetModel().HasOptionFunction)
        {
            // With an option function, the last character of the model code is replaced by the
            // option code. For example, model code "AB12X" with option code "C" gives "AB12C". An
            // empty model code would make Substring throw, because the length argument becomes -1.
            deviceType = parameters.GetModel().ModelCode.Substring(0, parameters.GetModel().ModelCode.Length - 1) +
                parameters.GetOption().Code;
        }
        else
        {
            deviceType = parameters.GetModel().ModelCode;
        }
        // Encoding.ASCII turns any non-ASCII character into '?'. The type slot holds eight bytes
        // before the serial at offset 8.
        bytes = Encoding.ASCII.GetBytes(deviceType);
        bytes.CopyTo(result, 0);
        // The serial bytes go at offset 8, and the version bytes at 12 leave them four bytes.
        bytes = parameters.GetSerial().ToBytes();
        bytes.CopyTo(result, 8);
        // Each version part is cast to a single byte, so in an unchecked context only its low
        // eight bits are kept; for example, 258 becomes 2.
        result[12] = (byte)parameters.GetVersion().Major;
        result[13] = (byte)parameters.GetVersion().Minor;
        result[14] = (byte)parameters.GetVersion().Build;
        result[15] = (byte)parameters.GetVersion().Revision;
        return result;
    }

    /// <summary>
    ///     产生授权数据
    /// </summary>
    /// <param name="text">授权字符串</param>
    /// <returns>授权数据</returns>
    public static byte[] EncodeLicenseBlock(string text)
    {
        // The block is always 160 bytes long. Parsed bytes fill it from offset 0, and the rest
        // stays zero.
        var result = new byte[160];
        byte[] bytes;
        // Text that does not parse yields the all-zero 160-byte block rather than an error. Parsed
        // data longer than 160 bytes would make CopyTo throw.
        if (ByteConverter.TryParse(text, out bytes))
        {
            bytes.CopyTo(result, 0);
        }
        return result;
    }

    /// <summary>
    ///     产生设备ID摘要
    /// </summary>
    /// <param name="deviceID">设备ID</param>
    /// <returns>摘要</returns>
    public static byte[] ComputeMd5Digest(string deviceID)
    {
        // An MD5 digest is 16 bytes, so it fills the result exactly.
        var result = new byte[16];
        // Null is treated as an empty ID, so a null and an empty ID give the same digest instead
        // of an exception from GetBytes.
        if (string.IsNullOrEmpty(deviceID))
        {
            deviceID = string.Empty;
        }
        // The hash covers the ASCII bytes, so non-ASCII characters are hashed as '?'. IDs that
        // differ only in such characters therefore give the same digest.
        byte[] bytes = Encoding.ASCII.GetBytes(deviceID);
        var md5 = new MD5CryptoServiceProvider();
        try
        {
            bytes = md5.ComputeHash(bytes);
            bytes.CopyTo(result, 0);
        }
        finally
        {
            // Disposing in finally releases the provider even when ComputeHash throws.
            md5.Dispose();
        }
        return result;
    }

    /// <summary>
    ///     按协议版本产生设备设置数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="settings">设备设置</param>
    /// <returns>设备设置数据</returns>
    public static byte[] DispatchDeviceSettings(byte version, DeviceSettings settings)
    {
        // Logs the requested version through a formatted resource string before dispatching. This
        // is the only dispatcher in the class that logs.
        Logger.Write(string.Format(ControlNames.Get(1615133239), version), ConsoleColor.White);
        // Version 0 selects the 67-byte layout and version 1 the 68-byte layout with the wider
        // flag field. Any other version gets null.
        if (version == 0)
        {
            return EncodeDeviceSettings(settings);
        }
        if (version == 1)
        {
            return EncodeDeviceSettingsV2(settings);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生表数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="table">表</param>
    /// <param name="factory">机型信息</param>
    /// <returns>表数据</returns>
    public static byte[] DispatchButtonSettings(byte version, ModelHolder table, HandlerFactory factory)
    {
        // Version 0 puts the per-item low/high pairs at offset 25. Version 1 places the default
        // item's pair there and moves the per-item pairs to 27.
        if (version == 0)
        {
            return EncodeButtonSettings(table, factory);
        }
        if (version == 1)
        {
            return EncodeButtonSettingsV2(table, factory);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生文本数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="message">文本</param>
    /// <returns>文本数据</returns>
    public static byte[] DispatchTextMessage(byte version, LabelControl message)
    {
        // Only version 0 has a text layout; every other version, including 1, returns null.
        if (version == 0)
        {
            return EncodeTextMessage(message);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生标志数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="flags">标志</param>
    /// <returns>标志数据</returns>
    public static byte[] DispatchMenuFlags(byte version, BitfieldSink flags)
    {
        // Version 0 packs two modes into byte 0 and sends 37 flags. Version 1 writes the primary
        // mode as a whole byte, sends 36 flags and adds a six-byte code.
        if (version == 0)
        {
            return EncodeMenuFlags(flags);
        }
        if (version == 1)
        {
            return EncodeMenuFlagsCompact(flags);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生状态数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="status">状态</param>
    /// <returns>状态数据</returns>
    public static byte[] DispatchSignalingSystem(byte version, ItemRegistry status)
    {
        // Only version 0 is encoded; other values return null and leave handling to the caller.
        if (version == 0)
        {
            return EncodeSignalingSystem(status);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生记录数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="input">记录</param>
    /// <returns>记录数据</returns>
    public static byte[] DispatchMdcRecord(byte version, DeviceRecord input)
    {
        // Only version 0 is encoded; other values return null.
        if (version == 0)
        {
            return EncodeMdcRecord(input);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生告警数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="item">告警项</param>
    /// <returns>告警数据</returns>
    public static byte[] DispatchDigitalRedAlert(byte version, DigitalRedAlertItem item)
    {
        // Only version 0 is encoded; other values return null.
        if (version == 0)
        {
            return EncodeDigitalRedAlert(item);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生呼叫标识数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="identity">呼叫标识</param>
    /// <returns>呼叫标识数据</returns>
    public static byte[] DispatchCallIdentity(byte version, CallIdentity identity)
    {
        // Only version 0 is encoded. The signal type of the identity, not the version, chooses
        // between the 40-byte and 39-byte forms.
        if (version == 0)
        {
            return EncodeCallIdentity(identity);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生配置项数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="item">配置项</param>
    /// <returns>配置项数据</returns>
    public static byte[] DispatchRxGroup(byte version, ConfigurationItem item)
    {
        // Only version 0 is encoded; other values return null.
        if (version == 0)
        {
            return EncodeRxGroup(item);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生信道组数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="block">信道组</param>
    /// <param name="factory">机型信息</param>
    /// <returns>信道组数据</returns>
    public static byte[] DispatchChannelBlock(byte version, ChannelBlock block, HandlerFactory factory)
    {
        // Only version 0 is handled here, writing the 69-byte block; every other value, including
        // 1, returns null.
        if (version == 0)
        {
            return EncodeChannelBlock(block, factory);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生信道数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="channel">信道</param>
    /// <returns>信道数据</returns>
    public static byte[] DispatchChannel(byte version, ChannelEntry channel)
    {
        // Versions 0 and 1 share the 63-byte channel layout except for byte 28. There, version 1
        // gives the admit mode two bits and the VOX level four bits.
        if (version == 0)
        {
            return EncodeChannel(channel);
        }
        if (version == 1)
        {
            return EncodeChannelV2(channel);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生数值数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="value">数值</param>
    /// <returns>数值数据</returns>
    public static byte[] DispatchScanSettings(byte version, ScaleSink value)
    {
        // Only version 0 is encoded; other values return null.
        if (version == 0)
        {
            return EncodeScanSettings(value);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生计数数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="counter">计数</param>
    /// <returns>计数数据</returns>
    public static byte[] DispatchScanList(byte version, CounterBlock counter)
    {
        // Only version 0 is encoded; other values return null.
        if (version == 0)
        {
            return EncodeScanList(counter);
        }
        return null;
    }

    /// <summary>
    ///     按协议版本产生时区数据
    /// </summary>
    /// <param name="version">协议版本</param>
    /// <param name="gpsConfig">定位参数</param>
    /// <returns>时区数据</returns>
    public static byte[] DispatchGpsSettings(byte version, GpsConfig gpsConfig)
    {
        // Only version 0 is encoded; other values return null.
        if (version == 0)
        {
            return EncodeGpsSettings(gpsConfig);
        }
        return null;
    }

    /// <summary>
    ///     产生设备设置数据
    /// </summary>
    /// <param name="settings">设备设置</param>
    /// <returns>设备设置数据</returns>
    public static byte[] EncodeDeviceSettings(DeviceSettings settings)
    {
        // 67-byte layout: name 0–31, radio ID 32–35, system ID 36–39, single-byte settings 40–57,
        // a 16-bit flag field 58–59, interval 60 and lock code 61–66.
        var result = new byte[67];
        // If GetNameBytes returns null, the name slot stays zero-filled.
        byte[] bytes = ByteConverter.GetNameBytes(settings.GetName());
        if (bytes != null)
        {
            bytes.CopyTo(result, 0);
        }
        bytes = ByteConverter.GetBytes(settings.GetRadioId());
        bytes.CopyTo(result, 32);
        bytes = ByteConverter.GetBytes(settings.GetSystemId());
        bytes.CopyTo(result, 36);
        result[40] = (byte)settings.GetLevel();
        // Delay is stored in units of 500; for example, 1500 gives 3. Integer division drops the
        // remainder, so 1700 also gives 3. A quotient above 255 keeps only its low eight bits in
        // an unchecked context.
        result[41] = (byte)(settings.GetDelay() / 500);
        result[42] = (byte)settings.GetCodeType();
        // A null code is written back to the settings as an empty string, so this encoder changes
        // its input. The code slot then stays all zeros.
        if (string.IsNullOrEmpty(settings.GetCode()))
        {
            settings.SetCode(string.Empty);
        }
        // The code slot runs from 43 to 52, ten bytes, before the timeout byte at 53.
        bytes = Encoding.ASCII.GetBytes(settings.GetCode());
        if (bytes != null)
        {
            bytes.CopyTo(result, 43);
        }
        // Timeout is stored in units of 240; for example, 720 gives 3. Hold and reset times below
        // use units of 500, so 1000 gives 2.
        result[53] = (byte)(settings.GetTimeout() / 240);
        result[54] = (byte)(settings.GetHoldTime() / 500);
        result[55] = (byte)(settings.GetResetTime() / 500);
        result[56] = (byte)settings.GetRepeatCount();
        result[57] = (byte)settings.GetLockMode();
        // Bit layout: 0 is lock, 1–2 power mode, 3–5 the three option flags, 7 reset, 8 repeat, 9
        // delay, 10 level and 11–13 scan mode. Bits 6, 14 and 15 stay clear.
        var settingFlag = new BitArray(16);
        settingFlag[0] = settings.IsLockEnabled();
        // The SetBits calls pass a start bit and a width, so the power mode fills bits 1–2 and
        // later the scan mode fills bits 11–13.
        ByteConverter.SetBits(settings.GetPowerMode(), 1, 2, ref settingFlag);
        settingFlag[3] = settings.IsOption3Enabled();
        settingFlag[4] = settings.IsOption4Enabled();
        settingFlag[5] = settings.IsOption5Enabled();
        settingFlag[7] = settings.IsResetEnabled();
        settingFlag[8] = settings.IsRepeatEnabled();
        settingFlag[9] = settings.IsDelayEnabled();
        settingFlag[10] = settings.IsLevelEnabled();
        ByteConverter.SetBits(settings.GetScanMode(), 11, 3, ref settingFlag);
        // The 16 flag bits become the two bytes at 58–59.
        bytes = ByteConverter.GetBytes(settingFlag);
        bytes.CopyTo(result, 58);
        // Interval is stored in units of 5; for example, 200 gives 40.
        result[60] = (byte)(settings.GetInterval() / 5);
        // A null lock code becomes six zero bytes. A non-null code is copied as ASCII into 61–66,
        // and more than six bytes would run past the end of the 67-byte array, making CopyTo
        // throw.
        if (settings.GetLockCode() == null)
        {
            bytes = new byte[6];
        }
        else
        {
            bytes = Encoding.ASCII.GetBytes(settings.GetLockCode());
        }
        if (bytes != null)
        {
            bytes.CopyTo(result, 61);
        }
        return result;
    }

    /// <summary>
    ///     产生表数据
    /// </summary>
    /// <param name="table">表</param>
    /// <param name="factory">机型信息</param>
    /// <returns>表数据</returns>
    public static byte[] EncodeButtonSettings(ModelHolder table, HandlerFactory factory)
    {
        // Layout: six 4-byte entries at 0–23, the interval at 24, then one low/high byte pair per
        // item from 25. The 29-byte buffer has room for two pairs.
        var result = new byte[29];
        byte[] bytes;
        // This loop always reads six items, so GetItems must hold at least six or the indexer
        // fails.
        for (int index = 0; index < 6; index++)
        {
            // Each entry is a two-byte number, then mode, then level; for example, item 2 lands at
            // offsets 8–11. The number is cast to short first, so only its low 16 bits are sent.
            bytes = ByteConverter.GetBytes((short)table.GetItems()[index].GetNumber());
            bytes.CopyTo(result, index * 4);
            result[index * 4 + 2] = (byte)table.GetItems()[index].GetMode();
            result[index * 4 + 3] = (byte)table.GetItems()[index].GetLevel();
        }
        // Interval is stored in units of 250; for example, 1000 gives 4.
        result[24] = (byte)(table.GetInterval() / 250);
        // The pair count comes from the target model, not from the items. For example, a maximum
        // of 2 writes item 0 at 25–26 and item 1 at 27–28.
        for (int index = 0;
            index < factory.GetTarget().GetMaxItemCount();
            index++)
        {
            result[index * 2 + 25] = (byte)table.GetItems()[index].GetLow();
            result[index * 2 + 26] = (byte)table.GetItems()[index].GetHigh();
        }
        return result;
    }

    /// <summary>
    ///     产生文本数据
    /// </summary>
    /// <param name="message">文本</param>
    /// <returns>文本数据</returns>
    public static byte[] EncodeTextMessage(LabelControl message)
    {
        // Layout: ID at 0 and up to 280 text bytes at 1–280. The last byte, 281, is never written
        // and stays zero.
        var result = new byte[282];
        result[0] = (byte)message.ID;
        // GetTextBytes is given the 280-byte size of the slot; a null result leaves the text area
        // zero.
        byte[] bytes = ByteConverter.GetTextBytes(message.Text, 280);
        if (bytes != null)
        {
            bytes.CopyTo(result, 1);
        }
        return result;
    }

    /// <summary>
    ///     产生标志数据
    /// </summary>
    /// <param name="flags">标志</param>
    /// <returns>标志数据</returns>
    public static byte[] EncodeMenuFlags(BitfieldSink flags)
    {
        // Layout: one mode byte followed by five flag bytes.
        var result = new byte[6];

        // Byte 0 packs the primary mode into bits 0–4 and the secondary mode into bits 5–7, giving
        // them room for 0–31 and 0–7.
        var signalFlag1 = new BitArray(8);
        ByteConverter.SetBits(flags.GetPrimaryMode(), 0, 5, ref signalFlag1);
        ByteConverter.SetBits(flags.GetSecondaryMode(), 5, 3, ref signalFlag1);
        byte[] bytes = ByteConverter.GetBytes(signalFlag1);
        bytes.CopyTo(result, 0);

        // Forty bits fill bytes 1–5. Flags 0–36 map to the bit with the same index, and bits 37–39
        // stay clear.
        var signalFlag = new BitArray(40);
        signalFlag[0] = flags.GetFlag0();
        signalFlag[1] = flags.GetFlag1();
        signalFlag[2] = flags.GetFlag2();
        signalFlag[3] = flags.GetFlag3();
        signalFlag[4] = flags.GetFlag4();
        signalFlag[5] = flags.GetFlag5();
        signalFlag[6] = flags.GetFlag6();
        signalFlag[7] = flags.GetFlag7();
        signalFlag[8] = flags.GetFlag8();
        signalFlag[9] = flags.GetFlag9();
        signalFlag[10] = flags.GetFlag10();
        signalFlag[11] = flags.GetFlag11();
        signalFlag[12] = flags.GetFlag12();
        signalFlag[13] = flags.GetFlag13();
        signalFlag[14] = flags.GetFlag14();
        signalFlag[15] = flags.GetFlag15();
        signalFlag[16] = flags.GetFlag16();
        signalFlag[17] = flags.GetFlag17();
        signalFlag[18] = flags.GetFlag18();
        signalFlag[19] = flags.GetFlag19();
        signalFlag[20] = flags.GetFlag20();
        signalFlag[21] = flags.GetFlag21();
        signalFlag[22] = flags.GetFlag22();
        signalFlag[23] = flags.GetFlag23();
        signalFlag[24] = flags.GetFlag24();
        signalFlag[25] = flags.GetFlag25();
        signalFlag[26] = flags.GetFlag26();
        signalFlag[27] = flags.GetFlag27();
        signalFlag[28] = flags.GetFlag28();
        signalFlag[29] = flags.GetFlag29();
        signalFlag[30] = flags.GetFlag30();
        signalFlag[31] = flags.GetFlag31();
        signalFlag[32] = flags.GetFlag32();
        signalFlag[33] = flags.GetFlag33();
        signalFlag[34] = flags.GetFlag34();
        signalFlag[35] = flags.GetFlag35();
        signalFlag[36] = flags.GetFlag36();

        bytes = ByteConverter.GetBytes(signalFlag);
        bytes.CopyTo(result, 1);
        return result;
    }

    /// <summary>
    ///     产生状态数据
    /// </summary>
    /// <param name="status">状态</param>
    /// <returns>状态数据</returns>
    public static byte[] EncodeSignalingSystem(ItemRegistry status)
    {
        // Seven single-byte fields. The three boolean getters go through ByteConverter.ToByte, and
        // the integer getters are cast, keeping only their low byte.
        var result = new byte[7];

        result[0] = ByteConverter.ToByte(status.GetAutoRenumber());
        result[1] = ByteConverter.ToByte(status.GetStrictMode());
        result[2] = (byte)status.GetRetryCount();
        result[3] = ByteConverter.ToByte(status.GetTrimmed());
        result[4] = (byte)status.GetWidth();
        result[5] = (byte)status.GetDepth();
        result[6] = (byte)status.GetOffset();
        return result;
    }

    /// <summary>
    ///     产生记录数据
    /// </summary>
    /// <param name="input">记录</param>
    /// <returns>记录数据</returns>
    public static byte[] EncodeMdcRecord(DeviceRecord input)
    {
        // Layout: ID 0, byte 1 left zero, two 16-bit IDs at 2–5, a fixed constant at 6,
        // single-byte settings 7–18, and the name from 19 to the end at 52.
        var result = new byte[53];
        result[0] = (byte)input.ID;
        // Both IDs are cast to short before conversion, so only their low 16 bits are sent.
        byte[] bytes = ByteConverter.GetBytes((short)input.GetPrimaryId());
        bytes.CopyTo(result, 2);
        bytes = ByteConverter.GetBytes((short)input.GetSecondaryId());
        bytes.CopyTo(result, 4);
        // Byte 6 is always the constant 0x5A, whatever the record holds.
        result[6] = 0x5A;
        result[7] = (byte)input.GetMode();
        result[8] = (byte)input.GetOption();
        // Durations are stored in units of 25; for example, 250 gives 10. The second and third
        // durations below use the same scale.
        result[9] = (byte)(input.GetFirstDuration() / 25);
        result[10] = (byte)input.GetRepeatCount();
        result[11] = (byte)(input.GetSecondDuration() / 25);
        result[12] = (byte)(input.GetThirdDuration() / 25);
        // Gain is stored in tenths; for example, 1.5 gives 15. The cast truncates rather than
        // rounds, so 1.57 also gives 15.
        result[13] = (byte)(input.GetGain() * 10);
        result[14] = (byte)input.GetChannel();
        result[15] = (byte)input.GetVolume();
        result[16] = (byte)input.GetToneIndex();
        result[17] = (byte)input.GetPriority();
        result[18] = (byte)input.GetLevel();
        bytes = ByteConverter.GetNameBytes(input.Name);
        if (bytes != null)
        {
            bytes.CopyTo(result, 19);
        }
        return result;
    }

    /// <summary>
    ///     产生告警数据
    /// </summary>
    /// <param name="item">告警项</param>
    /// <returns>告警数据</returns>
    public static byte[] EncodeDigitalRedAlert(DigitalRedAlertItem item)
    {
        // Layout: ID 0, alarm type 1, alarm mode 2, target channel 3–4, retry count 5, repeat
        // count 6, duration 7 and the name from 8.
        var result = new byte[40];
        result[0] = (byte)item.ID;
        result[1] = (byte)item.GetAlarmType();
        result[2] = (byte)item.GetAlarmMode();
        // The retry count follows at 5, which leaves two bytes for the target channel.
        byte[] bytes = ByteConverter.GetBytes(item.GetTargetChannel());
        bytes.CopyTo(result, 3);
        result[5] = (byte)item.GetRetryCount();
        int repeatCount = item.GetRepeatCount();
        // A repeat count of exactly 15 is sent as 255. Every other count is cast unchanged; for
        // example, 3 gives 3.
        if (repeatCount == 15)
        {
            repeatCount = 255;
        }
        result[6] = (byte)repeatCount;
        result[7] = (byte)item.GetDuration();
        bytes = ByteConverter.GetNameBytes(item.Name);
        if (bytes != null)
        {
            bytes.CopyTo(result, 8);
        }
        return result;
    }

    /// <summary>
    ///     产生呼叫标识数据
    /// </summary>
    /// <param name="identity">呼叫标识</param>
    /// <returns>呼叫标识数据</returns>
    public static byte[] EncodeCallIdentity(CallIdentity identity)
    {
        // Two layouts are chosen by signal type. Analog identities get 40 bytes with a one-byte
        // ID, a two-byte call ID and a time slot. All other types get 39 bytes with a two-byte ID,
        // a three-byte call ID and no time slot.
        byte[] result;
        byte[] bytes;
        if (identity.GetSignalType() == SignalTypes.Analog)
        {
            result = new byte[40];
            result[0] = (byte)identity.ID;
            // The analog name slot spans 1–33, before the call ID at 34.
            bytes = ByteConverter.GetNameBytes(identity.Name);
            if (bytes != null)
            {
                bytes.CopyTo(result, 1);
            }
            // The call ID is cast to short, so only its low 16 bits fill the slot at 34–35. The
            // time slot, call type and sequence follow at 36–38, and byte 39 stays zero.
            bytes = ByteConverter.GetBytes((short)identity.GetCallId());
            bytes.CopyTo(result, 34);
            result[36] = (byte)identity.GetTimeSlot();
            result[37] = (byte)identity.GetCallType();
            result[38] = (byte)identity.GetSequence();
            return result;
        }
        else
        {
            // Every non-analog signal type takes this branch.
            var bytes2 = new byte[39];
            byte[] bytes3 = ByteConverter.GetBytes((short)identity.ID);
            bytes3.CopyTo(bytes2, 0);

            // The name moves to offset 2 because the ID now takes two bytes, leaving 2–33 for it.
            bytes3 = ByteConverter.GetNameBytes(identity.Name);

            if (bytes3 != null)
            {
                bytes3.CopyTo(bytes2, 2);
            }

            // Here the call ID is requested as three bytes at 34–36, with no short cast, so it is
            // not limited to 16 bits as in the analog form.
            bytes3 = ByteConverter.GetBytes(identity.GetCallId(), 3);
            bytes3.CopyTo(bytes2, 34);
            bytes2[37] = (byte)identity.GetCallType();
            bytes2[38] = (byte)identity.GetSequence();
            return bytes2;
        }
    }

    /// <summary>
    ///     产生配置项数据
    /// </summary>
    /// <param name="item">配置项</param>
    /// <returns>配置项数据</returns>
    public static byte[] EncodeRxGroup(ConfigurationItem item)
    {
        // Layout: ID 0, up to 16 two-byte members at 1–32, the member count at 33, and the name
        // from 34 to 65.
        var result = new byte[66];
        result[0] = (byte)item.ID;

        // Member i goes to 1 + 2i. For example, three members fill 1–6 and byte 33 records 3.
        // Unused member slots stay zero.
        for (int index = 0; index < item.GetCount(); index++)
        {
            byte[] bytes = ByteConverter.GetBytes((short)item[index]);
            bytes.CopyTo(result, 1 + index * 2);
        }
        // The count byte is written after the members, at a fixed offset no matter how many
        // members there are.
        result[33] = (byte)item.GetCount();
        byte[] tmp = ByteConverter.GetNameBytes(item.Name);
        if (tmp != null)
        {
            tmp.CopyTo(result, 34);
        }
        return result;
    }

    /// <summary>
    ///     产生信道组数据
    /// </summary>
    /// <param name="block">信道组</param>
    /// <param name="factory">机型信息</param>
    /// <returns>信道组数据</returns>
    public static byte[] EncodeChannelBlock(ChannelBlock block, HandlerFactory factory)
    {
        // Layout: block number 0–1, enabled flag 2, name 3–34, a 16-bit presence mask 35–36, then
        // sixteen two-byte channel numbers at 37–68.
        byte[] result = new byte[69];
        byte[] tmp = ByteConverter.GetBytes(block.GetNumber());
        tmp.CopyTo(result, 0);
        result[2] = ByteConverter.ToByte(block.IsEnabled());
        tmp = ByteConverter.GetNameBytes(block.GetName());
        if (tmp != null)
        {
            tmp.CopyTo(result, 3);
        }

        var flg = new BitArray(16, false);
        // Positions are looked up 1-based with Find(i + 1). A position with no channel leaves its
        // mask bit clear and its number slot zero. For example, channels at positions 1 and 3 set
        // bits 0 and 2 and write numbers at 37 and 41. The mask has 16 bits, so a model maximum
        // above 16 would make the BitArray indexer throw.
        for (int i = 0; i < factory.GetTarget().GetMaxChannelCount(); i++)
        {
            ChannelEntry signalCfg = block.GetChannels().Find(i + 1);
            if (signalCfg != null)
            {
                flg[i] = true;
                tmp = ByteConverter.GetBytes(signalCfg.GetNumber());
                // Buffer.BlockCopy copies exactly two bytes, so only the first two bytes from
                // GetBytes land in the slot.
                Buffer.BlockCopy(tmp, 0, result, i * 2 + 37, 2);
            }
        }
        // The mask is converted only after the loop, so it carries every presence bit set above.
        tmp = ByteConverter.GetBytes(flg);
        tmp.CopyTo(result, 35);
        return result;
    }

    /// <summary>
    ///     产生信道数据
    /// </summary>
    /// <param name="channel">信道</param>
    /// <returns>信道数据</returns>
    public static byte[] EncodeChannel(ChannelEntry channel)
    {
        // 63-byte layout: number 0–1, kind 2, RX frequency 3–6, TX frequency 7–10, power 11,
        // digital fields 12–19, analog fields 20–27, shared flags 28, timeout 29, emergency system
        // 30 and the name from 31.
        var result = new byte[63];
        byte[] ba = ByteConverter.GetBytes(channel.GetNumber());
        ba.CopyTo(result, 0);
        result[2] = (byte)channel.GetChannelKind();
        // Frequencies are sent as whole millionths of the stored value; for example, 438.5 gives
        // 438500000. The int cast truncates rather than rounds, and the product must stay within
        // int range.
        ba = ByteConverter.GetBytes((int)(channel.GetRxFrequency() * 1000000));
        ba.CopyTo(result, 3);
        ba = ByteConverter.GetBytes((int)(channel.GetTxFrequency() * 1000000));
        ba.CopyTo(result, 7);
        result[11] = (byte)channel.GetPowerLevel();
        var flg = new BitArray(8, false);
        // Analog channels write only bytes 20–27 and Initiative channels only 12–20. Every other
        // signal type writes both groups, and any group left unwritten stays zero.
        if (channel.GetSignalType() == SignalTypes.Analog)
        {
            // Byte 20: bandwidth at bit 0, compander 1, squelch mode 2–3, scramble mode 4, busy
            // lock 5, talkaround 6 and IsRxOnly 7.
            ByteConverter.SetBits(channel.GetBandwidth(), 0, 1, ref flg);
            flg[1] = channel.IsCompanderEnabled();
            ByteConverter.SetBits(channel.GetSquelchMode(), 2, 2, ref flg);
            ByteConverter.SetBits(channel.GetScrambleMode(), 4, 1, ref flg);
            flg[5] = channel.IsBusyLockEnabled();
            flg[6] = channel.IsTalkaroundEnabled();
            flg[7] = channel.IsRxOnly();
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 20);

            flg = new BitArray(8, false);
            // Byte 21: reverse at bit 0, tail mode 1–3 and signaling mode 4–6; bit 7 stays clear.
            flg[0] = channel.IsReverseEnabled();
            ByteConverter.SetBits(channel.GetTailMode(), 1, 3, ref flg);
            ByteConverter.SetBits(channel.GetSignalingMode(), 4, 3, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 21);

            // Each tone takes two bytes. The decode tone goes to 22–23, and the encode tone is
            // copied to both 24–25 and 26–27.
            ba = ValueEncoder.EncodeTone(channel.GetDecodeTone());
            ba.CopyTo(result, 22);
            ba = ValueEncoder.EncodeTone(channel.GetEncodeTone());
            ba.CopyTo(result, 24);
            ba.CopyTo(result, 26);
        }
        else if (channel.GetSignalType() == SignalTypes.Initiative)
        {
            // Digital block: color code 12, flag byte 13, scan list 14, receive list 15, contact
            // ID 16–17 (cast to short) and 16-bit flags 18–19.
            result[12] = (byte)channel.GetColorCode();

            // Byte 13: IsRxOnly at bit 0, time slot 1, private-call confirm 2, data confirm 3,
            // emergency alarm 4, direct mode 5 and admit criteria 6–7.
            flg[0] = channel.IsRxOnly();
            ByteConverter.SetBits(channel.GetTimeSlot(), 1, 1, ref flg);
            flg[2] = channel.IsPrivateCallConfirmed();
            flg[3] = channel.IsDataConfirmed();
            flg[4] = channel.IsEmergencyAlarmEnabled();
            flg[5] = channel.IsDirectModeEnabled();
            ByteConverter.SetBits(channel.GetAdmitCriteria(), 6, 2, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 13);
            result[14] = (byte)channel.GetScanListIndex();
            result[15] = (byte)channel.GetReceiveListIndex();
            ba = ByteConverter.GetBytes((short)channel.GetContactId());
            ba.CopyTo(result, 16);

            // Dual slot and encryption take bits 0–1, and bits 2–7 stay clear. The emergency,
            // privacy, slot and interrupt modes fill bits 8–15 at two bits each.
            flg = new BitArray(16, false);
            flg[0] = channel.IsDualSlotEnabled();
            flg[1] = channel.IsEncryptionEnabled();
            ByteConverter.SetBits(channel.GetEmergencyMode(), 8, 2, ref flg);
            ByteConverter.SetBits(channel.GetPrivacyMode(), 10, 2, ref flg);
            ByteConverter.SetBits(channel.GetSlotMode(), 12, 2, ref flg);
            ByteConverter.SetBits(channel.GetInterruptMode(), 14, 2, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 18);
            // Byte 20, the first analog byte in this layout, is written as zero for Initiative
            // channels.
            result[20] = 0;
        }
        else
        {
            // This branch repeats both the digital block and the analog block so that mixed
            // channels carry all fields. Changes to either branch above need the same change here.
            result[12] = (byte)channel.GetColorCode();

            flg[0] = channel.IsRxOnly();
            ByteConverter.SetBits(channel.GetTimeSlot(), 1, 1, ref flg);
            flg[2] = channel.IsPrivateCallConfirmed();
            flg[3] = channel.IsDataConfirmed();
            flg[4] = channel.IsEmergencyAlarmEnabled();
            flg[5] = channel.IsDirectModeEnabled();
            ByteConverter.SetBits(channel.GetAdmitCriteria(), 6, 2, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 13);
            result[14] = (byte)channel.GetScanListIndex();
            result[15] = (byte)channel.GetReceiveListIndex();
            ba = ByteConverter.GetBytes((short)channel.GetContactId());
            ba.CopyTo(result, 16);

            flg = new BitArray(16, false);
            flg[0] = channel.IsDualSlotEnabled();
            flg[1] = channel.IsEncryptionEnabled();
            ByteConverter.SetBits(channel.GetEmergencyMode(), 8, 2, ref flg);
            ByteConverter.SetBits(channel.GetPrivacyMode(), 10, 2, ref flg);
            ByteConverter.SetBits(channel.GetSlotMode(), 12, 2, ref flg);
            ByteConverter.SetBits(channel.GetInterruptMode(), 14, 2, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 18);

            flg = new BitArray(8, false);
            ByteConverter.SetBits(channel.GetBandwidth(), 0, 1, ref flg);
            flg[1] = channel.IsCompanderEnabled();
            ByteConverter.SetBits(channel.GetSquelchMode(), 2, 2, ref flg);
            ByteConverter.SetBits(channel.GetScrambleMode(), 4, 1, ref flg);
            flg[5] = channel.IsBusyLockEnabled();
            flg[6] = channel.IsTalkaroundEnabled();
            flg[7] = channel.IsRxOnly();
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 20);

            flg = new BitArray(8, false);
            flg[0] = channel.IsReverseEnabled();
            ByteConverter.SetBits(channel.GetTailMode(), 1, 3, ref flg);
            ByteConverter.SetBits(channel.GetSignalingMode(), 4, 3, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 21);

            ba = ValueEncoder.EncodeTone(channel.GetDecodeTone());
            ba.CopyTo(result, 22);
            ba = ValueEncoder.EncodeTone(channel.GetEncodeTone());
            ba.CopyTo(result, 24);
            ba.CopyTo(result, 26);
        }

        // Byte 28: scan at bit 0, admit mode 1, VOX 2 and VOX level 3–7, giving the level room for
        // 0–31.
        flg = new BitArray(8, false);
        flg[0] = channel.IsScanEnabled();
        ByteConverter.SetBits(channel.GetAdmitMode(), 1, 1, ref flg);
        flg[2] = channel.IsVoxEnabled();
        ByteConverter.SetBits(channel.GetVoxLevel(), 3, 5, ref flg);
        ba = ByteConverter.GetBytes(flg);
        ba.CopyTo(result, 28);
        // Timeout is stored in units of 15; for example, 60 gives 4.
        result[29] = (byte)(channel.GetTimeout() / 15);
        result[30] = (byte)channel.GetEmergencySystem();
        // The name runs from 31 to the end of the array at 62; a null from GetNameBytes leaves it
        // zero.
        ba = ByteConverter.GetNameBytes(channel.GetName());
        if (ba != null)
        {
            ba.CopyTo(result, 31);
        }
        return result;
    }

    /// <summary>
    ///     产生数值数据
    /// </summary>
    /// <param name="value">数值</param>
    /// <returns>数值数据</returns>
    public static byte[] EncodeScanSettings(ScaleSink value)
    {
        // Two bytes: the interval in units of 500 (for example, 2000 gives 4) and the enabled
        // flag.
        var result = new byte[2];
        result[0] = (byte)(value.GetInterval() / 500);
        result[1] = ByteConverter.ToByte(value.IsEnabled());
        return result;
    }

    /// <summary>
    ///     产生计数数据
    /// </summary>
    /// <param name="counter">计数</param>
    /// <returns>计数数据</returns>
    public static byte[] EncodeScanList(CounterBlock counter)
    {
        // Layout: ID 0, up to 16 members at a two-byte stride from 1 to 32, start 33–34, end
        // 35–36, interval 37, count 38, enabled flag 39, step 40–41 and name 42–73.
        var result = new byte[74];
        result[0] = (byte)counter.ID;
        byte[] bytes;
        // Member i goes to 1 + 2i. For example, four members fill 1–8 and byte 38 records 4. The
        // member count must not exceed 16 for the members to stay inside their slot.
        for (int index = 0; index < counter.GetCount(); index++)
        {
            bytes = ByteConverter.GetBytes(counter[index]);
            bytes.CopyTo(result, 1 + index * 2);
        }
        bytes = ByteConverter.GetBytes(counter.GetStartValue());
        bytes.CopyTo(result, 33);
        bytes = ByteConverter.GetBytes(counter.GetEndValue());
        bytes.CopyTo(result, 35);
        // Interval is stored in units of 250; for example, 500 gives 2.
        result[37] = (byte)(counter.GetInterval() / 250);
        result[38] = (byte)counter.GetCount();
        result[39] = ByteConverter.ToByte(counter.IsEnabled());
        bytes = ByteConverter.GetBytes(counter.GetStepValue());
        bytes.CopyTo(result, 40);
        bytes = ByteConverter.GetNameBytes(counter.Name);
        if (bytes != null)
        {
            bytes.CopyTo(result, 42);
        }
        return result;
    }

    /// <summary>
    ///     产生时区及定位数据
    /// </summary>
    /// <param name="gpsConfig">定位参数</param>
    /// <returns>时区及定位数据</returns>
    public static byte[] EncodeGpsSettings(GpsConfig gpsConfig)
    {
        // Layout: a 32-bit flag word at 0–3, report interval 4–7, target type 8, target index 9
        // and the ASCII target address at 10–35.
        var result = new byte[36];
        byte[] bytes;
        // Flag word: absolute offset hours in bits 0–7, absolute offset minutes 8–15, report mode
        // 16–23, sign 24, and enable bits 25 and 26.
        var gpsFlag = new BitArray(32);
        // TimeSpan components carry the sign of the offset, so Math.Abs keeps only magnitudes and
        // bit 24 carries the sign. For example, UTC−03:30 gives hours 3, minutes 30 and bit 24
        // clear, while UTC+05:45 gives 5, 45 and bit 24 set. A zero offset counts as non-negative.
        ByteConverter.SetBits(Math.Abs(gpsConfig.GetTimeZone().BaseUtcOffset.Hours), 0, 8, ref gpsFlag);
        ByteConverter.SetBits(Math.Abs(gpsConfig.GetTimeZone().BaseUtcOffset.Minutes), 8, 8, ref gpsFlag);
        ByteConverter.SetBits(gpsConfig.GetReportMode(), 16, 8, ref gpsFlag);
        gpsFlag[24] = gpsConfig.GetTimeZone().BaseUtcOffset.TotalHours >= 0;
        // The enable state maps to two bits: 0 clears both, 1 sets bit 25 only, and 2 sets both.
        // Any other positive value sets bit 25 only.
        gpsFlag[25] = gpsConfig.GetEnableState() > 0;
        gpsFlag[26] = gpsConfig.GetEnableState() == 2;
        bytes = ByteConverter.GetBytes(gpsFlag);
        bytes.CopyTo(result, 0);
        // The interval bytes go at 4, and the target type at 8 leaves them four bytes.
        bytes = ByteConverter.GetBytes(gpsConfig.GetReportInterval());
        bytes.CopyTo(result, 4);
        result[8] = (byte)gpsConfig.GetTargetType();
        result[9] = (byte)gpsConfig.GetTargetIndex();
        // The address must not be null, because Encoding.ASCII.GetBytes throws on a null string.
        // It has 26 bytes before the end of the array.
        bytes = Encoding.ASCII.GetBytes(gpsConfig.GetTargetAddress());
        if (bytes != null)
        {
            bytes.CopyTo(result, 10);
        }
        return result;
    }

    /// <summary>
    ///     产生设备设置数据（第二版协议）
    /// </summary>
    /// <param name="settings">设备设置</param>
    /// <returns>设备设置数据</returns>
    public static byte[] EncodeDeviceSettingsV2(DeviceSettings settings)
    {
        // Same fields as the 67-byte layout up to offset 57. The flag field grows to 24 bits at
        // 58–60, which moves the interval to 61 and the lock code to 62–67.
        var result = new byte[68];
        byte[] bytes = ByteConverter.GetNameBytes(settings.GetName());
        if (bytes != null)
        {
            bytes.CopyTo(result, 0);
        }
        bytes = ByteConverter.GetBytes(settings.GetRadioId());
        bytes.CopyTo(result, 32);
        bytes = ByteConverter.GetBytes(settings.GetSystemId());
        bytes.CopyTo(result, 36);
        result[40] = (byte)settings.GetLevel();
        result[41] = (byte)(settings.GetDelay() / 500);
        result[42] = (byte)settings.GetCodeType();
        // As in the 67-byte layout, a null code is written back to the settings as an empty string
        // before encoding.
        if (string.IsNullOrEmpty(settings.GetCode()))
        {
            settings.SetCode(string.Empty);
        }
        bytes = Encoding.ASCII.GetBytes(settings.GetCode());
        if (bytes != null)
        {
            bytes.CopyTo(result, 43);
        }
        result[53] = (byte)(settings.GetTimeout() / 240);
        result[54] = (byte)(settings.GetHoldTime() / 500);
        result[55] = (byte)(settings.GetResetTime() / 500);
        result[56] = (byte)settings.GetRepeatCount();
        result[57] = (byte)settings.GetLockMode();
        // Bits 0–13 match the 67-byte layout. Bits 16–18 carry the added option, interval and scan
        // flags, and bits 6, 14, 15 and 19–23 stay clear.
        var settingFlag = new BitArray(24);
        settingFlag[0] = settings.IsLockEnabled();
        ByteConverter.SetBits(settings.GetPowerMode(), 1, 2, ref settingFlag);
        settingFlag[3] = settings.IsOption3Enabled();
        settingFlag[4] = settings.IsOption4Enabled();
        settingFlag[5] = settings.IsOption5Enabled();
        settingFlag[7] = settings.IsResetEnabled();
        settingFlag[8] = settings.IsRepeatEnabled();
        settingFlag[9] = settings.IsDelayEnabled();
        settingFlag[10] = settings.IsLevelEnabled();
        ByteConverter.SetBits(settings.GetScanMode(), 11, 3, ref settingFlag);

        settingFlag[16] = settings.IsOption16Enabled();
        settingFlag[17] = settings.IsIntervalEnabled();
        settingFlag[18] = settings.IsScanEnabled();
        // The 24 flag bits become the three bytes at 58–60.
        bytes = ByteConverter.GetBytes(settingFlag);
        bytes.CopyTo(result, 58);
        result[61] = (byte)(settings.GetInterval() / 5);
        // A null lock code gives six zero bytes. A code longer than six bytes would overrun the
        // end of the 68-byte array, and CopyTo would throw.
        if (settings.GetLockCode() == null)
        {
            bytes = new byte[6];
        }
        else
        {
            bytes = Encoding.ASCII.GetBytes(settings.GetLockCode());
        }
        if (bytes != null)
        {
            bytes.CopyTo(result, 62);
        }
        return result;
    }

    /// <summary>
    ///     产生表数据（第二版协议）
    /// </summary>
    /// <param name="table">表</param>
    /// <param name="factory">机型信息</param>
    /// <returns>表数据</returns>
    public static byte[] EncodeButtonSettingsV2(ModelHolder table, HandlerFactory factory)
    {
        // Differs from the 29-byte layout only after the interval byte. The default item's
        // low/high pair takes 25–26, and the per-item pairs start at 27, leaving room for two in
        // the 31-byte buffer.
        var result = new byte[31];
        byte[] bytes;
        for (int index = 0; index < 6; index++)
        {
            bytes = ByteConverter.GetBytes((short)table.GetItems()[index].GetNumber());
            bytes.CopyTo(result, index * 4);
            result[index * 4 + 2] = (byte)table.GetItems()[index].GetMode();
            result[index * 4 + 3] = (byte)table.GetItems()[index].GetLevel();
        }
        result[24] = (byte)(table.GetInterval() / 250);
        // The default item's pair is always written, independent of the model's item count.
        result[25] = (byte)table.GetDefaultItem().GetLow();
        result[26] = (byte)table.GetDefaultItem().GetHigh();
        for (int index = 0;
            index < factory.GetTarget().GetMaxItemCount();
            index++)
        {
            result[index * 2 + 27] = (byte)table.GetItems()[index].GetLow();
            result[index * 2 + 28] = (byte)table.GetItems()[index].GetHigh();
        }
        return result;
    }

    /// <summary>
    ///     产生标志数据（紧凑格式）
    /// </summary>
    /// <param name="flags">标志</param>
    /// <returns>标志数据</returns>
    public static byte[] EncodeMenuFlagsCompact(BitfieldSink flags)
    {
        // Layout: the primary mode as a whole byte at 0, five flag bytes at 1–5 and a six-byte
        // code at 6–11. The secondary mode and flag 36 are not sent in this form.
        var result = new byte[12];
        result[0] = (byte)flags.GetPrimaryMode();
        var signalFlag = new BitArray(40);
        signalFlag[0] = flags.GetFlag0();
        signalFlag[1] = flags.GetFlag1();
        signalFlag[2] = flags.GetFlag2();
        signalFlag[3] = flags.GetFlag3();
        signalFlag[4] = flags.GetFlag4();
        signalFlag[5] = flags.GetFlag5();
        signalFlag[6] = flags.GetFlag6();
        signalFlag[7] = flags.GetFlag7();
        signalFlag[8] = flags.GetFlag8();
        signalFlag[9] = flags.GetFlag9();
        signalFlag[10] = flags.GetFlag10();
        signalFlag[11] = flags.GetFlag11();
        signalFlag[12] = flags.GetFlag12();
        signalFlag[13] = flags.GetFlag13();
        signalFlag[14] = flags.GetFlag14();
        signalFlag[15] = flags.GetFlag15();
        signalFlag[16] = flags.GetFlag16();
        signalFlag[17] = flags.GetFlag17();
        signalFlag[18] = flags.GetFlag18();
        signalFlag[19] = flags.GetFlag19();
        signalFlag[20] = flags.GetFlag20();
        signalFlag[21] = flags.GetFlag21();
        signalFlag[22] = flags.GetFlag22();
        signalFlag[23] = flags.GetFlag23();
        signalFlag[24] = flags.GetFlag24();
        signalFlag[25] = flags.GetFlag25();
        signalFlag[26] = flags.GetFlag26();
        signalFlag[27] = flags.GetFlag27();
        signalFlag[28] = flags.GetFlag28();
        signalFlag[29] = flags.GetFlag29();
        signalFlag[30] = flags.GetFlag30();
        signalFlag[31] = flags.GetFlag31();
        signalFlag[32] = flags.GetFlag32();
        signalFlag[33] = flags.GetFlag33();
        signalFlag[34] = flags.GetFlag34();
        signalFlag[35] = flags.GetFlag35();
        byte[] bytes = ByteConverter.GetBytes(signalFlag);
        bytes.CopyTo(result, 1);
        // A null code is sent as six zero bytes. A code longer than six ASCII bytes would pass the
        // end of the 12-byte array, and CopyTo would throw.
        if (flags.GetCode() == null)
        {
            bytes = new byte[6];
        }
        else
        {
            bytes = Encoding.ASCII.GetBytes(flags.GetCode());
        }
        bytes.CopyTo(result, 6);
        return result;
    }

    /// <summary>
    ///     产生信道组数据（第二版协议）
    /// </summary>
    /// <param name="block">信道组</param>
    /// <param name="factory">机型信息</param>
    /// <returns>信道组数据</returns>
    public static byte[] EncodeChannelBlockV2(ChannelBlock block, HandlerFactory factory)
    {
        // 52-byte layout: one-byte block number 0, name 1–32, presence mask 33–34, sixteen
        // one-byte channel numbers 35–50, and the enabled flag at 51 instead of after the number.
        byte[] result = new byte[52];
        // Block numbers are cut to one byte here, so only their low eight bits survive; for
        // example, 300 becomes 44.
        result[0] = (byte)block.GetNumber();
        byte[] tmp = ByteConverter.GetNameBytes(block.GetName());
        if (tmp != null)
        {
            tmp.CopyTo(result, 1);
        }
        var flg = new BitArray(16, false);
        // Uses the same 1-based lookup and 16-bit presence mask as the 69-byte layout, but channel
        // i's number is a single byte at 35 + i.
        for (int i = 0; i < factory.GetTarget().GetMaxChannelCount(); i++)
        {
            ChannelEntry signalCfg = block.GetChannels().Find(i + 1);
            if (signalCfg != null)
            {
                flg[i] = true;
                result[i + 35] = (byte)signalCfg.GetNumber();
            }
        }
        tmp = ByteConverter.GetBytes(flg);
        tmp.CopyTo(result, 33);
        // The enabled flag is written last, in the final byte of the array.
        result[51] = ByteConverter.ToByte(block.IsEnabled());
        return result;
    }

    /// <summary>
    ///     产生信道数据（第二版协议）
    /// </summary>
    /// <param name="channel">信道</param>
    /// <returns>信道数据</returns>
    public static byte[] EncodeChannelV2(ChannelEntry channel)
    {
        // Identical to the 63-byte channel layout except for byte 28.
        var result = new byte[63];
        byte[] ba = ByteConverter.GetBytes(channel.GetNumber());
        ba.CopyTo(result, 0);
        result[2] = (byte)channel.GetChannelKind();
        ba = ByteConverter.GetBytes((int)(channel.GetRxFrequency() * 1000000));
        ba.CopyTo(result, 3);
        ba = ByteConverter.GetBytes((int)(channel.GetTxFrequency() * 1000000));
        ba.CopyTo(result, 7);
        result[11] = (byte)channel.GetPowerLevel();
        var flg = new BitArray(8, false);
        // The three branches match EncodeChannel byte for byte: Analog writes 20–27, Initiative
        // 12–20, and any other type writes both groups.
        if (channel.GetSignalType() == SignalTypes.Analog)
        {
            ByteConverter.SetBits(channel.GetBandwidth(), 0, 1, ref flg);
            flg[1] = channel.IsCompanderEnabled();
            ByteConverter.SetBits(channel.GetSquelchMode(), 2, 2, ref flg);
            ByteConverter.SetBits(channel.GetScrambleMode(), 4, 1, ref flg);
            flg[5] = channel.IsBusyLockEnabled();
            flg[6] = channel.IsTalkaroundEnabled();
            flg[7] = channel.IsRxOnly();
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 20);

            flg = new BitArray(8, false);
            flg[0] = channel.IsReverseEnabled();
            ByteConverter.SetBits(channel.GetTailMode(), 1, 3, ref flg);
            ByteConverter.SetBits(channel.GetSignalingMode(), 4, 3, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 21);

            ba = ValueEncoder.EncodeTone(channel.GetDecodeTone());
            ba.CopyTo(result, 22);
            ba = ValueEncoder.EncodeTone(channel.GetEncodeTone());
            ba.CopyTo(result, 24);
            ba.CopyTo(result, 26);
        }
        else if (channel.GetSignalType() == SignalTypes.Initiative)
        {
            result[12] = (byte)channel.GetColorCode();

            flg[0] = channel.IsRxOnly();
            ByteConverter.SetBits(channel.GetTimeSlot(), 1, 1, ref flg);
            flg[2] = channel.IsPrivateCallConfirmed();
            flg[3] = channel.IsDataConfirmed();
            flg[4] = channel.IsEmergencyAlarmEnabled();
            flg[5] = channel.IsDirectModeEnabled();
            ByteConverter.SetBits(channel.GetAdmitCriteria(), 6, 2, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 13);
            result[14] = (byte)channel.GetScanListIndex();
            result[15] = (byte)channel.GetReceiveListIndex();
            ba = ByteConverter.GetBytes((short)channel.GetContactId());
            ba.CopyTo(result, 16);

            flg = new BitArray(16, false);
            flg[0] = channel.IsDualSlotEnabled();
            flg[1] = channel.IsEncryptionEnabled();
            ByteConverter.SetBits(channel.GetEmergencyMode(), 8, 2, ref flg);
            ByteConverter.SetBits(channel.GetPrivacyMode(), 10, 2, ref flg);
            ByteConverter.SetBits(channel.GetSlotMode(), 12, 2, ref flg);
            ByteConverter.SetBits(channel.GetInterruptMode(), 14, 2, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 18);
            result[20] = 0;
        }
        else
        {
            // Mixed signal types again get both the digital block at 12–19 and the analog block at
            // 20–27.
            result[12] = (byte)channel.GetColorCode();

            flg[0] = channel.IsRxOnly();
            ByteConverter.SetBits(channel.GetTimeSlot(), 1, 1, ref flg);
            flg[2] = channel.IsPrivateCallConfirmed();
            flg[3] = channel.IsDataConfirmed();
            flg[4] = channel.IsEmergencyAlarmEnabled();
            flg[5] = channel.IsDirectModeEnabled();
            ByteConverter.SetBits(channel.GetAdmitCriteria(), 6, 2, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 13);
            result[14] = (byte)channel.GetScanListIndex();
            result[15] = (byte)channel.GetReceiveListIndex();
            ba = ByteConverter.GetBytes((short)channel.GetContactId());
            ba.CopyTo(result, 16);

            flg = new BitArray(16, false);
            flg[0] = channel.IsDualSlotEnabled();
            flg[1] = channel.IsEncryptionEnabled();
            ByteConverter.SetBits(channel.GetEmergencyMode(), 8, 2, ref flg);
            ByteConverter.SetBits(channel.GetPrivacyMode(), 10, 2, ref flg);
            ByteConverter.SetBits(channel.GetSlotMode(), 12, 2, ref flg);
            ByteConverter.SetBits(channel.GetInterruptMode(), 14, 2, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 18);

            flg = new BitArray(8, false);
            ByteConverter.SetBits(channel.GetBandwidth(), 0, 1, ref flg);
            flg[1] = channel.IsCompanderEnabled();
            ByteConverter.SetBits(channel.GetSquelchMode(), 2, 2, ref flg);
            ByteConverter.SetBits(channel.GetScrambleMode(), 4, 1, ref flg);
            flg[5] = channel.IsBusyLockEnabled();
            flg[6] = channel.IsTalkaroundEnabled();
            flg[7] = channel.IsRxOnly();
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 20);

            flg = new BitArray(8, false);
            flg[0] = channel.IsReverseEnabled();
            ByteConverter.SetBits(channel.GetTailMode(), 1, 3, ref flg);
            ByteConverter.SetBits(channel.GetSignalingMode(), 4, 3, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 21);

            ba = ValueEncoder.EncodeTone(channel.GetDecodeTone());
            ba.CopyTo(result, 22);
            ba = ValueEncoder.EncodeTone(channel.GetEncodeTone());
            ba.CopyTo(result, 24);
            ba.CopyTo(result, 26);
        }

        // In this layout byte 28 holds scan at bit 0, admit mode 1–2, VOX 3 and VOX level 4–7, so
        // the level has room for 0–15 instead of 0–31.
        flg = new BitArray(8, false);
        flg[0] = channel.IsScanEnabled();
        ByteConverter.SetBits(channel.GetAdmitMode(), 1, 2, ref flg);
        flg[3] = channel.IsVoxEnabled();
        ByteConverter.SetBits(channel.GetVoxLevel(), 4, 4, ref flg);
        ba = ByteConverter.GetBytes(flg);
        ba.CopyTo(result, 28);
        // Timeout is stored in units of 15 here as well; for example, 90 gives 6.
        result[29] = (byte)(channel.GetTimeout() / 15);
        result[30] = (byte)channel.GetEmergencySystem();
        ba = ByteConverter.GetNameBytes(channel.GetName());
        if (ba != null)
        {
            ba.CopyTo(result, 31);
        }
        return result;
    }

    /// <summary>
    ///     产生信道数据（紧凑格式）
    /// </summary>
    /// <param name="channel">信道</param>
    /// <returns>信道数据</returns>
    public static byte[] EncodeChannelCompact(ChannelEntry channel)
    {
        // 62-byte layout: the second digital flag field shrinks from two bytes to one, so the
        // analog fields move to 19–26, shared flags to 27, timeout to 28, emergency system to 29
        // and the name to 30.
        var result = new byte[62];
        byte[] ba = ByteConverter.GetBytes(channel.GetNumber());
        ba.CopyTo(result, 0);
        result[2] = (byte)channel.GetChannelKind();
        ba = ByteConverter.GetBytes((int)(channel.GetRxFrequency() * 1000000));
        ba.CopyTo(result, 3);
        ba = ByteConverter.GetBytes((int)(channel.GetTxFrequency() * 1000000));
        ba.CopyTo(result, 7);
        result[11] = (byte)channel.GetPowerLevel();
        var flg = new BitArray(8, false);
        // Analog writes 19–26, Initiative writes 12–18 plus a zero at 19, and any other type
        // writes both groups.
        if (channel.GetSignalType() == SignalTypes.Analog)
        {
            ByteConverter.SetBits(channel.GetBandwidth(), 0, 1, ref flg);
            flg[1] = channel.IsCompanderEnabled();
            ByteConverter.SetBits(channel.GetSquelchMode(), 2, 2, ref flg);
            ByteConverter.SetBits(channel.GetScrambleMode(), 4, 1, ref flg);
            flg[5] = channel.IsBusyLockEnabled();
            flg[6] = channel.IsTalkaroundEnabled();
            flg[7] = channel.IsRxOnly();
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 19);

            flg = new BitArray(8, false);
            flg[0] = channel.IsReverseEnabled();
            ByteConverter.SetBits(channel.GetTailMode(), 1, 3, ref flg);
            ByteConverter.SetBits(channel.GetSignalingMode(), 4, 3, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 20);

            // Tones move one byte down: decode at 21–22, with the encode tone copied to 23–24 and
            // 25–26.
            ba = ValueEncoder.EncodeTone(channel.GetDecodeTone());
            ba.CopyTo(result, 21);
            ba = ValueEncoder.EncodeTone(channel.GetEncodeTone());
            ba.CopyTo(result, 23);
            ba.CopyTo(result, 25);
        }
        else if (channel.GetSignalType() == SignalTypes.Initiative)
        {
            result[12] = (byte)channel.GetColorCode();

            flg[0] = channel.IsRxOnly();
            ByteConverter.SetBits(channel.GetTimeSlot(), 1, 1, ref flg);
            flg[2] = channel.IsPrivateCallConfirmed();
            flg[3] = channel.IsDataConfirmed();
            flg[4] = channel.IsEmergencyAlarmEnabled();
            // Bit 5 of byte 13 carries the encryption mode here, in place of the direct-mode flag
            // used by the 63-byte layouts.
            ByteConverter.SetBits(channel.GetEncryptionMode(), 5, 1, ref flg);
            ByteConverter.SetBits(channel.GetAdmitCriteria(), 6, 2, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 13);
            result[14] = (byte)channel.GetScanListIndex();
            result[15] = (byte)channel.GetReceiveListIndex();
            ba = ByteConverter.GetBytes((short)channel.GetContactId());
            ba.CopyTo(result, 16);

            // The single flag byte at 18 holds timeout-enabled at bit 0 and encryption-enabled at
            // bit 1. The emergency, privacy, slot and interrupt modes are not sent in this layout.
            flg = new BitArray(8, false);
            flg[0] = channel.IsTimeoutEnabled();
            flg[1] = channel.IsEncryptionEnabled();
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 18);
            // Byte 19, the first analog byte in this layout, is written as zero for Initiative
            // channels.
            result[19] = 0;
        }
        else
        {
            // Mixed types get both the one-byte digital flag field at 18 and the analog block at
            // 19–26.
            result[12] = (byte)channel.GetColorCode();

            flg[0] = channel.IsRxOnly();
            ByteConverter.SetBits(channel.GetTimeSlot(), 1, 1, ref flg);
            flg[2] = channel.IsPrivateCallConfirmed();
            flg[3] = channel.IsDataConfirmed();
            flg[4] = channel.IsEmergencyAlarmEnabled();
            ByteConverter.SetBits(channel.GetEncryptionMode(), 5, 1, ref flg);
            ByteConverter.SetBits(channel.GetAdmitCriteria(), 6, 2, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 13);
            result[14] = (byte)channel.GetScanListIndex();
            result[15] = (byte)channel.GetReceiveListIndex();
            ba = ByteConverter.GetBytes((short)channel.GetContactId());
            ba.CopyTo(result, 16);

            flg = new BitArray(8, false);
            flg[0] = channel.IsTimeoutEnabled();
            flg[1] = channel.IsEncryptionEnabled();
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 18);

            flg = new BitArray(8, false);
            ByteConverter.SetBits(channel.GetBandwidth(), 0, 1, ref flg);
            flg[1] = channel.IsCompanderEnabled();
            ByteConverter.SetBits(channel.GetSquelchMode(), 2, 2, ref flg);
            ByteConverter.SetBits(channel.GetScrambleMode(), 4, 1, ref flg);
            flg[5] = channel.IsBusyLockEnabled();
            flg[6] = channel.IsTalkaroundEnabled();
            flg[7] = channel.IsRxOnly();
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 19);

            flg = new BitArray(8, false);
            flg[0] = channel.IsReverseEnabled();
            ByteConverter.SetBits(channel.GetTailMode(), 1, 3, ref flg);
            ByteConverter.SetBits(channel.GetSignalingMode(), 4, 3, ref flg);
            ba = ByteConverter.GetBytes(flg);
            ba.CopyTo(result, 20);

            ba = ValueEncoder.EncodeTone(channel.GetDecodeTone());
            ba.CopyTo(result, 21);
            ba = ValueEncoder.EncodeTone(channel.GetEncodeTone());
            ba.CopyTo(result, 23);
            ba.CopyTo(result, 25);
        }

        // The shared flag byte uses the 63-byte version-0 bit split (admit mode one bit, VOX level
        // bits 3–7) but sits one byte earlier, at 27.
        flg = new BitArray(8, false);
        flg[0] = channel.IsScanEnabled();
        ByteConverter.SetBits(channel.GetAdmitMode(), 1, 1, ref flg);
        flg[2] = channel.IsVoxEnabled();
        ByteConverter.SetBits(channel.GetVoxLevel(), 3, 5, ref flg);
        ba = ByteConverter.GetBytes(flg);
        ba.CopyTo(result, 27);
        // Timeout is stored in units of 15, as in the other channel layouts.
        result[28] = (byte)(channel.GetTimeout() / 15);
        result[29] = (byte)channel.GetEmergencySystem();
        // The name runs from 30 to the end of the array at 61; a null from GetNameBytes leaves it
        // zero.
        ba = ByteConverter.GetNameBytes(channel.GetName());
        if (ba != null)
        {
            ba.CopyTo(result, 30);
        }
        return result;
    }
}
