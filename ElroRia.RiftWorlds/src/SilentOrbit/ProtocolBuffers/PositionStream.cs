/*
 * Wraps a readable stream and counts the bytes read through it, reporting the count as Position.
 * Only Read, ReadByte, Length and the Can* properties work; flushing and setting the length throw
 * NotImplementedException too. Disposing the wrapper disposes the wrapped stream as well.
 */
using System;
using System.IO;

namespace SilentOrbit.ProtocolBuffers
{
    /// <summary>
    /// Reads data from a stream and counts the number of bytes read.
    /// Seeking and writing are not supported.
    /// </summary>
    public class PositionStream: Stream
    {
        Stream stream;
        public int BytesRead { get; private set; }

        public PositionStream(Stream baseStream)
        {
            stream = baseStream;
        }

        public override void Flush()
        {
            throw new System.NotImplementedException();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new System.NotImplementedException();
        }

        public override void SetLength(long value)
        {
            throw new System.NotImplementedException();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int s = stream.Read(buffer, offset, count);
            // Adds the count actually returned, which can be less than requested, e.g. 3 when
            // asking for 10 near the end.
            BytesRead += s;
            return s;
        }

        public override int ReadByte()
        {
            int s = stream.ReadByte();
            BytesRead += 1;
            return s;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new System.NotImplementedException();
        }

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override long Length
        {
            // Comes from the wrapped stream, so it is the total length, not what remains after
            // Position.
            get { return stream.Length; }
        }

        public override long Position
        {
            get { return this.BytesRead; }
            set { throw new System.NotImplementedException(); }
        }

        public override void Close()
        {
            // Stream.Close calls Dispose(true), so closing also disposes the wrapped stream.
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            stream.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Behaves the same as PositionStream under another name, and is marked obsolete.
    /// </summary>
    [System.Obsolete("Renamed to PositionStream")]
    public class StreamRead:PositionStream
    {
        public StreamRead(Stream baseStream)
            : base(baseStream)
        {
        }
    }
}
