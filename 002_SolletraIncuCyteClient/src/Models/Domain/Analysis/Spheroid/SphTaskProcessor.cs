/*
 * Runs spheroid growth analysis. The engine is built from the config. IsEmbedded follows the
 * config's brightfield background-correction flag and decides both the engine call and what is
 * published. When it is true, only the brightfield, z-std and z-max planes go to the engine, and
 * the corrected brightfield pyramid is attached to the single brightfield result. When it is
 * false, the fluorescence images go to the engine, plus a chip descriptor if the image is chipped.
 */
using System;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using MivoVio.Spheroid;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Spheroid
{
    public class SphTaskProcessor : BaseSphTaskProcessor
    {
        /// <summary>
        /// Passes the Spheroid job type, which meets the base spheroid assertion.
        /// </summary>
        public SphTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.Spheroid.ToJobType(), aMode) { }

        public new SphTaskProcessorConfig Config
        {
            get { return ( SphTaskProcessorConfig )base.Config; }
            private set { base.Config = value; }
        }

        /// <summary>
        /// A hard cast: this is valid only once LoadJobEngine has supplied a spheroid engine.
        /// </summary>
        protected new ISpheroidEngine Engine
        {
            get { return ( ISpheroidEngine )base.Engine; }
            private set { base.Engine = value; }
        }

        /// <summary>
        /// Follows DoBackgroundCorrection, so ProcessImages and SetBrightFieldResults both use the
        /// same branch.
        /// </summary>
        protected override bool IsEmbedded => Config.EngineDef.BrightField.DoBackgroundCorrection;

        /// <summary>
        /// Uses the same factory inputs as the invasion processor, but builds a growth spheroid
        /// engine.
        /// </summary>
        protected override IJobEngine LoadJobEngine()
            => SpheroidFactory.create(Config.EngineDef, Config.ImageSize, Config.WellMasked, new JobVersion(Config.Version));

        protected override void ProcessImages(
            IImage8uC1Data brightFieldImage, IImage8uC1Data zStdImage, IImage8uC1Data zMaxImage,
            IFlrImageData flr1Image, IFlrImageData flr2Image, IFlrImageData flr3Image,
            bool isChipped, ChipDescriptor chipData)
        {
            // Embedded mode takes priority over chipping. With DoBackgroundCorrection true and
            // isChipped true, chipData and the fluorescence images are still ignored.
            if ( IsEmbedded )
            {
                // All three planes must be non-null in this mode.
                SnAssert.NotNull(brightFieldImage, zStdImage, zMaxImage);
                Engine.process(brightFieldImage, zStdImage, zMaxImage);
                return;
            }
            // Outside embedded mode the z-max plane is dropped and the fluorescence planes are
            // passed instead.
            if ( !isChipped )
            {
                Engine.process(brightFieldImage, zStdImage, flr1Image, flr2Image, flr3Image);
                return;
            }
            // A chipped image requires a descriptor.
            SnAssert.NotNull(chipData);
            Engine.process(brightFieldImage, zStdImage, flr1Image, flr2Image, flr3Image, chipData);
        }

        protected override void SetBrightFieldResults(BaseSphTask task, JobImageTagsSpec tagsSpec)
        {
            // Throws InvalidCastException for any task that is not a SphTask.
            var cCastTask = ( SphTask )task;

            // Stays null outside embedded mode, so the result then carries no corrected image.
            Fi8ImageList embeddedBfCorrectedImage = null;
            if ( IsEmbedded )
            {
                embeddedBfCorrectedImage = new Fi8ImageList();
                // The engine fills this pyramid from the processing run made in ProcessImages.
                Engine.getBFCorrectedImagePyramid(embeddedBfCorrectedImage);
            }
            // With failed objects included in TaskProcessorMode, the engine returns them along
            // with the rest of the brightfield objects.
            cCastTask.Result.ChannelTaskResults.BrightField = CreateBfTaskResult(AlysChannelTypeCode.Brightfield.ToBrightFieldAlysChannelType(), tagsSpec,
                task.BrightFieldImage,
                Engine.getBfObjects(Mode.IncludeFailedObjects), Engine.getBfImageMetrics(), i => Engine.getBfLabelsPyramid(i), embeddedBfCorrectedImage);
        }
    }
}
