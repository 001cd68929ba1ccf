/*
 * Builds an 8-bit grey pore mask from the labels of a loaded chemotaxis phase mask and owns the
 * resulting image. GenerateMask either records an error state or replaces the current image. The
 * Image setter frees any image it replaces, so disposing only needs to clear the property.
 * LoadAttempted turns true once a mask exists or generation has failed.
 */
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using VelveVo.Processing;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    // does not derive from ImageType cuz only used internally, not available for direct export/etc
    public class ChemoPhasePoreMask : DisposableBase, IChemoPoreMask
    {
        public ChemoPhasePoreMask()
        {
            PhasePoreMaskImageType = new ChemoPhasePoreMaskImageType();
        }

        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    // Assigning null goes through the setter, which disposes the mask held until
                    // now.
                    Image = null;
                }
            }
            base.Dispose(userCalled);
        }

        /// <summary>
        /// A null phase mask or missing labels sets the error state and returns without touching
        /// Image, so an earlier mask stays in place; a later successful call clears the error state
        /// again. Otherwise the phase mask must already have attempted its load, and the new mask
        /// takes the size of its image.
        /// </summary>
        public void GenerateMask(ChemoPhaseMask image)
        {
            IsErrorState = (image == null || image.Labels == null);
            if (IsErrorState)
                return;
            SnAssert.IsTrue(image.LoadAttempted);

            Fi8Gray mask = new Fi8Gray(image.Image.Width, image.Image.Height,(SnTiffTags) null);


            // MaskGenerator fills the blank mask in place from the labels.
            MaskGenerator.generatePoreMask(image.Labels,  mask);



            Image = mask;
        }

        #region IJobImage
        public ChemoPhasePoreMaskImageType PhasePoreMaskImageType { get; private set; }
        #endregion IJobImage

        #region ImageSpecifics
        private Fi8Gray _Image ;
        #endregion

        public bool IsLoaded => Image != null;

        public Fi8Gray Image {
            get {
                return _Image;
            }
            // The old image is released only after the field points at the new one, so assigning
            // the same instance again would dispose the image now held.
            protected set {
                Fi8Gray current = _Image;
                _Image = value;
                if(current != null)
                {
                    current.Dispose();
                    current = null;
                }
            }
        }
        public bool IsErrorState { get; private set; }

        /// <summary>
        /// True after a successful generation or after a failed one, so callers can tell an attempt
        /// was made even without an image.
        /// </summary>
        public bool LoadAttempted => (Image != null) || IsErrorState;

        /// <summary>
        /// Explicit interface member that exposes the pore-mask image type through IChemoPoreMask.
        /// </summary>
        IImageType IChemoPoreMask.ImageType => PhasePoreMaskImageType;

        public Color BlenderColorDefault => PhasePoreMaskImageType.BlenderColorDefault;
    }
}
