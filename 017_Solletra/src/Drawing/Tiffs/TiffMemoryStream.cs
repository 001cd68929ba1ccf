/*
 * Adapts a MemoryStream to LibTiff's TiffStream callbacks, so a Tiff opened through ClientOpen
 * reads and writes an in-memory buffer. Every override ignores clientData and forwards to the one
 * stream. Suppressing close keeps the buffer usable after the Tiff closes, and the public Seek
 * lets a caller rewind it before opening it again. Dispose releases the stream whatever the flag
 * says.
 */
using System;
using System.IO;
using BitMiracle.LibTiff.Classic;

namespace Solletra.Drawing.Tiffs
{
    /// <summary>
    /// In-memory storage for <see cref="Tiff.ClientOpen"/>. Closing the Tiff closes the buffer
    /// unless <see cref="SupressClose"/> was called, so one buffer can be written, then read.
    /// </summary>
    public class TiffMemoryStream : TiffStream, IDisposable
    {
        private readonly MemoryStream _stream = new MemoryStream();
        private bool _closeSupressed;

        public TiffMemoryStream()
        {
        }

        public TiffMemoryStream(byte[] data)
        {
            _stream.Write(data, 0, data.Length);
            // Copying leaves the position at the end of the data, so rewinding makes the first
            // read start at byte zero.
            _stream.Position = 0;
        }

        public override int Read(object clientData, byte[] buffer, int offset, int count) => _stream.Read(buffer, offset, count);

        public override void Write(object clientData, byte[] buffer, int offset, int count) => _stream.Write(buffer, offset, count);

        public override long Seek(object clientData, long offset, SeekOrigin origin) => _stream.Seek(offset, origin);

        public override long Size(object clientData) => _stream.Length;

        public override void Close(object clientData)
        {
            // While close is suppressed, the stream outlives the Tiff that closes it, so the same
            // buffer can be handed to another ClientOpen.
            if (!_closeSupressed)
            {
                _stream.Close();
            }
        }

        public long Seek(long offset, SeekOrigin origin) => _stream.Seek(offset, origin);

        public void SetLength(long length) => _stream.SetLength(length);

        public byte[] ToArray() => _stream.ToArray();

        public void SupressClose() => _closeSupressed = true;

        public void UnsupressClose() => _closeSupressed = false;

        public bool IsClosedSupressed() => _closeSupressed;

        public void Dispose() => _stream.Dispose();
    }
}
