/*
 * Abstract base for one kind of analysis job. Subclasses supply names, channel requirements,
 * engine versions, processing-definition and image-type factories, and capability flags; the base
 * supplies overridable defaults for the rest. Identity is the TypeCode: Equals and GetHashCode
 * both use it, so two instances with the same code act as the same dictionary key. The static All
 * maps every JobTypeCode enum value through ToJobType. Validate and the acquisition-type map are
 * built on All, and GetPossibleSourceAcquisitionTypes inverts AcquisitionType.SupportedJobTypes to
 * find which acquisitions can feed this job type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra;
using Solletra.Validation;
using Solletra.Drawing;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public abstract class JobType
    {
        public abstract string BehavioralDescription { get; }
        public abstract JobTypeCode TypeCode { get; }
        public abstract string DisplayName { get; }
        public abstract string DebugName { get; }
        public abstract ProcDef NewProcDef(
            ProcDefImageStackSet stackSet,
            string procDefName,
            Solletra.IncuCyte.Models.Domain.Users.User user,
            ImageChannelSelections channelSelections,
            BuildType buildType
            );
        public abstract JobState CreateNewEmptyJobState();
		public abstract JobTypeFactory Factory { get; }
		public abstract bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, AcquisitionTypeCode atc);
        public abstract DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube);
        public abstract JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices, IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory);

        /// <summary>
        /// The base check only requires a non-null stack set; overrides may add type-specific
        /// checks.
        /// </summary>
        public virtual void AssertStackSet(ProcDefImageStackSet aStackSet)
        {
            SnAssert.NotNull(aStackSet);
        }
        /// <summary>
        /// Throws IcValidationException when two job types share a display name, ignoring case. For
        /// example, 'Scratch' and 'scratch' collapse into one distinct entry, so the distinct count
        /// falls below the total.
        /// </summary>
        public static void Validate()
        {
            var all = JobType.All.ToArray();
            var all_displayNames = all.Select(jt => jt.DisplayName).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
            if (all.Length != all_displayNames.Length)
            {
                throw new IcValidationException("All JobType DisplayNames must be unique.");
            }
        }
        /// <summary>
        /// True for BaseSphAlysType and every class derived from it, because the is test also
        /// matches subclasses.
        /// </summary>
        public bool IsSpheroid
        {
            get
            {
                return this is BaseSphAlysType;
            }
        }
        /// <summary>
        /// Defaults to DisplayName, so changing a type's display name also changes the name it is
        /// licensed under unless this is overridden.
        /// </summary>
        public virtual string LicenseName
        {
            get
            {
                return DisplayName;
            }
        }
        /// <summary>
        /// Not virtual, so it always equals DisplayName; the wizard text and the missing-channel
        /// message below are both built from it.
        /// </summary>
        public string FriendlyName
        {
            get
            {
                return DisplayName;
            }
        }
        /// <summary>
        /// Places FriendlyName at {0} inside size and bold markup tags for the job type wizard.
        /// </summary>
        public virtual string JobTypeWizardFormattedDisplayName
        {
            get
            {
                return "<size=+6><b>{0}</b></size>".FormatSafe(FriendlyName);
            }
        }
        public virtual string PhaseChannelDescription
        {
            get
            {
                return "Phase";
            }
        }

        public abstract bool SupportsCustomMetrics
        {
            get;
        }

        /// <summary>
        /// The first entry of EngineVersions is treated as current, so the order a subclass returns
        /// decides which version that is. An empty sequence makes First throw
        /// InvalidOperationException.
        /// </summary>
        public IJobVersion CurrentEngineVersion
        {
            get
            {
                return this.EngineVersions.First();
            }
        }
        public abstract IEnumerable<IJobVersion> EngineVersions
        {
            get;
        }
        public abstract bool IsRetrainingRequired(int trainedVersionID, int versionID);
        public abstract IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pdef);
        public abstract IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job);
        /// <summary>
        /// Compares only TypeCode and ignores the concrete class; GetHashCode uses the same value,
        /// so hashed collections stay consistent with Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            var jt = obj as JobType;
            if (jt == null)
            {
                return false;
            }
            return this.TypeCode == jt.TypeCode;
        }
        public override int GetHashCode()
        {
            return TypeCode.GetHashCode();
        }
        public override string ToString()
        {
            return DisplayName;
        }
        public virtual void HandleKolFeatures(IAnalysisCreationWizardApi api)
        {
        }

        /// <summary>
        /// Succeeds when at least one of the three colour channels or phase is selected. When all
        /// four are false it returns a failed result whose message names the type, e.g. 'X requires
        /// the analysis of at least one channel.'
        /// </summary>
        protected DescribedBooleanResult HasRequiredImageChannelsAny(bool c1, bool c2, bool c3, bool ph)
        {
            if (c1 || c2 || c3 || ph)
            {
                return DescribedBooleanResult.CreateSuccessNullDescriptions();
            }
            return new DescribedBooleanResult(false, FriendlyName + " requires the analysis of at least one channel.", "Missing required channels");
        }
        /// <summary>
        /// True when any channel reports GetCollected(); an empty sequence gives false.
        /// </summary>
        protected bool HasAnyOnImageChannels(IEnumerable<IImageChannel> channels)
        {
            return channels.Where(c => c.GetCollected()).Any();
        }

        public abstract PhaseModelType DefaultPhaseModelType
        {
            get;
        }
        public abstract bool SupportsPhaseForProcessing
        {
            get;
        }
        public abstract bool SupportsColorsForProcessing
        {
            get;
        }
        public abstract bool SupportsPhaseTraining
        {
            get;
        }
        public abstract bool IsTopHatAvailable
        {
            get;
        }
        public abstract bool IsDualPlaneAnalysis
        {
            get;
        }
        public abstract bool IsValidJobType(IEnumerable<JobType> licensedJobTypes);
        /// <summary>
        /// A null selections object, or a null Basic part, gives all four flags as false instead of
        /// throwing.
        /// </summary>
        public virtual BasicChannelSelections GetBasicChannelSelections(ImageChannelSelections selections)
        {
            bool c1Yes = false;
            bool c2Yes = false;
            bool c3Yes = false;
            bool phYes = false;
            var b = selections?.Basic;
            if (b != null)
            {
                c1Yes = b.C1Yes;
                c2Yes = b.C2Yes;
                c3Yes = b.C3Yes;
                phYes = b.PhaseYes;
            }
            return new BasicChannelSelections(c1Yes, c2Yes, c3Yes, phYes);
        }
        public abstract ArchivingTableDefUnions GetArchivingTableDefUnions();

        /// <summary>
        /// The default processor is the shared JobProcessor, which receives this job type along
        /// with the job ID, services, factory, user and settings.
        /// </summary>
        public virtual IJobProcessor CreateJobProcessor(IAllJobProcessorServices s, ITaskProcessorFactory f, int jobID, User user, JobProcessorSettings settings)
        {
            return new JobProcessor(this, jobID, s, f, user, settings);
        }

        /// <summary>
        /// Each call returns a new empty list, so by default a job type adds no key-value mask
        /// types.
        /// </summary>
        public virtual IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes(ProcDef pdef, ScanVessel sv)
        {
            return new List<IDvKeyValueMaskImageType>();
        }

        /// <summary>
        /// Casts VersionID to int explicitly before wrapping it with its name in a JobVersion.
        /// </summary>
        protected IJobVersion Convert(VelveVo.Processing.JobVersion v)
        {
            return new JobVersion((int)v.VersionID, v.VersionName);
        }
        public abstract Solletra.Drawing.DataBackedImages.Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef);

        public abstract List<uint> GetBsSwellHistogramFromResult(JobTaskResult result, ColorBackgroundImageType colorBackgroundImageType, ProcDef procDef);

        /// <summary>
        /// By default, uses whatever MaximumScanPattern picks from the pattern set for the given
        /// scans.
        /// </summary>
        public virtual ScanPattern GetNewJobScanPatternOptions(TimeRangeScanPatternSet patterns, IEnumerable<ScanDateTime> scans)
        {
            return patterns.MaximumScanPattern(scans);
        }
        public virtual bool IsPhaseRequired
        {
            get
            {
                return false;
            }
        }
        public virtual bool IsColor1Required
        {
            get
            {
                return false;
            }
        }
        public virtual bool IsColor2Required
        {
            get
            {
                return false;
            }
        }
        public virtual bool IsColor3Required
        {
            get
            {
                return false;
            }
        }
        public virtual bool ShowOverlapOptionWhenTwoColorsArePresent
        {
            get
            {
                return false;
            }
        }
        public virtual bool IncludeBottom
        {
            get
            {
                return false;
            }
        }
        public virtual bool ShowColorsIfCollected(AcquisitionType at)
        {
            return true;
        }
        /// <summary>
        /// yield break produces an empty sequence, so by default a job type has no child job types,
        /// licensed or not.
        /// </summary>
        public virtual IEnumerable<JobType> SupportedChildJobTypes
        {
            get
            {
                yield break;
            }
        }
        public virtual IEnumerable<JobType> SupportedChildJobTypesRequiringExplicitLicenses
        {
            get
            {
                yield break;
            }
        }
        /// <summary>
        /// Defaults to true, so every job type needs a license unless a subclass overrides this.
        /// </summary>
        public virtual bool RequiresLicense
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Follows RequiresLicense by default, so a type that needs no license stays out of the
        /// report unless this is overridden.
        /// </summary>
        public virtual bool ShowInLicensesReport
        {
            get
            {
                return this.RequiresLicense;
            }
        }
        public virtual bool RequiresInitialTaskHandling
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Enum.GetValues runs on every access and includes each declared JobTypeCode; All is
        /// therefore only as complete as ToJobType's handling of those codes.
        /// </summary>
        public static IEnumerable<JobTypeCode> AllCodes
        {
            get
            {
                return Enum.GetValues(typeof(JobTypeCode)).Cast<JobTypeCode>().Select(e => e);
            }
        }
        public static IEnumerable<JobType> All
        {
            get
            {
                return AllCodes.Select(j => j.ToJobType());
            }
        }
        public abstract IEnumerable<Planes.IcPlane> SupportedPlanes
        {
            get;
        }
        public virtual bool IsAnyChemo { get { return false; } }
        /// <summary>
        /// Builds the map fresh on every call by walking each acquisition type's SupportedJobTypes.
        /// Keys rely on JobType equality by TypeCode. The Contains check lists an acquisition only
        /// once per job type, even if that job type appears twice in its list.
        /// </summary>
        public static Dictionary<JobType, List<AcquisitionType>> GetPossibleOriginatingAcquisitionTypeMap()
        {
            var dict = new Dictionary<JobType, List<AcquisitionType>>();
            foreach (var acq in AcquisitionType.All.ToArray())
            {
                foreach (var job in acq.SupportedJobTypes.ToArray())
                {
                    if (!dict.Keys.Contains(job))
                    {
                        dict[job] = new List<AcquisitionType>();
                    }
                    if (!dict[job].Contains(acq))
                    {
                        dict[job].Add(acq);
                    }
                }
            }
            return dict;
        }
        /// <summary>
        /// Rebuilds the whole map on each call. Returns an empty array when no acquisition type
        /// lists this job type.
        /// </summary>
        public IEnumerable<AcquisitionType> GetPossibleSourceAcquisitionTypes()
        {
            List<AcquisitionType> result;
            var dict = GetPossibleOriginatingAcquisitionTypeMap();
            if (dict.TryGetValue(this, out result))
            {
                return result;
            }
            return new AcquisitionType[0];
        }
        public virtual bool ContributesArchivingTableDefUnions
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Each call returns a new instance holding the default counts 1, 1 and 2.
        /// </summary>
        public virtual JobEngineThreadCounts GetJobEngineThreadCounts()
        {
            return new JobEngineThreadCounts(1, 1, 2);
        }
        /// <summary>
        /// By default yields the x04, x10 and x20 codes in that order.
        /// </summary>
        public virtual IEnumerable<ObjectiveMagnificationCode> ValidMagTypes
        {
            get
            {
                yield return ObjectiveMagnificationCode.x04;
                yield return ObjectiveMagnificationCode.x10;
                yield return ObjectiveMagnificationCode.x20;
            }
        }

        public virtual bool AllowsProcDefSaveAndSaveAs
        {
            get { return true; }
        }
        public virtual bool AllowsProcDefEdit
        {
            get { return true; }
        }
        public virtual bool HasScaledImageTypes
        {
            get { return false; }
        }
        public virtual ColorMapCode ScaledColorMap
        {
            get { return ColorMapCode.TransduceCellEfficiency; }
        }
        public virtual bool AllowsReUseOfTrainingModel
        {
            get
            {
                return false;
            }
        }
        public virtual bool HasClassifications
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// A null channel type gives an empty list; otherwise the list holds only its single-plane
        /// image type.
        /// </summary>
        public virtual IEnumerable<ImageType> GetImageTypes(ImageChannelType val)
        {
            var result = new List<ImageType>();
            if (val != null)
            {
                result.Add(val.GetSinglePlaneImageType());
            }
            return result;
        }
        /// <summary>
        /// The default keeps the caller's order and returns the same list instance, not a copy.
        /// </summary>
        public virtual List<ImageType> OrderImageTypesForExport(List<ImageType> imageTypes)
        {
            return imageTypes;
        }

        /// <summary>
        /// This flag is passed into all three cube-colour name and unit lookups below; it defaults
        /// to true.
        /// </summary>
        protected virtual bool OverrideAtpCubeColor2NameAndUnits { get { return true; }  }
        /// <summary>
        /// A null cube colour returns null through the null-conditional call instead of throwing.
        /// </summary>
        public string GetCubeColorDisplayName(CubeColor cc)
        {
            return cc?.GetDisplayName(this.OverrideAtpCubeColor2NameAndUnits);
		}
        public string GetCubeColorDisplayName(string defaultName, bool isColor2, CubeTypeCode ctc)
        {
            return CubeColor.GetDisplayName(defaultName, this.OverrideAtpCubeColor2NameAndUnits, isColor2, ctc);
        }
        public string GetCubeColorDisplayUnits(CubeColor cc)
        {
            return cc?.GetDisplayUnits(this.OverrideAtpCubeColor2NameAndUnits);
        }
    }
}
