/*
 * Holds a color image, its payload and an optional raw image for unmix work, owning the images
 * until TakeImageContext hands them off. Taking them clears the fields and stamps the hand-off
 * time, so a later Dispose only frees images that were never taken.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.Drawing.FreeImages;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing
{
    // A simplified version of ScanVesselImageContext for use where an unmix result needs to acess the raw color image and any other info needed for further analysis
    public class UnmixImageContext : DisposableBase
    {
        public UnmixImageContext(ColorImageType imageType, Fi16Gray image, ScanVesselImagePayload payload, Fi16Gray imageRawDesiredNotJustRequired)
        {
            // Only the image type and image are checked; payload and raw image may be null.
            SnAssert.NotNull(new Object[] { imageType, image });
            ImageType = imageType;
            Image = image;
            Payload = payload;
            ImageRawDesiredNotJustRequired = imageRawDesiredNotJustRequired;
        }

        protected override void Dispose(Boolean userCalled)
        {
            // Images are freed only when userCalled is true, and nulling the fields keeps later
            // calls from freeing them again; the payload is not disposed here.
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    Image?.Dispose();
                    Image = null;

                    ImageRawDesiredNotJustRequired?.Dispose();
                    ImageRawDesiredNotJustRequired = null;
                }
            }

            base.Dispose(userCalled);
        }

        public ColorImageType ImageType { get; private set; }

        public ColorChannelTypeCode ChannelType => ImageType.ChannelType.CodeColor;

        public Fi16Gray Image { get; private set; }

        public Fi16Gray ImageRawDesiredNotJustRequired { get; private set; }

        public ScanVesselImagePayload Payload { get; private set; }

        public DateTime? ImageTakenAt { get; private set; }

        /// <summary>
        /// All three references are read before anything is cleared. A later call finds Image null,
        /// clears nothing and returns nulls with the first hand-off time.
        /// </summary>
        public Tuple<Fi16Gray, ScanVesselImagePayload, DateTime?, Fi16Gray> TakeImageContext()
        {
            var im = Image;
            var pay = Payload;
            var rawIm = ImageRawDesiredNotJustRequired;

            if (Image != null)
            {
                Image = null;
                Payload = null;
                // Local clock time of the hand-off; it stays null until the first take.
                ImageTakenAt = DateTime.Now;

                ImageRawDesiredNotJustRequired = null;
            }

            return new Tuple<Fi16Gray, ScanVesselImagePayload, DateTime?, Fi16Gray>(im, pay, ImageTakenAt, rawIm);

        }
    }
}
