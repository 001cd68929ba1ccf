/*
 * Abstract base for job images that forwards its image type and retry spec to the IncuCyteImage
 * base.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages {
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
    using Solletra.IO;

    public abstract class AlysJobImage :
        IncuCyteImage, IPrimaryImage, IExportFormatProviderHandler {
        protected AlysJobImage(JobImageType aImageType, IReadOnlyRetrySpec aRetrySpec)
            : base(aImageType, aRetrySpec) {
        }

        /// <summary>
        /// Shadows the base ImageType with a JobImageType view by casting the base value.
        /// </summary>
        public JobImageType ImageType {
            get { return (JobImageType)base.ImageType; }
        }
    }
}
