/*
 * Binds the generic color task helper to fluorescence channel 3. Engine queries go to the FLR3
 * getters, and the settings come from Color3 of the proc def, the engine definition and the task.
 * The mask image type is SphColor3Mask and the background type is C3. The class mirrors the C1 and
 * C2 helpers member for member, differing only in the channel.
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
    public class SphC3TaskProcessorHelper : SphColorTaskProcessorHelper
    {
        public SphC3TaskProcessorHelper(IBaseSpheroidEngine aEngine, BaseSphTaskProcessorConfig aConfig, BaseSphTask aTask)
            : base(aEngine, aConfig, aTask) { }

        /// <summary>
        /// Marks the results of this helper as channel C3.
        /// </summary>
        public override ColorAlysChannelType AlysChannelType => ColorAlysChannelTypeCode.C3.ToColorAlysChannelType();

        /// <summary>
        /// The engine fills the given list with the FLR3 label pyramid.
        /// </summary>
        protected override void GetPyramidsInto(ILockingImage32uC1List i) => Engine.getFlr3LabelsPyramid(i);

        /// <summary>
        /// includeFailedObjects goes to the engine as is.
        /// </summary>
        public override List<BasicColorObject> GetObjects(bool includeFailedObjects) => Engine.getFlr3Objects(includeFailedObjects);

        public override SphColorMetrics GetMetrics() => Engine.getFlr3ImageMetrics();

        /// <summary>
        /// Fills the caller's 16-bit list with the FLR3 background pyramid.
        /// </summary>
        public override void GetBackgroundImagePyramidInto(ILockingImage16uC1List sink) => Engine.getFlr3BackgroundImagePyramid(sink);

        public override bool GetAnalyzesColor() => ProcDef.AnalyzesColor3;

        /// <summary>
        /// Reports whether the proc def also builds a mask for color 3.
        /// </summary>
        public override bool GetAnalyzesColorMakesMask() => ProcDef.AnalyzesC3MakesMask;

        public override IColorImage GetSourceImage() => Task.Color3;

        public override JobImageType GetJobImageType() => JobImageTypeCode.SphColor3Mask.ToJobImageType();

        /// <summary>
        /// Reads the color 3 definition from the proc def's engine definition.
        /// </summary>
        public override ColorEngDef GetColorEngDef() => ProcDef.EngineDef.ColorEngDefs.Color3;

        public override List<uint> GetBackgroundSubHistogram() => Engine.getFLR3BackgroundSubHistogram();

        /// <summary>
        /// Returns a new C3 background type each call.
        /// </summary>
        public override ColorBackgroundImageType CreateBackgroundImageType() => new C3BackgroundSinglePlaneImageType();
    }
}
