using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.Loading;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds {

    /// <summary>
    /// Shared background image lookup, inherited by every assay image-service interface.
    /// </summary>
    public interface IBackgroundImageServices {

        /// <param name="ident">Is needed for the ColonyScheduleFamily, so that it can know
        /// which Id to use for the search.<br/>
        /// Format of result:<br/>
        ///     (-) FromSite
        ///     (+) Parent && (Schedule Vessel OR Source)<br/>
        ///     (-)
        /// </param>
        /// <param name="imageType"></param>
        /// <param name="code"></param>
        /// <exception cref="Solletra.IncuCyte.Models.Domain.Images.BackgroundImageNotFoundException"></exception>
        /// <exception cref="ImageStackIdentifierKindNotSupportedException"></exception>
        BackgroundImagePayload GetBackgroundImagePayload(ImageStackIdentifier ident, ColorBackgroundImageType imageType, ScanVesselColorImageTypeCode code);

        /// <param name="ident"></param>
        /// <param name="code"></param>
        /// <exception cref="Solletra.IncuCyte.Models.Domain.Images.BackgroundImageNotFoundException"></exception>
        /// <exception cref="ImageStackIdentifierKindNotSupportedException"></exception>
        BackgroundImagePayloadLite GetBackgroundImagePayloadLite(ImageStackIdentifier ident, ScanVesselColorImageTypeCode code);
    }
}
