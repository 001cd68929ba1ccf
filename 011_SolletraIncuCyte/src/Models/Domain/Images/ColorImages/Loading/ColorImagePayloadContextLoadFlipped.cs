using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using System;
using Solletra.Drawing.FreeImages;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading
{
    public class ColorImagePayloadContextLoadFlipped
    {
        #region instance data

        /// <summary>
        /// Image is null when the payload or the load-flip failed; loadFlipEx is null on success.
        /// </summary>
        public ColorImagePayloadContextLoadFlipped(ScanVesselImagePayloadContext payload, Fi16Gray image, Exception loadFlipEx) {
            this.PayloadContext = payload;
            this.Image = image;
            this.LoadFlipEx = loadFlipEx;
        }
        public ScanVesselImagePayloadContext PayloadContext { get; }
        /// <summary>
        /// Set to null once the image is released.
        /// </summary>
        public Fi16Gray Image { get; private set; }
        /// <summary>
        /// After unmixing, we release the image immediately even if we cannot dispose it until the end.
        /// </summary>
        public void ReleaseImage(bool dispose)
        {
            // Releasing twice is a no-op, so the released and disposed times keep their first
            // values.
            if (Image == null) { return; }
            if (dispose) { Image?.Dispose(); ImageDisposedAt = DateTime.Now; }
            // Cleared even when not disposed, so this context no longer hands out the image once
            // unmixing is over.
            Image = null; // can't be disposed twice
            ImageReleasedAt = DateTime.Now;
        }
        public DateTime? ImageReleasedAt { get; private set; }
        public DateTime? ImageDisposedAt { get; private set; }
        public Exception LoadFlipEx { get; }
        public Tuple<Exception, Exception> GetExceptions()
        {
            return new Tuple<Exception, Exception>(PayloadContext.LoadEx, LoadFlipEx);
        }

        #endregion //instance data
    }
}
