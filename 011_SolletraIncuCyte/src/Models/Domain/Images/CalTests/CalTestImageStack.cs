/*
 * Groups the images of one calibration test into a disposable stack. The constructor keeps at most
 * one phase image, followed by all color images in their input order. ImageSize and LoadImages
 * read the images from that list, and Dispose disposes each held image and empties the list.
 * Disposal runs once, and the finalizer path leaves the images alone.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using Solletra.Diagnostics;
using Solletra.IncuCyte.IO;

using Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
    public class CalTestImageStack : IImageStack, IDisposable
    {
        public CalTestImageStack(IEnumerable<IIncuCyteImage> images)
        {
            // Images is still null here, so ClearImages returns at once without touching anything.
            ClearImages();
            Images = new List<IIncuCyteImage>();
            // Only the first phase image is kept, even if the input holds several. Because it is
            // added first, it always comes before the color images.
            var phase = images.AllPhaseCalTests().Select(i => i).FirstOrDefault();
            if (phase != null)
                Images.Add(phase);

            Images.AddRange(images.AllColorCalTests().Select(c => c));
        }

        #region IDisposable Members

        /// <summary>
        /// The finalizer passes false, so the held images are not disposed from the finalizer
        /// thread.
        /// </summary>
        ~CalTestImageStack()
        {
            Dispose(false);
        }

        public void Dispose() // Implement IDisposable.
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsDisposed { get; private set; }

        protected void AssertNotDisposed()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
        }

        /// <summary>
        /// IsDisposed is set before anything else, so a second call returns early and images are
        /// disposed only once.
        /// </summary>
        protected virtual void Dispose(bool userCalled)
        {
            if (IsDisposed)
                return;

            IsDisposed = true;

            if (userCalled)
            {
                // Dispose unmanaged resources.
                // We don't have any at this level.

                // Dispose other objects
                Images.ToList().ForEach(i => i.Dispose());
                ClearImages();
            }
        }

        #endregion

        protected void ClearImages()
        {
            if (Images == null)
                return;

            Images.Clear();
        }

        public List<IIncuCyteImage> Images { get; private set; }

        /// <summary>
        /// Returns the first color image, or null when the stack has none.
        /// </summary>
        public IColorCalTestImage Color1
        {
            get { return Images.AllColorCalTests().Where(i => i != null).Select(i => i).FirstOrDefault(); }
        }

        /// <summary>
        /// Starts from the Tiny size and keeps whichever image is widest in pixels. The phase image
        /// is loaded first and counts only if the load succeeds, while color sizes are read without
        /// loading.
        /// </summary>
        public ImageSize ImageSize
        {
            get
            {
                var ret = ImageSize.Tiny;
                var phase = Images.PhaseCalTest();
                if (phase != null)
                {
                    if (phase.LoadImage())
                        if (phase.Info.Size.Size_pixels.Width > ret.Size_pixels.Width)
                            ret = new ImageSize(phase.Info.Size);
                }

                foreach (var c in Images.AllColorCalTests())
                {
                    if (c.Info.Size.Size_pixels.Width > ret.Size_pixels.Width)
                        ret = new ImageSize(c.Info.Size);
                }

                return ret;
            }
        }

        /// <summary>
        /// Loads the phase image if present and then every color image.
        /// </summary>
        public void LoadImages(Dictionary<IImageType, bool> channels)
        {
            var phase = Images.PhaseCalTest();
            if (phase != null)
                phase.LoadImage();

            foreach (var color in Images.AllColorCalTests())
                color.LoadImage();
        }

        public ImageStackType StackType
        {
            // The stack type comes from the qualification of the image list as a whole.
            get { return Images.GetQualificationAsserted().ImageStackType; }
        }
    }
}
