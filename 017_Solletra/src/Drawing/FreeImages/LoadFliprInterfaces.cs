namespace Solletra.Drawing.FreeImages
{
    /// <summary>
    /// Loads 16-bit gray image bytes flipped; a failure leaves null and is kept in LoadEx.
    /// </summary>
    public interface IFi16GrayByteLoadFlipr
    {
        System.Exception LoadEx { get; }
        Fi16Gray LoadFlip();
    }

    public interface ILoadFliprFactory
    {
        IFi16GrayByteLoadFlipr CreateFi16GrayByteLoadFlipr(byte[] bytes);
    }
}
