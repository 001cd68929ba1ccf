/*
 * Describes the Basic Analyzer job type to the analysis framework: its display text, the proc def,
 * previewer and factory it creates, the rules for which image channels it requires, and the image
 * types a job produces. The image-type lists come from flags and engine definitions on the
 * BaProcDef. Phase masks come first, then color masks, then overlap masks, with colors and
 * overlaps ordered by channel SortOrder. Background images and histograms are read back from a
 * BaTaskResult by color slot. Engine versions and retraining decisions are taken from
 * VersionRepository.CountingPhaseFlrFlr. Analysis is single-plane only.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.Validation;
using VelveVo.Processing;
using BuildType = Solletra.IncuCyte.Models.Devices.BuildTypes.BuildType;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer
{
    public class BaAlysType : JobType
    {
        ///<summary>Gets the type code of this instance.</summary>
        public override JobTypeCode TypeCode => JobTypeCode.BasicAnalyzer;
        public override string DisplayName => "Basic Analyzer";
        public override string DebugName => "Ba";
        public override string BehavioralDescription => "Quantify phase and fluorescent object metrics in real time.";
        public override JobState CreateNewEmptyJobState() { return new BaJobState(); }
        public override JobTypeFactory Factory => new BaFactory();

        public override ProcDef NewProcDef(ProcDefImageStackSet stackSet, string procDefName, User user, ImageChannelSelections channelSelections, BuildType buildType)
        {
            // If the basic channel selections are null, the null-conditional passes null overlap
            // channels to the proc def instead of throwing.
            return new BaProcDef(stackSet, procDefName, user, buildType, channelSelections.Basic?.OverlapChannels);
        }

        private bool HasPhaseOnImageChannel(IEnumerable<IImageChannel> channels)
        {
            // A channel counts only if it is both collected and a phase channel, so an uncollected
            // phase channel does not satisfy the check.
            return channels.Where(c => c.GetCollected() && c is IPhaseImageChannel).Any();
        }

        /// <summary>
        /// Combines the base "any on" check with a phase check that matters only for Atp
        /// acquisitions. Example: an Atp acquisition with collected colors but no collected phase
        /// returns false, while a non-Atp acquisition with any on channel returns true whether or
        /// not phase is present.
        /// </summary>
        public override bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, AcquisitionTypeCode atc)
        {
            var anyOnImageChannels = HasAnyOnImageChannels(channels);
            var hasPhase = HasPhaseOnImageChannel(channels);
            var isNotAtp = atc != AcquisitionTypeCode.Atp;
            return anyOnImageChannels && (hasPhase || isNotAtp);
        }

        public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube)
        {
            var s = GetBasicChannelSelections(imgChannels);
            // Any one of the three colors or phase being selected is enough; which one is present
            // does not matter.
            return HasRequiredImageChannelsAny(s.C1Yes, s.C2Yes, s.C3Yes, s.PhaseYes);
        }

        public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices, IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
        {
            return new BaPreviewer(pServices, tpFactory, jiFactory, sviServices);
        }

        public override bool SupportsCustomMetrics => true;

        public override IEnumerable<IJobVersion> EngineVersions
        {
            // Each supported engine version from the versioning library is mapped into the
            // domain's IJobVersion through Convert, lazily on enumeration.
            get { return VersionRepository.CountingPhaseFlrFlr.SupportedVersions.Select((VelveVo.Processing.JobVersion jv) => { return Convert(jv); }); }
        }

        public override bool IsRetrainingRequired(int trainedVersionID, int versionID)
        {
            // Both IDs are narrowed to ushort; System.Convert.ToUInt16 throws OverflowException
            // for values below 0 or above 65535.
            return VersionRepository.CountingPhaseFlrFlr.IsRetrainingRequired(
                    System.Convert.ToUInt16(trainedVersionID), System.Convert.ToUInt16(versionID));
        }

        public override bool SupportsPhaseForProcessing => true;
        public override bool SupportsColorsForProcessing => true;
        public override bool RequiresLicense => false;
        public override bool SupportsPhaseTraining => true;
        public override PhaseModelType DefaultPhaseModelType => IncuCyteConstants.Analysis.ProcDefs.Ba.Defaults.PhaseModelType;
        public override bool IsTopHatAvailable => true;
        public override bool IsValidJobType(IEnumerable<JobType> licensedJobTypes) { return true; }
        public override bool IsDualPlaneAnalysis => false;
        public override bool ShowOverlapOptionWhenTwoColorsArePresent => true;

        /// <summary>
        /// Color channels are shown for every acquisition type except Atp, matching the Atp special
        /// case in HasRequiredImageChannels.
        /// </summary>
        public override bool ShowColorsIfCollected(AcquisitionType at) { return at.TypeCode != AcquisitionTypeCode.Atp; }

        public override ArchivingTableDefUnions GetArchivingTableDefUnions()
        {
            return ArchivingTableDefUnions.CreateBa();
        }

        /// <summary>
        /// This is an iterator, so the cast and the assertion run only when the caller starts
        /// enumerating. Background types are yielded in the order C1, C2, C3, one for each color
        /// analyzed with background subtraction; none are yielded if none use it.
        /// </summary>
        public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pdef)
        {
            var procDef = pdef as BaProcDef;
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
        /// Only all-well acquisitions get a keepout mask type; for every other acquisition the
        /// sequence is empty.
        /// </summary>
        public override IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes(ProcDef pdef, ScanVessel sv)
        {
            if (sv.AcquisitionType().AllWell)
            {
                yield return new AllWellKeepoutMaskImageType();
            }
        }

        /// <summary>
        /// Yields image types in a fixed order: the phase mask if phase is analyzed, then one mask
        /// per color engine definition, then one per overlap definition. ToArray takes a snapshot
        /// of each sorted list before yielding. Each color channel type is cast to
        /// CoreColorAlysChannelType to get its Basic Analyzer mask type.
        /// </summary>
        public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
        {
            var procDef = pdef as BaProcDef;
            SnAssert.NotNull(procDef);
            //Phase
            if (procDef.AnalyzesPhase)
            {
                yield return new BaPhaseMaskImageType();
            }
            //Colors
            foreach (var c in procDef.EngineDef.ColorEngDefs.All.OrderBy(x => x.ChannelType.SortOrder).ToArray())
            {
                yield return (c.ChannelType as CoreColorAlysChannelType).GetBaColorMaskImageType();
            }
            //Overlap
            foreach (var o in procDef.EngineDef.OverlapEngDefs.All.OrderBy(x => x.ChannelType.SortOrder).ToArray())
            {
                yield return o.ChannelType.GetBaOverlapMaskImageType();
            }
        }

        /// <summary>
        /// Returns null when the result is not a BaTaskResult. Otherwise the color flags are tested
        /// in the order 1, 2, 3 and the first match picks the channel result. An image type that
        /// matches none of them raises UnexpectedCaseException.
        /// </summary>
        public override Fi16ImageList GetBackgroundDataFromResult(
            JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef)
        {
            var target = result as BaTaskResult;
            if (target == null)
            {
                return null;
            }
            if (imageType.IsColor1)
            {
                return target.ChannelTaskResults.Color1.Background;
            }
            if (imageType.IsColor2)
            {
                return target.ChannelTaskResults.Color2.Background;
            }
            if (imageType.IsColor3)
            {
                return target.ChannelTaskResults.Color3.Background;
            }
            throw new UnexpectedCaseException("Unknown background image type");
        }
        /// <summary>
        /// Follows the same dispatch as GetBackgroundDataFromResult: null for a non-Ba result, the
        /// matching color's background-subtraction histogram, and an exception for an unknown
        /// color.
        /// </summary>
        public override List<uint> GetBsSwellHistogramFromResult(
            JobTaskResult result, ColorBackgroundImageType colorBackgroundImageType, ProcDef procDef)
        {
            var target = result as BaTaskResult;
            if (target == null)
            {
                return null;
            }
            if (colorBackgroundImageType.IsColor1)
            {
                return target.ChannelTaskResults.Color1.BackgroundSubHistogram;
            }
            if (colorBackgroundImageType.IsColor2)
            {
                return target.ChannelTaskResults.Color2.BackgroundSubHistogram;
            }
            if (colorBackgroundImageType.IsColor3)
            {
                return target.ChannelTaskResults.Color3.BackgroundSubHistogram;
            }
            throw new UnexpectedCaseException("Unknown background image type");
        }

        ///<summary>Returns the planes that are supported by this instance.</summary>
        public override IEnumerable<IcPlane> SupportedPlanes
        {
            // Yields only the single plane, consistent with IsDualPlaneAnalysis being false.
            get
            {
                yield return IcPlaneCode.Single.ToIcPlane();
            }
        }
    }
}
