/*
 * Defines the adherent cell-by-cell subpopulation job type. It maps that type to its own proc def,
 * empty job state, factory and previewer, and declares fixed capability flags, supported
 * magnifications and planes. It also turns the proc def's per-color background-subtraction flags
 * into background image types. Background images and histograms are read back out of a
 * SubPopTaskResult by dispatching on the color flag of the requested image type. Most sequence
 * members are C# iterators, so their casts and checks run only when a caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Planes;
using IcPlane = Solletra.IncuCyte.Models.Domain.Planes.IcPlane;
using IcPlaneCode = Solletra.IncuCyte.Models.Domain.Planes.IcPlaneCode;
using IcPlaneCodeExtensions = Solletra.IncuCyte.Models.Domain.Planes.IcPlaneCodeExtensions;
using C1BackgroundSinglePlaneImageType = Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.C1BackgroundSinglePlaneImageType;
using C2BackgroundSinglePlaneImageType = Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.C2BackgroundSinglePlaneImageType;
using C3BackgroundSinglePlaneImageType = Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.C3BackgroundSinglePlaneImageType;
using ColorBackgroundImageType = Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.ColorBackgroundImageType;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Previews;
using Solletra.Drawing.DataBackedImages;
using Solletra.Validation;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent
{
    public class AdherentSubPopAlysType : JobType
    {
		public override JobTypeCode TypeCode => JobTypeCode.AdherentSubPopulation;

		public override string DisplayName => "Adherent Cell-by-Cell";
		public override string DebugName => "ACbC";

		public override string BehavioralDescription
		{
			get { return "Perform label-free adherent cell counts and subsequent cell-by-cell classification based on shape, size, or fluorescence intensity to quantify dynamic changes in subpopulations.";  }
		}

		public override ProcDef NewProcDef(
            ProcDefImageStackSet stackSet, 
            string procDefName, 
            User user, 
            ImageChannelSelections channelSelections, 
            BuildType buildType)
		{
			// Builds the proc def from the stack set, name, user and build type.
			return new AdherentSubPopProcDef(stackSet, procDefName, user, buildType);
		}

		public override JobState CreateNewEmptyJobState()
		{
			return new AdherentSubPopJobState();
		}

		public override JobTypeFactory Factory
		{
			// A new factory instance is created on every access, so callers should not expect the
			// same object twice.
			get { return new AdherentSubPopFactory(); }
		}

		public override bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, AcquisitionTypeCode atc)
		{
			// The requirement is met through the base any-channel check over the given channels.
			return HasAnyOnImageChannels(channels);
		}

        public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Devices.Optics.Cube cube)
        {
            // The C1, C2, C3 and phase on/off flags are pulled from the selections and handed to
            // the base any-channel check, so at least one selected channel, phase included, is
            // enough.
            var sel = GetBasicChannelSelections(imgChannels);

            return this.HasRequiredImageChannelsAny(sel.C1Yes, sel.C2Yes, sel.C3Yes, sel.PhaseYes);
        }

		public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices, IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
		{
			return new AdherentSubPopPreviewer(pServices, tpFactory, jiFactory, sviServices);
		}

		public override bool SupportsCustomMetrics
		{
			get { return true; }
		}

		public override IEnumerable<IJobVersion> EngineVersions
		{
			// Each supported version in the repository is mapped through Convert, and the Select
			// runs again each time the sequence is enumerated.
			get { return VersionRepository.AdherentSubPopulation.SupportedVersions.Select(jv => Convert(jv)); }
		}
		public override bool IsRetrainingRequired(int trainedVersionID, int versionID)
		{
			// Any difference in IDs forces retraining, in either direction: trained 3 with current
			// 4 gives true, and so does trained 4 with current 3.
			return trainedVersionID != versionID;
		}
		public override bool IsPhaseRequired
		{
			get { return true;}
		}
		public override bool SupportsPhaseForProcessing
		{
			get { return true; }
		}
		public override bool SupportsColorsForProcessing
		{
			get { return true; }
		}
		public override bool ShowInLicensesReport
		{
			get { return false; }
		}

		public override IEnumerable<JobType> SupportedChildJobTypes
		{
			// Subpopulation gating is the only child job type, and it is also the only one listed
			// as needing an explicit license.
			get { yield return JobTypeCode.SubPopGating.ToJobType(); }
		}

		public override IEnumerable<JobType> SupportedChildJobTypesRequiringExplicitLicenses
		{
			get { yield return JobTypeCode.SubPopGating.ToJobType(); }
		}
		public override bool SupportsPhaseTraining
		{
			get { return true; }
		}
		public override bool AllowsReUseOfTrainingModel
		{
			get { return true; }
		}
		public override PhaseModelType DefaultPhaseModelType 
		{ 
			get { return IncuCyteConstants.Analysis.ProcDefs.SubPop.Adherent.Defaults.PhaseModelType; } 
		}

        public override bool IsTopHatAvailable
        {
            get { return true; }
        }

		/// <summary>
		/// The licensed job types are not consulted, so this type is valid for any license list.
		/// </summary>
		public override bool IsValidJobType(IEnumerable<JobType> licensedJobTypes)
		{
			return true;
		}

        public override bool IsDualPlaneAnalysis
        {
            get { return false; }
        }
		public override ArchivingTableDefUnions GetArchivingTableDefUnions()
		{
			return ArchivingTableDefUnions.CreateAdherentSubPop();
		}
		public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(
			Job job,
			ProcDef pdef)
		{
			// The as-cast yields null for any other proc def type, and the assert then stops
			// enumeration; being inside an iterator, this check runs on the first MoveNext, not at
			// the call.
			var procDef = (pdef as AdherentSubPopProcDef);
			SnAssert.NotNull(procDef);

			// One background type is yielded per color with background subtraction on, in C1, C2,
			// C3 order; for example, C1 and C3 on yields two types, C1 then C3.
			if (procDef.AnalyzesC1WithBackSub)
				yield return new C1BackgroundSinglePlaneImageType();

			if (procDef.AnalyzesC2WithBackSub)
				yield return new C2BackgroundSinglePlaneImageType();

			if (procDef.AnalyzesC3WithBackSub)
				yield return new C3BackgroundSinglePlaneImageType();
		}
		public override IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes(ProcDef pdef,	ScanVessel sv)
		{
			// No key/value mask types exist for this job type, so the sequence is always empty.
			yield break;
		}

		public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
		{
			var procDef = (pdef as AdherentSubPopProcDef);
			SnAssert.NotNull(procDef);
			// Exactly one image type, the phase mask, is produced whatever colors the proc def
			// analyzes.
			yield return new IncuCyte.Models.Domain.Analysis.SubPopulation.ImageTypes.SubPopPhaseMaskImageType();
		}
		public override Fi16ImageList GetBackgroundDataFromResult(
			JobTaskResult result, 
			ColorBackgroundImageType imageType, 
			ProcDef pdef)
		{
			// A result of any other type yields null rather than an exception.
			var typedResult = (result as SubPopTaskResult);
			if (typedResult == null)
				return null;

			// The flags are tested in C1, C2, C3 order and the first one set decides which
			// channel's background list is returned.
			if (imageType.IsColor1)
				return typedResult.ChannelTaskResults.Color1.Background;

			if (imageType.IsColor2)
				return typedResult.ChannelTaskResults.Color2.Background;

			if (imageType.IsColor3)
				return typedResult.ChannelTaskResults.Color3.Background;

			// Reached only when the image type carries none of the three color flags.
			throw new UnexpectedCaseException("Unknown background image type");
		}
		public override List<uint> GetBsSwellHistogramFromResult(
			JobTaskResult result, 
			ColorBackgroundImageType colorBackgroundImageType,
			ProcDef procDef)
		{
			// Uses the same null-on-wrong-type and C1, C2, C3 dispatch as the background lookup,
			// but returns the channel's background-subtraction histogram.
			var typedResult = (result as SubPopTaskResult);
			if (typedResult == null)
				return null;

			if (colorBackgroundImageType.IsColor1)
				return typedResult.ChannelTaskResults.Color1.BackgroundSubHistogram;

			if (colorBackgroundImageType.IsColor2)
				return typedResult.ChannelTaskResults.Color2.BackgroundSubHistogram;

			if (colorBackgroundImageType.IsColor3)
				return typedResult.ChannelTaskResults.Color3.BackgroundSubHistogram;

			throw new UnexpectedCaseException("Unknown background image type");
		}

		public override IEnumerable<ObjectiveMagnificationCode> ValidMagTypes
		{
			get 
			{
				// 4x, 10x and 20x objectives are the magnifications offered for this analysis.
				yield return ObjectiveMagnificationCode.x04;
				yield return ObjectiveMagnificationCode.x10;
				yield return ObjectiveMagnificationCode.x20;
			}
		}
		public override IEnumerable<IcPlane> SupportedPlanes
		{
			// Single plane only, consistent with IsDualPlaneAnalysis being false.
			get { yield return IcPlaneCode.Single.ToIcPlane(); }
		}
	}
}
