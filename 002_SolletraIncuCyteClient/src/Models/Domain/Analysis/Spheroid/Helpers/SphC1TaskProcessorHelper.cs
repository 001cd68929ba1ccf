/*
 * Binds the generic color task helper to fluorescence channel 1. Each override sends one
 * base-class query to its channel-1 counterpart: FLR1 engine getters, the Color1 settings of the
 * proc def and task, the SphColor1Mask image type and the C1 background type. SphC2 and SphC3 have
 * the same shape, so a change to one channel is usually needed in all three.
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
    public class SphC1TaskProcessorHelper : SphColorTaskProcessorHelper
    {
        public SphC1TaskProcessorHelper(IBaseSpheroidEngine aEngine, BaseSphTaskProcessorConfig aConfig, BaseSphTask aTask)
            : base(aEngine, aConfig, aTask) { }

        /// <summary>
        /// Identifies the results of this helper as channel C1.
        /// </summary>
        public override ColorAlysChannelType AlysChannelType => ColorAlysChannelTypeCode.C1.ToColorAlysChannelType();

        /// <summary>
        /// Fills the caller's list with the FLR1 labels pyramid instead of returning a new list.
        /// </summary>
        protected override void GetPyramidsInto(ILockingImage32uC1List i) => Engine.getFlr1LabelsPyramid(i);

        /// <summary>
        /// includeFailedObjects is passed to the engine unchanged.
        /// </summary>
        public override List<BasicColorObject> GetObjects(bool includeFailedObjects) => Engine.getFlr1Objects(includeFailedObjects);

        public override SphColorMetrics GetMetrics() => Engine.getFlr1ImageMetrics();

        public override void GetBackgroundImagePyramidInto(ILockingImage16uC1List sink) => Engine.getFlr1BackgroundImagePyramid(sink);

        /// <summary>
        /// Reports whether the proc def has color 1 analysis turned on.
        /// </summary>
        public override bool GetAnalyzesColor() => ProcDef.AnalyzesColor1;

        /// <summary>
        /// Reports whether the proc def also builds a mask for color 1.
        /// </summary>
        public override bool GetAnalyzesColorMakesMask() => ProcDef.AnalyzesC1MakesMask;

        public override IColorImage GetSourceImage() => Task.Color1;

        public override JobImageType GetJobImageType() => JobImageTypeCode.SphColor1Mask.ToJobImageType();

        public override ColorEngDef GetColorEngDef() => ProcDef.EngineDef.ColorEngDefs.Color1;

        public override List<uint> GetBackgroundSubHistogram() => Engine.getFLR1BackgroundSubHistogram();

        /// <summary>
        /// Returns a new C1 background type instance on every call.
        /// </summary>
        public override ColorBackgroundImageType CreateBackgroundImageType() => new C1BackgroundSinglePlaneImageType();
    }
}
