/*
 * Provides a seekable in-memory byte stream over a byte array, with little-endian Int32 reads and
 * a skip helper. The fields origin, position, length and capacity are all absolute indexes into
 * data. The public Length, Position and Capacity subtract origin, so a buffer built over a slice
 * sees its offset as zero. Writes past length extend it and zero-fill any gap, and the array grows
 * only when expandable is set. After Close or Dispose, most members throw.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

internal sealed class ByteBuffer : IDisposable
{
    private byte[] data;
    /// <summary>
    /// Absolute index in data where this buffer's view starts. It is zero unless the buffer was
    /// built over a slice.
    /// </summary>
    private int origin;
    private int position;
    /// <summary>
    /// Absolute end of the valid data, counted from index 0 of data and not from origin.
    /// </summary>
    private int length;
    private int capacity;
    /// <summary>
    /// Set only by the capacity constructors. Wrapped caller arrays are never reallocated, so
    /// growing past their capacity fails in the Capacity setter.
    /// </summary>
    private bool expandable;
    private bool writable;
    /// <summary>
    /// Controls whether GetBuffer may hand out the backing array.
    /// </summary>
    private bool exposable;
    private bool isOpen;
    private bool disposed;

    public ByteBuffer() : this(0)
    {
    }

    public ByteBuffer(int capacity)
    {
        if (capacity < 0)
        {
            throw new ArgumentOutOfRangeException("capacity", "capacity must be non-negative");
        }
        this.data = new byte[capacity];
        this.capacity = capacity;

        expandable = true;
        writable = true;
        exposable = true;
        origin = 0;
        isOpen = true;
    }

    public ByteBuffer(byte[] buffer) : this(buffer, true)
    {
    }

    public ByteBuffer(byte[] buffer, bool writable)
    {
        if (buffer == null)
        {
            throw new ArgumentNullException("buffer", "Buffer cannot be null");
        }
        this.data = buffer;
        // Wrapping a whole array makes all of its bytes readable as existing data: length equals
        // buffer.Length and position starts at 0.
        length = capacity = buffer.Length;
        this.writable = writable;
        exposable = false;
        origin = 0;
        isOpen = true;
    }

    public ByteBuffer(byte[] buffer, int offset, int length) : this(buffer, offset, length, true, false)
    {
    }


    public ByteBuffer(byte[] buffer, int offset, int length, bool writable) : this(buffer, offset, length, writable, false)
    {
    }

    public ByteBuffer(byte[] buffer, int offset, int length, bool writable, bool publicVisible)
    {
        if (buffer == null)
        {
            throw new ArgumentNullException("buffer", "Buffer can't be null");
        }

        if (offset < 0)
        {
            throw new ArgumentOutOfRangeException("offset", "Offset must be non-negative");
        }

        if (length < 0)
        {
            throw new ArgumentOutOfRangeException("length", "Length must be non-negative");
        }

        // Checks offset + length against buffer.Length by subtraction.
        if (buffer.Length - offset < length)
        {
            throw new ArgumentException("Invalid buffer");
        }

        this.data = buffer;
        this.origin = this.position = offset;
        // Stores the end as an absolute index. For example, offset 10 and length 5 give origin and
        // position 10 and length and capacity 15, so Length reports 5.
        this.length = this.capacity = offset + length;
        this.writable = writable;
        exposable = publicVisible;
        expandable = false;
        isOpen = true;
    }

    public bool CanRead
    {
        get
        {
            return isOpen;
        }
    }

    public bool CanSeek
    {
        get
        {
            return isOpen;
        }
    }

    public bool CanWrite
    {
        get
        {
            return writable;
        }
    }

    public void Close()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public void Dispose()
    {
        Close();
    }

    /// <summary>
    /// The disposed flag turns repeated calls into no-ops. Closing also clears writable and
    /// expandable, so CanWrite becomes false.
    /// </summary>
    protected void Dispose(bool disposing)
    {
        if (!disposed)
        {
            if(disposing)
            {
                isOpen = false;
                writable = false;
                expandable = false;
            }
            disposed = true;
        }
    }

    /// <summary>
    /// Grows data when value, an absolute index, exceeds capacity. The new size is at least 256
    /// bytes and at least double the old capacity: capacity 300 with value 301 gives 600, and
    /// capacity 0 with value 10 gives 256. Returns true only when a new array was allocated, which
    /// lets callers skip zero-filling because a fresh array is already zeroed.
    /// </summary>
    private bool EnsureCapacity(int value)
    {
        if (value < 0)
        {
            throw new IOException("beforepos");
        }

        if (value > this.capacity)
        {
            int newCapacity = value;
            if (newCapacity < 256)
            {
                newCapacity = 256;
            }
            if (newCapacity < this.capacity * 2)
            {
                newCapacity = this.capacity * 2;
            }
            this.Capacity = newCapacity;
            return true;
        }
        return false;
    }

    public void Flush()
    {
    }

    public byte[] GetBuffer()
    {
        if (!exposable)
        {
            throw new UnauthorizedAccessException(StringResources.DecodeString(-2144495001));
        }
        return data;
    }

    /// <summary>
    /// Returns data regardless of exposable. Together with GetSegment, a caller can find the valid
    /// range from origin to length.
    /// </summary>
    internal byte[] GetRawBuffer()
    {
        return data;
    }

    internal void GetSegment(out int offset, out int length)
    {
        if (!isOpen)
        {
            throw new Exception("256");
        }
        offset = this.origin;
        length = this.length;
    }

    internal int GetPosition()
    {
        if (!isOpen)
        {
            throw new Exception("256");
        }

        return this.position;
    }

    internal int ReadInt32()
    {
        if (!isOpen)
        {
            throw new Exception("256");
        }
        int upper;
        // Advances position by 4 before the bounds check. If fewer than four bytes remain,
        // position is moved to length before the exception is thrown.
        position = upper = position + 4;
        if (upper > this.length)
        {
            position = length;
            throw new Exception("357");
        }
        // Assembles the four bytes in little-endian order: bytes 01 02 03 04 give 0x04030201.
        return data[upper - 4] | (data[upper - 3] << 8) | (data[upper - 2] << 16) | (data[upper - 1] << 24);
    }

    internal int SkipBytes(int count)
    {
        if (!isOpen)
        {
            throw new Exception("256");
        }

        // Returns how many bytes were actually skipped, clamped to what remains. If position is
        // already past length, the result is 0 and position is unchanged.
        int skipped = this.length - this.position;
        if (skipped > count)
        {
            skipped = count;
        }
        if (skipped < 0)
        {
            skipped = 0;
        }
        position += skipped;
        return skipped;
    }

    public int Capacity
    {
        get
        {
            if (!isOpen)
            {
                throw new Exception("256");
            }
            return (capacity - origin);
        }
        set
        {
            if (!isOpen)
            {
                throw new Exception("256");
            }

            // Any change requires an expandable buffer, and the new size may not be below length.
            // Bytes 0 to length are copied, so data before origin is kept as well. A value of 0
            // leaves data null.
            if (value != capacity)
            {
                if (expandable == false)
                {
                    throw new Exception("357");
                }

                if (value < length)
                {
                    throw new ArgumentOutOfRangeException("value", "cap not small len");
                }

                if (value > 0)
                {
                    byte[] buffer = new byte[value];
                    if (length > 0)
                    {
                        Buffer.BlockCopy(data, 0, buffer, 0, length);
                    }
                    data = buffer;
                }
                else
                {
                    data = null;
                }
                capacity = value;
            }
        }
    }

    public long Length
    {
        get
        {
            if (!isOpen)
            {
                throw new Exception("256");
            }

            return (long)(length - origin);
        }
    }

    public long Position
    {
        get
        {
            if (!isOpen)
            {
                throw new Exception("256");
            }
            return (long)(position - origin);
        }
        set
        {
            if (!isOpen)
            {
                throw new Exception("256");
            }

            if (value < 0L)
            {
                throw new ArgumentOutOfRangeException("value", "Pos < 0");
            }

            if (value > 2147483647L)
            {
                throw new ArgumentOutOfRangeException("value", "overflow");
            }
            // Positions beyond Length are allowed, and a later write zero-fills the gap. The cap
            // at int.MaxValue keeps the cast from overflowing.
            position = origin + (int)value;
        }
    }

    public int Read([In, Out] byte[] buffer, int offset, int count)
    {
        if (!isOpen)
        {
            throw new Exception("256");
        }

        if (buffer == null)
        {
            throw new ArgumentNullException("buffer", "byte[] cannot be null");
        }

        if (offset < 0)
        {
            throw new ArgumentOutOfRangeException("offset", "offset must be positive");
        }

        if (count < 0)
        {
            throw new ArgumentOutOfRangeException("count", "count must be positive");
        }

        if (buffer.Length - offset < count)
        {
            throw new ArgumentException("Invalid buffer");
        }

        // Reads at most the bytes between position and length, and returns 0 at or past the end.
        int bytesToRead = length - this.position;
        if (bytesToRead > count)
        {
            bytesToRead = count;
        }
        if (bytesToRead <= 0)
        {
            return 0;
        }
        // Up to 8 bytes are copied with a loop and longer runs with Buffer.BlockCopy. Both paths
        // give the same bytes.
        if (bytesToRead <= 8)
        {
            int index = bytesToRead;
            while (--index >= 0)
            {
                buffer[offset + index] = data[this.position + index];
            }
        }
        else
        {
            Buffer.BlockCopy(data, this.position, buffer, offset, bytesToRead);
        }
        this.position += bytesToRead;
        return bytesToRead;
    }

    public int ReadByte()
    {
        if (!isOpen)
        {
            throw new Exception("256");
        }

        // Returns -1 at the end of the data, and otherwise the byte as a value from 0 to 255.
        if (this.position >= length)
        {
            return -1;
        }
        int upper;
        position = (upper = position) + 1;
        return data[upper];
    }

    public long Seek(long offset, SeekOrigin loc)
    {
        if (!isOpen)
        {
            throw new Exception("256");
        }

        if (offset > 2147483647L)
        {
            throw new ArgumentOutOfRangeException("offset", "overflow");
        }
        // Offsets for Begin are counted from origin, for Current from position, and for End from
        // length. Any target before origin throws. The return value is the absolute index in data
        // rather than Position: with origin 10, Seek(2, Begin) returns 12.
        SeekOrigin origin = loc;
        switch (origin)
        {
            case SeekOrigin.Begin:
                {
                    if (offset < 0L)
                    {
                        throw new IOException("beforepos");
                    }
                    this.position = this.origin + (int)offset;
                    break;

                }
            case SeekOrigin.Current:
                {
                    if (offset + this.position < this.origin)
                    {
                        throw new IOException("beforepos");
                    }
                    this.position += (int)offset;
                    break;

                }
            case SeekOrigin.End:
                {
                    if (length + offset < this.origin)
                    {
                        throw new IOException("beforepos");
                    }
                    this.position = length + (int)offset;
                    break;

                }
            default:
                {
                    throw new ArgumentException("bad loc");

                }
        }
        return this.position;
    }

    public void SetLength(long value)
    {
        if (!writable)
        {
            throw new Exception("266");
        }

        if (value > 2147483647L)
        {
            throw new ArgumentOutOfRangeException("value", "overflow");
        }
        if (value < 0L || value > 2147483647 - origin)
        {
            throw new ArgumentOutOfRangeException("value", "argoutofrange");
        }
        // Converts the requested length to an absolute end. For example, origin 10 and value 5
        // give 15.
        int newLength = origin + (int)value;
        // If the array was not reallocated and the buffer grows, the bytes between the old and new
        // length may still hold earlier data, so they are zeroed. A newly allocated array is
        // already zero.
        if (!EnsureCapacity(newLength) && newLength > length)
        {
            Array.Clear(data, length, newLength - length);
        }
        length = newLength;
        // Shrinking the buffer pulls position back to the new end.
        if (position > newLength)
        {
            position = newLength;
        }
    }

    public byte[] ToArray()
    {
        // Copies only the view from origin to length, so the result does not share storage with
        // data.
        byte[] buffer = new byte[length - origin];
        Buffer.BlockCopy(data, origin, buffer, 0, length - origin);
        return buffer;
    }

    public void Write(byte[] buffer, int offset, int count)
    {
        if (!isOpen)
        {
            throw new Exception("256");
        }

        if (!writable)
        {
            throw new Exception("266");
        }

        if (buffer == null)
        {
            throw new ArgumentNullException("buffer", "byte[] null");
        }

        if (offset < 0)
        {
            throw new ArgumentOutOfRangeException("offset", "offset small");
        }

        if (count < 0)
        {
            throw new ArgumentOutOfRangeException("count", "count small");
        }

        if (buffer.Length - offset < count)
        {
            throw new ArgumentException("invalid buffer");
        }
        // upper can only be negative if position + count overflows int.
        int upper = this.position + count;
        if (upper < 0)
        {
            throw new IOException("beforepos");
        }
        // Writing past length extends it. clearGap is set when position lies beyond length, so the
        // bytes in between read as zero. It is dropped when EnsureCapacity allocated a fresh,
        // already zeroed array.
        if (upper > length)
        {
            bool clearGap = this.position > length;
            if (upper > capacity)
            {
                if (EnsureCapacity(upper))
                {
                    clearGap = false;
                }
            }
            if (clearGap)
            {
                Array.Clear(data, this.length, upper - length);
            }
            length = upper;
        }
        if (count <= 8)
        {
            int index = count;
            while (--index >= 0)
            {
                data[this.position + index] = buffer[offset + index];
            }
        }
        else
        {
            Buffer.BlockCopy(buffer, offset, data, this.position, count);
        }
        this.position = upper;
    }

    public void WriteByte(byte value)
    {
        if (!isOpen)
        {
            throw new Exception("256");
        }

        if (!writable)
        {
            throw new Exception("266");
        }

        if (this.position >= length)
        {
            int upper = this.position + 1;
            bool clearGap = this.position > length;
            if (upper >= capacity)
            {
                if (EnsureCapacity(upper))
                {
                    clearGap = false;
                }
            }
            if (clearGap)
            {
                // Zeroes only the gap from the old length up to position, and the byte at position
                // is then written.
                Array.Clear(data, length, this.position - length);
            }
            length = upper;
        }
        data[position++] = value;
    }

    public void WriteTo(Stream stream)
    {
        if (!isOpen)
        {
            throw new Exception("256");
        }

        if (stream == null)
        {
            throw new ArgumentNullException("stream", "stream null");
        }
        // Writes the bytes from origin to length to the stream, and leaves position unchanged.
        stream.Write(data, origin, length - origin);
    }
}
