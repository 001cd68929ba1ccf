using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Solletra.Drawing
{
    /// <summary>
    /// A 32-bit, 1-channel image.
    /// </summary>
    public class GenericImage32uC1Data : IImage32uC1Data
    {
        private IntPtr _pdata;
        private UInt32 _nRows, _nCols;
        private Int32 _stepBytes;

        /// <summary>
        /// Pointer to the start of the first row
        /// </summary>
        public IntPtr PData { get { return _pdata; } }

        /// <summary>
        /// Number of rows in image
        /// </summary>
        public UInt32 NRows { get { return _nRows; } }

        /// <summary>
        /// Number of columns in image
        /// </summary>
        public UInt32 NCols { get { return _nCols; } }

        /// <summary>
        /// Number of bytes from (row,col) to (row+1,col)
        /// </summary>
        public Int32 StepBytes { get { return _stepBytes; } }

        /// <summary>
        /// Number of bits used to represent each pixel.
        /// </summary>
        public int BitsPerPixel { get { return 32; } }

        /// <summary>
        /// Create a <see cref="IImage32uC1Data"/> around existing pixel data.
        /// </summary>
        /// <param name="dataPointer">Address of the first pixel</param>
        /// <param name="numCols">Number of columns in the image</param>
        /// <param name="numRows">Number of rows in the image</param>
        /// <param name="stepBytes">Number of bytes from (row, col) to (row + 1, col)</param>
        public GenericImage32uC1Data( IntPtr dataPointer, UInt32 numCols, UInt32 numRows, int stepBytes )
        {
            // The pointer is stored as given and never owned or freed here; the caller must keep
            // the pixel memory alive and unmoved for as long as this instance is used.
            _pdata = dataPointer;
            _nRows = numRows;
            _nCols = numCols;
            // No check ties stepBytes to numCols; a padded row may have stepBytes larger than
            // numCols * 4, and a negative value is stored as is.
            _stepBytes = stepBytes;
        }
    }

    /// <summary>
    /// An 8-bit, 1-channel image.
    /// </summary>
    public class GenericImage8uC1Data : IImage8uC1Data
    {
        private IntPtr _pdata;
        private UInt32 _nRows, _nCols;
        private Int32 _stepBytes;

        /// <summary>
        /// Pointer to the start of the first row
        /// </summary>
        public IntPtr PData { get { return _pdata; } }

        /// <summary>
        /// Number of rows in image
        /// </summary>
        public UInt32 NRows { get { return _nRows; } }

        /// <summary>
        /// Number of columns in image
        /// </summary>
        public UInt32 NCols { get { return _nCols; } }

        /// <summary>
        /// Number of bytes from (row,col) to (row+1,col)
        /// </summary>
        public Int32 StepBytes { get { return _stepBytes; } }

        /// <summary>
        /// Number of bits used to represent each pixel.
        /// </summary>
        public int BitsPerPixel { get { return 8; } }

        /// <summary>
        /// Create a <see cref="GenericImage8uC1Data"/> around existing pixel data.
        /// </summary>
        /// <param name="dataPointer">Address of the first pixel</param>
        /// <param name="numCols">Number of columns in the image</param>
        /// <param name="numRows">Number of rows in the image</param>
        /// <param name="stepBytes">Number of bytes from (row, col) to (row + 1, col)</param>
        public GenericImage8uC1Data( IntPtr dataPointer, UInt32 numCols, UInt32 numRows, int stepBytes )
        {
            // As with the 32-bit type, the memory behind dataPointer is borrowed, not owned, and
            // must outlive this instance.
            _pdata = dataPointer;
            _nRows = numRows;
            _nCols = numCols;
            // For 8-bit data stepBytes is often rounded up past numCols, so walk rows by stepBytes
            // and never by numCols.
            _stepBytes = stepBytes;
        }
    }

    /// <summary>
    /// A wrapper for a <see cref="Byte"/> buffer, providing <see cref="ILocking8uData"/>.
    /// </summary>
    public class LockingByteArray : ILocking8uData
    {
        /// <summary>
        /// Helper to pin / unpin the underlying byte array
        /// </summary>
        private GCHandle _handle;

        /// <summary>
        /// Data pointer
        /// </summary>
        private IntPtr _pData = IntPtr.Zero;

        /// <summary>
        /// Create an instance around the provided buffer.
        /// </summary>
        /// <param name="bytes">Buffer to maintain</param>
        public LockingByteArray(byte[] bytes)
        {
            // The array is held by reference and is not pinned until Lock is called.
            Bytes = bytes;
            _pData = IntPtr.Zero;
        }
        
        /// <summary>
        /// Prepare this instance's buffer for interop use.
        /// </summary>
        public void Lock()
        {
            // A zero _pData is the only marker of the unlocked state, so Lock and Unlock must
            // strictly alternate; a second Lock throws instead of allocating a second handle.
            if (_pData == IntPtr.Zero)
            {
                // Pinning keeps the garbage collector from moving the array, so the address taken
                // next stays valid until Unlock frees the handle.
                _handle = GCHandle.Alloc(Bytes, GCHandleType.Pinned);
                _pData = _handle.AddrOfPinnedObject();
            }
            else
            {
                throw new SolletraApplicationException("Attempt to Lock a LockingByteArray that was already locked.");
            }
        }

        /// <summary>
        /// Release the pinned buffer.
        /// </summary>
        public void Unlock()
        {
            if (_pData != IntPtr.Zero)
            {
                // The pointer is cleared before the handle is freed, so PData reports unlocked
                // from this point on.
                _pData = IntPtr.Zero;
                _handle.Free();
            }
            else
            {
                throw new SolletraApplicationException("Attempt to Unlock a LockingByteArray that was not locked.");
            }
        }

        /// <summary>
        /// Buffer of bytes
        /// </summary>
        public byte[] Bytes { get; private set; }

        /// <summary>
        /// Data pointer
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public IntPtr PData
        {
            get
            {
                // Reading PData before Lock, or after Unlock, throws rather than returning a zero
                // pointer.
                if (_pData == IntPtr.Zero)
                {
                    throw new SolletraApplicationException("Failed to Lock LockingByteArray before accessing PData.");
                }
                return _pData;
            }
        }
    }
}
