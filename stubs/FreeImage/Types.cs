// Stand-in for FreeImageNET (FreeImageAPI): handle structs and the enums the callers name, with the
// numbers that libfreeimage.so.3 (Debian libfreeimage3) expects.
using System;

namespace FreeImageAPI
{
    /// <summary>Handle of one FreeImage bitmap.</summary>
    public struct FIBITMAP : IEquatable<FIBITMAP>
    {
        private IntPtr _data;

        public static readonly FIBITMAP Zero;

        internal FIBITMAP(IntPtr data)
        {
            _data = data;
        }

        public bool IsNull => _data == IntPtr.Zero;

        internal IntPtr Handle => _data;

        public bool Equals(FIBITMAP other) => _data == other._data;

        public override bool Equals(object obj) => obj is FIBITMAP other && Equals(other);

        public override int GetHashCode() => _data.GetHashCode();

        public static bool operator ==(FIBITMAP left, FIBITMAP right) => left._data == right._data;

        public static bool operator !=(FIBITMAP left, FIBITMAP right) => left._data != right._data;
    }

    /// <summary>Handle of a multi-page bitmap (e.g. a multi-page TIFF).</summary>
    public struct FIMULTIBITMAP
    {
        internal IntPtr Handle;

        internal FIMULTIBITMAP(IntPtr data)
        {
            Handle = data;
        }

        public bool IsNull => Handle == IntPtr.Zero;
    }

    /// <summary>Handle of a FreeImage memory stream.</summary>
    public struct FIMEMORY
    {
        internal IntPtr Handle;

        internal FIMEMORY(IntPtr data)
        {
            Handle = data;
        }

        public bool IsNull => Handle == IntPtr.Zero;
    }

    public enum FREE_IMAGE_FORMAT
    {
        FIF_UNKNOWN = -1,
        FIF_BMP = 0,
        FIF_JPEG = 2,
        FIF_PNG = 13,
        FIF_TIFF = 18
    }

    public enum FREE_IMAGE_TYPE
    {
        FIT_UNKNOWN = 0,
        FIT_BITMAP = 1,
        FIT_UINT16 = 2
    }

    [Flags]
    public enum FREE_IMAGE_LOAD_FLAGS
    {
        DEFAULT = 0,
        JPEG_ACCURATE = 0x0002
    }

    [Flags]
    public enum FREE_IMAGE_SAVE_FLAGS
    {
        DEFAULT = 0,
        JPEG_QUALITYSUPERB = 0x80
    }
}
