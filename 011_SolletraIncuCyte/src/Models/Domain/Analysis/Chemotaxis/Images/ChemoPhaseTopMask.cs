using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    /// <summary>
    /// Top-plane counterpart of the bottom mask, with its own static image type. Keep the two
    /// classes paired so that each plane maps to a distinct type code.
    /// </summary>
    public class ChemoPhaseTopMask : ChemoPhaseMask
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
        private static readonly ChemoPhaseTopMaskType MyImageType = new ChemoPhaseTopMaskType();

        public ChemoPhaseTopMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
            : base(aServices, MyImageType, aIdentifier)
        {
        }

        /// <summary>
        /// Always takes the PhaseTop channel result from aResult, which must be non-null because it
        /// is dereferenced in the base call.
        /// </summary>
        public ChemoPhaseTopMask(ScanVesselImageInfo aSourceInfo, ChemoTaskResult aResult)
            : base(MyImageType, aSourceInfo, aResult.Status, aResult.ChannelTaskResults.PhaseTop)
        {
        }
    }
}
