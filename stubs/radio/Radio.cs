// Stand-in for the radio: plays the radio's side of DeviceLink's serial protocol on one end of a pseudo-terminal pair.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Text;
using JALBETIX.Cryptography;

/// <summary>
/// The radio on the other end of the cable. It answers the enter commands with Ack, a header read
/// with its model code, address pair and version, a device-ID read with a blank (all-zero) ID, and
/// a read request with the sections it holds, one frame per Ack, then Finished. It keeps what a
/// write sends, per section, and takes a written password as its new key. Frames travel encrypted
/// with the key (the MD5 of the password); a message it cannot decrypt gets no answer, as from a
/// radio with another password. Single bytes travel plain.
/// </summary>
internal sealed class Radio
{
    /// <summary>Silence that ends one message from the host, in milliseconds.</summary>
    private const int MessageGap = 50;

    private readonly AESsvr aes = new AESsvr();
    private readonly byte[] header = new byte[16];
    private readonly byte[] readWriteCommand;
    private readonly byte[] programmingCommand;

    /// <summary>The frames written per section, in the order the sections were first written.</summary>
    private readonly List<KeyValuePair<byte, List<byte[]>>> sections = new List<KeyValuePair<byte, List<byte[]>>>();

    /// <summary>Sections written since the last enter command; their old frames are replaced.</summary>
    private readonly HashSet<byte> written = new HashSet<byte>();

    /// <summary>Frames still to send in a read transfer; null when none is running.</summary>
    private Queue<byte[]> reading;

    private SerialPort port;

    public Radio(string modelCode, int first, int second, Version version, string password)
    {
        Encoding.ASCII.GetBytes(modelCode).CopyTo(header, 0);
        ByteConverter.GetBytes(first, 2).CopyTo(header, 8);
        ByteConverter.GetBytes(second, 2).CopyTo(header, 10);
        header[12] = (byte)version.Major;
        header[13] = (byte)version.Minor;
        header[14] = (byte)version.Build;
        header[15] = (byte)version.Revision;
        readWriteCommand = Encoding.ASCII.GetBytes(ControlNames.Lookup(1615110640));
        programmingCommand = Encoding.ASCII.GetBytes(ControlNames.Lookup(1615110632));
        using (MD5 md5 = MD5.Create())
        {
            // The program's IV: the MD5 of its IV token (DeviceLink's static constructor).
            aes.IV = md5.ComputeHash(Encoding.ASCII.GetBytes(ControlNames.Lookup(1615110611)));
            aes.Key = md5.ComputeHash(Encoding.ASCII.GetBytes(password));
        }
    }

    /// <summary>Usage: Radio.exe PORT MODELCODE FIRST SECOND VERSION PASSWORD (FIRST, SECOND in hex).</summary>
    private static int Main(string[] args)
    {
        if (args.Length != 6)
        {
            Console.Error.WriteLine("usage: Radio.exe PORT MODELCODE FIRST SECOND VERSION PASSWORD  (FIRST, SECOND in hex, VERSION a.b.c.d)");
            return 2;
        }
        Radio radio = new Radio(args[1], Convert.ToInt32(args[2], 16), Convert.ToInt32(args[3], 16), Version.Parse(args[4]), args[5]);
        radio.Run(args[0]);
        return 0;
    }

    /// <summary>Opens the port and answers the host until the process is stopped.</summary>
    public void Run(string portName)
    {
        port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
        port.Open();
        Console.WriteLine("ready");
        while (true)
        {
            Handle(ReadMessage());
        }
    }

    /// <summary>Reads one message: the bytes up to a silence of MessageGap.</summary>
    private byte[] ReadMessage()
    {
        List<byte> message = new List<byte>();
        byte[] buffer = new byte[4096];
        port.ReadTimeout = SerialPort.InfiniteTimeout;
        while (true)
        {
            int count;
            try
            {
                count = port.Read(buffer, 0, buffer.Length);
            }
            catch (TimeoutException)
            {
                return message.ToArray();
            }
            for (int i = 0; i < count; i++)
            {
                message.Add(buffer[i]);
            }
            port.ReadTimeout = MessageGap;
        }
    }

