using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    /// <summary>
    /// Bottom-plane phase mask for a chemotaxis task; it shares one static image type across all
    /// instances, so every instance reports the same type code.
    /// </summary>
    public class ChemoPhaseBottomMask : ChemoPhaseMask
    {
        ///<summary>
        ///Gets the image type.
        ///</summary>
        ///<remarks>
        ///We need to store the image type in a static member rather than just instantiating and passing
        /// directly to the base because .NET does not allow inline constructors in the class initializer that
        /// are also within a constructor. We also need to store rather than dispose after use because other
        /// code within the class performs generic operations thast require access to <see cref="ImageFileData.TypeCode"/>.
        /// If you have a suggestion for how to improve this code without breaking anything, please create a bug.
        ///</remarks>
        private static readonly ChemoPhaseBottomMaskType MyImageType = new ChemoPhaseBottomMaskType();

        public ChemoPhaseBottomMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
            : base(aServices, MyImageType, aIdentifier)
        {
        }

        /// <summary>
        /// Builds the mask from a saved result and always takes the PhaseBottom channel result.
        /// aResult must be non-null, since its Status and ChannelTaskResults are read before the
        /// base constructor runs.
        /// </summary>
        public ChemoPhaseBottomMask(ScanVesselImageInfo aSourceInfo, ChemoTaskResult aResult)
            : base(MyImageType, aSourceInfo, aResult.Status, aResult.ChannelTaskResults.PhaseBottom)
        {
        }
    }
}
