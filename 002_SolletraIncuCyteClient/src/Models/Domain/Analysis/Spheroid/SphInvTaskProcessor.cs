/*
 * Runs spheroid invasion analysis. The processor builds an invasion engine from its config and
 * passes the brightfield, z-std and fluorescence planes to it, with a chip descriptor when the
 * image is chipped. It then publishes two brightfield channel results, the whole spheroid and the
 * invading cells, each with its own objects, metrics and label pyramid. IsEmbedded is fixed to
 * false, so the z-max plane is never passed to the engine, and no corrected brightfield image is
 * attached.
 */
using System;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using MivoVio.Spheroid;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Spheroid
{
    public class SphInvTaskProcessor : BaseSphTaskProcessor
    {
        /// <summary>
        /// Passes the SpheroidInvasion job type, which meets the base constructor's spheroid
        /// assertion.
        /// </summary>
        public SphInvTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.SpheroidInvasion.ToJobType(), aMode) { }

        public new SphInvTaskProcessorConfig Config
        {
            get { return ( SphInvTaskProcessorConfig )base.Config; }
            // The setter is private, so only this class can replace the config.
            private set { base.Config = value; }
        }

        /// <summary>
        /// A hard cast: this only works after LoadJobEngine has supplied an invasion engine.
        /// </summary>
        protected new ISpheroidInvasionEngine Engine
        {
            get { return ( ISpheroidInvasionEngine )base.Engine; }
            private set { base.Engine = value; }
        }

        protected override bool IsEmbedded => false;

        /// <summary>
        /// Builds the engine from the engine definition, image size, well mask flag and config
        /// version, wrapped as a JobVersion.
        /// </summary>
        protected override IJobEngine LoadJobEngine()
            => SpheroidInvasionFactory.create(Config.EngineDef, Config.ImageSize, Config.WellMasked, new JobVersion(Config.Version));

        protected override void ProcessImages(
            IImage8uC1Data brightFieldImage, IImage8uC1Data zStdImage, IImage8uC1Data zMaxImage,
            IFlrImageData flr1Image, IFlrImageData flr2Image, IFlrImageData flr3Image,
            bool isChipped, ChipDescriptor chipData)
        {
            // zMaxImage is not used in either branch. Non-chipped images use the overload without
            // a chip descriptor.
            if ( !isChipped )
            {
                Engine.process(brightFieldImage, zStdImage, flr1Image, flr2Image, flr3Image);
                return;
            }
            // A chipped image with null chipData fails the assertion before the engine is called.
            SnAssert.NotNull(chipData);
            Engine.process(brightFieldImage, zStdImage, flr1Image, flr2Image, flr3Image, chipData);
        }

        protected override void SetBrightFieldResults(BaseSphTask task, JobImageTagsSpec tagsSpec)
        {
            // Throws InvalidCastException if the task is not a SphInvTask.
            var cCastTask = ( SphInvTask )task;
            // The corrected image is left at its null default. Both results share the same source
            // image and tagsSpec, so with AddTags both pyramids get SphBrightFieldMask tags.
            cCastTask.Result.ChannelTaskResults.WholeObjectBrightField = CreateBfTaskResult(AlysChannelTypeCode.WholeObjectBrightfield.ToBrightFieldAlysChannelType(), tagsSpec,
                task.BrightFieldImage,
                Engine.getBfWholeObjects(Mode.IncludeFailedObjects), Engine.getBfWholeImageMetrics(),
                i => Engine.getBfWholeLabelsPyramid(i));

            // The invading-cells result uses its own engine getters, so its objects and labels
            // stay separate from the whole-object result.
            cCastTask.Result.ChannelTaskResults.InvadingCellsBrightField = CreateBfTaskResult(AlysChannelTypeCode.InvadingCellsBrightfield.ToBrightFieldAlysChannelType(), tagsSpec,
                task.BrightFieldImage,
                Engine.getBfInvadingObjects(Mode.IncludeFailedObjects), Engine.getBfInvadingImageMetrics(),
                i => Engine.getBfInvadingLabelsPyramid(i));
        }
    }
}
