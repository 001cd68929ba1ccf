/*
 * Defines the organoid job type by wiring its proc def, empty job state, factory, previewer,
 * supported engine versions, archiving table definitions and produced image types. A job is
 * accepted when a phase channel is present; color channels are not used for processing. No license
 * is needed, retraining is never required, and the job runs on the single plane only. For all-well
 * scans it adds a keep-out mask. Background-subtraction image types and data are empty or null.
 * For export, corrected bright-field types are moved to sit right after the bright-field
 * single-plane type.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Validation;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC
{
	public class OqcAlysType : JobType
	{
		public override JobTypeCode TypeCode => JobTypeCode.OrganoidQC;
		public override string DisplayName => "Organoid";

		public override string DebugName => "Oqc";

		/// <summary>
		/// Channel selections are not passed on; the proc def is built from the stack set, name,
		/// user and build type only.
		/// </summary>
		public override ProcDef NewProcDef(ProcDefImageStackSet stackSet, string procDefName, User user,
			ImageChannelSelections channelSelections, BuildType buildType)
			=>
			new OqcProcDef(stackSet, procDefName, user, buildType);
		public override JobState CreateNewEmptyJobState() => new OqcJobState();
		public override JobTypeFactory Factory => new OqcFactory();
        
        public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices,
			IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
			=> new OqcPreviewer(pServices, tpFactory, jiFactory, sviServices);
		
		/// <summary>
		/// Each engine version the OrganoidQC repository lists as supported is mapped through
		/// Convert.
		/// </summary>
		public override IEnumerable<IJobVersion> EngineVersions =>
			VelveVo.Processing.VersionRepository.OrganoidQC.SupportedVersions.Select(Convert);
		
		public override ArchivingTableDefUnions GetArchivingTableDefUnions() => ArchivingTableDefUnions.CreateOqc();
		
		/// <summary>
		/// Each call yields two new instances: the bright-field mask type, then the corrected
		/// bright-field image type.
		/// </summary>
		public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
		{
			yield return new OqcBrightFieldMaskType();
			yield return new CorrectedBrightFieldImageType();
		}

		public override string BehavioralDescription => "Quantify brightfield organoid growth in real-time.";

		public override string PhaseChannelDescription => IncuCyteConstants.Images.Phases.BrightFieldSinglePlane.ImageChannelDescription;

		/// <summary>
		/// The acquisition type is ignored; a single phase channel is enough.
		/// </summary>
		public override bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, AcquisitionTypeCode atc)
			=> channels.Any(c => c.ChannelType.IsPhase);

		/// <summary>
		/// Only the phase selection decides the outcome; the other three flags are passed as false.
		/// </summary>
		public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube)
		{
			var bcs = GetBasicChannelSelections(imgChannels);
			return HasRequiredImageChannelsAny(false, false, false, bcs.PhaseYes);
		}

		public override bool SupportsCustomMetrics => true;

		public override bool IsRetrainingRequired(int trainedVersionID, int versionID) => false;
		public override bool SupportsPhaseForProcessing => true;
		public override bool SupportsColorsForProcessing => false;
		public override bool RequiresLicense => false;
		public override bool SupportsPhaseTraining => false;
		public override PhaseModelType DefaultPhaseModelType => null;
		public override bool IsTopHatAvailable { get { return true; } }

        public override bool IsValidJobType(IEnumerable<JobType> licensedJobTypes) => true;

		public override bool IsDualPlaneAnalysis => false;

		public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pdef) => new List<ColorBackgroundImageType>();
		/// <summary>
		/// Yields nothing unless the scan vessel's acquisition type is all-well.
		/// </summary>
		public override IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes(ProcDef pdef, ScanVessel sv)
		{
			if (sv.AcquisitionType().AllWell)
			{
				yield return new AllWellKeepoutMaskImageType();
			}
		}
		public override Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef) => null;

		public override List<uint> GetBsSwellHistogramFromResult(JobTaskResult result, ColorBackgroundImageType colorBackgroundImageType, ProcDef procDef) => null;

		public override IEnumerable<IcPlane> SupportedPlanes => new[] { IcPlaneCode.Single.ToIcPlane() };

		/// <summary>
		/// Example: for [A, Corrected, BFSinglePlane, B] the result is [A, BFSinglePlane,
		/// Corrected, B]. Corrected types are added after every bright-field single-plane entry. If
		/// the list has no such entry, they do not appear in the result at all.
		/// </summary>
		public override List<ImageType> OrderImageTypesForExport(List<ImageType> imageTypes)
		{
			// This query is deferred, so it is evaluated again on each Contains and foreach below.
			var bfRelatedTypes = imageTypes.Where(i => i is CorrectedBrightFieldImageType);
			var newList = new List<ImageType>();

			foreach (var type in imageTypes)
			{
				if (bfRelatedTypes.Contains(type))
				{
					continue;
				}

				newList.Add(type);
				if (type is BrightFieldSinglePlaneImageType)
				{
					foreach (var bfRelatedType in bfRelatedTypes)
					{
						newList.Add(bfRelatedType);

					}		
				}
			}

			return newList;
		}
	}
}
