/*
 * Binds the generic color task helper to fluorescence channel 2. Its overrides pair each
 * base-class query with the FLR2 engine getters, the proc def's Color2 flags and engine
 * definition, Task.Color2, the SphColor2Mask job image type and the C2 background image type. It
 * has the same shape as the C1 and C3 helpers, so they differ only in which channel each member
 * selects.
 */
using System.Collections.Generic;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Spheroid.Helpers
{
    public class SphC2TaskProcessorHelper : SphColorTaskProcessorHelper
    {
        public SphC2TaskProcessorHelper(IBaseSpheroidEngine aEngine, BaseSphTaskProcessorConfig aConfig, BaseSphTask aTask)
            : base(aEngine, aConfig, aTask) { }

        /// <summary>
        /// Results of this helper are reported under channel C2.
        /// </summary>
        public override ColorAlysChannelType AlysChannelType => ColorAlysChannelTypeCode.C2.ToColorAlysChannelType();

        /// <summary>
        /// Writes the FLR2 labels pyramid into the list passed in by the caller.
        /// </summary>
        protected override void GetPyramidsInto(ILockingImage32uC1List i) => Engine.getFlr2LabelsPyramid(i);

        /// <summary>
        /// The flag for including failed objects passes straight through to the engine.
        /// </summary>
        public override List<BasicColorObject> GetObjects(bool includeFailedObjects) => Engine.getFlr2Objects(includeFailedObjects);

        public override SphColorMetrics GetMetrics() => Engine.getFlr2ImageMetrics();

        public override void GetBackgroundImagePyramidInto(ILockingImage16uC1List sink) => Engine.getFlr2BackgroundImagePyramid(sink);

        /// <summary>
        /// Reports whether color 2 analysis is enabled.
        /// </summary>
        public override bool GetAnalyzesColor() => ProcDef.AnalyzesColor2;

        /// <summary>
        /// Reports whether color 2 analysis also produces a mask.
        /// </summary>
        public override bool GetAnalyzesColorMakesMask() => ProcDef.AnalyzesC2MakesMask;

        public override IColorImage GetSourceImage() => Task.Color2;

        public override JobImageType GetJobImageType() => JobImageTypeCode.SphColor2Mask.ToJobImageType();

        public override ColorEngDef GetColorEngDef() => ProcDef.EngineDef.ColorEngDefs.Color2;

        /// <summary>
        /// Returns the FLR2 background-subtraction histogram as a list of uint counts.
        /// </summary>
        public override List<uint> GetBackgroundSubHistogram() => Engine.getFLR2BackgroundSubHistogram();

        /// <summary>
        /// Creates a new C2 background type on each call.
        /// </summary>
        public override ColorBackgroundImageType CreateBackgroundImageType() => new C2BackgroundSinglePlaneImageType();
    }
}
