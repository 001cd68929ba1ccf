/*
 * Describes the angiogenesis analysis type to the job framework: its fixed names, its capability
 * flags, and factories for job state, previewer, processor and procedure definitions. The channel
 * checks pass a setup only when at least one color channel is collected or selected, and phase is
 * never reported as analyzed. The image-type and background methods read an AngProcDef to decide
 * whether the nucleus channel takes part, and add nucleus outputs only when it is on. Background
 * lookups pick the tube or nucleus result for a requested color slot by checking which cube color
 * holds the tube.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Validation;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis
{
	public class AngAlysType : JobType
	{
		public override JobTypeCode TypeCode => JobTypeCode.Angiogenesis;

		public override string DisplayName => "Angiogenesis";

		public override string DebugName => "Ang";

		public override string BehavioralDescription => "Quantify the dynamics of tube formation during the angiogenesis process.";

		public override JobState CreateNewEmptyJobState()
		{
			return new AngJobState();
		}

		public override JobTypeFactory Factory => new AngFactory();

		/// <summary>
		/// Succeeds when any channel is both collected and a color channel; an empty sequence or a
		/// phase-only set gives false.
		/// </summary>
		public override bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, AcquisitionTypeCode atc)
		{
			var colorChannels = channels.Where(c => c.GetCollected() && c is IColorImageChannel);
			return colorChannels.Any();
		}

        public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube)
        {
	        // Passes when the tube color, or the nucleus color if enabled, falls on any of the
	        // cube's three color slots; a null selection set leaves all flags false and returns
	        // the failure result.
	        var basicChannelSelections = GetBasicChannelSelections(imgChannels);
	        if (basicChannelSelections.C1Yes || basicChannelSelections.C2Yes || basicChannelSelections.C3Yes) return DescribedBooleanResult.CreateSuccessNullDescriptions();
            return new DescribedBooleanResult(false, "Angiogenesis requires the analysis of at least one color channel.", "Missing required channels");
        }

        public override BasicChannelSelections GetBasicChannelSelections(ImageChannelSelections selections)
        {
	        // Null selections or missing Ang selections leave every flag false. The tube color
	        // always counts, and the nucleus color is added only when NucleusYes. Each cube color
	        // slot that exists is marked analyzed if its channel type code is among these.
	        // Example: tube in Color2 and nucleus on in Color3 give C1 false, C2 true, C3 true.
	        // Phase stays false in every case.
	        var angChannelSelections = selections?.Ang;
	        bool analyzedPhase = false, analyzedC1 = false, analyzedC2 = false, analyzedC3 = false;
	        if (angChannelSelections != null)
	        {
		        ImageChannelTypeCode[] analyzedColors = { angChannelSelections.TubeColor.ChannelType.Code };
				if (angChannelSelections.NucleusYes) analyzedColors = new [] {angChannelSelections.TubeColor.ChannelType.Code, angChannelSelections.NucleusColor.ChannelType.Code};
                if (angChannelSelections.Cube.Colors.Color1 != null) analyzedC1 = analyzedColors.Contains(angChannelSelections.Cube.Colors.Color1.ChannelType.Code);
                if (angChannelSelections.Cube.Colors.Color2 != null) analyzedC2 = analyzedColors.Contains(angChannelSelections.Cube.Colors.Color2.ChannelType.Code);
                if (angChannelSelections.Cube.Colors.Color3 != null) analyzedC3 = analyzedColors.Contains(angChannelSelections.Cube.Colors.Color3.ChannelType.Code);
            }

            return new BasicChannelSelections(analyzedC1, analyzedC2, analyzedC3, analyzedPhase);
        }

		public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices,
			IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
		{
			return new AngPreviewer(pServices, tpFactory, jiFactory, sviServices);
		}

		public override bool SupportsCustomMetrics => false;

		public override IJobProcessor CreateJobProcessor(IAllJobProcessorServices s, ITaskProcessorFactory f, int jobID, User u, JobProcessorSettings settings)
		{
			return new AngJobProcessor(s, f, jobID, u, settings);
		}

		public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pDef)
		{
			// As an iterator, the cast and assertion run on first enumeration, not at the call. At
			// most two types are yielded: the tube background when any tube channel is analyzed
			// with background subtraction, and the nucleus background when the nucleus is on and a
			// nucleus channel is analyzed with it.
			var procDef = pDef as AngProcDef;
			SnAssert.NotNull(procDef);

			bool isAnalyzedTubesAndBackSub = (procDef.IsC1TubeChannel && procDef.AnalyzesC1WithBackSub) || (procDef.IsC2TubeChannel && procDef.AnalyzesC2WithBackSub) || (procDef.IsC3TubeChannel && procDef.AnalyzesC3WithBackSub);
			bool isAnalyzedNucleiAndBackSub = (procDef.IsC1NucleusChannel && procDef.AnalyzesC1WithBackSub) || (procDef.IsC2NucleusChannel && procDef.AnalyzesC2WithBackSub) || (procDef.IsC3NucleusChannel && procDef.AnalyzesC3WithBackSub);
			if (isAnalyzedTubesAndBackSub)
			{
				yield return procDef.TubeColorChannelType.CreateBackgroundSinglePlaneImageType();
			}
			if (procDef.NucleusOn && isAnalyzedNucleiAndBackSub)
			{
				yield return procDef.NucleusColorChannelType.CreateBackgroundSinglePlaneImageType();
			}
		}

		public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
		{
			// Tube and skeleton masks are always produced, and the nucleus mask is added only when
			// NucleusOn; the cast check runs lazily on enumeration.
			var procDef = pdef as AngProcDef;
			SnAssert.NotNull(procDef);

			yield return new AngTubeMaskImageType();
			yield return new AngSkeletonMaskImageType();
			if (procDef.NucleusOn)
			{
				yield return new AngNucleusMaskImageType();
			}
		}

		/// <summary>
		/// Each supported angiogenesis version is mapped through the base Convert every time the
		/// sequence is enumerated.
		/// </summary>
		public override IEnumerable<IJobVersion> EngineVersions => VersionRepository.Angiogenesis.SupportedVersions.Select(jv => Convert(jv));

		public override bool IsRetrainingRequired(int trainedVersionID, int versionID)
		{
			// Both IDs are narrowed to ushort; System.Convert.ToUInt16 throws OverflowException
			// for values below 0 or above 65535.
			return VersionRepository.Angiogenesis.IsRetrainingRequired(System.Convert.ToUInt16(trainedVersionID), System.Convert.ToUInt16(versionID));
		}

		public override ProcDef NewProcDef(ProcDefImageStackSet stackSet, string procDefName, User user, ImageChannelSelections channelSelections, BuildType buildType)
		{
			return new AngProcDef(stackSet, procDefName ,user, channelSelections?.Ang, buildType);
		}

		public override bool SupportsPhaseForProcessing => false;

		public override bool SupportsColorsForProcessing => true;

		public override bool SupportsPhaseTraining => false;

		public override PhaseModelType DefaultPhaseModelType => null;

		public override bool IsTopHatAvailable => true;

		public override bool IsValidJobType(IEnumerable<JobType> licensedJobTypes)
		{
			// True only when this instance is in the licensed list; Enumerable.Contains throws on
			// a null list.
			return licensedJobTypes.Contains(this);
		}

		public override bool IsDualPlaneAnalysis => false;

		public override ArchivingTableDefUnions GetArchivingTableDefUnions()
		{
			return ArchivingTableDefUnions.CreateAng();
		}


        public override Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef)
        {
	        // Returns null when the result or procedure definition is not the angiogenesis kind.
	        // The slot is mapped by whether the tube sits in cube color 1: with the tube in color
	        // 1, a color-1 request gets the tube background and any other request the nucleus
	        // background; with the tube elsewhere the mapping flips. Any non-color-1 request is
	        // thus taken as the one other analyzed channel.
	        if (!(result is AngTaskResult angResult)) return null;
	        if (!(pdef is AngProcDef angProcDef)) return null;

	        bool isC1Tube = angProcDef.Cube.IsColor1(angProcDef.TubeCubeColor);
	        if (imageType.IsColor1)
	        {
		        if (isC1Tube) return angResult.ChannelTaskResults.Tube.Background;
		        return angResult.ChannelTaskResults.Nucleus.Background;
	        }

	        if (isC1Tube) return angResult.ChannelTaskResults.Nucleus.Background;
	        return angResult.ChannelTaskResults.Tube.Background;
        }

        public override List<uint> GetBsSwellHistogramFromResult(JobTaskResult result, ColorBackgroundImageType colorBackgroundImageType, ProcDef procDef)
        {
	        // Same slot mapping as GetBackgroundDataFromResult, returning the
	        // background-subtraction histogram instead of the image list.
	        if (!(result is AngTaskResult angResult)) return null;
	        if (!(procDef is AngProcDef angProcDef)) return null;

	        bool isC1Tube = angProcDef.Cube.IsColor1(angProcDef.TubeCubeColor);
	        if (colorBackgroundImageType.IsColor1)
	        {
		        if (isC1Tube) return angResult.ChannelTaskResults.Tube.BackgroundSubHistogram;
		        return angResult.ChannelTaskResults.Nucleus.BackgroundSubHistogram;
	        }

	        if (isC1Tube) return angResult.ChannelTaskResults.Nucleus.BackgroundSubHistogram;
	        return angResult.ChannelTaskResults.Tube.BackgroundSubHistogram;
        }

		public override JobEngineThreadCounts GetJobEngineThreadCounts()
        {
	        // All three engine thread counts are fixed at 1.
	        int sPTC = 1; int pTC = 1; int spTC = 1;
	        return new JobEngineThreadCounts(sPTC, pTC, spTC);
        }

        public override IEnumerable<IcPlane> SupportedPlanes
        {
	        get
	        {
		        // Only the single plane is offered, in line with IsDualPlaneAnalysis being false.
		        yield return IcPlaneCode.Single.ToIcPlane();
	        }
        }
    }
}
