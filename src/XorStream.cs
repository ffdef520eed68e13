/*
 * Wraps another stream and passes every byte read or written through Transform, which XORs it with
 * a mask built from the key and the byte's absolute position; other members forward to the inner
 * stream. XOR with the same mask undoes itself, so reading back at the same positions with the
 * same key restores what was written. Both Read and Write take positions from the inner stream's
 * Position, so the inner stream must support it.
 */
using System;
using System.IO;

internal sealed class XorStream : Stream
{
    private readonly int key;

    private Stream innerStream;

    public XorStream(Stream stream, int key)
    {
        SetInnerStream(stream);
        this.key = key;
    }

    public Stream GetInnerStream()
    {
        return innerStream;
    }

    private void SetInnerStream(Stream stream)
    {
        innerStream = stream;
    }

    public override bool CanRead
    {
        get
        {
            return GetInnerStream().CanRead;
        }
    }

    public override bool CanSeek
    {
        get
        {
            return GetInnerStream().CanSeek;
        }
    }

    public override bool CanWrite
    {
        get
        {
            return GetInnerStream().CanWrite;
        }
    }

    public override void Flush()
    {
        GetInnerStream().Flush();
    }

    public override long Length
    {
        get
        {
            return GetInnerStream().Length;
        }
    }

    public override long Position
    {
        get
        {
            return GetInnerStream().Position;
        }
        set
        {
            GetInnerStream().Position = value;
        }
    }

    private byte Transform(byte value, long position)
    {
        // The mask is the low byte of the key ORed with the position: key 0x10 at position 3 gives
        // 0x13, turning 0x41 into 0x52. The uint cast keeps a negative key from sign-extending.
        byte mask = (byte)((long)(uint)key | position);
        return (byte)(value ^ mask);
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        // Transforms a copy so the caller's buffer is left unchanged. Position is read before the
        // inner Write advances it.
        byte[] array = new byte[count];
        Buffer.BlockCopy(buffer, offset, array, 0, count);
        long position = Position;
        for (int i = 0; i < count; i++)
        {
            array[i] = Transform(array[i], position + i);
        }
        GetInnerStream().Write(array, 0, count);
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        // Position is captured before the inner Read moves it. Only the bytes actually read are
        // written into the caller's buffer.
        long position = Position;
        byte[] array = new byte[count];
        int bytesRead = GetInnerStream().Read(array, 0, count);
        for (int i = 0; i < bytesRead; i++)
        {
            buffer[i + offset] = Transform(array[i], position + i);
        }
        return bytesRead;
    }

    /// <summary>
    /// Seeking needs no adjustment because each mask is recomputed from the absolute position.
    /// </summary>
    public override long Seek(long offset, SeekOrigin origin)
    {
        return GetInnerStream().Seek(offset, origin);
    }

    public override void SetLength(long value)
    {
        GetInnerStream().SetLength(value);
    }
}
