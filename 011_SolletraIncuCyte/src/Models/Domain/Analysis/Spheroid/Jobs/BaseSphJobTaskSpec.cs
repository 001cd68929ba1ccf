/*
 * Turns a saved job task spec into a spheroid processing task by building image objects for each
 * channel the processing definition analyzes and handing them to a subclass through CreateTask.
 * Every image shares the factory's services, this spec's identifier and the same patient
 * read-retry settings, and uses the single plane. Images for channels that are not analyzed stay
 * null, so subclasses receive nulls in those positions. The image factory is fixed at construction
 * and checked there.
 */
using System;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs
{
    public abstract class BaseSphJobTaskSpec : JobTaskSpec
    {
        #region Private Fields
        private IScanVesselImageFactory ImageFactory;
        #endregion

        #region Constructor
        /// <summary>
        /// The identifier is read from aState in the base call before the body runs, so a null
        /// aState fails before the factory assertion is reached.
        /// </summary>
        public BaseSphJobTaskSpec(IScanVesselImageFactory aImageFactory,
                                  ImageAnalysisJobTaskSpecState aState,
                                  bool aRejectsInjectedImages)
            : base(aState, aState.Identifier, aRejectsInjectedImages)
        {
            SnAssert.NotNull(aImageFactory);
            ImageFactory = aImageFactory;
        }
        #endregion

        public override JobTask GetProcessingTask(JobWideVesselSpec v,
                                                  ProcDef pd)
        {
            // The filter cube decides the color-image names passed below.
            var cube = v.OpticsConfig.Cube;
            IPhaseContrastImage phase = null;
            BrightFieldSinglePlaneImage brightField = null;
            BrightFieldZStandardDeviationImage bfZStdDevImage = null;
            IColor1Image c1 = null;
            IColor2Image c2 = null;
            IColor3Image c3 = null;
            // One retry spec is reused for every image, so all reads retry the same way.
            var readRetrySpec = IncuCyteConstants.PatientIORetrySpec;
            // The phase contrast, bright-field single plane and bright-field Z standard deviation
            // images are created together or not at all, all depending on AnalyzesPhase.
            if (pd.AnalyzesPhase)
            {
                phase = new PhaseSinglePlaneImage(ImageFactory.Services, Identifier, readRetrySpec);
                brightField = new BrightFieldSinglePlaneImage(ImageFactory.Services,
                                                              Identifier,
                                                              readRetrySpec,
                                                              null);
                bfZStdDevImage = new BrightFieldZStandardDeviationImage(ImageFactory.Services, Identifier, readRetrySpec);
            }
            // The loading context is built even when no color channel is analyzed, and every color
            // image below shares it.
            var loadContext = ColorImageSetLoadingContext.CreateForAlysJobs(ImageFactory.Services,
                                                                            pd,
                                                                            v.ColorUnmixes,
                                                                            v.AcquisitionType,
                                                                            Identifier,
                                                                            IcPlaneCode.Single.ToIcPlane(),
                                                                            readRetrySpec);
            // Each color image depends only on its own flag; for example, a definition that
            // analyzes Color1 and Color3 leaves c2 null.
            if (pd.AnalyzesColor1)
            {
                c1 = new Color1SinglePlaneImage(ImageFactory.Services,
                                                loadContext,
                                                Identifier,
                                                Cube.Color1NameSafe(cube),
                                                readRetrySpec);
            }
            if (pd.AnalyzesColor2)
            {
                c2 = new Color2SinglePlaneImage(ImageFactory.Services,
                                                loadContext,
                                                Identifier,
                                                Cube.Color2NameSafe(cube, true),
                                                readRetrySpec);
            }
            if (pd.AnalyzesColor3)
            {
                c3 = new Color3SinglePlaneImage(ImageFactory.Services,
                                                loadContext,
                                                Identifier,
                                                Cube.Color3NameSafe(cube),
                                                readRetrySpec);
            }
            // Here the Z standard deviation image comes last, after the color images, unlike the
            // order of the SphInvTask constructor.
            return CreateTask(phase, brightField, c1, c2, c3, bfZStdDevImage);
        }

        /// <summary>
        /// Implementations must accept null for any image whose channel is not analyzed.
        /// </summary>
        protected abstract BaseSphTask CreateTask(IPhaseContrastImage phase,
                                                  BrightFieldSinglePlaneImage brightField,
                                                  IColor1Image c1,
                                                  IColor2Image c2,
                                                  IColor3Image c3,
                                                  BrightFieldZStandardDeviationImage bfZStdDevImage);
    }
}
