/*
 * Holds the 8-bit grayscale pore mask for one scan-vessel image and loads it in one of two ways. A
 * full load takes info, stage position and bytes, either fetched by LoadPayloadPure or passed to
 * LoadImage, and records the metadata through SetAfterLoad before it decodes the bytes into Image
 * with a vertical flip. A lite load records only the metadata and leaves Image as it was.
 * ClearPayload and an explicit Dispose release the bitmap. Export offers no formats, and asking
 * for one throws. The blender color comes from the image type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.Interfaces;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    public class ChemoAcquisitionPoreMask: ScanVesselMaskImage, IChemoPoreMask
    {
        #region CTOR and Dtor

        /// <summary>
        /// The constructor hands a fresh ChemoAcquisitionPoreMaskType to the base, so the ImageType
        /// cast below holds for instances built here.
        /// </summary>
        public ChemoAcquisitionPoreMask(IScanVesselImageServices aServices, IScanVesselImageStackIdentifier aIdentifier,
            IReadOnlyRetrySpec aRetrySpec) : base(new ChemoAcquisitionPoreMaskType(), aServices, aIdentifier, aRetrySpec)
        {
        }

        protected override void Dispose(bool userCalled)
        {
            // The bitmap is released only on an explicit dispose (userCalled true); the base
            // Dispose runs in both cases.
            if (!IsDisposed)
                if (userCalled)
                    DisposeDisposables();

            base.Dispose(userCalled);
        }

        private void DisposeDisposables()
        {
            if (Image != null)
            {
                Image.Dispose();
                // Clearing the reference lets ClearPayload followed by Dispose skip a second
                // release, because the null check above then fails.
                Image = null;
            }
        }
        #endregion

        #region Our Interface is Starting to Deviate...
        /// <summary>
        /// Unretained Member
        /// </summary>
        public Fi8Gray Image { get; protected set; }

        /// <summary>
        /// Returns null until a full load has run, and again after ClearPayload.
        /// </summary>
        protected override FiBase GetFiImage()
        {
            return Image;
        }
        #endregion

        #region ImageType Tunneling

        /// <summary>
        /// Narrows the base ImageType to the pore-mask type so callers can reach
        /// BlenderColorDefault without casting.
        /// </summary>
        public ChemoAcquisitionPoreMaskType ImageType => (ChemoAcquisitionPoreMaskType) base.ImageType;
        #endregion

        #region DoLoadPayloadLite   
        /// <summary>
        /// Same as before except now we need to flip the image for when loading it for BlenderDisplay.
        /// </summary>
        protected override void DoLoadImage()
        {
            var payload = LoadPayloadPure();
            // Metadata is recorded before the bytes are decoded, so it is already set if
            // LoadFlipFi8Gray throws.
            SetAfterLoad(payload.ImageInfo, payload.StagePosition);

            Image = LoadFlipFi8Gray(payload.ImageBytes);
        }

        /// <summary>
        /// Does the same steps as DoLoadImage for a caller that has already fetched the info, stage
        /// position and bytes, so no fetch happens here.
        /// </summary>
        public void LoadImage(ScanVesselImageInfo info, string stagePosition, byte[] imageBytes)
        {
            SetAfterLoad(info, stagePosition);

            Image = LoadFlipFi8Gray(imageBytes);
        }

        /// <summary>
        /// Lite load fills in metadata only and never touches Image, so HasImage-style checks on
        /// the bitmap still reflect the last full load.
        /// </summary>
        protected override void DoLoadPayloadLite()
        {
            var payload = LoadPayloadLitePure();
            SetAfterLoad(payload.ImageInfo, payload.StagePosition);
        }
        #endregion

        #region ClearPayload
        public override void ClearPayload()
        {
            base.ClearPayload();
            // The base clears its payload first, and then the bitmap held here is released and set
            // to null.
            DisposeDisposables();
        }
        #endregion

        #region IExportFormatProviderHandler

        public override IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions(bool blendedImageAvailable) 
        {
            // Yields nothing for either value of blendedImageAvailable, so export menus list no
            // formats for this image.
            yield break;
        }

        public override IExportFormatProvider ExportFormatProvider(
            GenericImageFormatProviderDescription description, BlenderExportDelayLoader blenderDelayLoader)
        {
            // No description is accepted, because the method throws before it looks at its
            // arguments.
            throw new InvalidOperationException("The ChemoPoreMask is not currently exportable.");
        }
        #endregion

        #region IBlenderImage
        /*
         * For the time being (10 April 2020), because the bluring effect did not integrate well with the both
         * overall image effect we decided that PoreMask be represented by a color.
         */
        public Color BlenderColorDefault => ImageType.BlenderColorDefault;
        #endregion
    }
}
