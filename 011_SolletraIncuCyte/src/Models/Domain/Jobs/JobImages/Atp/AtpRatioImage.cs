/*
 * Holds an ATP ratio image as a 16-bit gray image taken from a successful ATP color task result.
 * Its info carries the ratio scale, bias and noise standard deviation, and its preview color is
 * the cube's Color2. It cannot be exported: the provider throws and no format descriptions are
 * offered. Loading from storage throws, so the image comes only from the result constructor, and
 * it is released when the object is disposed.
 */
using System;
using System.Collections.Generic;
using Solletra.Diagnostics;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.Text;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Atp {
    public class AtpRatioImage : AlysJobImage {


        /// <summary>
        /// Checks both arguments but keeps neither of them.
        /// </summary>
        public AtpRatioImage(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
            : base(JobImageTypeCode.AtpRatioImage.ToJobImageType(), aRetrySpec: IncuCyteConstants.PatientIORetrySpec) {
            SnAssert.NotNull(aServices, aIdentifier);
        }

        /// <summary>
        /// Rejects unsuccessful statuses before reading the result. The first preprocessed image
        /// becomes this object's image, and the info carries the result's ratio scale, bias and
        /// noise so they travel with the image.
        /// </summary>
        public AtpRatioImage(AtpColorTaskResult result, JobTaskStatus status, ScanVesselImageInfo sourceImgInfo, Cube c)
            : base(JobImageTypeCode.AtpRatioImage.ToJobImageType(), aRetrySpec: IncuCyteConstants.PatientIORetrySpec) {
            SnAssert.NotNull(result);
            if(!status.Succeeded) {
                throw new InvalidOperationException("Cannot create a ratio image on a taskResult with status '{0}'.".FormatSafe(status));
            }
            Image = result.PreProcessedImages.First();
            var info = new JobImageInfo(sourceImgInfo, result.AtpRatioScale, result.AtpRatioBias, result.AtpRatioNoiseStd);
            SetPreviewColorAfterLoad(info, c.Color2);
        }

        /// <summary>
        /// Owned by this object; an explicit Dispose releases it.
        /// </summary>
        public Fi16Gray Image { get; private set; }

        public override IExportFormatProvider ExportFormatProvider(
            GenericImageFormatProviderDescription description,
            BlenderExportDelayLoader blenderDelayLoader) {
            throw new InvalidOperationException("AtpRatio is not currently directly exportable");
        }

        /// <summary>
        /// Yields nothing, so export lists show no formats for this image.
        /// </summary>
        public override IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions(bool blendedImageAvailable) {
            yield break;
        }

        protected override void DoLoadImage() {
            throw new AtpNotImplementedException();
        }

        protected override void DoLoadPayloadLite() {
            throw new AtpNotImplementedException();
        }

        /// <summary>
        /// Returns the image set by the result constructor, or null once it has been disposed.
        /// </summary>
        protected override FiBase GetFiImage() {
            return Image;
        }

        /// <summary>
        /// Only an explicit dispose (userCalled true) releases the image; the other path leaves
        /// everything to the base.
        /// </summary>
        protected override void Dispose(bool userCalled) {
            if(IsDisposed) { return; }
            if(userCalled) {
                if(Image != null) {
                    Image.Dispose();
                    Image = null;
                }
            }
            base.Dispose(userCalled);
        }
    }
}
