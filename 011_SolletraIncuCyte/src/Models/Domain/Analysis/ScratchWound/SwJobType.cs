/*
 * Describes the scratch-wound job type. It gives the display names, the rule that a phase channel
 * is required, and factories for job state, previewer, job processor and procedure definition. It
 * lists the background and mask image types a job produces, which depend on the channels the
 * SwProcDef analyzes. Engine versions and retraining decisions come from
 * VersionRepository.ScratchWound. Background images and histograms are read per color from an
 * SwTaskResult. Only single-plane analysis is offered.
 */
using System.Collections.Generic;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Planes;
using System.Linq;
using System;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Validation;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound
{
    public class SwJobType : JobType
    {
        public override JobTypeCode TypeCode { get { return JobTypeCode.ScratchWound;} }

        public override string DisplayName { get { return "Scratch Wound"; } }

        public override string DebugName { get { return "SW"; } }

        public override string BehavioralDescription { get { return "Quantify the dynamics of migration or invasion into a cell-free zone."; } }

        public override JobState CreateNewEmptyJobState()
        {
            return new SwJobState();
        }

        public override JobTypeFactory Factory { get { return new SwFactory(); } }

        public override bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, AcquisitionTypeCode atc)
        {
            // True when at least one channel is both collected and a phase channel; the
            // acquisition type is not consulted.
            return channels.Where(c => c.GetCollected() && c is IPhaseImageChannel).Any();
        }

        public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube)
        {
            // Succeeds only when phase is selected. Otherwise it fails with a message text and a
            // short title.
            if (GetBasicChannelSelections(imgChannels).PhaseYes) return DescribedBooleanResult.CreateSuccessNullDescriptions();
            return new DescribedBooleanResult(false,"Scratch Wound requires analysis of the phase channel.", "Missing required channels");            
        }

      

        public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices, IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
        {
            return new Previews.SwPreviewer(pServices, tpFactory, jiFactory, sviServices);
        }

        public override bool SupportsCustomMetrics { get { return false; } }

        public override IJobProcessor CreateJobProcessor(IAllJobProcessorServices s, ITaskProcessorFactory f, int jobID, User u, JobProcessorSettings settings)
        {
            return new SwJobProcessor(s, f, jobID, u, settings); 
        }


        public override IEnumerable<IJobVersion> EngineVersions
        {
            // Each version the repository supports is mapped through Convert; the sequence is lazy
            // and re-evaluated on each enumeration.
            get { return VersionRepository.ScratchWound.SupportedVersions.Select(jv => Convert(jv)); }
        }

        public override bool IsRetrainingRequired(int trainedVersionID, int versionID)
        {
            // Convert.ToUInt16 throws OverflowException for IDs outside 0 to 65535, for example -1
            // or 70000.
            return VersionRepository.ScratchWound.IsRetrainingRequired(System.Convert.ToUInt16(trainedVersionID), System.Convert.ToUInt16(versionID));
        }

        public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pDef)
        {
            // The as cast gives null for any other ProcDef type, and the assertion catches that.
            // Because this is an iterator, the check runs only when enumeration starts, not at the
            // call.
            var procDef = pDef as SwProcDef;
            SnAssert.NotNull(procDef);

            // One background image type is produced for each color analyzed with background
            // subtraction, in color order 1, 2, 3.
            if (procDef.AnalyzesC1WithBackSub) yield return new C1BackgroundSinglePlaneImageType();
            if (procDef.AnalyzesC2WithBackSub) yield return new C2BackgroundSinglePlaneImageType();
            if (procDef.AnalyzesC3WithBackSub) yield return new C3BackgroundSinglePlaneImageType();
        }

        public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
        {            
            var procDef = pdef as SwProcDef;
            SnAssert.NotNull(procDef);

            // The phase mask, initial wound mask and wound mask are always produced. After them
            // comes one mask per analyzed color; a job with only color 2 on yields four types.
            yield return new SwPhaseMaskImageType();
            
            yield return new SwInitialWoundMaskImageType();
            yield return new SwWoundMaskImageType();

            if (procDef.AnalyzesColor1) yield return new SwColor1MaskImageType();
            if (procDef.AnalyzesColor2) yield return new SwColor2MaskImageType();
            if (procDef.AnalyzesColor3) yield return new SwColor3MaskImageType();
        }

        

        public override ProcDef NewProcDef(ProcDefImageStackSet stackSet, string procDefName, User user, ImageChannelSelections channelSelections, BuildType buildType)
        {
            return new SwProcDef(stackSet, procDefName, user, buildType);
        }

        public override bool SupportsPhaseForProcessing { get { return true; } }
        public override bool SupportsColorsForProcessing { get { return true; } }

        public override ScanPattern GetNewJobScanPatternOptions(TimeRangeScanPatternSet patterns, IEnumerable<ScanDateTime> scans)
        {
            // First throws InvalidOperationException when scans is empty. The pattern chosen is
            // the one that covers the first scan.
            var first = scans.First();
            var s = patterns.GetScanPattern(first);
            return s;
        }

        public override bool RequiresLicense
        {
            get { return false; }
        }
        public override bool RequiresInitialTaskHandling { get { return true; } }
        public override bool IsPhaseRequired { get { return true; } }
        public override bool SupportsPhaseTraining { get { return true; } }

        public override PhaseModelType DefaultPhaseModelType { get { return IncuCyteConstants.Analysis.ProcDefs.Sw.Defaults.PhaseModelType; } }
        public override bool IsTopHatAvailable { get { return true; } }

        public override bool IsValidJobType(IEnumerable<JobType> licensedJobTypes)
        {
            // Valid only when this job type is among the licensed ones, compared by Contains with
            // default equality.
            return licensedJobTypes.Contains(this);
        }

        public override bool IsDualPlaneAnalysis
        {
            get { return false; }
        }

        public override ArchivingTableDefUnions GetArchivingTableDefUnions()
        {
            return ArchivingTableDefUnions.CreateSw();
        }

        public override Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef)
        {
            // A result that is not an SwTaskResult yields null. An image type that matches none of
            // the three colors throws UnexpectedCaseException.
            var r = result as SwTaskResult;
            if (r == null) return null;
            if (imageType.IsColor1) return r.ChannelTaskResults.Color1.Background;
            if (imageType.IsColor2) return r.ChannelTaskResults.Color2.Background;
            if (imageType.IsColor3) return r.ChannelTaskResults.Color3.Background;
            throw new UnexpectedCaseException();
        }

        public override List<uint> GetBsSwellHistogramFromResult(JobTaskResult result
            , ColorBackgroundImageType colorBackgroundImageType
            , ProcDef procDef)
        {
            // Follows the same rules as GetBackgroundDataFromResult, but returns the
            // background-subtraction histogram of the matching color.
            var r = result as SwTaskResult;
            if (r == null) return null;

            if (colorBackgroundImageType.IsColor1) return r.ChannelTaskResults.Color1.BackgroundSubHistogram;
            if (colorBackgroundImageType.IsColor2) return r.ChannelTaskResults.Color2.BackgroundSubHistogram;
            if (colorBackgroundImageType.IsColor3) return r.ChannelTaskResults.Color3.BackgroundSubHistogram;

            throw new UnexpectedCaseException();
        }

        public override IEnumerable<IcPlane> SupportedPlanes
        {
            get { 
                // Only the single plane is offered, which matches IsDualPlaneAnalysis being false.
                yield return IcPlaneCode.Single.ToIcPlane(); 
            }
        }
    }
   
}
