/*
 * Defines the non-adherent cell-by-cell job type and its factory. SubPopAlysType describes the
 * type to the rest of the system: its names, license, required channels, objective, plane and
 * child gating jobs. It hands out a new SubPopFactory each time Factory is read. The factory
 * builds the task processor config, the task spec and the metric providers. The type also derives
 * background-subtraction image types and pulls backgrounds and histograms for colors 1 to 3 out of
 * task results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Scans;
using static System.Linq.Enumerable;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Planes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent
{
    public class SubPopFactory : JobTypeFactory
    {
        /// <summary>
        /// The as-cast yields null when pd is not a SubPopProcDef. Per-color configs are built only
        /// for colors 1 and 2, from the objective, vessel type, acquisition type and wide-mode
        /// flag. The thread counts, serial number, system ID and export XML pass straight into
        /// SubPopTaskProcessorConfig.
        /// </summary>
        public override TaskProcessorConfig CreateTaskProcessorConfig(Models.Domain.Analysis.ProcDefs.ProcDef pd, Objective o, IImageSiteVesselType vt, AcquisitionType at, IJobVersion v, 
                                                                        ImageSize size, bool wideMode, int frameCount, bool wellMasked, JobEngineThreadCounts counts,
                                                                        int sleepAfterLoadEx, string controllerSerialNum, string sysId, string pdExportXml)
        {
            var subPopPd = pd as SubPopProcDef;
            var color1Config = GetColor1Config(subPopPd, o, vt, at, wideMode);
            var color2Config = GetColor2Config(subPopPd, o, vt, at, wideMode);
            var taskProcessorConfig = new SubPopTaskProcessorConfig(v, subPopPd, size, color1Config, color2Config, counts, sleepAfterLoadEx, controllerSerialNum, sysId, pdExportXml);
            return taskProcessorConfig;
        }
        /// <summary>
        /// Builds a SubPopJobTaskSpec from the scan-vessel image factory, the saved spec state and
        /// the injected-image flag.
        /// </summary>
        public override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory sviFactory, IJobImageFactory jiFactory,
              Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs.ImageAnalysisJobTaskSpecState state,  bool rejectInjectedImages, int parentJobId)
        {
            return new SubPopJobTaskSpec(sviFactory, state, rejectInjectedImages);
        }
       
        /// <summary>
        /// Yields lazily, so both casts run, and can throw, only when enumeration starts. A phase
        /// provider comes first, only when the definition analyzes phase, then one color provider
        /// for each analyzed core color channel. A definition that analyzes phase plus two colors
        /// gives three providers.
        /// </summary>
        public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Job job, ProcDef pd, IncuCyteUserPreferences prefs)
        {
            var subPopJob = (Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Jobs.SubPopJob)job;
            var subPopPd = (Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs.SubPopProcDef)pd;
            if (subPopPd.AnalyzesPhase)
            {
                yield return new Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs.SubPopPhaseMetricProvider(subPopJob, subPopPd, prefs);
            }
            foreach (var cact in pd.AnalyzedCoreColorChannels)
            {
                yield return new Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs.SubPopColorMetricProvider(cact, subPopJob, subPopPd, prefs);
            }
        }
    }

    /// <summary>
    /// Describes the non-adherent cell-by-cell job type. Most members return fixed values.
    /// </summary>
    public class SubPopAlysType : JobType
    {
        public override JobTypeCode TypeCode
        {
            get { return JobTypeCode.SubPopulation; }
        }

        public override string DisplayName
        {
            get
            {
                return "Non-Adherent Cell-by-Cell";
            }
        }

        public override string LicenseName
        {
            get
            {
                return "Cell-by-Cell";
            }
        }

        public override string DebugName
        {
            get
            {
                return "CbC";
            }
        }

        public override string BehavioralDescription
        {
            get
            {
                return "Perform label-free non-adherent cell counts and subsequent cell-by-cell classification based on shape, size, or fluorescence intensity to quantify dynamic changes in subpopulations.";
            }
        }
        public override JobState CreateNewEmptyJobState()
        {
            return new SubPopJobState();
        }
        /// <summary>
        /// Each read returns a new factory instance.
        /// </summary>
        public override JobTypeFactory Factory
        {
            get { return new SubPopFactory(); }
        }
        public override ProcDef NewProcDef(Models.Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackSet stackSet, string procDefName, Users.User user, ImageChannelSelections channelSelections, Solletra.IncuCyte.Models.Devices.BuildTypes.BuildType buildType)
        {
            return new Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs.SubPopProcDef(stackSet, procDefName, user, buildType);
        }
        public override bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, Models.Domain.Acquisition.AcquisitionTypeCode atc)
        {
            // The type qualifies when any collected channel is a phase channel. Fluorescent
            // channels alone do not qualify, and the acquisition type is not checked.
            return channels.Any(c => c.GetCollected() && (c is IPhaseImageChannel)); //could limit to just 5x, but NonAdherentPODefaults allow zero objectives, so Adherent isn't eligible
        }
        /// <summary>
        /// Reduces the selections to yes/no flags for colors 1 to 3 and phase and passes all four
        /// to the base check. Unlike the overload above, color flags take part here.
        /// </summary>
        public override Solletra.Validation.DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube)
        {
            var basicChannels = GetBasicChannelSelections(imgChannels);
            return HasRequiredImageChannelsAny(basicChannels.C1Yes,
                basicChannels.C2Yes,
                basicChannels.C3Yes,
                basicChannels.PhaseYes);
        }
        public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices, IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
        {
            return new Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Previews.SubPopPreviewer(pServices, tpFactory, jiFactory, sviServices);
        }
        public override bool SupportsCustomMetrics
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Maps each supported SubPopulation version through Convert, re-evaluated on every read.
        /// </summary>
        public override IEnumerable<IJobVersion> EngineVersions
        {
            get { return VersionRepository.SubPopulation.SupportedVersions.Select(jv => Convert(jv)); }
        }
        /// <summary>
        /// Returns false for any pair of version IDs, so changing the engine version never forces
        /// retraining.
        /// </summary>
        public override bool IsRetrainingRequired(int trainedVersionID, int versionID)
        {
            return false;
        }
        /// <summary>
        /// Phase is mandatory, which matches the phase-channel requirement in
        /// HasRequiredImageChannels.
        /// </summary>
        public override bool IsPhaseRequired
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Read-only auto-properties initialized once, so both stay true.
        /// </summary>
        public override bool SupportsPhaseForProcessing
        {
            get;
        } = true;
        public override bool SupportsColorsForProcessing
        {
            get;
        } = true;
        /// <summary>
        /// Gating is the one child job type. The next member returns this same sequence, so gating
        /// also counts as a child type that needs an explicit license.
        /// </summary>
        public override IEnumerable<JobType> SupportedChildJobTypes
        {
            get
            {
                yield return JobTypeCode.SubPopGating.ToJobType();
            }
        }

        public override IEnumerable<JobType> SupportedChildJobTypesRequiringExplicitLicenses => SupportedChildJobTypes;
        public override bool SupportsPhaseTraining
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Null matches SupportsPhaseTraining being false for this type.
        /// </summary>
        public override PhaseModelType DefaultPhaseModelType
        {
            get
            {
                return null;
            }
        }
        public override bool IsTopHatAvailable
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Returns true for any licensed set, including an empty one, without reading it.
        /// </summary>
        public override bool IsValidJobType(IEnumerable<Solletra.IncuCyte.Models.Domain.Jobs.JobType> licensedJobTypes)
        {
            return true;
        }
        public override bool IsDualPlaneAnalysis
        {
            get
            {
                return false;
            }
        }

        public override ArchivingTableDefUnions GetArchivingTableDefUnions()
        {
            return ArchivingTableDefUnions.CreateSubPop();
        }
        /// <summary>
        /// Yields one background image type per color that the definition analyzes with background
        /// subtraction, in the order 1, 2, 3. For example, C1 and C3 enabled gives two types. The
        /// cast and the assertion run only when enumeration starts.
        /// </summary>
        public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pdef)
        {
            var procDef = (pdef as SubPopProcDef);
            SnAssert.NotNull(procDef);
            if (procDef.AnalyzesC1WithBackSub)
            {
                yield return new C1BackgroundSinglePlaneImageType();
            }
            if (procDef.AnalyzesC2WithBackSub)
            {
                yield return new C2BackgroundSinglePlaneImageType();
            }
            if (procDef.AnalyzesC3WithBackSub)
            {
                yield return new C3BackgroundSinglePlaneImageType();
            }
        }
        /// <summary>
        /// Yields an empty sequence, so this type adds no key-value mask images.
        /// </summary>
        public override IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes(ProcDef pdef, ScanVessel sv)
        {            
            yield break;
        }
        /// <summary>
        /// Yields exactly one image type, the phase mask. The definition is asserted but not
        /// otherwise read.
        /// </summary>
        public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
        {
            var spPd = (pdef as SubPopProcDef);
            SnAssert.NotNull(spPd);
            yield return new Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ImageTypes.SubPopPhaseMaskImageType();
        }

        /// <summary>
        /// Returns null when the result is not a SubPopTaskResult, so callers must handle null.
        /// Otherwise IsColor1 is checked first, then IsColor2, then IsColor3. An image type that
        /// matches none of them throws.
        /// </summary>
        public override Solletra.Drawing.DataBackedImages.Fi16ImageList
            GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef)
        {
            var subPopResult = (result as SubPopTaskResult);
            if (subPopResult == null)
            {
                return null;
            }
            if (imageType.IsColor1)
            {
                return subPopResult.ChannelTaskResults.Color1.Background;
            }
            if (imageType.IsColor2)
            {
                return subPopResult.ChannelTaskResults.Color2.Background;
            }
            if (imageType.IsColor3)
            {
                return subPopResult.ChannelTaskResults.Color3.Background;
            }
            throw new UnexpectedCaseException("Unknown background image type");
        }
        /// <summary>
        /// Uses the same dispatch and null case as GetBackgroundDataFromResult but returns the
        /// background-subtraction histogram list.
        /// </summary>
        public override System.Collections.Generic.List<UInt32> GetBsSwellHistogramFromResult(JobTaskResult result, ColorBackgroundImageType colorBackgroundImageType, ProcDef procDef)
        {
            var subPopResult = (result as SubPopTaskResult);
            if (subPopResult == null)
            {
                return null;
            }
            if (colorBackgroundImageType.IsColor1)
            {
                return subPopResult.ChannelTaskResults.Color1.BackgroundSubHistogram;
            }
            if (colorBackgroundImageType.IsColor2)
            {
                return subPopResult.ChannelTaskResults.Color2.BackgroundSubHistogram;
            }
            if (colorBackgroundImageType.IsColor3)
            {
                return subPopResult.ChannelTaskResults.Color3.BackgroundSubHistogram;
            }
            throw new UnexpectedCaseException("Unknown background image type");
        }
        /// <summary>
        /// 20x is the only objective magnification this type accepts.
        /// </summary>
        public override IEnumerable<ObjectiveMagnificationCode> ValidMagTypes
        {
            get
            {
                yield return ObjectiveMagnificationCode.x20;
            }
        }
        /// <summary>
        /// Only the single plane is offered, in line with IsDualPlaneAnalysis being false.
        /// </summary>
        public override IEnumerable<Planes.IcPlane> SupportedPlanes
        {
            get
            {
                yield return Planes.IcPlaneCode.Single.ToIcPlane();
            }
        }
    }
}
