/*
 * Pairs an 8-bit gray image list with the save format to use for it, and owns the list, so
 * disposing the pair disposes the list.
 */
using Solletra.Drawing.DataBackedImages;

namespace Solletra.Drawing.FreeImages
{
    public class Fi8GrayAndSaveFormat : DisposableBase
    {
        public Fi8ImageList Images;
        public SaveFormat8BitGray SaveFormat;


        public Fi8GrayAndSaveFormat(Fi8ImageList aImages, SaveFormat8BitGray aSaveFormat)
        {
            SnAssert.NotNull(aImages);

            Images = aImages; SaveFormat = aSaveFormat;
        }


        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                // The list is disposed only on explicit disposal, then nulled so a repeat call
                // skips it.
                if (userCalled)
                {
                    if (Images != null)
                    {
                        Images.Dispose();
                        Images = null;
                    }
                }
            }

            base.Dispose(userCalled);
        }
    }
}
