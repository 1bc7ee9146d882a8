/*
 * Wraps another stream and XORs each byte, on both write and read, with a mask built from key and
 * the byte's position in the inner stream. XOR with the same mask undoes itself, so bytes written
 * at a position come back unchanged when read from that same position. Position, Seek, Length and
 * SetLength pass straight through to the inner stream.
 */
using System;
using System.IO;

internal sealed class XorStream : Stream
{
    private readonly int key;

    public XorStream(Stream innerStream, int key)
    {
        InnerStream = innerStream;
        this.key = key;
    }

    public Stream InnerStream { get; private set; }

    public override bool CanRead
    {
        get { return InnerStream.CanRead; }
    }

    public override bool CanSeek
    {
        get { return InnerStream.CanSeek; }
    }

    public override bool CanWrite
    {
        get { return InnerStream.CanWrite; }
    }

    public override void Flush()
    {
        InnerStream.Flush();
    }

    public override long Length
    {
        get { return InnerStream.Length; }
    }

    public override long Position
    {
        get { return InnerStream.Position; }
        set { InnerStream.Position = value; }
    }

    private byte Transform(byte value, long position)
    {
        // The mask is the low byte of key ORed with the position. Key 0x10 at position 3 gives
        // 0x13, so 0x41 is stored as 0x52.
        byte mask = (byte)((uint)key | position);
        return (byte)(value ^ mask);
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        // Works on a copy so the caller's buffer is left untouched. Positions are counted from the
        // inner stream's Position before the write.
        byte[] transformed = new byte[count];
        Buffer.BlockCopy(buffer, offset, transformed, 0, count);
        long start = Position;
        for (int i = 0; i < count; i++)
        {
            transformed[i] = Transform(transformed[i], start + i);
        }
        InnerStream.Write(transformed, 0, count);
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        // Maps only the bytes the inner stream actually returned, using the position from before
        // the read.
        long start = Position;
        byte[] raw = new byte[count];
        int read = InnerStream.Read(raw, 0, count);
        for (int i = 0; i < read; i++)
        {
            buffer[i + offset] = Transform(raw[i], start + i);
        }
        return read;
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
        return InnerStream.Seek(offset, origin);
    }

    public override void SetLength(long value)
    {
        InnerStream.SetLength(value);
    }
}
