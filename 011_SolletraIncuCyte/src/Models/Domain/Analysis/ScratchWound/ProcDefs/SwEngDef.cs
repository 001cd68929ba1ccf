/*
 * Holds the scratch-wound engine settings: the phase definition, the on/off set of analysis
 * channels, and the per-color engine definitions built over those channels. There are two ways to
 * build it. A new definition starts from an image stack set and scratch-wound phase defaults. A
 * restored one is rebuilt from a saved SwProcDefState with that state's read-only flag. Both pass
 * the same default segmentation type, background-subtraction radius and refinement type to
 * ColorEngDefSet.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs
{
    public class SwEngDef : ReadOnlyBase
    {
        /// <summary>
        /// Passes false for the flag that the state constructor fills from aState.ReadOnly.
        /// </summary>
        public SwEngDef(ProcDefImageStackSet aStackSet) : base(false)
        {
            Phase = new PhaseEngDef(Domain.Jobs.JobTypeCode.ScratchWound.ToJobType());
            Channels = new AlysChannelOnSet(aStackSet.Channels);
            // Channels must be assigned first, because the color definitions are built over it.
            ColorEngDefs = new ColorEngDefSet(Channels, aStackSet.Cube.Colors, DefaultSegType
                , DefaultBackgroundSubRadius, DefaultRefType);

        }

        public SwEngDef(SwProcDefState aState) : base(aState.ReadOnly)
        {
            // The phase channel counts as on only when the saved state has a phase definition;
            // color on/off comes from the saved color definitions.
            Channels = new AlysChannelOnSet(aState.Phase != null, aState.ColorEngDefs);
            Phase = PhaseEngDef.Create(aState.Phase, aState.JobType.ToJobType(), aState.ReadOnly);
            ColorEngDefs = new ColorEngDefSet(aState.ColorEngDefs, aState.ReadOnly, DefaultSegType
                , DefaultBackgroundSubRadius, DefaultRefType);

        }

        public AlysChannelOnSet Channels { get; private set; }
        public PhaseEngDef Phase { get; private set; }
        public ColorEngDefSet ColorEngDefs { get; private set; }

        /// <summary>
        /// The defaults for color segmentation, refinement and background-subtraction radius,
        /// shared by both constructors.
        /// </summary>
        private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.TopHatBackSub;
        private const ColorRefinementTypeCode DefaultRefType = ColorRefinementTypeCode.EdgeSplit;
        private const int DefaultBackgroundSubRadius = 20;
    }
}
