/*
 * Wraps a byte array as image data described by rows, columns, a row step in bytes and a bit
 * depth. Lock pins the array with a GC handle so PData can hand its address to native code, and
 * Unlock releases the pin. Lock and Unlock have to alternate: a repeated call of either throws,
 * and reading PData throws unless the object is locked. The derived classes fix the bit depth at
 * 8, 16 or 32, or take it as an argument. The Create methods rewrap the same array as a typed
 * class when the depths match. Json.NET stores the array and dimensions, and the pointer is
 * cleared after loading so a deserialized object starts unlocked.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Solletra.Drawing.DataBackedImages
{
    #region ================= LockingByteArrayImageData base class ==================

    /// <summary>
    /// Base class, use the derived classes
    /// </summary>
    [JsonObject]
    public abstract class LockingByteArrayImageData : ILockingImageData
    {
        #region ILockingImageData

        [JsonProperty]
        public abstract int BitsPerPixel { get; }

        /// <summary>
        /// Json.NET uses this constructor; the private setters on the JsonProperty members then let
        /// it fill Bytes, NRows, NCols and StepBytes.
        /// </summary>
        [JsonConstructor]
        public LockingByteArrayImageData()
        { }

        /// <summary>
        /// The values are stored as given, with no check that Bytes is long enough for NRows rows
        /// of StepBytes bytes; 100 columns at 16 bits per pixel take at least 200 bytes per row.
        /// </summary>
        public LockingByteArrayImageData(
            byte[] bytes,
            UInt32 aNRows,
            UInt32 aNCols,
            int aStepBytes)
        {
            Bytes = bytes;
            NRows = aNRows;
            NCols = aNCols;
            StepBytes = aStepBytes;
            // A zero pointer is the only lock flag; Lock, Unlock and PData all test it.
            _pData = IntPtr.Zero;
        }

        public void Lock()
        {
            // Pinning stops the GC from moving the array, so the address stays valid for native
            // code until Unlock.
            if (_pData == IntPtr.Zero)
            {
                _handle = GCHandle.Alloc(Bytes, GCHandleType.Pinned);
                _pData = _handle.AddrOfPinnedObject();
            }
            else
            {
                throw new SolletraApplicationException("Attempt to Lock a ByteBackedImage that was already locked.");
            }
        }

        public void Unlock()
        {
            if (_pData != IntPtr.Zero)
            {
                // The lock flag is reset and the pin released; after this the GC may move the
                // array, so any address read earlier from PData must not be used.
                _pData = IntPtr.Zero;
                _handle.Free();
            }
            else
            {
                throw new SolletraApplicationException("Attempt to Unlock a ByteBackedImage that was not locked.");
            }
        }

        [JsonProperty]
        public byte[] Bytes { get; private set; }

        [JsonProperty]
        public UInt32 NRows { get; private set; }

        [JsonProperty]
        public uint NCols { get; private set; }

        [JsonProperty]
        public int StepBytes { get; private set; }

        [JsonIgnore]
        public IntPtr PData
        {
            get
            {
                if (_pData == IntPtr.Zero)
                {
                    // The address is only meaningful between Lock and Unlock.
                    throw new SolletraApplicationException("Failed to Lock ByteBackedImage before accessing PData.");
                }
                return _pData;
            }
        }

        #endregion

        #region Conversions (or not)
        /// <summary>
        /// The result shares this object's Bytes reference, dimensions and stride, so writes
        /// through either object show in both. It only passes when BitsPerPixel is 8, for example a
        /// variable-depth wrapper built with 8.
        /// </summary>
        public LockingByteArrayImage8uC1Data Create8uC1()
        {
            if (BitsPerPixel != LockingByteArrayImage8uC1Data.DefinedBitsPerPixel)
            {
                throw new SolletraApplicationException("BitsPerPixel missmatch while creating LockingByteArrayImage8uC1Data.");
            }
            return new LockingByteArrayImage8uC1Data(Bytes, NRows, NCols, StepBytes);
        }

        /// <summary>
        /// A 16-bit source passes here, including LockingByteArrayFlrImageData, whose Scale and
        /// Bias are dropped in the result.
        /// </summary>
        public LockingByteArrayImage16uC1Data Create16uC1()
        {
            if (BitsPerPixel != LockingByteArrayImage16uC1Data.DefinedBitsPerPixel)
            {
                throw new SolletraApplicationException("BitsPerPixel missmatch while creating LockingByteArrayImage16uC1Data.");
            }
            return new LockingByteArrayImage16uC1Data(Bytes, NRows, NCols, StepBytes);
        }

        /// <summary>
        /// LockingByteArrayImage8uC4Data also reports 32, so a four-channel image passes this check
        /// too and is rewrapped as a single 32-bit channel.
        /// </summary>
        public LockingByteArrayImage32uC1Data Create32uC1()
        {
            if (BitsPerPixel != LockingByteArrayImage32uC1Data.DefinedBitsPerPixel)
            {
                throw new SolletraApplicationException("BitsPerPixel missmatch while creating LockingByteArrayImage32uC1Data.");
            }
            return new LockingByteArrayImage32uC1Data(Bytes, NRows, NCols, StepBytes);
        }

        #endregion


        #region private members

        /// <summary>
        /// Holds the pin between Lock and Unlock; Unlock frees it.
        /// </summary>
        private GCHandle _handle;

        /// <summary>
        /// The pointer is serialized, but any value that comes back from JSON means nothing in a
        /// new process, so it is cleared after deserialization.
        /// </summary>
        [JsonProperty]
        private IntPtr _pData = IntPtr.Zero;

        /// <summary>
        /// Json.NET calls this after filling the fields, so a deserialized object starts unlocked
        /// and Lock pins the array that was just read.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedClearPointer(StreamingContext context)
        {
            _pData = IntPtr.Zero;
        }

        #endregion
    }

    #endregion

    #region VariableBpp

    /// <summary>
    /// For images with unsupported pixel bit depths but with an eventual
    /// end conversion to some bit depth IImage class.
    /// </summary>
    public class VariableBppLockingByteArrayImageData : LockingByteArrayImageData
    {
        /// <summary>
        /// Any depth is accepted; the Create methods compare against it, so a value such as 12
        /// matches none of them and each of them throws.
        /// </summary>
        private int _bitsPerPixel;

        public VariableBppLockingByteArrayImageData(
            byte[] bytes,
            UInt32 aNRows,
            UInt32 aNCols,
            int aStepBytes,
            int bitsPerPixel) :
            base(bytes, aNRows, aNCols, aStepBytes)
        {
            _bitsPerPixel = bitsPerPixel;
        }

        public override int BitsPerPixel => _bitsPerPixel;
    }

    #endregion


    #region Uint Based deriving classes

    public class LockingByteArrayImage8uC1Data : LockingByteArrayImageData, ILockingImage8uC1Data
    {
        public LockingByteArrayImage8uC1Data(
            byte[] bytes,
            UInt32 aNRows,
            UInt32 aNCols,
            int aStepBytes) :
            base(bytes, aNRows, aNCols, aStepBytes)
        {
        }

        #region Defines

        public const int DefinedBitsPerPixel = 8;

        #endregion

        #region LockingByteArrayImageData abstracts

        public override int BitsPerPixel => DefinedBitsPerPixel;

        #endregion
    }

    public class LockingByteArrayImage8uC4Data : LockingByteArrayImageData, ILockingImage8uC4Data
    {
        public LockingByteArrayImage8uC4Data(
            byte[] bytes,
            UInt32 aNRows,
            UInt32 aNCols,
            int aStepBytes) :
            base(bytes, aNRows, aNCols, aStepBytes)
        {
        }

        #region Defines

        public const int DefinedBitsPerPixel = 32;

        #endregion

        #region LockingByteArrayImageData abstracts

        public override int BitsPerPixel => DefinedBitsPerPixel;

        #endregion
    }

    public class LockingByteArrayImage16uC1Data : LockingByteArrayImageData, ILockingImage16uC1Data
    {
        #region Defines

        public const int DefinedBitsPerPixel = 16;

        #endregion

        public LockingByteArrayImage16uC1Data(
            byte[] bytes,
            UInt32 aNRows,
            UInt32 aNCols,
            int aStepBytes) :
            base(bytes, aNRows, aNCols, aStepBytes)
        {
        }

        #region LockingByteArrayImageData abstracts

        public override int BitsPerPixel => DefinedBitsPerPixel;

        #endregion
    }

    public class LockingByteArrayImage32uC1Data : LockingByteArrayImageData, ILockingImage32uC1Data
    {
        public LockingByteArrayImage32uC1Data(
            byte[] bytes,
            UInt32 aNRows,
            UInt32 aNCols,
            int aStepBytes) :
            base(bytes, aNRows, aNCols, aStepBytes)
        {
        }

        #region Defines

        public const int DefinedBitsPerPixel = 32;

        #endregion

        #region LockingByteArrayImageData abstracts

        public override int BitsPerPixel => DefinedBitsPerPixel;

        #endregion
    }

    public class LockingByteArrayFlrImageData : LockingByteArrayImageData, ILockingFlrImageData
    {
        #region Defines

        /// <summary>
        /// The same depth as LockingByteArrayImage16uC1Data, which lets Create16uC1 accept this
        /// class.
        /// </summary>
        public const int DefinedBitsPerPixel = 16;

        #endregion

        public LockingByteArrayFlrImageData(
            byte[] bytes,
            UInt32 aNRows,
            UInt32 aNCols,
            int aStepBytes,
            float scale,
            float bias) :
            base(bytes, aNRows, aNCols, aStepBytes)
        {
            // Scale and Bias are kept next to the raw samples and are not applied to Bytes here.
            Scale = scale;
            Bias = bias;
        }

        #region LockingByteArrayImageData abstracts

        public override int BitsPerPixel => DefinedBitsPerPixel;

        #endregion

        public float Scale { get; private set; }

        public float Bias { get; private set; }
    }

    #endregion
}
