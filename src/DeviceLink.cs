/*
 * Drives a serial programming session with a device. It opens the configured port, enters one of
 * several PAP modes, reads configuration frames back into a ConfigTarget, writes every
 * configuration section, and streams raw or firmware data in length-prefixed blocks. Most commands
 * go out AES-encrypted through the SendCommand overloads, using one shared AESsvr whose IV is
 * fixed in the static constructor and whose key SetAesKey derives from a password. Replies arrive
 * through the Read overloads and the single-byte reply readers, which stop reading once the
 * configured port name is blank. A session opens the port, enters a mode and waits for Ack, reads
 * or writes, then ends with SendPAPFinished or ExitPAP, and failures surface as false with
 * exceptions mostly swallowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JALBETIX.Cryptography;
using JALBETIX.DP104.BaseClass.Datas;

/// <summary>
/// 编程通用流程
/// </summary>
static class DeviceLink
{
    /// <summary>
    /// Each command array holds exactly one protocol byte and is sent unencrypted through
    /// port.Send. m_EnterPAPCmd carries the Ack byte, and SendContinue sends it as the continue
    /// signal while reading.
    /// </summary>
    private readonly static byte[] m_EnterPAPCmd = { ProtocolCodes.Ack() };
    private readonly static byte[] m_ExitPAPCmd = { ProtocolCodes.Exit() };
    /// <summary>
    /// Sent alone to close a session after a successful write, after a failed firmware block, or
    /// after a block upload. The same Finished byte, when it arrives alone, marks the end of a read
    /// in ReadConfiguration.
    /// </summary>
    private readonly static byte[] m_PAPFinishedCmd = { ProtocolCodes.Finished() };
    /// <summary>
    /// Sent by CheckStartAndAck, which then needs an Ack byte back.
    /// </summary>
    private readonly static byte[] m_ProgramModeCmd = { ProtocolCodes.ProgramMode() };

    /// <summary>
    /// One AES instance is shared by all ports and calls. The IV is set once in the static
    /// constructor, and each SetAesKey call replaces the Key. Every encrypted send and decrypted
    /// read uses the key that was set last.
    /// </summary>
    private static AESsvr m_AES = new AESsvr();
    /// <summary>
    /// The MD5 instance hashes both the IV text and the password, giving the 16 bytes that each AES
    /// field receives.
    /// </summary>
    private static MD5CryptoServiceProvider m_MD5 = new MD5CryptoServiceProvider();

    /// <summary>
    /// Runs once before the class is first used, so the IV is in place before any encrypted command
    /// goes out.
    /// </summary>
    static DeviceLink()
    {
        // The hidden IV string is not decoded, and its token is no Base64: the MD5 of the token gives the 16 IV bytes.
        m_AES.IV = m_MD5.ComputeHash(Encoding.ASCII.GetBytes(ControlNames.Lookup(1615110611)));
    }

    #region 私有函数

    #region 通讯流程函数

    /// <summary>
    /// 打开配置的串口
    /// </summary>
    /// <param name="port">返回串口</param>
    /// <param name="blankTimeout">是否使用空闲超时</param>
    /// <returns>返回成功与否</returns>
    internal static bool OpenPort(out IDeviceLink port, bool blankTimeout)
    {
        // Without a port name there is nothing to open, so the out parameter is set to null and no
        // serial object is created.
        if (string.IsNullOrWhiteSpace(JALBETIX.DP104.Properties.Settings.Default.PortName))
        {
            port = null;
            return false;
        }
        try
        {
            // The ExtendedSerialPort goes into the out parameter before it is configured. Any
            // exception from a setting or from Connect resets the out parameter to null in the
            // catch.
            ExtendedSerialPort serialPort = new ExtendedSerialPort();
            port = serialPort;
            serialPort.PortName = JALBETIX.DP104.Properties.Settings.Default.PortName;
            serialPort.BaudRate = JALBETIX.DP104.Properties.Settings.Default.BaudRate;
            serialPort.Parity = JALBETIX.DP104.Properties.Settings.Default.Parity;
            serialPort.DataBits = JALBETIX.DP104.Properties.Settings.Default.DataBits;
            serialPort.StopBits = JALBETIX.DP104.Properties.Settings.Default.StopBits;
            // blankTimeout chooses between the Timeout setting and the HandTimeout setting, for
            // both read and write. ConfigureTimeouts can later switch an open port back to
            // Timeout.
            if (blankTimeout)
            {
                serialPort.ReadTimeout = JALBETIX.DP104.Properties.Settings.Default.Timeout;
                serialPort.WriteTimeout = JALBETIX.DP104.Properties.Settings.Default.Timeout;
            }
            else
            {
                serialPort.ReadTimeout = JALBETIX.DP104.Properties.Settings.Default.HandTimeout;
                serialPort.WriteTimeout = JALBETIX.DP104.Properties.Settings.Default.HandTimeout;
            }
            // Connect decides the result of the whole call. A false here still leaves port set to
            // the created object.
            return port.Connect();
        }
        catch
        {
            port = null;
            return false;
        }
    }
    /// <summary>
    /// Sets read and write timeouts to the Timeout setting and always returns true. The cast throws
    /// InvalidCastException when the link is not a SerialPort.
    /// </summary>
    internal static bool ConfigureTimeouts(IDeviceLink port)
    {
        SerialPort serialPort = (SerialPort)port;
        serialPort.ReadTimeout = JALBETIX.DP104.Properties.Settings.Default.Timeout;
        serialPort.WriteTimeout = JALBETIX.DP104.Properties.Settings.Default.Timeout;
        return true;
    }
    /// <summary>
    /// The single-byte reply readers and several senders check this first, so clearing the PortName
    /// setting makes them return false without touching the port.
    /// </summary>
    internal static bool IsPortNamed()
    {
        return !string.IsNullOrWhiteSpace(JALBETIX.DP104.Properties.Settings.Default.PortName);
    }
    /// <summary>
    /// 进入读写流程
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns>是否成功</returns>
    internal static bool EnterReadWriteMode(IDeviceLink port)
    {
        // The three mode wrappers differ only in the command text they look up and hand to
        // EnterPAP, which sends it encrypted and requires an Ack.
        string cmdName = ControlNames.Lookup(1615110640);
        return EnterPAP(cmdName, port);
    }
    /// <summary>
    /// 进入一般编程流程
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns>是否成功</returns>
    internal static bool EnterProgrammingMode(IDeviceLink port)
    {
        string cmdName = ControlNames.Lookup(1615110632);
        return EnterPAP(cmdName, port);
    }
    /// <summary>
    /// 进入固件升级流程
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns>是否成功</returns>
    internal static bool EnterFirmwareUpgrade(IDeviceLink port)
    {
        string cmdName = ControlNames.Lookup(1615110624);
        return EnterPAP(cmdName, port);
    }
    /// <summary>
    /// 进入专指流程
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns>是否成功</returns>
    internal static bool EnterDedicatedMode(IDeviceLink port)
    {
        // Unlike the other entry commands, this one is sent plain rather than encrypted, and no
        // Ack is read. The ASCII command is followed by 11 zero bytes from the new array, so a
        // 5-byte command gives a 16-byte packet.
        string cmdName = ControlNames.Lookup(1615110552);
        byte[] cmd = Encoding.ASCII.GetBytes(cmdName);
        byte[] realCmd = new byte[cmd.Length + 11];
        cmd.CopyTo(realCmd, 0);
        return SendCommand(port, realCmd);
    }
    /// <summary>
    /// 进入PAP流程
    /// </summary>
    /// <param name="cmdName">进入命令</param>
    /// <param name="port">串口</param>
    /// <returns></returns>
    private static bool EnterPAP(string cmdName, IDeviceLink port)
    {
        try
        {
            // The log line joins a looked-up prefix with the command text. Success ends it with
            // Logger.Done(false); every other outcome, including an exception from the port, ends
            // it with Logger.Failed.
            string title = ControlNames.Lookup(1615110548) + cmdName;
            Logger.Write(title, ConsoleColor.White);
            // The command text goes out AES-encrypted, and exactly one reply byte must then equal
            // the Ack code.
            if (SendCommand(port, cmdName, true))
            {
                if (ReceiveAck(port))
                {
                    Logger.Done(false);
                    return true;
                }
            }
        }
        catch
        {
        }
        Logger.Failed();
        return false;
    }
    /// <summary>
    /// 发送PAP流程完成信号
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns>是否发送成功</returns>
    internal static bool SendPAPFinished(IDeviceLink port)
    {
        try
        {
            // The Finished byte is sent unencrypted and no reply is awaited. An exception from
            // Send becomes false.
            if (port.Send(m_PAPFinishedCmd))
            {
                return true;
            }
        }
        catch { }
        return false;
    }
    /// <summary>
    /// 发送编程器写设置命令并等待应答
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns></returns>
    internal static bool CheckStartAndAck(IDeviceLink port)
    {
        try
        {
            // The program-mode byte is sent unencrypted. Because of the &&, no read happens when
            // the send fails.
            if (port.Send(m_ProgramModeCmd) && ReceiveAck(port))
            {
                return true;
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// 得到应答信号
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns>是否收到应答</returns>
    private static bool ReceiveAck(IDeviceLink port)
    {
        try
        {
            byte[] response;
            // Reads exactly one byte. Any other byte value, a failed receive or an exception gives
            // false.
            if (IsPortNamed() && port.Receive(out response, 1, false))
            {
                return response[0] == ProtocolCodes.Ack();
            }
        }
        catch { }
        return false;
    }
    /// <summary>
    /// 得到写入后的应答状态
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns>应答状态</returns>
    private static int ReceiveWriteReply(IDeviceLink port)
    {
        try
        {
            byte[] response;
            // Returns the code that Write_Data(byte[]) acts on. A Retry byte is logged and
            // returned as Retry, and an Ack byte returns Ack.
            if (IsPortNamed() && port.Receive(out response, 1, true))
            {
                if (response[0] == ProtocolCodes.Retry())
                {
                    string content = ControlNames.Lookup(1615110531);
                    Logger.Write(content, ConsoleColor.White);
                    return ProtocolCodes.Retry();
                }
                // Any byte that is neither Retry nor Ack maps to 0. Write_Data(byte[]) then stops
                // and reports failure, because 0 is not Retry.
                return response[0] != ProtocolCodes.Ack() ? 0 : ProtocolCodes.Ack();
            }
        }
        catch { }
        // A failed receive or an exception returns the Exit code. The caller then stops without
        // resending, because Exit is not Retry.
        return ProtocolCodes.Exit();
    }
    /// <summary>
    /// 得到进入PAP流程的应答信号
    /// </summary>
    /// <param name="port">串口</param>
    /// <param name="Num">等待轮数</param>
    /// <param name="backgroundWorker">后台任务</param>
    /// <returns></returns>
    private static bool Get_EnterPAPAck(IDeviceLink port, int Num, BackgroundWorker backgroundWorker)
    {
        try
        {
            // number starts at Num*2, and the post-decrement test runs the body Num*2-1 times. For
            // Num = 2 the values reported are 3, 2 and 1, with a 500 ms pause after each receive
            // that gets nothing.
            int number = Num * 2;
            while (number-- > 1)
            {
                // The worker must have WorkerReportsProgress enabled, or ReportProgress throws.
                // That exception is swallowed here and the wait fails.
                backgroundWorker.ReportProgress(number, ControlNames.Lookup(1615110590));
                if (IsPortNamed())
                {
                    byte[] response;
                    if (port.Receive(out response, 1, false))
                    {
                        // The first byte that arrives ends the wait. It counts only if it is the
                        // Ack code; any other byte gives false with no further rounds.
                        return response[0] == ProtocolCodes.Ack();
                    }
                    Thread.Sleep(500);
                }
                else
                {
                    // A blank port name ends the wait at once.
                    return false;
                }
            }
        }
        catch { }
        return false;
    }
    /// <summary>
    /// 得到是否收到结束PAP的应答
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns>是否收到应答</returns>
    private static bool Get_OutPAPAck(IDeviceLink port)
    {
        try
        {
            byte[] response;
            // Here the single reply byte must be the Exit code rather than Ack. SendFirmwareChunks
            // checks this after a length header was sent but not acknowledged.
            if (IsPortNamed() && port.Receive(out response, 1, false))
            {
                return response[0] == ProtocolCodes.Exit();
            }
        }
        catch { }
        return false;
    }
    /// <summary>
    /// 请求结束PAP流程
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns>是否请求成功</returns>
    public static bool ExitPAP(IDeviceLink port)
    {
        try
        {
            // The Exit byte goes out unencrypted, and no reply is read here.
            if (IsPortNamed() && port.Send(m_ExitPAPCmd))
            {
                return true;
            }
        }
        catch { }
        return false;
    }
    /// <summary>
    /// 发送继续信号
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns>是否发送成功</returns>
    private static bool SendContinue(IDeviceLink port)
    {
        try
        {
            // Sends the Ack byte as a plain continue signal. ReadConfiguration calls this after
            // each parsed frame, before reading the next one.
            if (IsPortNamed() && port.Send(m_EnterPAPCmd))
            {
                return true;
            }
        }
        catch { }
        return false;
    }
    /// <summary>
    /// 计算校验和
    /// </summary>
    /// <param name="data">数据</param>
    /// <returns>校验和</returns>
    internal static byte ComputeChecksum(byte[] data)
    {
        // Finds the first start byte, skips it and the three bytes after it, then sums the
        // remaining bytes up to but not including the last one. For a 10-byte array with the start
        // byte at index 0, the sum covers indexes 4 through 8. If no start byte appears before the
        // last index, index becomes last + 4 and the sum stays 0.
        int sum = 0;
        int last = data.Length - 1;
        int index = 0;
        for (; index < last; index++)
        {
            if (data[index] == ProtocolCodes.GetStartByte())
            {
                break;
            }
        }
        index += 4;
        for (; index < last; index++)
        {
            sum += data[index];
        }
        // Taking the sum modulo 256 keeps the value in 0..255, so Convert.ToByte cannot overflow.
        // For example, a sum of 600 gives 88.
        return Convert.ToByte(sum % 256);
    }

    #endregion

    #region 加解密操作

    /// <summary>
    /// 设置加密密码
    /// </summary>
    /// <param name="pwd">密码值</param>
    internal static void SetAesKey(string pwd)
    {
        // Null is treated like an empty password, so the key becomes the MD5 of zero bytes.
        if (string.IsNullOrEmpty(pwd))
        {
            pwd = string.Empty;
        }
        byte[] pwdbyt = Encoding.ASCII.GetBytes(pwd);
        // MD5 always yields 16 bytes, so any password length gives a 128-bit AES key.
        // Encoding.ASCII replaces non-ASCII characters with '?', so passwords that differ only in
        // such characters give the same key.
        pwdbyt = m_MD5.ComputeHash(pwdbyt);
        m_AES.Key = pwdbyt;
    }
    /// <summary>
    /// 对数据加密
    /// </summary>
    /// <param name="content">数据内容</param>
    /// <returns>加密后数据</returns>
    internal static byte[] EncryptPayload(byte[] content)
    {
        // Encrypts with the shared IV and the Key from the last SetAesKey call.
        return m_AES.Encrypt(content);
    }
    /// <summary>
    /// 对数据解密
    /// </summary>
    /// <param name="content">数据内容</param>
    /// <returns>解密后数据</returns>
    internal static byte[] DecryptPayload(byte[] content)
    {
        // Decrypts with the same shared key and IV used by EncryptPayload and the encrypted sends.
        return m_AES.Decrypt(content);
    }

    #endregion

    #region 辅助函数

    /// <summary>
    /// 通过串口发送命令
    /// </summary>
    /// <param name="port">串口</param>
    /// <param name="cmdName">命令名称</param>
    /// <returns>是否发送成功</returns>
    private static bool SendCommand(IDeviceLink port, string cmdName)
    {
        // The string overloads send the text plain through SendText unless encrypt is set.
        return SendCommand(port, cmdName, false);
    }
    /// <summary>
    /// 通过串口发送命令
    /// </summary>
    /// <param name="port">串口</param>
    /// <param name="cmdName">命令名称</param>
    /// <param name="encrypt">是否加密</param>
    /// <returns>是否发送成功</returns>
    private static bool SendCommand(IDeviceLink port, string cmdName, bool encrypt)
    {
        // A null name becomes empty, so neither path receives null.
        if (cmdName == null)
        {
            cmdName = string.Empty;
        }
        if (encrypt)
        {
            // Encryption works on bytes, so the text is ASCII-encoded first and routed to the
            // byte[] overload, which also logs the length.
            byte[] cmd = Encoding.ASCII.GetBytes(cmdName);
            return SendCommand(port, cmd, encrypt);
        }
        return port.SendText(cmdName);
    }
    /// <summary>
    /// 通过串口发送命令
    /// </summary>
    /// <param name="port">串口</param>
    /// <param name="cmd">指令集</param>
    /// <returns>是否发送成功</returns>
    private static bool SendCommand(IDeviceLink port, byte[] cmd)
    {
        return SendCommand(port, cmd, false);
    }
    /// <summary>
    /// 通过串口发送命令
    /// </summary>
    /// <param name="port">串口</param>
    /// <param name="cmd">指令集</param>
    /// <param name="encrypt">是否加密</param>
    /// <returns>是否发送成功</returns>
    private static bool SendCommand(IDeviceLink port, byte[] cmd, bool encrypt)
    {
        if (encrypt)
        {
            // The length that is logged is the length of the bytes actually sent, which means
            // after encryption when encrypt is set.
            cmd = m_AES.Encrypt(cmd);
        }
        Logger.Write(string.Format(ControlNames.Lookup(1615110571), cmd.Length), ConsoleColor.White);
        return port.Send(cmd);
    }
    /// <summary>
    /// 通过串口读数据
    /// </summary>
    /// <param name="port">串口</param>
    /// <param name="length">数据长度</param>
    /// <param name="response">数据</param>
    /// <returns>是否读取成功</returns>
    private static bool Read(IDeviceLink port, int length, out byte[] response)
    {
        // A plain read of exactly length bytes, with no decryption.
        return Read(port, length, false, out response);
    }
    /// <summary>
    /// 读取并解密数据
    /// </summary>
    /// <param name="port">串口</param>
    /// <param name="length">数据长度</param>
    /// <param name="isFull">是否是满长度</param>
    /// <param name="response">返回数据</param>
    /// <returns>是否执行成功</returns>
    private static bool Read(IDeviceLink port, int length, bool isFull, out byte[] response)
    {
        int realLength;
        // With isFull, length is a plaintext size. The receive is rounded up to whole 16-byte
        // blocks, then decrypted, and the result must be exactly length bytes.
        if (isFull)
        {
            if (length < 16)
            {
                realLength = 16;
            }
            else
            {
                // This always adds one block beyond the whole multiples. Length 20 reads 32 bytes,
                // and length 32 reads 48 bytes, not 32.
                realLength = (length / 16 + 1) * 16;
            }
            if (port.Receive(out response, realLength, false))
            {
                response = m_AES.Decrypt(response);
                // A decrypted size other than length discards the data and reports failure.
                if (response.Length == length)
                {
                    return true;
                }
                else
                {
                    response = null;
                    return false;
                }
            }
            else
            {
                response = null;
                return false;
            }
        }
        else
        {
            if (port.Receive(out response, length, false))
            {
                return true;
            }
            else
            {
                response = null;
                return false;
            }
        }
    }
    /// <summary>
    /// 读数据
    /// </summary>
    /// <param name="port">串口</param>
    /// <param name="isDecry">是否解密</param>
    /// <param name="response">数据</param>
    /// <returns>是否读取成功</returns>
    private static bool Read(IDeviceLink port, bool isDecry, out byte[] response)
    {
        // Receive is asked for length 0 rather than a fixed size. With isDecry, a reply of one
        // byte is accepted only if it is one of the four single-byte control codes, and it is then
        // returned undecrypted. A longer reply is decrypted.
        if (port.Receive(out response, 0, false))
        {
            if (isDecry)
            {
                if (response.Length == 1)
                {
                    if (response[0] == ProtocolCodes.Ack() || response[0] == ProtocolCodes.Exit() || response[0] == ProtocolCodes.Pending() || response[0] == ProtocolCodes.Finished())
                    {
                        return true;
                    }
                    return false;
                }
                response = m_AES.Decrypt(response);
                // A null result from Decrypt counts as failure.
                if (response != null)
                {
                    return true;
                }
                else
                {
                    response = null;
                    return false;
                }
            }
            // Without isDecry, the raw bytes are returned as received.
            return true;
        }
        else
        {
            response = null;
            return false;
        }
    }
    /// <summary>
    /// 读取对讲机信息
    /// </summary>
    /// <param name="port">串口</param>
    /// <param name="info">返回对讲机信息</param>
    /// <param name="checkInfo">是否检查对讲机信息的合法性</param>
    /// <returns>是否读取成功</returns>
    internal static bool ReadDeviceId(IDeviceLink port, out string info, bool checkInfo)
    {
        // Builds a framed read request for the identity section. The decrypted reply must be at
        // least 24 bytes, and its bytes 8 to 23 become a 32-character hex string.
        byte[] cmd1 = { (byte)ConfigSection.IdentityInfo, 0x00 };
        cmd1 = PacketBuilder.BuildFramedPacket(ProtocolCodes.ReadCommand(), cmd1);
        if (SendCommand(port, cmd1, true) && Read(port, true, out byte[] response1) && response1.Length >= 24)
        {
            byte[] data = new byte[16];
            Array.Copy(response1, 8, data, 0, 16);
            info = ByteConverter.ToHexString(data);
            // With checkInfo, a valid serial passes unchanged, and an all-0x00 or all-0xFF block
            // passes as an empty string. Any other value, like any send or read failure, clears
            // info, sends Exit and returns false.
            if (!checkInfo)
            {
                return true;
            }
            if (SerialNumberValidator.IsValidSerial(info))
            {
                return true;
            }
            if (IsBlankHexKey(info))
            {
                info = string.Empty;
                return true;
            }
        }
        info = string.Empty;
        ExitPAP(port);
        return false;
    }
    /// <summary>
    /// 判断当前读取的对讲机信息是否是不规范的
    /// </summary>
    /// <param name="info">对讲机信息</param>
    /// <returns>true 不规范 false 规范</returns>
    internal static bool IsBlankHexKey(string info)
    {
        // Only a 32-character string is examined, as 16 hex byte pairs. The result is true only
        // when all 16 are 0x00 or all 16 are 0xFF, so 15 zeros and one 0xFF give false. A non-hex
        // pair makes Convert.ToByte throw a FormatException.
        if (!string.IsNullOrEmpty(info) && info.Length == 32)
        {
            int AllZero = 0, AllFF = 0;
            for (int index = 0; index < 32; index += 2)
            {
                byte curByte = Convert.ToByte(info.Substring(index, 2), 16);
                if (curByte == 0)
                {
                    AllZero++;
                }
                else if (curByte == 0xff)
                {
                    AllFF++;
                }
            }
            return AllZero == 16 || AllFF == 16;
        }
        return false;
    }
    /// <summary>
    /// 读取基本信息
    /// </summary>
    /// <param name="port">串口</param>
    /// <param name="radioInfo">对讲机信息</param>
    /// <param name="SoftVer">软件版本号</param>
    /// <returns>是否读取成功</returns>
    internal static bool ReadDeviceInfo(IDeviceLink port, out string radioInfo, out int SoftVer)
    {
        // Section code 0x16 is written here as a literal rather than through ConfigSection.
        byte[] cmd1 = { 0x16, 0x00 };
        cmd1 = PacketBuilder.BuildFramedPacket(ProtocolCodes.ReadCommand(), cmd1);
        Logger.Write(ControlNames.Lookup(1615110480), ConsoleColor.White);
        if (SendCommand(port, cmd1, true))
        {
            if (Read(port, true, out byte[] response2))
            {
                Logger.Write(response2);
                // Only a 62-byte reply is accepted. Bytes 8 to 55 become the info text, and a
                // 32-bit integer read at offset 56 becomes the software version. Send failures,
                // read failures and other sizes each log their own message, then both outputs are
                // reset and Exit is sent.
                if (response2.Length == 62)
                {
                    Logger.Done(false);
                    byte[] data = new byte[48];
                    Array.Copy(response2, 8, data, 0, 48);
                    radioInfo = ByteConverter.ToText(data);
                    SoftVer = ByteConverter.ReadInt32(response2, 56);
                    return true;
                }
                Logger.Done(ControlNames.Lookup(1615110521));
            }
            else
            {
                Logger.Done(ControlNames.Lookup(1615110496));
            }
        }
        else
        {
            Logger.Done(ControlNames.Lookup(1615110423));
        }
        radioInfo = string.Empty;
        SoftVer = 0;
        ExitPAP(port);
        return false;
    }
    /// <summary>
    /// 从对讲机读取配置数据
    /// </summary>
    /// <param name="port">串口</param>
    /// <param name="isDecry">是否解密数据</param>
    /// <returns>返回对讲机数据加载后的数据实体</returns>
    internal static DeviceConfig ReadDeviceConfig(IDeviceLink port, bool isDecry)
    {
        try
        {
            // Requests the DeviceInfo section and decodes the 16 bytes that start at offset 8 of
            // the decrypted reply.
            byte[] cmd = { (byte)ConfigSection.DeviceInfo, 0x00 };
            cmd = PacketBuilder.BuildFramedPacket(ProtocolCodes.ReadCommand(), cmd);
            //开始读数据
            string content = ControlNames.Lookup(1615110406);
            Logger.Write(content, ConsoleColor.White);
            if (SendCommand(port, cmd, true))
            {
                if (Read(port, true, out byte[] ack))
                {
                    Logger.Done(false);
                    byte[] header = new byte[16];
                    // A reply shorter than 24 bytes makes Array.Copy throw. The catch turns that
                    // into null, the same result as a failed decode.
                    Array.Copy(ack, 8, header, 0, 16);
                    // isDecry is passed to DecodeHeader unchanged.
                    if (PacketDecoder.DecodeHeader(header, out DeviceConfig config, isDecry))
                    {
                        return config;
                    }
                }
            }
        }
        catch { }
        return null;
    }
    /// <summary>
    /// Sends the same request as ReadDeviceConfig but always decodes with true. When DecodeHeader
    /// rejects the header, it still builds a config instead of returning null.
    /// </summary>
    internal static DeviceConfig ReadDeviceConfigFallback(IDeviceLink port)
    {
        try
        {
            byte[] cmd = { (byte)ConfigSection.DeviceInfo, 0x00 };
            cmd = PacketBuilder.BuildFramedPacket(ProtocolCodes.ReadCommand(), cmd);
            //开始读数据
            string content = ControlNames.Lookup(1615110406);
            Logger.Write(content, ConsoleColor.White);
            if (SendCommand(port, cmd, true))
            {
                if (Read(port, true, out byte[] ack))
                {
                    Logger.Done(false);
                    byte[] header = new byte[16];
                    Array.Copy(ack, 8, header, 0, 16);
                    if (PacketDecoder.DecodeHeader(header, out DeviceConfig config, true))
                    {
                        return config;
                    }
                    else
                    {
                        // Reads the first 8 header bytes as an ASCII model code and gives the
                        // model the four factory addresses and the Hand200 protocol. The two
                        // 16-bit values at header offsets 8 and 10 are then stored as an
                        // AddressPair.
                        var modelCode = Encoding.ASCII.GetString(header, 0, 8);
                        List<AddressPair> addresses = new List<AddressPair>()
                        {
                            AddressFactory.GetFirstAddress(), AddressFactory.GetSecondAddress(), AddressFactory.GetThirdAddress(), AddressFactory.GetFourthAddress()
                        };
                        ProductModel model = new ProductModel(ControlNames.Lookup(1615110443), modelCode, ControlNames.Lookup(1615110443), addresses.ToArray(), ProtocolVersion.Hand200, null, true, false, string.Empty, null);
                        int first = ByteConverter.ReadUInt16(header, 8);
                        int second = ByteConverter.ReadUInt16(header, 10);
                        config = new DeviceConfig(model);
                        config.Update(new AddressPair(first, second));
                        return config;
                    }
                }
            }
        }
        catch { }
        return null;
    }
    /// <summary>
    /// 从对讲机读取数据并保存到目标
    /// </summary>
    /// <param name="parentForm">父窗体</param>
    /// <param name="factory">母程序</param>
    /// <param name="target">目标数据</param>
    /// <param name="port">串口</param>
    /// <returns></returns>
    public static bool ReadConfiguration(Form parentForm, HandlerFactory factory, ConfigTarget target, IDeviceLink port)
    {
        // The read request must be sent first. If that send fails, the method returns false
        // without showing any message.
        if (RequestRead(port))
        {
            while (true)
            {
                // Each pass reads one frame with decryption. A failed read shows an error and
                // returns false without sending Exit.
                if (!Read(port, true, out byte[] response))
                {
                    MessageBoxHelper.Show(parentForm, TextResources.Get(5640));
                    return false;
                }
                // A single Finished byte ends the transfer. The gathered data is then applied to
                // target, and a success or failure message is shown.
                if (response.Length == 1 && response[0] == ProtocolCodes.Finished())
                {
                    //程序编程完成
                    Logger.Complete();
                    if (factory.GetConfig().Apply(target))
                    {
                        MessageBoxHelper.Show(parentForm, TextResources.Get(5634));
                        return true;
                    }
                    MessageBoxHelper.Show(parentForm, TextResources.Get(5650), TextResources.Get(5654));
                    return false;
                }
                // Each accepted frame is answered with the continue byte before the next read. A
                // frame that ParseConfigFrame rejects breaks the loop, after which Exit is sent
                // and an error is shown.
                if (ParseConfigFrame(response, target))
                {
                    if (SendContinue(port))
                    {
                        continue;
                    }
                    MessageBoxHelper.Show(parentForm, TextResources.Get(5640));
                    return false;
                }
                break;
            }
            //退出PAP
            ExitPAP(port);
            MessageBoxHelper.Show(parentForm, TextResources.Get(5654));
        }
        return false;
    }
    /// <summary>
    /// 发送读请求
    /// </summary>
    /// <param name="port">串口</param>
    /// <returns>是否发送成功</returns>
    private static bool RequestRead(IDeviceLink port)
    {
        try
        {
            // Builds a short read packet and sends it encrypted. Success means only that it was
            // sent; no reply is read here.
            byte[] cmd = PacketBuilder.BuildShortPacket(ProtocolCodes.ReadCommand());
            if (SendCommand(port, cmd, true))
            {
                return true;
            }
        }
        catch { }
        return false;
    }
    /// <summary>
    /// 解析对讲机返回的数据包
    /// </summary>
    /// <param name="frame">数据包</param>
    /// <param name="target">目标数据</param>
    /// <returns>解析是否正常</returns>
    public static bool ParseConfigFrame(byte[] frame, ConfigTarget target)
    {
        // Frames under 6 bytes are logged as raw bytes and rejected before any index is read.
        if (frame.Length < 6)
        {
            Logger.Write(string.Format(ControlNames.Lookup(1615110435), frame.Length), ConsoleColor.Red);
            Logger.Write(frame);
            return false;
        }
        // The frame is read as: head byte, type byte, 16-bit total length at offset 2, section at
        // offset 4, a logged byte at 5, item count at 6, items from offset 8, and the tail byte
        // last. The frame must be exactly total length + 6 bytes, so three 20-byte items give a
        // total length of 64 and a 70-byte frame.
        if (frame[0] == ProtocolCodes.FrameHead() && frame[1] == ProtocolCodes.FrameType() && frame[frame.Length - 1] == ProtocolCodes.FrameTail())
        {
            int Packet_Total_Length = ByteConverter.ReadUInt16(frame, 2);
            if (frame.Length == Packet_Total_Length + 6)
            {
                // A zero total length or a zero item count is logged and treated as success, so
                // ReadConfiguration keeps reading.
                if (Packet_Total_Length == 0)
                {
                    Logger.Write(string.Format(ControlNames.Lookup(1615111912), frame.Length), ConsoleColor.DarkYellow);
                    return true;
                }
                int Packet_Item_Length = ByteConverter.ReadUInt16(frame, 6);
                if (Packet_Item_Length == 0)
                {
                    Logger.Write(string.Format(ControlNames.Lookup(1615111863), frame.Length), ConsoleColor.DarkYellow);
                    return true;
                }
                // The item bytes are the total length minus the 4 header bytes counted in it. They
                // must split evenly over Packet_Item_Length, which serves here as the item count.
                if ((Packet_Total_Length - 4) % (Packet_Item_Length) != 0)
                {
                    Logger.Write(string.Format(ControlNames.Lookup(1615111798), frame.Length), ConsoleColor.Red);
                    return false;
                }
                ConfigSet config = target.GetFactory().GetConfig();
                byte[] itemData;
                int Item_Datasize;
                string serial;
                ConfigSection Packet_Type = (ConfigSection)frame[4];
                Logger.Write(string.Format(ControlNames.Lookup(1615111713), frame.Length, Packet_Type.ToString(), frame[5]), ConsoleColor.DarkYellow);
                // With a total of 64 and 3 items, each item is 20 bytes and is copied from offset
                // 8 + index * 20. itemData is reused for every item.
                Item_Datasize = (Packet_Total_Length - 4) / Packet_Item_Length;
                itemData = new byte[Item_Datasize];
                for (int index = 0; index < Packet_Item_Length; index++)
                {
                    Array.Copy(frame, index * Item_Datasize + 8, itemData, 0, Item_Datasize);
                    // Single-record sections (identity, general, buttons, menu, GPS, signaling,
                    // scan settings) return inside the loop after the first item. List sections
                    // (short messages, MDC, red alerts, addresses, RX groups, zones, channels,
                    // scans) break out of the switch and decode every item. A section code not
                    // listed is skipped, and the frame still counts as accepted.
                    switch (Packet_Type)
                    {
                        case ConfigSection.IdentityInfo:
                            // The identity case ignores itemData and takes the 16 bytes at offset
                            // 8 directly. An invalid serial is stored as an empty string.
                            byte[] idBytes = new byte[16];
                            Array.Copy(frame, 8, idBytes, 0, 16);
                            serial = ByteConverter.ToHexString(idBytes);
                            if (!SerialNumberValidator.IsValidSerial(serial))
                            {
                                serial = string.Empty;
                            }
                            target.GetDeviceConfig().Update(serial);
                            return true;
                        case ConfigSection.GeneralSettings:
                            if (PacketDecoder.Decode(config.GeneralSettingsCode(), itemData, target.GetDeviceSettings()))
                            {
                                return true;
                            }
                            return false;
                        case ConfigSection.ButtonSettings:
                            if (PacketDecoder.Decode(config.ButtonSettingsCode(), itemData, target.GetModelHolder()))
                            {
                                return true;
                            }
                            return false;
                        case ConfigSection.ShortMessage:
                            if (!PacketDecoder.Decode(config.ShortMessageCode(), itemData, target.GetSlots()))
                            {
                                return false;
                            }
                            break;
                        case ConfigSection.MenuSettings:
                            if (PacketDecoder.Decode(config.MenuSettingsCode(), itemData, target.GetBitfield()))
                            {
                                return true;
                            }
                            return false;
                        case ConfigSection.GPSSettings:
                            if (PacketDecoder.Decode(config.GpsSettingsCode(), itemData, target.GetGpsConfig()))
                            {
                                return true;
                            }
                            return false;
                        case ConfigSection.SignalingSystem:
                            if (PacketDecoder.Decode(config.SignalingSystemCode(), itemData, target.GetItemRegistry()))
                            {
                                return true;
                            }
                            return false;
                        case ConfigSection.MDC:
                            if (!PacketDecoder.DecodeRecord(config.MdcCode(), itemData, target.GetItemRegistry()))
                            {
                                return false;
                            }
                            break;
                        case ConfigSection.DigitalRedAlert:
                            if (!PacketDecoder.DecodeDigitalRedAlert(config.DigitalRedAlertCode(), itemData, target.GetItemRegistry()))
                            {
                                return false;
                            }
                            break;
                        case ConfigSection.AnalogAddress:
                            if (!PacketDecoder.Decode(config.AnalogAddressCode(), itemData, SignalTypes.Analog, target.GetAddressTable()))
                            {
                                return false;
                            }
                            break;
                        case ConfigSection.DigitalAddress:
                            if (!PacketDecoder.Decode(config.DigitalAddressCode(), itemData, SignalTypes.Digital, target.GetAddressTable()))
                            {
                                return false;
                            }
                            break;
                        case ConfigSection.RxGroup:
                            if (!PacketDecoder.Decode(config.RxGroupCode(), itemData, target.GetGroupSink()))
                            {
                                return false;
                            }
                            break;
                        case ConfigSection.Zone:
                            {
                                if (!PacketDecoder.Decode(config.ZoneCode(), itemData, target.GetPointSink()))
                                {
                                    return false;
                                }
                                break;
                            }
                        case ConfigSection.Channel:
                            {
                                if (!PacketDecoder.DecodeChannel(config.ChannelCode(), itemData, target.GetPointSink()))
                                {
                                    return false;
                                }
                                break;
                            }
                        case ConfigSection.ScanSettings:
                            if (PacketDecoder.Decode(config.ScanSettingsCode(), itemData, target.GetScaleSink()))
                            {
                                return true;
                            }
                            return false;
                        case ConfigSection.Scan:
                            if (!PacketDecoder.Decode(config.ScanCode(), itemData, target.GetNameRegistry()))
                            {
                                return false;
                            }
                            break;
                    }
                }
                return true;
            }
            else
            {
                // A length mismatch is rejected with no log line, whereas a bad head, type or tail
                // byte logs a message.
                return false;
            }
        }
        Logger.Done(ControlNames.Lookup(1615112187));
        return false;
    }

    /// <summary>
    /// PAP写常规设置
    /// </summary>
    /// <param name="factory"></param>
    /// <param name="source"></param>
    /// <param name="port"></param>
    /// <returns></returns>
    private static bool Write_Data(HandlerFactory factory, DeviceSettings source, IDeviceLink port)
    {
        // Encodes the general settings and wraps them as a one-item payload packet.
        // Write_Data(byte[]) then adds the write frame, the encryption and the retry.
        byte[] data = ProtocolEncoder.DispatchDeviceSettings(factory.GetConfig().GeneralSettingsCode(), source);
        Logger.Write(string.Format(ControlNames.Lookup(1615112172), data.Length), ConsoleColor.White);
        byte[] cmd = PacketBuilder.BuildPayloadPacket(ConfigSection.GeneralSettings, factory.GetConfig().GeneralSettingsCode(), data, 1);
        return Write_Data(cmd, port);
    }

    /// <summary>
    /// PAP写按键功能
    /// </summary>
    /// <param name="factory"></param>
    /// <param name="source"></param>
    /// <param name="port"></param>
    /// <returns></returns>
    private static bool Write_Data(HandlerFactory factory, ModelHolder source, IDeviceLink port)
    {
        // Same pattern as the general settings, except that the factory is also passed to the
        // encoder.
        byte[] data = ProtocolEncoder.DispatchButtonSettings(factory.GetConfig().ButtonSettingsCode(), source, factory);
        byte[] cmd = PacketBuilder.BuildPayloadPacket(ConfigSection.ButtonSettings, factory.GetConfig().ButtonSettingsCode(), data, 1);
        return Write_Data(cmd, port);
    }
    /// <summary>
    /// PAP写短信
    /// </summary>
    /// <param name="factory"></param>
    /// <param name="source"></param>
    /// <param name="port"></param>
    /// <returns></returns>
    private static bool Write_Data(HandlerFactory factory, SlotCollection source, IDeviceLink port)
    {
        // Each active slot is sent as its own packet. When there are none, a header-only
        // ShortMessage packet is sent, so the section is still written.
        List<LabelControl> activeSlots = source.GetActiveSlots();
        if (activeSlots.Count > 0)
        {
            foreach (var item in activeSlots)
            {
                byte[] datas = ProtocolEncoder.DispatchTextMessage(factory.GetConfig().ShortMessageCode(), item);
                byte[] cmd = PacketBuilder.BuildPayloadPacket(ConfigSection.ShortMessage, factory.GetConfig().ShortMessageCode(), datas, 1);
                if (!Write_Data(cmd, port))
                {
                    return false;
                }
            }
        }
        else
        {
            byte[] cmd = PacketBuilder.BuildHeaderPacket(ConfigSection.ShortMessage);
            if (!Write_Data(cmd, port))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Writes the menu flags as a single one-item packet.
    /// </summary>
    private static bool Write_Data(HandlerFactory factory, BitfieldSink source, IDeviceLink port)
    {
        byte[] data = ProtocolEncoder.DispatchMenuFlags(factory.GetConfig().MenuSettingsCode(), source);
        byte[] cmd = PacketBuilder.BuildPayloadPacket(ConfigSection.MenuSettings, factory.GetConfig().MenuSettingsCode(), data, 1);
        return Write_Data(cmd, port);
    }

    /// <summary>
    /// Writes the GPS settings as a single one-item packet.
    /// </summary>
    private static bool Write_Data(HandlerFactory factory, GpsConfig source, IDeviceLink port)
    {
        byte[] data = ProtocolEncoder.DispatchGpsSettings(factory.GetConfig().GpsSettingsCode(), source);
        byte[] cmd = PacketBuilder.BuildPayloadPacket(ConfigSection.GPSSettings, factory.GetConfig().GpsSettingsCode(), data, 1);
        return Write_Data(cmd, port);
    }

    /// <summary>
    /// Writes the signaling settings first. Only if that succeeds are MDC records and then digital
    /// red alerts written, each group only when its feature flag allows it. Any failed packet
    /// returns false at once, leaving later packets unsent.
    /// </summary>
    private static bool Write_Data(HandlerFactory factory, ItemRegistry source, IDeviceLink port)
    {
        byte[] data = ProtocolEncoder.DispatchSignalingSystem(factory.GetConfig().SignalingSystemCode(), source);
        byte[] cmd = PacketBuilder.BuildPayloadPacket(ConfigSection.SignalingSystem, factory.GetConfig().SignalingSystemCode(), data, 1);
        if (Write_Data(cmd, port))
        {
            if (factory.GetConfig().GetFeatures().HasMdc())
            {
                List<DeviceRecord> mdcs = source.GetPrimaryItems();
                foreach (var item in mdcs)
                {
                    data = ProtocolEncoder.DispatchMdcRecord(factory.GetConfig().MdcCode(), item);
                    cmd = PacketBuilder.BuildPayloadPacket(ConfigSection.MDC, factory.GetConfig().MdcCode(), data, 1);
                    if (!Write_Data(cmd, port))
                    {
                        return false;
                    }
                }
            }
            if (factory.GetConfig().GetFeatures().HasDigitalRedAlert())
            {
                List<byte> itemList = null;
                int count = 0;
                ConfigSection sysType = ConfigSection.DigitalRedAlert;
                byte sectionCode = factory.GetConfig().DigitalRedAlertCode();
                List<DigitalRedAlertItem> alerts = source.GetSecondaryItems();
                foreach (var item in alerts)
                {
                    data = ProtocolEncoder.DispatchDigitalRedAlert(sectionCode, item);
                    // In combine mode, encoded items are appended to itemList and flushed as one
                    // packet whose count is the number of items it holds. With 7 items and a batch
                    // size of 3, this sends packets of 3, 3 and 1, the last from the flush after
                    // the loop. Without combine mode, each item is its own packet.
                    if (GlobalSettings.CombinePackets)
                    {
                        //合并操作模式
                        if (itemList == null)
                        {
                            // The first item's bytes seed the list and later items are appended,
                            // so the packet data is the items back to back in order.
                            itemList = new List<byte>(data);
                        }
                        else
                        {
                            itemList.AddRange(data);
                        }
                        ++count;
                        if (count >= GlobalSettings.Timing.DigitalRedAlertBatch)
                        {
                            cmd = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, itemList.ToArray(), count);
                            if (!Write_Data(cmd, port))
                            {
                                return false;
                            }
                            itemList.Clear();
                            count = 0;
                        }
                    }
                    else
                    {
                        //顺序处理模式
                        cmd = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, data, 1);
                        if (!Write_Data(cmd, port))
                        {
                            return false;
                        }
                    }
                }
                //合并操作模式下的执行
                if (GlobalSettings.CombinePackets && count > 0)
                {
                    cmd = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, itemList.ToArray(), count);
                    if (!Write_Data(cmd, port))
                    {
                        return false;
                    }
                    itemList.Clear();
                    count = 0;
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Analog entries always go one per packet, while digital entries can be combined in batches of
    /// DigitalAddressBatch. Either group is skipped when its feature flag is off.
    /// </summary>
    private static bool Write_Data(HandlerFactory factory, AddressTable source, IDeviceLink port)
    {
        byte[] data;
        if (factory.GetConfig().GetFeatures().HasAnalogAddress())
        {
            List<CallIdentity> analogs = source.GetAnalogEntries();
            foreach (var item in analogs)
            {
                var datas = ProtocolEncoder.DispatchCallIdentity(factory.GetConfig().AnalogAddressCode(), item);
                data = PacketBuilder.BuildPayloadPacket(ConfigSection.AnalogAddress, factory.GetConfig().AnalogAddressCode(), datas, 1);
                if (!Write_Data(data, port))
                {
                    return false;
                }
            }
        }

        if (factory.GetConfig().GetFeatures().HasDigitalAddress())
        {
            List<byte> holder = null;
            int count = 0;
            ConfigSection sysType = ConfigSection.DigitalAddress;
            byte sectionCode = factory.GetConfig().DigitalAddressCode();
            List<CallIdentity> digitals = source.GetDigitalEntries();
            foreach (var aitem in digitals)
            {
                data = ProtocolEncoder.DispatchCallIdentity(sectionCode, aitem);
                if (GlobalSettings.CombinePackets)
                {
                    //合并操作模式
                    if (holder == null)
                    {
                        holder = new List<byte>(data);
                    }
                    else
                    {
                        holder.AddRange(data);
                    }
                    ++count;
                    // Reaching the batch size sends the collected entries and resets both the
                    // buffer and count, so the next entry starts a new packet.
                    if (count >= GlobalSettings.Timing.DigitalAddressBatch)
                    {
                        var datas = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, holder.ToArray(), count);
                        if (!Write_Data(datas, port))
                        {
                            return false;
                        }
                        holder.Clear();
                        count = 0;
                    }
                }
                else
                {
                    //顺序处理模式
                    data = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, data, 1);
                    if (!Write_Data(data, port))
                    {
                        return false;
                    }
                }
            }
            //合并操作模式下的执行
            if (GlobalSettings.CombinePackets && count > 0)
            {
                data = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, holder.ToArray(), count);
                if (!Write_Data(data, port))
                {
                    return false;
                }
                holder.Clear();
                count = 0;
            }
        }
        return true;
    }

    /// <summary>
    /// RX groups follow the same batch-and-flush pattern with RxGroupBatch, plus one flush for the
    /// leftover entries after the loop. An empty list sends nothing and returns true.
    /// </summary>
    private static bool Write_Data(HandlerFactory factory, GroupSink source, IDeviceLink port)
    {
        int count = 0;

        List<byte> holder = null;
        byte[] data;
        ConfigSection sysType = ConfigSection.RxGroup;
        byte sectionCode = factory.GetConfig().RxGroupCode();

        List<ConfigurationItem> Rxgroups = source.GetItems();
        foreach (var item in Rxgroups)
        {
            data = ProtocolEncoder.DispatchRxGroup(factory.GetConfig().RxGroupCode(), item);
            if (GlobalSettings.CombinePackets)
            {
                //合并操作模式
                if (holder == null)
                {
                    holder = new List<byte>(data);
                }
                else
                {
                    holder.AddRange(data);
                }
                ++count;
                if (count >= GlobalSettings.Timing.RxGroupBatch)
                {
                    byte[] datas = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, holder.ToArray(), count);
                    if (!Write_Data(datas, port))
                    {
                        return false;
                    }
                    holder.Clear();
                    count = 0;
                }
            }
            else
            {
                //顺序处理模式
                data = PacketBuilder.BuildPayloadPacket(ConfigSection.RxGroup, factory.GetConfig().RxGroupCode(), data, 1);
                if (!Write_Data(data, port))
                {
                    return false;
                }
            }
        }
        //合并操作模式下的执行
        if (GlobalSettings.CombinePackets && count > 0)
        {
            byte[] datas = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, holder.ToArray(), count);
            if (!Write_Data(datas, port))
            {
                return false;
            }
            holder.Clear();
            count = 0;
        }

        return true;
    }

    /// <summary>
    /// Writes the zones first, batched by ZoneBatch. It then walks the zones a second time to write
    /// their channels, batched by ChannelBatch.
    /// </summary>
    private static bool Write_Data(HandlerFactory factory, PointSink zones, IDeviceLink port)
    {
        byte[] data = null;
        int count = 0;

        List<byte> holder = null;
        byte[] datas;
        ConfigSection sysType = ConfigSection.Zone;
        byte sectionCode = factory.GetConfig().ZoneCode();
        foreach (ChannelBlock zone in zones)
        {
            data = ProtocolEncoder.DispatchChannelBlock(sectionCode, zone, factory);
            if (GlobalSettings.CombinePackets)
            {
                //合并操作模式
                if (holder == null)
                {
                    holder = new List<byte>(data);
                }
                else
                {
                    holder.AddRange(data);
                }
                ++count;
                if (count >= GlobalSettings.Timing.ZoneBatch)
                {
                    datas = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, holder.ToArray(), count);
                    if (!Write_Data(datas, port))
                    {
                        return false;
                    }
                    holder.Clear();
                    count = 0;
                }
            }
            else
            {
                //顺序处理模式
                datas = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, data, 1);
                if (!Write_Data(datas, port))
                {
                    return false;
                }
            }
        }
        //合并操作模式下的执行
        if (GlobalSettings.CombinePackets && count > 0)
        {
            datas = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, holder.ToArray(), count);
            if (!Write_Data(datas, port))
            {
                return false;
            }
            holder.Clear();
            count = 0;
        }

        Logger.Write(ControlNames.Lookup(1615112086), ConsoleColor.White);
        // When combining, holder is already empty after the zone flush, so this clear only resets
        // shared state before the channel pass.
        if (GlobalSettings.CombinePackets && holder != null)
        {
            holder.Clear();
            count = 0;
        }

        sysType = ConfigSection.Channel;
        sectionCode = factory.GetConfig().ChannelCode();
        // Channels are grouped per zone, because the leftover batch is flushed at the end of each
        // zone, so no channel packet mixes two zones. For zones with 5 and 2 channels and a
        // ChannelBatch of 4, the packets are 4, 1 and 2.
        foreach (ChannelBlock zone in zones)
        {
            foreach (ChannelEntry ch in zone.GetChannels())
            {
                data = ProtocolEncoder.DispatchChannel(sectionCode, ch);
                if (GlobalSettings.CombinePackets)
                {
                    //合并操作模式
                    if (holder == null)
                    {
                        holder = new List<byte>(data);
                    }
                    else
                    {
                        holder.AddRange(data);
                    }
                    ++count;
                    if (count >= GlobalSettings.Timing.ChannelBatch)
                    {
                        datas = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, holder.ToArray(), count);
                        if (!Write_Data(datas, port))
                        {
                            return false;
                        }
                        holder.Clear();
                        count = 0;
                    }
                }
                else
                {
                    //顺序处理模式
                    datas = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, data, 1);
                    if (!Write_Data(datas, port))
                    {
                        return false;
                    }
                }
            }
            //合并操作模式下的执行
            if (GlobalSettings.CombinePackets && count > 0)
            {
                datas = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, holder.ToArray(), count);
                if (!Write_Data(datas, port))
                {
                    return false;
                }
                holder.Clear();
                count = 0;
            }
        }
        return true;
    }

    /// <summary>
    /// Writes the scan settings as a single one-item packet.
    /// </summary>
    private static bool Write_Data(HandlerFactory factory, ScaleSink source, IDeviceLink port)
    {
        byte[] data = ProtocolEncoder.DispatchScanSettings(factory.GetConfig().ScanSettingsCode(), source);
        byte[] cmd = PacketBuilder.BuildPayloadPacket(ConfigSection.ScanSettings, factory.GetConfig().ScanSettingsCode(), data, 1);
        return Write_Data(cmd, port);
    }

    /// <summary>
    /// Scan lists are encoded one by one and batched by ScanBatch, with a final flush for the
    /// remainder.
    /// </summary>
    private static bool Write_Data(HandlerFactory factory, NameRegistry source, IDeviceLink port)
    {
        int count = 0;

        List<byte> holder = null;
        byte[] data;
        ConfigSection sysType = ConfigSection.Scan;
        byte sectionCode = factory.GetConfig().ScanCode();

        List<CounterBlock> scans = source.ToList();
        foreach (var item in scans)
        {
            data = ProtocolEncoder.DispatchScanList(sectionCode, item);
            if (GlobalSettings.CombinePackets)
            {
                //合并操作模式
                if (holder == null)
                {
                    holder = new List<byte>(data);
                }
                else
                {
                    holder.AddRange(data);
                }
                ++count;
                if (count >= GlobalSettings.Timing.ScanBatch)
                {
                    byte[] datas = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, holder.ToArray(), count);
                    if (!Write_Data(datas, port))
                    {
                        return false;
                    }
                    holder.Clear();
                    count = 0;
                }
            }
            else
            {
                //顺序处理模式
                data = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, data, 1);
                if (!Write_Data(data, port))
                {
                    return false;
                }
            }
        }
        //合并操作模式下的执行
        if (GlobalSettings.CombinePackets && count > 0)
        {
            byte[] datas = PacketBuilder.BuildPayloadPacket(sysType, sectionCode, holder.ToArray(), count);
            if (!Write_Data(datas, port))
            {
                return false;
            }
            holder.Clear();
            count = 0;
        }

        return true;
    }

    /// <summary>
    /// 写密码
    /// </summary>
    /// <param name="pwd"></param>
    /// <param name="port"></param>
    /// <returns></returns>
    private static bool Write_Data(string pwd, IDeviceLink port)
    {
        try
        {
            // The password is sent as a digest inside a Password payload packet, wrapped in a
            // write frame. After sending, 500 ms pass before one Ack byte is expected. Unlike the
            // other writes, no retry is attempted.
            byte[] data = ProtocolEncoder.ComputeMd5Digest(pwd);
            byte[] cmd = PacketBuilder.BuildPayloadPacket(ConfigSection.Password, 0x00, data, 1);
            byte[] newCmd = PacketBuilder.BuildFramedPacket(ProtocolCodes.WriteCommand(), cmd);
            if (SendCommand(port, newCmd, true))
            {
                Thread.Sleep(500);
                if (ReceiveAck(port))
                {
                    return true;
                }
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// 数据回写到对讲机
    /// </summary>
    /// <param name="data">数据集</param>
    /// <param name="port">串口</param>
    /// <returns>写入是否成功</returns>
    private static bool Write_Data(byte[] data, IDeviceLink port)
    {
        try
        {
            if (data != null)
            {
                // Each payload is wrapped in a write frame and encrypted, and at most two attempts
                // are made. The loop resends only when the send fails or the reply is Retry. Ack
                // ends with true, while 0 or Exit end with false at once, and a null payload gives
                // false.
                byte[] newData = PacketBuilder.BuildFramedPacket(ProtocolCodes.WriteCommand(), data);
                int writeCount = 0;
                while (writeCount < 2)
                {
                    if (SendCommand(port, newData, true))
                    {
                        int rs = ReceiveWriteReply(port);
                        if (rs != ProtocolCodes.Retry())
                        {
                            return rs == ProtocolCodes.Ack();
                        }
                    }
                    ++writeCount;
                }
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// 把数据写入对讲机
    /// </summary>
    /// <param name="parentForm">父对话框</param>
    /// <param name="factory">母程序</param>
    /// <param name="deviceConfig">本地连接数据</param>
    /// <param name="port">串口</param>
    /// <param name="Is_ModifyPwd">是否只更改密码</param>
    /// <param name="silent">为true时不显示完成提示</param>
    /// <returns></returns>
    public static bool UploadConfiguration(Form parentForm, HandlerFactory factory, DeviceConfig deviceConfig, IDeviceLink port, bool Is_ModifyPwd, bool silent)
    {
        // General settings are always written. When Is_ModifyPwd is true, the || skips every later
        // section, including the password packet, and Logger.Done receives true. Otherwise the
        // sections are written in the fixed order below, and the first failure logs Failed and
        // returns false without sending Exit.
        Logger.Write(ControlNames.Lookup(1615112029), ConsoleColor.White);
        if (Write_Data(factory, factory.GetConfig().GetDeviceSettings(), port))
        {
            Logger.Done(false);
        }
        else
        {
            Logger.Failed();
            return false;
        }
        Logger.Write(ControlNames.Lookup(1615112044), ConsoleColor.White);
        if (Is_ModifyPwd || Write_Data(factory, factory.GetConfig().GetModelHolder(), port))
        {
            Logger.Done(Is_ModifyPwd);
        }
        else
        {
            Logger.Failed();
            return false;
        }

        Logger.Write(ControlNames.Lookup(1615111997), ConsoleColor.White);
        if (Is_ModifyPwd || Write_Data(factory, factory.GetConfig().GetSlots(), port))
        {
            Logger.Done(Is_ModifyPwd);
        }
        else
        {
            Logger.Failed();
            return false;
        }
        // Menu settings are logged and attempted only for models whose feature flags include them.
        if (factory.GetConfig().GetFeatures().HasMenuSettings())
        {
            Logger.Write(ControlNames.Lookup(1615111418), ConsoleColor.White);
            if (Is_ModifyPwd || Write_Data(factory, factory.GetConfig().GetBitfield(), port))
            {
                Logger.Done(Is_ModifyPwd);
            }
            else
            {
                Logger.Failed();
                return false;
            }
        }
        //GPS
        Logger.Write(ControlNames.Lookup(1615111319), ConsoleColor.White);
        // The GPS title is logged for every model, but the write and its Done or Failed line
        // happen only when GPS is supported.
        if (factory.GetConfig().GetFeatures().HasGps())
        {
            if (Is_ModifyPwd || Write_Data(factory, factory.GetConfig().GetGpsConfig(), port))
            {
                Logger.Done(Is_ModifyPwd);
            }
            else
            {
                Logger.Failed();
                return false;
            }
        }

        Logger.Write(ControlNames.Lookup(1615111342), ConsoleColor.White);
        if (Is_ModifyPwd || Write_Data(factory, factory.GetConfig().GetItemRegistry(), port))
        {
            Logger.Done(Is_ModifyPwd);
        }
        else
        {
            Logger.Failed();
            return false;
        }

        Logger.Write(ControlNames.Lookup(1615111281), ConsoleColor.White);
        if (Is_ModifyPwd || Write_Data(factory, factory.GetConfig().GetAddressTable(), port))
        {
            Logger.Done(Is_ModifyPwd);
        }
        else
        {
            Logger.Failed();
            return false;
        }

        //RxGroup
        Logger.Write(ControlNames.Lookup(1615111172), ConsoleColor.White);
        if (Is_ModifyPwd || Write_Data(factory, factory.GetConfig().GetGroupSink(), port))
        {
            Logger.Done(Is_ModifyPwd);
        }
        else
        {
            Logger.Failed();
            return false;
        }

        //Zone
        Logger.Write(ControlNames.Lookup(1615111627), ConsoleColor.White);
        if (Is_ModifyPwd || Write_Data(factory, factory.GetConfig().GetPointSink(), port))
        {
            Logger.Done(Is_ModifyPwd);
        }
        else
        {
            Logger.Failed();
            return false;
        }

        //ScanList
        Logger.Write(ControlNames.Lookup(1615111576), ConsoleColor.White);
        if (Is_ModifyPwd || Write_Data(factory, factory.GetConfig().GetScaleSink(), port))
        {
            Logger.Done(Is_ModifyPwd);
        }
        else
        {
            Logger.Failed();
            return false;
        }

        //Scan
        Logger.Write(ControlNames.Lookup(1615111605), ConsoleColor.White);
        if (Is_ModifyPwd || Write_Data(factory, factory.GetConfig().GetNameRegistry(), port))
        {
            Logger.Done(Is_ModifyPwd);
        }
        else
        {
            Logger.Failed();
            return false;
        }

        Logger.Write(ControlNames.Lookup(1615111490), ConsoleColor.White);

        // The password comes from the device settings and is written as a digest by
        // Write_Data(string).
        if (Is_ModifyPwd || Write_Data(factory.GetConfig().GetDeviceSettings().GetPassword(), port))
        {
            Logger.Write(string.Format(ControlNames.Lookup(1615111527), factory.GetConfig().GetDeviceSettings().GetPassword()), ConsoleColor.White);
            Logger.Done(Is_ModifyPwd);
        }
        else
        {
            Logger.Failed();
            return false;
        }
        // After all sections, the Finished byte closes the session, and only then is the
        // completion message shown, unless silent is set. If that send fails, the result is false
        // and no message is shown.
        if (SendPAPFinished(port))
        {
            Logger.Complete();
            if (!silent)
            {
                MessageBoxHelper.Show(parentForm, TextResources.Get(5632));
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// 对比功能
    /// </summary>
    /// <param name="current">当前程序版本号</param>
    /// <param name="other">对比程序版本号</param>
    /// <param name="error">错误提示</param>
    /// <returns>ture匹配 false 不匹配</returns>
    public static bool CompareFunctionCodes(FunctionCode current, FunctionCode other, out string error)
    {
        // A null on either side is replaced by OptionRegistry.FirstOption.
        error = string.Empty;
        if (current == null)
        {
            current = OptionRegistry.FirstOption;
        }
        if (other == null)
        {
            other = OptionRegistry.FirstOption;
        }

        byte[] c1 = Encoding.ASCII.GetBytes(current.Code);
        byte[] c2 = Encoding.ASCII.GetBytes(other.Code);
        // Only the first ASCII byte of each Code is compared, and it is treated as a set of bits.
        int code1 = c1[0];
        int code2 = c2[0];
        if (code1 == code2)
        {
            return true;
        }
        // Denoise and then BT are checked before the bit test. So a current code that has one of
        // these features, compared with another that lacks it, fails with that feature's message
        // even when the bits would match.
        if (current.DenoiseFunction && !other.DenoiseFunction)
        {
            error = string.Format(TextResources.Get(5694), TextResources.Get(1883));
            return false;
        }
        if (current.BTFunction && !other.BTFunction)
        {
            error = string.Format(TextResources.Get(5694), TextResources.Get(1884));
            return false;
        }
        // Succeeds when every bit of code2 is also set in code1. For 0x37 and 0x31, 0x37 & 0x31 =
        // 0x31, so they match. For 0x31 and 0x37 the result is 0x31, not 0x37, so they do not.
        if ((code1 & code2) == code2)
        {
            return true;
        }
        // The error message places the list from GetMissingFunctions between two text resources.
        error = string.Format(ControlNames.Lookup(1615111435), TextResources.Get(5686), GetMissingFunctions(current, other), TextResources.Get(5687));
        return false;
    }

    /// <summary>
    /// 得到不支持的功能
    /// </summary>
    /// <param name="current">当前程序版本</param>
    /// <param name="other">比较程序版本</param>
    /// <returns>返回错误信息</returns>
    private static string GetMissingFunctions(FunctionCode current, FunctionCode other)
    {
        // Lists each feature that other has and current lacks, each followed by a looked-up
        // separator. TrimEnd then removes trailing '、' characters, and if neither flag applies the
        // result is empty.
        string error = string.Empty;
        if (other.DenoiseFunction)
        {
            if (!current.DenoiseFunction)
            {
                error += TextResources.Get(1883) + ControlNames.Lookup(1615111473);
            }
        }
        if (other.BTFunction)
        {
            if (!current.BTFunction)
            {
                error += TextResources.Get(1884) + ControlNames.Lookup(1615111473);
            }
        }
        error = error.TrimEnd('、');
        return error;
    }

    /// <summary>
    /// Sends the total length as a 4-byte encrypted header, then the data in encrypted blocks of at
    /// most 256 bytes, each prefixed by its 16-bit length and each needing an Ack. For 600 bytes
    /// the blocks are 256, 256 and 88, reporting 42, 85 and 100. A missing Ack returns false
    /// without closing the session.
    /// </summary>
    internal static bool UploadBlocks(Form parentForm, byte[] data, IDeviceLink port, BackgroundWorker backgroundWorker)
    {
        byte[] cmd = new byte[4];
        byte[] length = ByteConverter.GetBytes(data.Length);
        length.CopyTo(cmd, 0);
        if (SendCommand(port, cmd, true) && ReceiveAck(port))
        {
            int index = 0;
            while (index < data.Length)
            {
                int blockSize;
                int dLength = data.Length - index;

                if (dLength < 256)
                {
                    blockSize = dLength;
                }
                else
                {
                    blockSize = 256;
                }
                // The two-byte prefix is the block size cast to short, which always fits because
                // blocks are capped at 256.
                cmd = new byte[blockSize + 2];
                length = ByteConverter.GetBytes((short)blockSize);
                length.CopyTo(cmd, 0);
                Array.Copy(data, index, cmd, 2, blockSize);

                if (SendCommand(port, cmd, true) && ReceiveAck(port))
                {
                    index += blockSize;
                    // Integer division truncates the percentage, so 512 of 600 bytes reports 85.
                    backgroundWorker.ReportProgress(index * 100 / data.Length);
                }
                else
                {
                    return false;
                }
            }
            // After the last block, Finished is sent and the completion message is shown, whatever
            // that send returns.
            SendPAPFinished(port);
            MessageBoxHelper.Show(parentForm, TextResources.Get(5632));
            return true;
        }
        return false;
    }

    /// <summary>
    /// Streams one data array after a 4-byte length header, in encrypted blocks of up to 1008
    /// bytes. Progress is scaled to a transfer of TotalLength bytes, of which SendLength were
    /// already sent by earlier calls.
    /// </summary>
    internal static bool SendFirmwareChunks(byte[] data, int CmdFieldType, IDeviceLink port, BackgroundWorker backgroundWorker, long SendLength, long TotalLength, bool sendhead)
    {
        bool firstBlock = true;
        int ackRounds;
        // ackRounds sets how long the first block waits for Ack: 8 rounds when sendhead is set,
        // otherwise 30 for each whole 4096 bytes, divided by 1000 and rounded up. For 200,000
        // bytes this gives 48 * 30 = 1440, hence 2 rounds. Under 4096 bytes gives weight 0, hence
        // 1 round.
        int weight = data.Length / 4096 * 30;
        if (sendhead)
        {
            ackRounds = 8;
        }
        else if (weight == 0)
        {
            ackRounds = 1;
        }
        else
        {
            ackRounds = weight / 1000;
            if (weight % 1000 != 0)
            {
                ackRounds++;
            }
        }
        byte[] cmd = new byte[4];
        byte[] length = ByteConverter.GetBytes(data.Length);
        length.CopyTo(cmd, 0);
        // Flag keeps the result of the header send, so the check after the loop runs only when the
        // header actually went out.
        bool Flag = SendCommand(port, cmd, true);
        if (Flag && ReceiveAck(port))
        {
            int Position = 0;
            while (Position < data.Length)
            {
                bool RespondValue = false;
                int blockSize;
                if (data.Length - Position < 1008)
                {
                    blockSize = data.Length - Position;
                }
                else
                {
                    blockSize = 1008;
                }
                cmd = new byte[blockSize + 2];
                length = ByteConverter.GetBytes((short)blockSize);
                length.CopyTo(cmd, 0);
                Array.Copy(data, Position, cmd, 2, blockSize);
                Flag = SendCommand(port, cmd, true);
                if (Flag)
                {
                    // Only the first block uses the long wait in Get_EnterPAPAck; later blocks
                    // expect one Ack byte from ReceiveAck.
                    if (firstBlock)
                    {
                        firstBlock = false;
                        // The value 255 lies outside the 0 to 100 range of the percentages
                        // reported below, and it travels with the status text.
                        backgroundWorker.ReportProgress(255, ControlNames.Lookup(1615110590));
                        RespondValue = Get_EnterPAPAck(port, ackRounds, backgroundWorker);
                    }
                    else
                    {
                        RespondValue = ReceiveAck(port);
                    }
                }
                backgroundWorker.ReportProgress(255, ControlNames.Lookup(1615111464));
                if (RespondValue)
                {
                    Position += blockSize;
                    int ProgressBarValue;
                    // When SendLength equals TotalLength, the percentage covers this array alone;
                    // otherwise the share sent earlier is added. For TotalLength 10000, SendLength
                    // 4000 and Position 1008, the report is 10 + 40 = 50.
                    if (SendLength == TotalLength)
                    {
                        ProgressBarValue = (int)(100L * Position / TotalLength);
                    }
                    else
                    {
                        ProgressBarValue = (int)(100L * Position / TotalLength + 100L * SendLength / TotalLength);
                    }
                    backgroundWorker.ReportProgress(ProgressBarValue, ControlNames.Lookup(1615111464));
                }
                else
                {
                    // A block without an Ack closes the session with Finished and returns false.
                    SendPAPFinished(port);
                    return false;
                }
            }
            int finalValue;
            if (SendLength == TotalLength)
            {
                finalValue = 100;
            }
            else
            {
                // For example, 3000 bytes sent after 4000 of 10000 give a final report of 70.
                finalValue = (int)(100L * (data.Length + SendLength) / TotalLength);
            }
            backgroundWorker.ReportProgress(finalValue, ControlNames.Lookup(1615111464));
            return true;
        }
        // If the header was sent but not acknowledged, one more byte is read. An Exit byte is
        // answered with Finished, and the result is false in every case.
        if (Flag && Get_OutPAPAck(port))
        {
            SendPAPFinished(port);
            return false;
        }
        return false;
    }

    #endregion

    #endregion
}
