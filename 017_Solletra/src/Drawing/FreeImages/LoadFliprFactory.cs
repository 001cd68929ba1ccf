/*
 * Creates a Fi16GrayByteLoadFlipr around the given bytes without loading them yet.
 */
namespace Solletra.Drawing.FreeImages
{
    public class LoadFliprFactory : ILoadFliprFactory
    {
        public IFi16GrayByteLoadFlipr CreateFi16GrayByteLoadFlipr(byte[] bytes)
        {
            return new Fi16GrayByteLoadFlipr(bytes);
        }
    }
}