    /// <summary>
    /// Encrypted frames are whole AES blocks, so the bytes before them are single codes (the host
    /// may send one just before the next session's first frame).
    /// </summary>
    private void Handle(byte[] message)
    {
        int codes = message.Length % 16;
        for (int i = 0; i < codes; i++)
        {
            HandleCode(message[i]);
        }
        if (message.Length == codes)
        {
            return;
        }
        byte[] encrypted = new byte[message.Length - codes];
        Array.Copy(message, codes, encrypted, 0, encrypted.Length);
        byte[] plain = aes.Decrypt(encrypted);
        if (plain == null)
        {
            Console.WriteLine("{0} bytes not decrypted: no answer", encrypted.Length);
            return;
        }
        if (Same(plain, readWriteCommand) || Same(plain, programmingCommand))
        {
            Console.WriteLine("enter");
            written.Clear();
            reading = null;
            SendCode(ProtocolCodes.Ack());
            return;
        }
        // Host frame: [start][code][length, 2 bytes][data][unused][end].
        if (plain.Length < 6 || plain[0] != ProtocolCodes.GetStartByte() || plain[plain.Length - 1] != ProtocolCodes.GetEndByte())
        {
            Console.WriteLine("{0} bytes not understood: no answer", plain.Length);
            return;
        }
        int length = ByteConverter.ToUInt16(plain, 2);
        byte[] data = new byte[length];
        Array.Copy(plain, 4, data, 0, length);
        if (plain[1] == ProtocolCodes.ReadCommand())
        {
            Read(data);
        }
        else if (plain[1] == ProtocolCodes.WriteCommand())
        {
            Write(data);
        }
    }

    /// <summary>A read frame with no data starts the transfer of the held sections; else data[0] names what to read.</summary>
    private void Read(byte[] data)
    {
        if (data.Length == 0)
        {
            Console.WriteLine("read transfer");
            reading = new Queue<byte[]>();
            foreach (KeyValuePair<byte, List<byte[]>> section in sections)
            {
                section.Value.ForEach(reading.Enqueue);
            }
            SendNext();
        }
        else if (data[0] == (byte)ConfigSection.DeviceInfo)
        {
            Console.WriteLine("read header");
            SendFrame(Payload(ConfigSection.DeviceInfo, header));
        }
        else if (data[0] == (byte)ConfigSection.IdentityInfo)
        {
            Console.WriteLine("read device ID");
            SendFrame(Payload(ConfigSection.IdentityInfo, new byte[16]));
        }
    }

    /// <summary>Keeps a written section frame; the password section becomes the radio's key.</summary>
    private void Write(byte[] payload)
    {
        byte section = payload[0];
        Console.WriteLine("write section {0}, {1} bytes", section, payload.Length);
        if (section == (byte)ConfigSection.Password)
        {
            byte[] key = new byte[16];
            Array.Copy(payload, 4, key, 0, 16);
            aes.Key = key;
        }
        else
        {
            if (written.Add(section))
            {
                sections.RemoveAll(s => s.Key == section);
                sections.Add(new KeyValuePair<byte, List<byte[]>>(section, new List<byte[]>()));
            }
            sections.Find(s => s.Key == section).Value.Add(payload);
        }
        SendCode(ProtocolCodes.Ack());
    }

    private void HandleCode(byte code)
    {
        if (code == ProtocolCodes.Ack() && reading != null)
        {
            SendNext();
        }
        else if (code == ProtocolCodes.Exit() || code == ProtocolCodes.Finished())
        {
            Console.WriteLine(code == ProtocolCodes.Exit() ? "exit" : "finished");
            reading = null;
        }
    }

    private void SendNext()
    {
        if (reading.Count > 0)
        {
            SendFrame(reading.Dequeue());
        }
        else
        {
            reading = null;
            SendCode(ProtocolCodes.Finished());
        }
    }

    /// <summary>A section payload of one item, as the program builds its own.</summary>
    private static byte[] Payload(ConfigSection section, byte[] content)
    {
        return PacketBuilder.BuildPayloadPacket(section, 0, content, 1);
    }

    /// <summary>Sends the payload framed as ParseConfigFrame reads it, encrypted.</summary>
    private void SendFrame(byte[] payload)
    {
        byte[] sent = aes.Encrypt(PacketBuilder.BuildFramedPacket(ProtocolCodes.FrameType(), payload));
        port.Write(sent, 0, sent.Length);
    }

    private void SendCode(byte code)
    {
        port.Write(new byte[] { code }, 0, 1);
    }

    private static bool Same(byte[] a, byte[] b)
    {
        if (a.Length != b.Length)
        {
            return false;
        }
        for (int i = 0; i < a.Length; i++)
        {
            if (a[i] != b[i])
            {
                return false;
            }
        }
        return true;
    }
}
