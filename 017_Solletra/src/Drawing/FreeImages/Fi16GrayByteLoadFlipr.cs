/*
 * Wraps a byte buffer and loads it as a flipped Fi16Gray on demand; a failed load is traced,
 * stored in LoadEx, and yields null instead of throwing.
 */
using System;

namespace Solletra.Drawing.FreeImages
{
    public class Fi16GrayByteLoadFlipr : IFi16GrayByteLoadFlipr
    {
        private readonly byte[] Bytes;

        public Fi16GrayByteLoadFlipr(byte[] aBytes)
        {
            Bytes = aBytes;
        }

        public Exception LoadEx { get; private set; }

        public Fi16Gray LoadFlip()
        {
            Fi16Gray fi = null;
            try
            {
                fi = Fi16Gray.FromInMemoryFileLoadFlip(Bytes);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LoadEx = ex;
            }
            return fi;
        }
    }
}
