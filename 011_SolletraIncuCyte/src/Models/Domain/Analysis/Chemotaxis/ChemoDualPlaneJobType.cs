/*
 * Defines the chemotaxis job type that analyzes both a top and a bottom plane. It creates
 * dual-plane proc defs, previewers, top-plane histogram image types and a ChemoDualPlaneFactory,
 * and it gives fixed answers for the phase, training and top-hat settings. Background-image
 * requests are answered from the per-channel preprocessed images held in a ChemoTaskResult, chosen
 * by color and plane. Background histograms are not supported and always throw. ChemoFactory reads
 * IncludeBottom from this type to decide whether a bottom phase metric provider is yielded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelveVo.Processing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis
    {
    public class ChemoDualPlaneJobType : ChemoJobType
        {
        public override JobTypeCode TypeCode => JobTypeCode.ChemotaxisTopBot;

        protected override String JobSubTypeDescription => "(Top/Bot)";

        public override String DebugName => "ChemoDP";

        public override String BehavioralDescription => "Quantify the dynamics of chemotactic migration of adherent cells between two surfaces.";

        /// <summary>
        /// The channelSelection argument is not passed on, so the new proc def is built only from
        /// the stack set, name, user and build type.
        /// </summary>
        public override ProcDef NewProcDef(
            ProcDefImageStackSet stackSet,
            String procDefName,
            User user,
            ImageChannelSelections? channelSelection,
            BuildType buildType)
            {
            return new ChemoDualPlaneProcDef(stackSet, procDefName, user, buildType);
            }

        /// <summary>
        /// Re-queried and re-converted on each enumeration, one IJobVersion per supported
        /// chemotaxis version.
        /// </summary>
        public override IEnumerable<IJobVersion> EngineVersions => VersionRepository.Chemotaxis.SupportedVersions.Select(jv => Convert(jv));

        /// <summary>
        /// Returns false for every pair of versions, so moving between engine versions never forces
        /// retraining for this type.
        /// </summary>
        public override Boolean IsRetrainingRequired(int trainedVersionID, int versionID)
            {
            return false;
            }

        /// <summary>
        /// Makes ChemoFactory.CreateChannelMetricProviders yield a second, PhaseBottom provider
        /// after the Phase provider when the proc def analyzes phase.
        /// </summary>
        public override Boolean IncludeBottom => true;

        public override IEnumerable<IIncuCyteImage> GetMyImages(IEnumerable<IIncuCyteImage> images)
            {
            return images.AllChemoImages();
            }

        public override Boolean HasPreProcImages => true;

        public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices,
            IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
            {
            return new ChemoDualPlanePreviewer(pServices, tpFactory, jiFactory, sviServices);
            }

        public override ChemoProcDef CreateChemoProcDef(ChemoProcDefState val, IScanVesselImageFactory aScanVesselImageFactory)
            {
            return new ChemoDualPlaneProcDef(val, aScanVesselImageFactory);
            }

        public override Boolean SupportsPhaseTraining => false;

        public override int? PhaseThreshold1 => 50;

        public override int? HysteresisFactor => 100;

        public override PhaseModelType? DefaultPhaseModelType => null;

        public override Boolean IsTopHatAvailable => false;

        /// <summary>
        /// Relies on the collection's equality check finding this instance, so validity depends on
        /// the list holding the same job type object or one equal to it.
        /// </summary>
        public override Boolean IsValidJobType(IEnumerable<JobType> validJobTypes)
            {
            return validJobTypes.Contains(this);
            }

        public override IHistogramImageType CreateC1TopHistogramImageType()
            {
            return new ChemoColor1TopPreProcImageType();
            }

        public override IHistogramImageType CreateC2TopHistogramImageType()
            {
            return new ChemoColor2TopPreProcImageType();
            }

        public override IHistogramImageType CreateC3TopHistogramImageType()
            {
            return new ChemoColor3TopPreProcImageType();
            }

        /// <summary>
        /// Non-chemo results give null rather than an error. A chemo result is searched by color
        /// first and then by plane. For example, a Color2 bottom type returns
        /// Color2Bottom.PreProcessedImages.
        /// </summary>
        public override Fi16ImageList? GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef? pdef)
            {
            //bg images don't really exist. These might better be suppressed in the UI some how.
            //we just need to handle this nicely when we need to.
            if (result is not ChemoTaskResult chemoTaskResult)
                return null;

            // When IsBottom is true the Bottom channel's preprocessed images are returned,
            // otherwise the Top's.
            if (imageType.IsColor1)
                {
                if (imageType.IsBottom)
                    return chemoTaskResult.ChannelTaskResults.Color1Bottom.PreProcessedImages;
                return chemoTaskResult.ChannelTaskResults.Color1Top.PreProcessedImages;
                }
            if (imageType.IsColor2)
                {
                if (imageType.IsBottom)
                    return chemoTaskResult.ChannelTaskResults.Color2Bottom.PreProcessedImages;
                return chemoTaskResult.ChannelTaskResults.Color2Top.PreProcessedImages;
                }
            if (imageType.IsColor3)
                {
                if (imageType.IsBottom)
                    return chemoTaskResult.ChannelTaskResults.Color3Bottom.PreProcessedImages;
                return chemoTaskResult.ChannelTaskResults.Color3Top.PreProcessedImages;
                }

            // Reached only when the image type reports none of colors 1, 2 or 3.
            throw new UnexpectedCaseException("Unknown background image type");
            }

        /// <summary>
        /// Always throws, so callers must not request background histograms for this job type.
        /// </summary>
        public override List<UInt32> GetBsSwellHistogramFromResult(JobTaskResult result, ColorBackgroundImageType colorBackgroundImageType, ProcDef? procDef)
            {
            throw new UnexpectedCaseException("Chemo dual plane does not produce background histograms");
            }

        public override Boolean IsDualPlaneAnalysis => true;

        /// <summary>
        /// Each read returns a fresh factory instance.
        /// </summary>
        public override JobTypeFactory Factory => new ChemoDualPlaneFactory();

        /// <summary>
        /// Yields Top and then Bottom, lazily and in that order, on every enumeration.
        /// </summary>
        public override IEnumerable<IcPlane> SupportedPlanes
            {
            get
                {
                yield return IcPlaneCode.Top.ToIcPlane();
                yield return IcPlaneCode.Bottom.ToIcPlane();
                }
            }
        }
    }
