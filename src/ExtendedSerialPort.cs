/*
 * Wraps a serial port as a device link. Connect opens the port and fixes the polling interval, and
 * Receive waits by polling BytesToRead before reading. Send and SendText write data and turn any
 * failure into false. WaitOneTime is set only in Connect and drives every wait and retry count, so
 * Connect must run before Receive.
 */
using System;
using System.IO.Ports;
using System.Threading;
using JALBETIX.DP104.Properties;

/// <summary>
/// 无线通讯串口
/// </summary>
public sealed class ExtendedSerialPort : SerialPort, IDeviceLink
{
    /// <summary>
    /// 指示正在通讯
    /// </summary>
    public new bool Open()
    {
        // Only reports whether the port is open; it hides SerialPort.Open and opens nothing, since
        // opening happens in Connect.
        return IsOpen;
    }

    /// <summary>通讯间隔时间单位（ms）</summary>
    private int WaitOneTime;

    /// <summary>
    /// 打开无线通讯端口
    /// </summary>
    bool IDeviceLink.Connect()
    {
        try
        {
            if (Settings.Default.Compatible)
            {
                WaitOneTime = 10; // 兼容接收
            }
            else
            {
                // Roughly the time for five 10-bit characters: at 9600 baud, 5000 / 960 = 5.2,
                // rounded up to 6 ms; at 115200 baud it rounds up to 1 ms.
                WaitOneTime = (int)Math.Ceiling(5000.0 / (BaudRate / 10.0));
            }
            base.Open();
            return true;
        }
        catch
        {
            // Any exception from setup or opening is reported as false instead of propagating.
            return false;
        }
    }

    /// <summary>
    /// 关闭无线通讯端口
    /// </summary>
    /// <returns>是否成功关闭</returns>
    bool IDeviceLink.Close()
    {
        try
        {
            Close();
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// 从无线设备读入数据
    /// </summary>
    /// <param name="sync">是否同步等待，若是，设备有可能花在这个过程中的时间比ReadTimeOut还长</param>
    /// <returns>是否成功读入</returns>
    bool IDeviceLink.Receive(out byte[] rps_bytes, int rps_len, bool sync)
    {
        int len = 0;
        int len_rest = 0;

        // With no expected length, whatever arrives is read once the byte count stops growing.
        if (rps_len <= 0)// 参数1 < 1
        {
            if (RecvDelay(1, sync)) // 至少收到1B
            {
                while (true)
                {
                    len = len_rest;

                    Thread.Sleep(WaitOneTime);

                    len_rest = BytesToRead;

                    // Stops when a poll finds no new bytes: with 3 bytes waiting, the first pass
                    // compares 3 to 0 and continues, the second finds 3 again and stops, so at
                    // least two sleeps occur.
                    if (len_rest <= len) break;
                }
                len = len_rest;
            } // else  len == 0
        }
        else 
        {
            // 等待收足参数1指定长度的数据
            if (RecvDelay(rps_len, sync))
            {
                // Only the requested count is read; extra bytes stay buffered for the next call.
                len = rps_len;
            }
            else
            {
                len = 0;
            }
        }
        // 读入数据
        if (len > 0)
        {
            rps_bytes = new byte[len];
            len_rest = Read(rps_bytes, 0, len);
            return len_rest == len;
        }
        else
        {
            // Nothing usable arrived in time, so the out array is null and the call fails.
            rps_bytes = null;
            return false;
        }
    }

    /// <summary>
    /// 延迟等待数据传输
    /// </summary>
    /// <param name="len">数据传输完毕需要的数据个数</param>
    /// <param name="syn">是否同步=>为真时延长接收等待</param>
    /// <returns>是否在超时前收足数据</returns>
    private bool RecvDelay(int len, bool syn)
    {
        int i;
        int numReTry;
        
        if (ReadTimeout == InfiniteTimeout)
        {
            // An infinite read timeout waits until the data has arrived.
            numReTry = int.MaxValue;
        }
        else if (Settings.Default.Compatible || syn)
        {
            // Retries are counted in WaitOneTime steps: ReadTimeout 2000 with 6 ms gives 333
            // tries, about 2 s, and tripling gives 1000.
            numReTry = ReadTimeout * 3 / WaitOneTime;
        }
        else
        {
            numReTry = ReadTimeout / WaitOneTime;
        }
        i = 0;
        // Returns at once without sleeping when enough bytes are already buffered.
        while (BytesToRead < len)
        {
            i++;
            if (i > numReTry)
            {
                return false;
            }
            Thread.Sleep(WaitOneTime);
        }
        return true;
    }

    /// <summary>
    /// 通过无线通讯端口发送数据
    /// </summary>
    /// <param name="data">要发送的数据</param>
    /// <returns>数据是否成功发送</returns>
    bool IDeviceLink.Send(byte[] data)
    {
        if (!IsOpen) return false;

        if (data == null || data.Length == 0) return false;

        try
        {
            if (Settings.Default.Compatible)
            {
                // Compatible mode adds a fixed 25 ms pause before every write.
                Thread.Sleep(25); // 发码停顿时间
            }
            Write(data, 0, data.Length);
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// 通过无线通讯端口发送数据
    /// </summary>
    /// <param name="data">要发送的数据</param>
    /// <returns>数据是否成功发送</returns>
    bool IDeviceLink.SendText(string data)
    {
        if (!IsOpen) return false;

        if (data == null || data.Length == 0) return false;

        try
        {
            Write(data);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// 清空缓冲区
    /// </summary>
    void IDeviceLink.ClearBuffer()
    {
        // Only received data is discarded; pending output is untouched.
        DiscardInBuffer();
    }
}
