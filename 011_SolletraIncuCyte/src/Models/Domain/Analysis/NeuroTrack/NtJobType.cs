/*
 * Describes the NeuroTrack job type to the rest of the system. It gives names, feature flags,
 * supported engine versions and planes, and the factories for previewer, job processor, proc def
 * and job state. Channel selection is checked first: a phase or color neurite channel must be
 * chosen. The chosen neurite and nucleus colors are then matched to the cube's color slots by
 * channel type code. The ProcDef's PhaseNeuritesOn, ColorNeuritesOn and NucleusOn switches decide
 * which mask and background image types a job produces. The two result readers map a background
 * image type back to the neurite or nucleus channel result by comparing channel type codes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VelveVo.Processing;
using Solletra.Validation;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Drawing.DataBackedImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack
{
    /// <summary>
    /// Job type entry for NeuroTrack; several members cast the ProcDef to NtProcDef, so they only
    /// work with NeuroTrack definitions.
    /// </summary>
    public class NtJobType : JobType
    {
        #region Overridden
        public override JobTypeCode TypeCode => JobTypeCode.NeuroTrack;
        public override string DisplayName => "NeuroTrack";
        public override string DebugName => "Nt";
        public override string BehavioralDescription => "Quantify the dynamics of neurite outgrowth in monoculture and co-culture assays.";
        public override JobState CreateNewEmptyJobState()
        {
            return new NtJobState();
        }
        /// <summary>
        /// Returns a new NtFactory on every read, so callers should not rely on getting the same
        /// instance twice.
        /// </summary>
        public override JobTypeFactory Factory
        {
            get
            {
                return new NtFactory();
            }
        }
        /// <summary>
        /// Passes if any of the given channels is on; the acquisition type does not change the
        /// answer.
        /// </summary>
        public override bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, AcquisitionTypeCode atc)
        {
            return HasAnyOnImageChannels(channels);
        }
        /// <summary>
        /// A nucleus channel alone is not enough: without phase or color neurites selected, or with
        /// no NeuroTrack selections at all, this fails with a message before the per-channel check
        /// runs.
        /// </summary>
        public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube)
        {
            NtChannelSelections nt = imgChannels?.Nt;
            if (nt == null || (!nt.ColorNeuritesYes && !nt.PhaseNeuritesYes))
            {
                return new DescribedBooleanResult(false, "You must select either the Phase Neurites or Color Neurites channel.", "Selection Required");
            }
            BasicChannelSelections sel = GetBasicChannelSelections(imgChannels);
            // Once a neurite channel is chosen, the result comes from the generic any-channel
            // check over the slot flags worked out by GetBasicChannelSelections.
            return HasRequiredImageChannelsAny(sel.C1Yes, sel.C2Yes, sel.C3Yes, sel.PhaseYes);
        }
        /// <summary>
        /// Works out which cube color slots are used by looking up each chosen color's channel type
        /// code in the cube's Color1..Color3. For example, if the neurite color has the same
        /// channel type code as Color2 and nucleus is off, only c2Yes becomes true. Null selections
        /// give all false.
        /// </summary>
        public override BasicChannelSelections GetBasicChannelSelections(ImageChannelSelections selections)
        {
            NtChannelSelections nt = selections?.Nt;
            bool phaseYes = false;
            bool c1Yes = false;
            bool c2Yes = false;
            bool c3Yes = false;
            if (nt != null)
            {
                phaseYes = nt.PhaseNeuritesYes;
                var colorsYes = new List<ImageChannelTypeCode>();
                if (nt.ColorNeuritesYes)
                {
                    colorsYes.Add(nt.ColorNeuritesColor.ChannelType.Code);
                }
                if (nt.NucleusColorYes)
                {
                    colorsYes.Add(nt.NucleusColor.ChannelType.Code);
                }
                // A slot that the cube leaves empty (null) stays false; when nt is set, its Cube
                // and Colors are read without a null check.
                if (nt.Cube.Colors.Color1 != null)
                {
                    c1Yes = colorsYes.Contains(nt.Cube.Colors.Color1.ChannelType.Code);
                }
                if (nt.Cube.Colors.Color2 != null)
                {
                    c2Yes = colorsYes.Contains(nt.Cube.Colors.Color2.ChannelType.Code);
                }
                if (nt.Cube.Colors.Color3 != null)
                {
                    c3Yes = colorsYes.Contains(nt.Cube.Colors.Color3.ChannelType.Code);
                }
            }
            return new BasicChannelSelections(c1Yes, c2Yes, c3Yes, phaseYes);
        }
        public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices, IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
        {
            return new NtPreviewer(pServices, tpFactory, jiFactory, sviServices);
        }
        public override bool SupportsCustomMetrics => false;
        public override IJobProcessor CreateJobProcessor(IAllJobProcessorServices s,
                                                         ITaskProcessorFactory f,
                                                         int jobID,
                                                         User u,
                                                         JobProcessorSettings settings)
        {
            return new NtJobProcessor(s, f, jobID, u, settings);
        }
        /// <summary>
        /// Yields up to two background-subtracted image types, one for the neurite color and one
        /// for the nucleus color. Because this is an iterator, the NotNull assert runs only when
        /// enumeration starts.
        /// </summary>
        public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job,
                                                                                 ProcDef pdef)
        {
            NtProcDef procDef = pdef as NtProcDef;
            SnAssert.NotNull(procDef);
            //This is complex as both nuclues and neurite implementations  depend on a bunch of flags.
            //Simplifiy for now assume that if we do any background sub then we need Bs output for each channel
            bool isAnalyzedNeuritesAndBackSub = procDef.IsC1AnalyzedNeurites && procDef.AnalyzesC1WithBackSub ||
                                                procDef.IsC2AnalyzedNeurites && procDef.AnalyzesC2WithBackSub ||
                                                procDef.IsC3AnalyzedNeurites && procDef.AnalyzesC3WithBackSub;

            bool isAnalyzedNucleusAndBackSub = procDef.IsC1AnalyzedNucleus && procDef.AnalyzesC1WithBackSub ||
                                               procDef.IsC2AnalyzedNucleus && procDef.AnalyzesC2WithBackSub ||
                                               procDef.IsC3AnalyzedNucleus && procDef.AnalyzesC3WithBackSub;

            // The ColorNeuritesOn switch must also be on, so a phase-only setup yields no color
            // background type even if a C slot flag is set.
            if (procDef.ColorNeuritesOn && isAnalyzedNeuritesAndBackSub)
            {
                yield return procDef.NeuritesColorChannelType.CreateBackgroundSinglePlaneImageType();
            }

            if (procDef.NucleusOn && isAnalyzedNucleusAndBackSub)
            {
                yield return procDef.NucleusColorChannelType.CreateBackgroundSinglePlaneImageType();
            }
        }
        /// <summary>
        /// Maps the neurite outgrowth repository's supported versions through Convert lazily, each
        /// time the sequence is enumerated.
        /// </summary>
        public override IEnumerable<IJobVersion> EngineVersions
        {
            get
            {
                return VersionRepository.NeuriteOutgrowth.SupportedVersions.Select(jv => Convert(jv));
            }
        }
        /// <summary>
        /// System.Convert.ToUInt16 throws OverflowException for an ID below 0 or above 65535,
        /// before the repository is asked.
        /// </summary>
        public override bool IsRetrainingRequired(int trainedVersionID, int versionID)
        {
            return VersionRepository.NeuriteOutgrowth.IsRetrainingRequired(System.Convert.ToUInt16(trainedVersionID),
                                                                           System.Convert.ToUInt16(versionID));
        }
        /// <summary>
        /// Passes only the NeuroTrack part of the selections to the new proc def; with null
        /// selections that part is null too.
        /// </summary>
        public override ProcDef NewProcDef(ProcDefImageStackSet stackSet,
                                           string procDefName,
                                           User user,
                                           ImageChannelSelections channelSelections,
                                           BuildType buildType)
        {
            return new NtProcDef(stackSet, procDefName, user, channelSelections?.Nt, buildType);
        }
        public override bool SupportsPhaseForProcessing => true;
        public override bool SupportsColorsForProcessing => true;
        public override bool SupportsPhaseTraining => true;
        public override PhaseModelType DefaultPhaseModelType => IncuCyteConstants.Analysis.ProcDefs.Nt.Defaults.PhaseModelType;
        public override bool IsTopHatAvailable => true;
        /// <summary>
        /// Valid only when this job type is in the licensed list; Contains uses JobType's equality.
        /// </summary>
        public override bool IsValidJobType(IEnumerable<JobType> licensedJobTypes)
        {
            return licensedJobTypes.Contains(this);
        }
        public override bool IsDualPlaneAnalysis => false;

        public override ArchivingTableDefUnions GetArchivingTableDefUnions()
        {
            return ArchivingTableDefUnions.CreateNt();
        }

        /// <summary>
        /// Mask types follow the switches: phase neurites add a neurite mask and a cell mask, color
        /// neurites add their own pair, and nucleus adds one mask, so a fully enabled job gets
        /// five.
        /// </summary>
        public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
        {
            var procDef = pdef as NtProcDef;
            SnAssert.NotNull(procDef);
            if (procDef.PhaseNeuritesOn)
            {
                yield return new NtPhaseNeuriteMaskImageType();
                yield return new NtPhaseCellMaskImageType();
            }
            if (procDef.ColorNeuritesOn)
            {
                yield return new NtColorNeuriteMaskImageType();
                yield return new NtColorCellMaskImageType();
            }
            if (procDef.NucleusOn)
            {
                yield return new NtNucleusMaskImageType();
            }
        }
        /// <summary>
        /// Picks the background image data for a background image type from a NeuroTrack result;
        /// any other result type gives null.
        /// </summary>
        public override Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result,
                                                                  ColorBackgroundImageType imageType,
                                                                  ProcDef pdef)
        {
            var ntResult = result as NtTaskResult;
            if (ntResult == null)
            {
                return null;
            }
            NtProcDef procDef = pdef as NtProcDef;

            // Match up the image type color code to jobspec color code
            ImageChannelTypeCode icc = imageType.MySourceImageTypeCode.ToColorImageTypeCode().ToColorImageChannelType().Code;

            // Neurites are checked first, so if neurite and nucleus share one channel code, the
            // neurite background is returned; a code matching neither enabled channel throws
            // UnexpectedCaseException.
            if (procDef.ColorNeuritesOn && icc == procDef.NeuritesCubeColor.ChannelType.Code)
            {
                return ntResult.ChannelTaskResults.ColorNeurite.Background;
            }
            else if (procDef.NucleusOn && icc == procDef.NucleusCubeColor.ChannelType.Code)
            {
                return ntResult.ChannelTaskResults.Nucleus.Background;
            }
            else
            {
                //shouldn't happen
                throw new UnexpectedCaseException();
            }
        }
        /// <summary>
        /// Same channel matching as GetBackgroundDataFromResult, but returns the
        /// background-subtraction histogram; a non-NeuroTrack result gives null and an unmatched
        /// code throws.
        /// </summary>
        public override List<uint> GetBsSwellHistogramFromResult(JobTaskResult result,
                                                                ColorBackgroundImageType colorBackgroundImageType,
                                                                ProcDef procDef)
        {
            var ntResult = result as NtTaskResult;
            if (ntResult == null)
            {
                return null;
            }
            NtProcDef pd = procDef as NtProcDef;

            // Match up the image type color code to jobspec color code
            ImageChannelTypeCode icc = colorBackgroundImageType.MySourceImageTypeCode.ToColorImageTypeCode().ToColorImageChannelType().Code;

            if (pd.ColorNeuritesOn && icc == pd.NeuritesCubeColor.ChannelType.Code)
            {
                return ntResult.ChannelTaskResults.ColorNeurite.BackgroundSubHistogram;
            }
            else if (pd.NucleusOn && icc == pd.NucleusCubeColor.ChannelType.Code)
            {
                return ntResult.ChannelTaskResults.Nucleus.BackgroundSubHistogram;
            }
            else
            {
                //shouldn't happen
                throw new UnexpectedCaseException();
            }
        }
        /// <summary>
        /// NeuroTrack takes part only in single-plane analysis; the sequence holds just the Single
        /// plane.
        /// </summary>
        public override IEnumerable<IcPlane> SupportedPlanes
        {
            get
            {
                yield return IcPlaneCode.Single.ToIcPlane();
            }
        }
        #endregion
    }
}
