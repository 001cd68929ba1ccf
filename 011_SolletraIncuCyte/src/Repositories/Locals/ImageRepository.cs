/*
 * Reads and writes image records for scanned vessels and calibration tests, and loads tiled image
 * data from TIFF files for the DV3D viewer. The query methods resolve a vessel, its color
 * calibration value sets and an image info row, then hand them to IcDbTypeConverter to build state
 * objects. The job payload methods take the source scan image type from a job's processing
 * definition or its mask type. They fetch that image's info through GetJobImageInfo and attach a
 * stage position label from GetStagePositionSafe. The tile loaders map a list of request specs to
 * a list of results in the same order, putting null in the slot of a spec that is skipped or whose
 * read throws; the background loaders instead throw for pyramid levels 1 to 3. Database work goes
 * through MainEntityDB, and file locations come from ResUriMaker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BitMiracle.LibTiff.Classic;
using Solletra.Drawing;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.VesselScans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound;
using ScanVesselImageInfo = Solletra.IncuCyte.Models.Data.EntityFramework.ScanVesselImageInfo;
using Vessel = Solletra.IncuCyte.Models.Data.EntityFramework.Vessel;
using CalTestImageInfo = Solletra.IncuCyte.Models.Data.EntityFramework.CalTestImageInfo;
using Cube = Solletra.IncuCyte.Models.Devices.Optics.Cube;
using CubeColor = Solletra.IncuCyte.Models.Devices.Optics.CubeColor;
using ProcDef = Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef;

namespace Solletra.IncuCyte.Repositories.Locals {
	/// <summary>D2753.</summary>
	public class ImageRepository : LocalRepository {

		#region Constructors (1) 

		/// <summary>D3519.</summary>
		public ImageRepository(LocalRepositorySet aRepository) : base(aRepository) { }

		#endregion Constructors 

		#region Public Methods (26) 

		/// <summary>D2833 R171302.</summary>
		public IEnumerable<ScanVesselImageInfoState> GetScanVesselImageInfo(int vesselID, DateTime sdt) {
			// This is an iterator, so none of these lookups run until the caller starts
			// enumerating. A missing search vessel or missing color calibration sets ends the
			// sequence empty rather than throwing.
			IncuCyteDbDataContext idc = MainEntityDB;
			SearchVessel v = RepositorySet.Vessels.GetSearchVessel(vesselID);
			if ( v == null) yield break;
			// The calibration sets are looked up for this exact scan time and wrapped once, so
			// every row yielded below shares the same ColorCalValSets instance.
			ColorCalValSetsState c = RepositorySet.Vessels.GetColorCalValSets(vesselID, sdt);
			if ( c == null) yield break;
			ColorCalValSets colorCalValSets = new ColorCalValSets(c);
			// The filter compares ScanDateTime for equality, so sdt must match the stored scan
			// time exactly. Rows are pulled from the database lazily as the foreach advances.
			IQueryable<ScanVesselImageInfo> q = idc.ScanVesselImageInfos.Where(ii => ii.VesselID == vesselID && ii.ScanDateTime == sdt);
			// Each row is converted with the search vessel and that vessel's image size, so all
			// yielded states report the vessel's full image size.
			foreach ( ScanVesselImageInfo i in q) yield return IcDbTypeConverter.Convert(i, v, colorCalValSets, v.ImageSize); 
		} // GetScanVesselImageInfo()

		/// <summary>
		/// G2078.
		/// </summary>
		public ScanVesselImageInfoState GetScanVesselImageInfo(ScanVesselImageStackIdentifierState identifier, ScanVesselImageTypeCode imageType) {
			// Returns null when the vessel, its calibration sets or the image info row is missing.
			// The vessel comes from the table wrapper here, while the sequence overload uses a
			// search vessel.
			Int32 vID = identifier.VesselID;
			DateTime sdt = identifier.ScanDateTime;
			IncuCyteDbDataContext idc = MainEntityDB;
			Vessel v = RepositorySet.Vessels.TableWrap.GetVessel(vID);
			if ( v == null) return null;
			ColorCalValSetsState c = RepositorySet.Vessels.GetColorCalValSets(vID, sdt);
			if ( c == null) return null;
			ColorCalValSets colorCalValSets = new ColorCalValSets(c);
			Boolean bf = IsBrightField(imageType);
			ScanVesselImageTypeCode lookUpImageType = imageType;
			// Bright-field single-plane types are not looked up under their own code. Their info
			// is read from the PhaseSinglePlane row, so a bright-field request returns the phase
			// image's record.
			if (bf) lookUpImageType = ScanVesselImageTypeCode.PhaseSinglePlane;
			ScanVesselImageInfo q = IcDbTableWraps.ScanVesselImageInfos.GetScanVesselImageInfo(identifier, lookUpImageType);
			if ( q == null) return null;
			// Conversion uses the vessel's stored image size, not a chip size;
			// GetScanVesselImagePayload is the path that accepts one.
			return IcDbTypeConverter.Convert(q, colorCalValSets, v.ImageSize);
		} // GetScanVesselImageInfo()

		/// <summary>Add a new scan vessel image info record.</summary>
		public Int32 Add(NewScanVesselImageInfo i) {
			// The request is converted to a table entity, queued, and submitted at once.
			ScanVesselImageInfo info = IcDbTypeConverter.Convert(i);
			MainEntityDB.ScanVesselImageInfos.InsertOnSubmit(info);
			MainEntityDB.SubmitChanges();
			// The ID is read after SubmitChanges, which is when LINQ to SQL fills in a key
			// assigned by the database. Reading it before the submit would give the entity's
			// default value.
			return info.ScanVesselImageInfoID;
		}

		/// <summary>G2621.</summary>
		Boolean IsBrightField(ScanVesselImageTypeCode imageType) {
			// The 'is' test also matches any subclass of BrightFieldSinglePlaneImageType. Both
			// lookup paths use this check to redirect bright-field requests to the phase
			// single-plane record.
			return imageType.ToScanVesselImageType() is BrightFieldSinglePlaneImageType;
		} // IsBrightField()

		/// <summary>G2348.</summary>
		public VesselScanSeed GetSeedImageScaleAndBiasInfo(ScanVesselImageStackIdentifierState identifier) {
			// Only the vessel ID and scan time of the identifier are used, so every swell and site
			// in one scan gets the same seed.
			return RepositorySet.Vessels.GetVesselScanSeed(identifier.VesselID, identifier.ScanDateTime);
		}

		/// <summary>G0072 G0370.</summary>
		public ScanVesselImagePayloadState GetScanVesselImagePayload(ScanVesselImageStackIdentifierState identifier, ScanVesselImageTypeCode imageType, ImageSizePixelsState chipSize = null) {
			// Builds a payload from the image info, the optics config and a stage position label.
			// Returns null if the vessel, the image info row or the calibration sets are missing.
			// The same bright-field-to-phase redirect as in GetScanVesselImageInfo applies.
			Vessel tbl_v = RepositorySet.Vessels.TableWrap.GetVessel(identifier.VesselID);
			if ( tbl_v == null) return null;
			Boolean bf = IsBrightField(imageType);
			ScanVesselImageTypeCode lookUpImageType = imageType;
			if (bf) lookUpImageType = ScanVesselImageTypeCode.PhaseSinglePlane;
			ScanVesselImageInfo tbl_sii = IcDbTableWraps.ScanVesselImageInfos.GetScanVesselImageInfo(identifier, lookUpImageType);
			if ( tbl_sii == null) return null;
			ColorCalValSetsState cCalValSets = RepositorySet.Vessels.GetColorCalValSets(identifier.VesselID, identifier.ScanDateTime);
			if ( cCalValSets == null) return null;
			ColorCalValSets colorCalValSets = new ColorCalValSets(cCalValSets);
			// The vessel's stored image size is the starting point for every request, with or
			// without a chip.
			ImageSizeState sizeFull = new ImageSizeState(tbl_v.ImageSize); // full size!
			ImageSizePixelsState size = null;
			// With a chip size, size is built from sizeFull before chipSize.ApplyToNonZero runs on
			// sizeFull. Moving that construction below the call would base it on the adjusted
			// value. Both sizes go to the converter; without a chip size, size stays null.
			if (chipSize != null) {
				size = new ImageSizePixelsState(sizeFull);
				chipSize.ApplyToNonZero(sizeFull);
			}
			var p = new ScanVesselImagePayloadState();
			p.ImageInfo = IcDbTypeConverter.Convert(tbl_sii, sizeFull, colorCalValSets, size);
			p.OpticsConfig = RepositorySet.Vessels.GetScanOpticsConfig(identifier.VesselID);
			// The stage position is computed last and guarded, so a failure there leaves the rest
			// of the payload intact. StagePosition stays at its default, or holds the joined
			// exception messages when SnDev.IsDebug is set.
			try {
				p.StagePosition = GetStagePosition(identifier, tbl_v.VesselDocumentation.CellType);
			} catch (Exception x) {
				if (SnDev.IsDebug) p.StagePosition = x.AllMessages(" | ");
			}
			return p;
		} // GetScanVesselImagePayload()

		/// <summary>Gets stage position or empty string. Total consistency.</summary>
		string GetStagePositionSafe(ScanVesselImageStackIdentifierState identifier) {
			// Exceptions from GetStagePosition do not propagate. The result is an empty string, or
			// the exception messages joined by " | " when SnDev.IsDebug is set. The payload
			// builders rely on this to always get a label.
			String sp = "";
			try {
				sp = GetStagePosition(identifier);
			} catch (Exception x) {
				if (SnDev.IsDebug) sp = x.AllMessages(" | ");
			}
			return sp;
		} // GetStagePositionSafe()

		/// <summary>G0376.</summary>
		string GetStagePosition(ScanVesselImageStackIdentifierState identifier) {
			// A missing search vessel gives an empty label, or a short marker in debug, instead of
			// throwing.
			SearchVessel v = RepositorySet.Vessels.GetSearchVessel(identifier.VesselID);
			if ( v == null) return SnDev.IsDebug ? "V not found" : "";
			return GetStagePosition(identifier, v);
		} // GetStagePosition()

		/// <summary>G0081.</summary>
		string GetStagePosition(ScanVesselImageStackIdentifierState identifier, SearchVessel v) {
			// The caller has already null-checked v; the cell type comes from its vessel
			// documentation.
			return GetStagePosition(identifier, v.VesselDocumentation.CellType);
		} // GetStagePosition()

		/// <summary>G0081.</summary>
		string GetStagePosition(ScanVesselImageStackIdentifierState identifier, string cellType) {
			// The label has the form "<swell>, <site> of <images per swell>", with " [cellType]"
			// appended when a cell type is present. The site is shown one-based: ValueZeroBased 2
			// with ImagesPerSwell 9 gives "..., 3 of 9". A missing scan pattern gives an empty
			// label, or "SP not found" in debug.
			ScanPatternState sp = RepositorySet.Vessels.GetScanPattern(identifier.VesselID, identifier.ScanDateTime);
			if ( sp == null) return SnDev.IsDebug ? "SP not found" : "";
			var s = new System.Text.StringBuilder();
			s.AppendFormat("{0}, ", new Swell(identifier.Swell));
			s.AppendFormat("{0} of {1}", identifier.SwellSite.ValueZeroBased + 1, sp.ImagesPerSwell);
			if (!String.IsNullOrEmpty(cellType))
				s.AppendFormat(" [{0}]", cellType);
			return s.ToString();
		} // GetStagePosition()

		/// <summary>G0269.</summary>
		JobImageInfoState GetJobImageInfo(JobTaskIdentifierState identifier, ScanVesselImageTypeCode sourceImageType) {
			// The job image is given the size of its source scan image, so a mask's dimensions are
			// taken to be those of the image it was derived from. A missing source image returns
			// null.
			ScanVesselImageInfoState kSourceInfo = GetScanVesselImageInfo(identifier.ImageStackIdentifier, sourceImageType);
			if (kSourceInfo == null) return null;
			return new JobImageInfoState {
				Size = kSourceInfo.Size,
				SourceInfo = kSourceInfo,
			};
		} // GetJobImageInfo()

		/// <summary>G2907 G3898.</summary>
		JobImagePayloadLite GetAlysImagePayloadLite(JobTaskIdentifierState identifier, ScanVesselImageTypeCode sourceImageType) {
			// A missing source image makes the whole result null. A stage position problem only
			// yields an empty or diagnostic label.
			JobImageInfoState imageInfo = GetJobImageInfo(identifier, sourceImageType);
			if (imageInfo == null) return null;
			String stagePos = GetStagePositionSafe(identifier.ImageStackIdentifier);
			return new JobImagePayloadLite {
				ImageInfo = imageInfo,
				StagePosition = stagePos,
			};
		} // GetAlysImagePayloadLite()

		/// <summary>G1522 G3896.</summary>
		public JobImagePayload GetImagePayload(JobTaskIdentifierState id, AlysJobMaskType jobImageType) {
			// Works in two stages. First the lite payload resolves the source image and its label.
			// Then the job type repository for this job is asked, through the mask's channel type,
			// for the task result, and that result builds the full payload around the lite one.
			// Null from either stage returns null.
			JobImagePayloadLite lite = GetImagePayloadLite(id, jobImageType);
			if (lite == null) return null;
			JobTypeRepository repo = RepositorySet.Jobs.GetJobTypeRepoByJobID(id.JobID);
			AlysChannelTaskResultState ptr = jobImageType.AlysChannelType.GetTaskResult(repo, id, lite.ImageInfo, jobImageType.TypeCode);
			if (ptr == null) return null;
			return ptr.CreateJobImagePayload(lite);
		} // GetImagePayload()

		/// <summary>G2906 G3897.</summary>
		public JobImagePayloadLite GetImagePayloadLite(JobTaskIdentifierState identifier, AlysJobMaskType jobImageType) {
			// The mask type asks the job's processing definition which scan image type it was
			// computed from. That source image then supplies the info and the stage label.
			ProcDef def = RepositorySet.Jobs.GetJob(identifier.JobID).ProcDef.ToProcDef();
			ScanVesselImageTypeCode sourceImageType = jobImageType.GetSourceImageType(def).TypeCode;
			return GetAlysImagePayloadLite(identifier, sourceImageType);
		} // GetImagePayloadLite()

		/// <summary>Scratch Wound Wound Mask Image G2024 G2960.</summary>
		public SwWoundMaskImagePayload GetScratchWoundWoundMaskImagePayload(JobTaskIdentifierState identifier) {
			// The task result comes from the ScratchWound job type repository, which is cast to
			// SwJobRepository. The lite payload's image info is passed along so the result is tied
			// to the same source image.
			JobImagePayloadLite lite = GetScratchWoundWoundMaskImagePayloadLite(identifier);
			if (lite == null) return null;
			SwWoundMaskTaskResultState taskResult = ((SwJobRepository)RepositorySet.Jobs.GetJobTypeRepository(JobTypeCodeExtensions.ToJobType(JobTypeCode.ScratchWound))).GetScratchWoundWoundMaskTaskResult(identifier, lite.ImageInfo);
			if (taskResult == null) return null;
			return new SwWoundMaskImagePayload {
				ImageInfo = lite.ImageInfo,
				StagePosition = lite.StagePosition,
				TaskResult = taskResult,
			};
		} // GetScratchWoundWoundMaskImagePayload()

		/// <summary>Scratch Wound Wound Mask Image G2333 G2961.</summary>
		public JobImagePayloadLite GetScratchWoundWoundMaskImagePayloadLite(JobTaskIdentifierState identifier) {
			// The source image type here is fixed by SwWoundMaskImageType. Unlike
			// GetImagePayloadLite, it does not depend on the job's processing definition.
			return GetAlysImagePayloadLite(identifier, new SwWoundMaskImageType().GetSourceImageType().TypeCode);
		} // GetScratchWoundWoundMaskImagePayloadLite()

		/// <summary>G2036 G2964.</summary>
		public SwInitialWoundMaskImagePayload GetScratchWoundInitialWoundMaskImagePayload(Int32 jobID, SwellState sw, SwellSiteState sws) {
			// Takes job, swell and site instead of a full task identifier, because the scan time
			// is fixed by the job's initial scan rather than chosen by the caller.
			JobImagePayloadLite lite = GetScratchWoundInitialWoundMaskImagePayloadLite(jobID, sw, sws);
			if (lite == null) return null;
			ScratchWoundInitialWoundMaskTaskResultStateWrapper tsw = ((SwJobRepository)RepositorySet.Jobs.GetJobTypeRepository(JobTypeCodeExtensions.ToJobType(JobTypeCode.ScratchWound))).GetScratchWoundInitialWoundMaskTaskResult(jobID, sw, sws, lite.ImageInfo);
			if (tsw == null) return null;
			return new SwInitialWoundMaskImagePayload {
				ImageInfo = lite.ImageInfo,
				Objects = tsw.Objects,
				StagePosition = lite.StagePosition,
				TaskResult = tsw.TaskResult,
			};
		} // GetScratchWoundInitialWoundMaskImagePayload()

		/// <summary>G2037 G2965.</summary>
		public JobImagePayloadLite GetScratchWoundInitialWoundMaskImagePayloadLite(Int32 jobID, SwellState sw, SwellSiteState sws) {
			// Jobs marked deleted, or unknown job IDs, yield null here.
			AlysJob tbl_j = RepositorySet.Jobs.TableWrap.GetJobNotDeleted(jobID);
			if ( tbl_j == null) return null;
			// The scan time is the job's initial scan date, taken from the ScratchWound
			// repository. The returned image therefore always comes from that scan.
			DateTime sdt = ((SwJobRepository)RepositorySet.Jobs.GetJobTypeRepository(JobTypeCodeExtensions.ToJobType(JobTypeCode.ScratchWound))).GetScratchWoundInitialScanDateTime(jobID);
			// A task identifier is assembled from the job's vessel, that scan time and the
			// caller's swell and site, so the shared helpers below can be reused.
			JobTaskIdentifierState id = new JobTaskIdentifierState {
				ImageStackIdentifier = new ScanVesselImageStackIdentifierState {
					ScanDateTime = sdt,
					SwellSite = sws,
					Swell = sw,
					VesselID = tbl_j.VesselID,
				},
				JobID = jobID,
			};
			JobImageInfoState imageInfo = GetJobImageInfo(id, new SwInitialWoundMaskImageType().GetSourceImageType().TypeCode);
			if (imageInfo == null) return null;
			String stagePos = GetStagePositionSafe(id.ImageStackIdentifier);
			return new JobImagePayloadLite {
				ImageInfo = imageInfo,
				StagePosition = stagePos,
			};
		} // GetScratchWoundInitialWoundMaskImagePayloadLite()

		/// <summary>G2785.</summary>
		public ScanVesselImageTypeCode GetAngioImageScanVesselTypeCode(Int32 jobID, JobImageTypeCode maskType) {
			// Maps an angiogenesis mask type to the single-plane color scan image it was computed
			// from. The job is loaded and cast to AngJobState before the mask type is checked, so
			// an unsupported mask type still costs a job lookup before the exception.
			var repo = RepositorySet.Jobs.GetJobTypeRepository(JobTypeCodeExtensions.ToJobType(JobTypeCode.Angiogenesis));
			AngJobState job = (AngJobState)repo.GetJob(jobID);
			AngProcDefState procDefState = (AngProcDefState)job.ProcDef;
			// Only the tube, skeleton and nucleus masks are accepted; any other code throws before
			// a color is chosen.
			if ( maskType != JobImageTypeCode.AngNucleusMask&& maskType != JobImageTypeCode.AngSkeletonMask && maskType != JobImageTypeCode.AngTubeMask) throw new UnexpectedCaseException("Known set {JobImageTypeCode.AngTubeMask, JobImageTypeCode.AngSkeletonMask, JobImageTypeCode.AngNucleusMask}");
			CubeColorState cubeColor;
			// Tube and skeleton masks share the definition's main CubeColor; the nucleus mask uses
			// NucleusCubeColor.
			if (maskType == JobImageTypeCode.AngTubeMask || maskType == JobImageTypeCode.AngSkeletonMask) 
				cubeColor = procDefState.CubeColor;
			else if ( maskType == JobImageTypeCode.AngNucleusMask) 
				cubeColor = procDefState.NucleusCubeColor;
			else throw new UnexpectedCaseException("Known set {JobImageTypeCode.AngTubeMask, JobImageTypeCode.AngSkeletonMask, JobImageTypeCode.AngNucleusMask}");
			// The definition's cube and the chosen color together select the single-plane color
			// image type. For example, a nucleus mask yields the single-plane type for the nucleus
			// color under that cube.
			var c = new Cube(procDefState.Cube);
			var cc = new CubeColor(cubeColor, c);
			return c.GetSinglePlaneColorImageType(cc).TypeCode;
		} // GetAngioImageScanVesselTypeCode()

		/// <summary>D3225 G2789.</summary>
		public NtNeuriteMaskPayload GetNtPhaseNeuriteMaskPayload(JobTaskIdentifierState identifier) {
			// The task result is a fresh, empty NtNeuriteMaskTaskResultState; no stored result is
			// read for this payload.
			JobImagePayloadLite lite = GetNtPhaseNeuriteMaskPayloadLite(identifier);
			if (lite == null) return null;
			return new NtNeuriteMaskPayload {
				ImageInfo = lite.ImageInfo,
				StagePosition = lite.StagePosition,
				TaskResult = new NtNeuriteMaskTaskResultState(),
			};
		} // GetNtPhaseNeuriteMaskPayload()

		/// <summary>G2788. Should be only a source fetch.</summary>
		public JobImagePayloadLite GetNtPhaseNeuriteMaskPayloadLite(JobTaskIdentifierState identifier) {
			// Phase neurite masks always come from the phase single-plane scan image, so no job
			// lookup is needed.
			return GetAlysImagePayloadLite(identifier, ScanVesselImageTypeCode.PhaseSinglePlane);
		} // GetNtPhaseNeuriteMaskPayloadLite()

		/// <summary>G3300. Add the job contacting as an overloade.</summary>
		public JobImagePayloadLite GetNtNucleusMaskPayloadLite(JobTaskIdentifierState identifier) {
			// Discards the processing definition from the pair and returns only the payload, or
			// null when the source image is missing.
			Tuple<JobImagePayloadLite, NtProcDefState> pldef = GetNtNucleusMaskPayloadLitePair(identifier);
			return pldef == null ? null : pldef.Item1;
		} // GetNtNucleusMaskPayloadLite()

		/// <summary>G3296 Allows to not call alys job db and muck around with receiver.</summary>
		Tuple<JobImagePayloadLite, NtProcDefState> GetNtNucleusMaskPayloadLitePair(JobTaskIdentifierState identifier) {
			// Loads the NeuroTrack job's processing definition once and returns it together with
			// the payload. A caller that needs both avoids a second job lookup. The job is cast to
			// NtJobState, so the ID must belong to a NeuroTrack job.
			NtProcDefState procDefState = (NtProcDefState)((NtJobState)RepositorySet.Jobs.GetJobTypeRepository(JobTypeCodeExtensions.ToJobType(JobTypeCode.NeuroTrack)).GetJob(identifier.JobID)).ProcDef;
			var c = new Cube(procDefState.Cube);
			// MIC351 DV3D
			var cc = new CubeColor(procDefState.NucleusCubeColor, c);
			// The source image is the single-plane color image for the definition's nucleus color
			// under its cube.
			ScanVesselImageTypeCode sourceImageType = c.GetSinglePlaneColorImageType(cc).TypeCode;
			JobImageInfoState imageInfo = GetJobImageInfo(identifier, sourceImageType);
			// The processing definition is discarded when the source image is missing, because the
			// whole pair becomes null.
			if (imageInfo == null) return null;
			String stagePos = GetStagePositionSafe(identifier.ImageStackIdentifier);
			var lite = new JobImagePayloadLite {
				ImageInfo = imageInfo,
				StagePosition = stagePos,
			};
			return new Tuple<JobImagePayloadLite, NtProcDefState>(lite, procDefState);
		} // GetNtNucleusMaskPayloadLitePair()

		/// <summary>G2793 G2930.</summary>
		public NtNeuriteMaskPayload GetNtColorNeuriteMaskPayload(JobTaskIdentifierState identifier) {
			// Same shape as the phase neurite payload: an empty task result around the lite
			// payload.
			JobImagePayloadLite lite = GetNtColorNeuriteMaskPayloadLite(identifier);
			if (lite == null) return null;
			return new NtNeuriteMaskPayload {
				ImageInfo = lite.ImageInfo,
				StagePosition = lite.StagePosition,
				TaskResult = new NtNeuriteMaskTaskResultState(),
			};
		} // GetNtColorNeuriteMaskPayload()

		/// <summary>G2792 G2931.</summary>
		public JobImagePayloadLite GetNtColorNeuriteMaskPayloadLite(JobTaskIdentifierState identifier) {
			// NogColorNeuriteMask selects the definition's neurites color, so the source is that
			// color's single-plane image.
			return GetNtPayloadLite(identifier, JobImageTypeCode.NogColorNeuriteMask);
		} // GetNtColorNeuriteMaskPayloadLite()

		/// <summary>G2932 Since this is shared over color cores.</summary>
		JobImagePayloadLite GetNtPayloadLite(JobTaskIdentifierState identifier, JobImageTypeCode nogImgType) {
			// Shared by the color mask types: the mask code picks the color and hence the source
			// image. The info and stage label are then gathered as in the other lite builders.
			ScanVesselImageTypeCode sourceImageType = GetNtImageScanVesselTypeCode(identifier.JobID, nogImgType);
			JobImageInfoState imageInfo = GetJobImageInfo(identifier, sourceImageType);
			if (imageInfo == null) return null;
			String stagePos = GetStagePositionSafe(identifier.ImageStackIdentifier);
			return new JobImagePayloadLite {
				ImageInfo = imageInfo,
				StagePosition = stagePos,
			};
		} // GetNtPayloadLite()

		/// <summary>3300. Add the job contacting as an overload. Returns the source image type for several NT images.</summary>
		public ScanVesselImageTypeCode GetNtImageScanVesselTypeCode(Int32 jobID, JobImageTypeCode maskType) {
			// Loads the job through the NeuroTrack repository and casts its definition. The
			// overload below does the mapping when the definition is already at hand.
			NtProcDefState procDefState = (NtProcDefState)((NtJobState)RepositorySet.Jobs.GetJobTypeRepository(JobTypeCodeExtensions.ToJobType(JobTypeCode.NeuroTrack)).GetJob(jobID)).ProcDef;
			return GetNtImageScanVesselTypeCode(procDefState, maskType);
		} // GetNtImageScanVesselTypeCode()

		/// <summary>3300. Returns the source image type for several NT images.</summary>
		public ScanVesselImageTypeCode GetNtImageScanVesselTypeCode(NtProcDefState procDefState, JobImageTypeCode maskType) {
			// Codes outside the three named mask types throw first. Cell and neurite color masks
			// share NeuritesCubeColor, and the nucleus mask uses NucleusCubeColor. A null color in
			// the definition stays null through '?.' and is passed on to
			// GetSinglePlaneColorImageType.
			if ( maskType != JobImageTypeCode.NogColorCellMask&& maskType != JobImageTypeCode.NogColorNeuriteMask && maskType != JobImageTypeCode.NogNucleusMask) throw new UnexpectedCaseException("Known set {JobImageTypeCode.NogColorCellMask, JobImageTypeCode.NogColorNeuriteMask, JobImageTypeCode.NogNucleusMask}");
			var c = new Cube(procDefState.Cube);
			CubeColor cubeColor;
			if (maskType == JobImageTypeCode.NogColorCellMask || maskType == JobImageTypeCode.NogColorNeuriteMask)
				cubeColor = procDefState.NeuritesCubeColor?.ToCubeColor(c);
			else if ( maskType == JobImageTypeCode.NogNucleusMask)
				cubeColor = procDefState.NucleusCubeColor?.ToCubeColor(c);
			else throw new UnexpectedCaseException("Known set {JobImageTypeCode.NogColorCellMask, JobImageTypeCode.NogColorNeuriteMask, JobImageTypeCode.NogNucleusMask}");
			return c.GetSinglePlaneColorImageType(cubeColor).TypeCode;
		} // GetNtImageScanVesselTypeCode()

		/// <summary>G3104.</summary>
		public ScanVesselImagePayloadState GetChemoPreProcImagePayload(JobTaskIdentifierState identifier, ChemoGrayImageTypeCode chemoPreProcType) {
			// Just return whatever it is for now. We don't keep track of this past job berif.
			ScanVesselImageTypeCode sourceImageType = ((ChemoGrayImageType)((JobImageTypeCode)chemoPreProcType).ToJobImageType()).MySourceImageTypeCode;
			// The chemo code is converted to its job image type, and that type's own source code
			// names the scan image. The payload is that scan image's, without a chip size, so the
			// full vessel size is reported.
			return GetScanVesselImagePayload(identifier.ImageStackIdentifier, sourceImageType);
		} // GetChemoPreProcImagePayload()

		/// <summary>D2833 R171301.</summary>
		public void MarkImageProcDefImageStackUse(ScanVesselImageStackIdentifierState identifier) {
			// Swell row, column and site index are narrowed with ToByte so they can be compared
			// against SwellRow, SwellColumn and ImageIndex.
			Byte row0 = ToByte(identifier.Swell.RowZeroBased);
			Byte col0 = ToByte(identifier.Swell.ColumnZeroBased);
			Byte swellSite0 = ToByte(identifier.SwellSite.ValueZeroBased);
			// Every info row matching the vessel, scan time, swell and site is flagged, one per
			// image type stored for that stack. Only the tracked entities are changed; nothing is
			// submitted here, so the flag persists when a later SubmitChanges runs on the same
			// context.
			MainEntityDB.ScanVesselImageInfos.Where(i => i.VesselID == identifier.VesselID && i.ScanDateTime == identifier.ScanDateTime
                && i.SwellColumn == col0 && i.SwellRow == row0 && i.ImageIndex == swellSite0).ToList().ForEach(i => i.ProcDefImageStackUses = true);
		} // MarkImageProcDefImageStackUse()

		#region HD/Aux

		/// <summary>D3518.</summary>
		public CalTestImagePayloadState GetCalTestImagePayload(CalTestImageStackIdentifierState identifier, CalTestImageTypeCode imageType) {
			// The date comes from the diagnostics repository for the test ID and type rather than
			// from the image row.
			DateTime calTestDT = RepositorySet.Diagnostics.GetCalTestDateTime(identifier.CalTestID, identifier.TestType);
			Byte imgTypeID = IcDbTypeConverter.Convert(imageType);
			Byte typeID = IcDbTypeConverter.Convert(identifier.TestType);
			// A row must match image type, test type, test ID and both the site's file prefix and
			// friendly name. The first match is taken, and no match returns null.
			CalTestImageInfo cinfDB = MainEntityDB.CalTestImageInfos.Select(ii => ii)
				.Where(ii => ii.ImageTypeID == imgTypeID && ii.CalTestTypeID == typeID && ii.CalTestID == identifier.CalTestID &&
				             ii.CalTestImageSites.CalTestImageSiteFilePrefix == identifier.CalTestImageSiteFilePrefix &&
				             ii.CalTestImageSites.CalTestImageSiteFriendlyName == identifier.CalTestImageSiteFriendlyName).FirstOrDefault();
			if ( cinfDB == null) return null;
			// The objective is converted against the licensed objective IDs, so the same row can
			// report a different objective under a different license set.
			IEnumerable<Int32> objectiveIds = RepositorySet.Licenses.ValidObjectiveIDs;
			return new CalTestImagePayloadState {
				ImageInfo = new CalTestImageInfoState {
					//D3430
					Size = new ImageSizeState {
						Height_pixels = cinfDB.Height_pixels,
						Width_pixels = cinfDB.Width_pixels,
						MicronsPerPixel = cinfDB.MicronsPerPixel,
					},
					Bias = cinfDB.Bias,
					FileType = IcDbTypeConverter.ConvertImageFileTypeID(cinfDB.ImageFileTypeID),
					Scale = cinfDB.Scale,
					ID = cinfDB.CalTestImageInfoID,
					ImageType = IcDbTypeConverter.ConvertCalImageId(cinfDB.ImageTypeID),
					DateTime = calTestDT,
					CalTestImageSiteFilePrefix = cinfDB.CalTestImageSites.CalTestImageSiteFilePrefix,
					CalTestImageSiteFriendlyName = cinfDB.CalTestImageSites.CalTestImageSiteFriendlyName,
					//D3430
					AcquisitionObjective = IcDbTypeConverter.Convert(cinfDB.Objective, objectiveIds),
				},
			};
		}
		public void InsertCalTestImageInfo(Int32 acqObjId, Int32 calTestId, CalTestImageTypeCode calTestImageTypeId, ImageFileTypeCode imageFileTypeId, Single? scale, Single? bias, CalTestTypeCode calTestTypeId, Int16 widthPixels, Int16 heightPixels, Single micronsPerPixel, String calTestImageSiteFriendlyName, String calTestImageSiteFilePrefix) {
			// The site is resolved or created first, and it is submitted on its own when new. The
			// info row itself is only queued with InsertOnSubmit, so the caller must call
			// SubmitChanges to persist it.
			int calTestImageSiteID = GetCalTestImageSiteID(calTestImageSiteFriendlyName, calTestImageSiteFilePrefix);
			var rCalTestImageInfo = new CalTestImageInfo();
			rCalTestImageInfo.AcquisitionObjectiveID = acqObjId;
			rCalTestImageInfo.CalTestID = calTestId;
			rCalTestImageInfo.ImageTypeID = IcDbTypeConverter.Convert(calTestImageTypeId);
			rCalTestImageInfo.ImageFileTypeID = IcDbTypeConverter.Convert(imageFileTypeId);
			// Scale and bias are stored for every image type except CalTestPhase. For those types
			// both arguments must be non-null, since .Value throws on an empty nullable.
			if (calTestImageTypeId != CalTestImageTypeCode.CalTestPhase) {
				rCalTestImageInfo.Scale = scale.Value;
				rCalTestImageInfo.Bias = bias.Value;
			}
			rCalTestImageInfo.CalTestTypeID = IcDbTypeConverter.Convert(calTestTypeId);
			rCalTestImageInfo.Width_pixels = widthPixels;
			rCalTestImageInfo.Height_pixels = heightPixels;
			rCalTestImageInfo.MicronsPerPixel = micronsPerPixel;
			rCalTestImageInfo.CalTestImageSiteID = calTestImageSiteID;
			MainEntityDB.CalTestImageInfos.InsertOnSubmit(rCalTestImageInfo);
		}

		/// <summary>
		/// Finds or creates a site by the exact pair of friendly name and file prefix.
		/// </summary>
		int GetCalTestImageSiteID(String calTestImageSiteFriendlyName, String calTestImageSiteFilePrefix) {
			try {
				CalTestImageSites calTestImageSite = MainEntityDB.CalTestImageSites.Where(e => (e.CalTestImageSiteFriendlyName == calTestImageSiteFriendlyName) && (e.CalTestImageSiteFilePrefix == calTestImageSiteFilePrefix)).FirstOrDefault();
				// A new site is submitted at once so that its ID is assigned and can be returned.
				// Otherwise the info row queued by the caller would point at an ID that does not
				// exist yet.
				if (calTestImageSite == null)
				{
					calTestImageSite = new CalTestImageSites();
					calTestImageSite.CalTestImageSiteFriendlyName = calTestImageSiteFriendlyName;
					calTestImageSite.CalTestImageSiteFilePrefix = calTestImageSiteFilePrefix;
					MainEntityDB.CalTestImageSites.InsertOnSubmit(calTestImageSite);
					MainEntityDB.SubmitChanges();
				}
				return calTestImageSite.CalTestImageSiteID;
			} catch (Exception sex) {
				SnTrace.WriteLine(sex);
				throw;
			}
		}

		#endregion HD/Aux

		#region DV3D 
		/// <summary>
		/// G3042/G3091.
		/// </summary>
		public List<ILockingImage8uC1Data> GetCalTestPhaseSourceData(List<DvScanVesselImageRequestSpec> dataSpecs) {
			// Returns one entry per spec, in order, with null where loading failed. Consecutive
			// specs that resolve to the same URI reuse the open Tiff, so callers that group specs
			// by file avoid reopening it.
			List<ILockingImage8uC1Data> retVal;
			Uri multiTiffUri = null;
			Tiff currentTiff = null;
			retVal = new List<ILockingImage8uC1Data>();

			foreach (DvScanVesselImageRequestSpec dataSpec in dataSpecs) {
				try {
					Uri localUri = dataSpec.CreateUri(ResUriMaker);
					// Uri's != compares values, so two specs that build equal URIs count as the
					// same file. A spec for a different file closes the current Tiff before
					// opening the next one.
					if (multiTiffUri != localUri)
					{
						// Clearing the URI before the load means a failed open leaves both fields
						// null. The next spec then retries the open, even if it names the same
						// file.
						multiTiffUri = null;
						// When the URI changes, the previous Tiff is closed before the next one is
						// opened; the last one opened is closed after the loop.
						if (currentTiff != null) currentTiff.Close();
						currentTiff = null;
						currentTiff = TiffHandler.LoadAndTileCalTestImage(localUri.LocalPath);
						multiTiffUri = localUri;
					}
					// The 'as' cast yields null rather than throwing if the reader returns another
					// image type, so such a spec also gets a null entry. The 8 here matches the 8u
					// result; the 16-bit loaders pass 16.
					var res = TiffTileReader.GetTiffTileRawDataCommon(currentTiff, dataSpec.TileId, (Int16)dataSpec.PyramidLevel, (Int16)8) as ILockingImage8uC1Data;
					retVal.Add(res);
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			// The last Tiff opened in the loop is still open here, and this call closes it.
			if (currentTiff != null) currentTiff.Close();
			return retVal;
		} // GetCalTestPhaseSourceData() 

		/// <summary>Only changes S. We can reduce this and the callers by building the request and using .GetImage.</summary>
		public List<CompressedTiffTileData> GetCalTestPhaseSourceCompressedData(List<DvScanVesselImageRequestSpec> dataSpecs) {
			// Uses the same open-once-per-run-of-consecutive-specs scheme as
			// GetCalTestPhaseSourceData, but returns the tiles still compressed.
			Uri multiTiffUri = null;
			Tiff currentTiff = null;
			List<CompressedTiffTileData> retVal = new List<CompressedTiffTileData>();
			foreach (DvScanVesselImageRequestSpec dataSpec in dataSpecs) {
				try {
					Uri localUri = dataSpec.CreateUri(ResUriMaker);
					if (multiTiffUri != localUri) {
						multiTiffUri = null;
						if (currentTiff != null) currentTiff.Close();
						currentTiff = null;
						currentTiff = TiffHandler.LoadAndTileCalTestImage(localUri.LocalPath);
						multiTiffUri = localUri;
					}
					CompressedTiffTileData res = TiffTileReader.LoadTiffTileCompressedDataCommon(currentTiff, dataSpec.TileId, (Int16)dataSpec.PyramidLevel, (Int16)8);
					retVal.Add(res);
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			if (currentTiff != null) currentTiff.Close();
			return retVal;
		} // GetCalTestPhaseSourceCompressedData() 

		/// <summary>G3093. D3228 effect: Deinterlaces images if necessary. </summary>
		public List<ILockingImage16uC1Data> GetCalTestColorSourceData(List<DvImageRequestSpec> dataSpecs) {
			// Uses the same file reuse and null-on-failure scheme, reading 16-bit single-channel
			// tiles from the cal test color images.
			Uri multiTiffUri = null;
			Tiff currentTiff = null;
			var retVal = new List<ILockingImage16uC1Data>();
			foreach (DvImageRequestSpec dataSpec in dataSpecs) {
				try {
					Uri localUri = dataSpec.CreateUri(ResUriMaker);
					if (multiTiffUri != localUri) {
						multiTiffUri = null;
						if (currentTiff != null) currentTiff.Close();
						currentTiff = null;
						currentTiff = TiffHandler.LoadAndTileCalTestImage(localUri.LocalPath);
						multiTiffUri = localUri;
					}
					var res = TiffTileReader.GetTiffTileRawDataCommon(currentTiff, dataSpec.TileId, (Int16)dataSpec.PyramidLevel, (Int16)16) as ILockingImage16uC1Data;
					retVal.Add(res);
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			if (currentTiff != null) currentTiff.Close();
			return retVal;
		} // GetCalTestColorSourceData() 

		/// <summary>Only changes S. We can reduce this and the callers by building the request and using .GetImage. .</summary>
		public List<CompressedTiffTileData> GetCalTestColorSourceCompressedData(List<DvImageRequestSpec> dataSpecs) {
			// Uses the same scheme as GetCalTestColorSourceData, returning compressed 16-bit tiles
			// instead of decoded ones.
			Uri multiTiffUri = null;
			Tiff currentTiff = null;
			var retVal = new List<CompressedTiffTileData>();
			foreach (DvImageRequestSpec dataSpec in dataSpecs) {
				try {
					Uri localUri = dataSpec.CreateUri(ResUriMaker);
					if (multiTiffUri != localUri) {
						multiTiffUri = null;
						if (currentTiff != null) currentTiff.Close();
						currentTiff = null;
						currentTiff = TiffHandler.LoadAndTileCalTestImage(localUri.LocalPath);
						multiTiffUri = localUri;
					}
					CompressedTiffTileData res = TiffTileReader.LoadTiffTileCompressedDataCommon(currentTiff, dataSpec.TileId, (Int16)dataSpec.PyramidLevel, (Int16)16);
					retVal.Add(res);
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			if (currentTiff != null) currentTiff.Close();
			return retVal;
		} // GetCalTestColorSourceCompressedData()

		/// <summary>G3045.</summary>
		public DvColorMetadata GetCalTestColorMetaData(CalTestMetaDataRequest req) {
			// The site is found by comparing the request's CalTestImageSiteID field with the
			// stored file prefix. If no site matches, FirstOrDefault gives 0, and the second query
			// then matches only rows whose site ID is 0.
			Int32 calTestSiteId = (from e in MainEntityDB.CalTestImageSites where (e.CalTestImageSiteFilePrefix == req.CalTestImageSiteID) select e.CalTestImageSiteID).FirstOrDefault();
			CalTestImageInfo image = (from e in MainEntityDB.CalTestImageInfos where ((e.CalTestID == req.CalTestID) && (e.CalTestImageSiteID == calTestSiteId)) select e).FirstOrDefault();
			if (image == null)
				return null;
			// The row found must have Bias and Scale set, since both are read with .Value.
			return new DvColorMetadata { Bias = image.Bias.Value, Scale = image.Scale.Value };
		} // GetCalTestColorMetaData()

		/// <summary>G3059 G3088.</summary>
		public List<ILockingImage8uC1Data> GetPhaseSourceData(List<DvImageRequestSpec> dataSpecs) {
			// Each spec's vessel is looked up afresh. A spec whose vessel is missing or does not
			// collect phase gets null without touching the disk. No file handle is kept between
			// specs: each tile read opens the file by path.
			var retVal = new List<ILockingImage8uC1Data>();
			foreach (DvImageRequestSpec dataSpec in dataSpecs) {
				Vessel tbl_v = RepositorySet.Vessels.TableWrap.GetVessel(dataSpec.Identifier.ScanVesselIdentifier.VesselID);
				if (tbl_v == null || !tbl_v.CollectsPhase)  {
					retVal.Add(null);
					continue;
				}
				try {
					Uri uri = dataSpec.CreateUri(ResUriMaker);
					retVal.Add(TiffTileReader.LoadTiffTile8uC1Data(uri.LocalPath, dataSpec.TileId, (Int16)dataSpec.PyramidLevel));
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			return retVal;
		} // GetPhaseSourceData() 

		/// <summary>Only changes S. We can reduce this and the callers by building the request and using .GetImage. </summary>
		public List<CompressedTiffTileData> GetPhaseSourceCompressedData(List<DvImageRequestSpec> dataSpecs) {
			// Unlike GetPhaseSourceData, the phase check applies only to scanned-vessel requests.
			// Other request types go straight to the file read even when the vessel is missing.
			var retVal = new List<CompressedTiffTileData>();
			foreach (DvImageRequestSpec dataSpec in dataSpecs) {
				Vessel tbl_v = RepositorySet.Vessels.TableWrap.GetVessel(dataSpec.Identifier.ScanVesselIdentifier.VesselID);
				if (dataSpec.DataRequestType.IsScannedVesselRequest)
				{
					if ( tbl_v == null || !tbl_v.CollectsPhase) {
						retVal.Add(null);
						continue; // just need the source for scaling and biasing
					}
				}
				try {
					Uri uri = dataSpec.CreateUri(ResUriMaker);
					retVal.Add(TiffTileReader.LoadTiffTileCompressedData(uri.LocalPath, dataSpec.TileId, (Int16)dataSpec.PyramidLevel, (Int16)8));
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			return retVal;
		} // GetPhaseSourceCompressedData() 

		/// <summary>G3090 G3089 G3219.</summary>
		public List<ILockingImage16uC1Data> GetColorSourceData(List<DvImageRequestSpec> dataSpecs) {
			// A vessel qualifies if it collects any of the three color channels. The check is not
			// tied to the channel the spec asks for, so a request for an uncollected channel still
			// reaches the file read.
			var retVal = new List<ILockingImage16uC1Data>();
			foreach (DvImageRequestSpec dataSpec in dataSpecs) {
				Vessel tbl_v = RepositorySet.Vessels.TableWrap.GetVessel(dataSpec.Identifier.ScanVesselIdentifier.VesselID);
				if (tbl_v == null || (!tbl_v.CollectsColor1 && !tbl_v.CollectsColor2 && !tbl_v.CollectsColor3)) {
					retVal.Add(null);
					continue;
				}
				try {
					Uri uri = dataSpec.CreateUri(ResUriMaker);
					retVal.Add(TiffTileReader.LoadTiffTile16uC1Data(uri.LocalPath, dataSpec.TileId, (Int16)dataSpec.PyramidLevel));
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			return retVal;
		} // GetColorSourceData() 

		/// <summary>Only changes in S. We can reduce this and the callers by building the request and using .GetImage. Deinterlaces images if necessary.</summary>
		public List<CompressedTiffTileData> GetColorSourceCompressedData(List<DvImageRequestSpec> dataSpecs) {
			// As in GetPhaseSourceCompressedData, the color gate applies only to scanned-vessel
			// requests.
			var retVal = new List<CompressedTiffTileData>();
			foreach (DvImageRequestSpec dataSpec in dataSpecs) {
				Vessel tbl_v = RepositorySet.Vessels.TableWrap.GetVessel(dataSpec.Identifier.ScanVesselIdentifier.VesselID);
				if (dataSpec.DataRequestType.IsScannedVesselRequest)
				{
					if (tbl_v == null || (!tbl_v.CollectsColor1 && !tbl_v.CollectsColor2 && !tbl_v.CollectsColor3))
					{
						retVal.Add(null);
						continue;
					}
				}
				try {
					Uri uri = dataSpec.CreateUri(ResUriMaker);
					retVal.Add(TiffTileReader.LoadTiffTileCompressedData(uri.LocalPath, dataSpec.TileId, (Int16)dataSpec.PyramidLevel, (Int16)16));
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			return retVal;
		} // GetColorSourceCompressedData() 

		/// <summary>Image32u type. Changed 2014.07.25 G2661 G2743. </summary>
		public List<ILockingImage32uC1Data> GetLabledSourceData(List<DvJobImageRequestSpec> dataSpecs) {
			// Job image tiles have no vessel check. Each spec's URI is read directly as 32-bit
			// single-channel data, with null on any failure.
			var retVal = new List<ILockingImage32uC1Data>();
			foreach (DvJobImageRequestSpec dataSpec in dataSpecs) {
				try {
					Uri uri = dataSpec.CreateUri(ResUriMaker);
					retVal.Add(TiffTileReader.LoadTiffTile32uC1Data(uri.LocalPath, dataSpec.TileId, (Int16)dataSpec.PyramidLevel));
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			return retVal;
		} // GetLabledSourceData() 

		/// <summary> G2779.SourceData is all that is needed since it knows its id. Changed 2014.07.25 G2661 G2743.</summary>
		public List<CompressedTiffTileData> GetLabledSourceCompressedData(List<DvJobImageRequestSpec> dataSpecs) {
			// This is the compressed twin of GetLabledSourceData, passing 32 to match the labeled
			// image depth.
			var retVal = new List<CompressedTiffTileData>();
			foreach (DvJobImageRequestSpec dataSpec in dataSpecs) {
				try {
					Uri uri = dataSpec.CreateUri(ResUriMaker);
					retVal.Add(TiffTileReader.LoadTiffTileCompressedData(uri.LocalPath, dataSpec.TileId, (Int16)dataSpec.PyramidLevel, (Int16)32));
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			return retVal;
		} // GetLabledSourceCompressedData() 

		/// <summary>G2462. </summary>
		public List<ILockingImage8uC1Data> GetMaskSourceData(List<DvJobImageRequestSpec> dataSpecs) {
			// Mask tiles are read as 8-bit single-channel data. There is no vessel check, and
			// failures give null.
			var retVal = new List<ILockingImage8uC1Data>();
			foreach (DvJobImageRequestSpec dataSpec in dataSpecs) {
				try {
					Uri uri = dataSpec.CreateUri(ResUriMaker);
					retVal.Add(TiffTileReader.LoadTiffTile8uC1Data(uri.LocalPath, dataSpec.TileId, (Int16)dataSpec.PyramidLevel));
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			return retVal;
		} // GetMaskSourceData() 

		/// <summary>G2775. </summary>
		public List<CompressedTiffTileData> GetMaskSourceCompressedData(List<DvJobImageRequestSpec> dataSpecs) {
			// This is the compressed twin of GetMaskSourceData, passing 8 to match the mask depth.
			var retVal = new List<CompressedTiffTileData>();
			foreach (DvJobImageRequestSpec dataSpec in dataSpecs) {
				try {
					Uri uri = dataSpec.CreateUri(ResUriMaker);
					retVal.Add(TiffTileReader.LoadTiffTileCompressedData(uri.LocalPath, dataSpec.TileId, (Int16)dataSpec.PyramidLevel, (Int16)8));
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			return retVal;
		} // GetMaskSourceCompressedData() 

		/// <summary>G3094. </summary>
		public List<ILockingImage16uC1Data> GetColorBackgroundData(List<DvJobImageRequestSpec> dataSpecs) {
			// Request levels 1 to 3 throw UnexpectedCaseException, which aborts the whole call
			// rather than adding a null entry. Levels from 4 upward are shifted down by 3: request
			// level 4 reads file level 1, and level 6 reads level 3. Level 0 reads level 0.
			var retVal = new List<ILockingImage16uC1Data>();
			foreach (DvJobImageRequestSpec dataSpec in dataSpecs) {
				var cbImageType = dataSpec.ImageTypeCode.ToJobImageType() as ColorBackgroundImageType;
				ScanVesselImageStackIdentifierState dv = dataSpec.Identifier.ScanVesselIdentifier;
				Int16 pyramdLevel = (Int16)dataSpec.PyramidLevel;
				if (pyramdLevel > 0 && pyramdLevel < 4) throw new UnexpectedCaseException("Background pyramid level should never be 1 2 or 3");
				if (pyramdLevel >= 4) {
					// remap 
					pyramdLevel -= 3;
				}
				// The URI is built outside the try, so an exception here also propagates instead
				// of becoming null. ImageTypeCode is expected to map to a
				// ColorBackgroundImageType, because the 'as' cast otherwise passes null to
				// BackgroundImage.
				Uri uri = ResUriMaker.BackgroundImage(dataSpec.JobID, new ScanDateTime(dv.ScanDateTime), new Swell(dv.Swell), new SwellSite(dv.SwellSite), cbImageType, ImageFileTypeCode.TiffGray16);
				try {
					retVal.Add(TiffTileReader.LoadTiffTile16uC1Data(uri.LocalPath, dataSpec.TileId, pyramdLevel));
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			return retVal;
		} // GetColorBackgroundData() 

		/// <summary>G3095. Only changes in S. We can reduce this and the callers by building the request and using .GetImage. </summary>
		public List<CompressedTiffTileData> GetColorBackgroundCompressedData(List<DvJobImageRequestSpec> dataSpecs) {
			// Uses the same level rules and URI construction as GetColorBackgroundData, returning
			// compressed 16-bit tiles.
			var retVal = new List<CompressedTiffTileData>();
			foreach (DvJobImageRequestSpec dataSpec in dataSpecs) {
				var cbImageType = dataSpec.ImageTypeCode.ToJobImageType() as ColorBackgroundImageType;
				ScanVesselImageStackIdentifierState dv = dataSpec.Identifier.ScanVesselIdentifier;
				Int16 pyramdLevel = (Int16)dataSpec.PyramidLevel;
				if (pyramdLevel > 0 && pyramdLevel < 4) throw new UnexpectedCaseException("Background pyramid level should never be 1 2 or 3"); // Added after alpha
				if (pyramdLevel >= 4) {
					// remap 
					pyramdLevel -= 3;
				}
				Uri uri = ResUriMaker.BackgroundImage(dataSpec.JobID, new ScanDateTime(dv.ScanDateTime), new Swell(dv.Swell), new SwellSite(dv.SwellSite), cbImageType, ImageFileTypeCode.TiffGray16);
				try {
					retVal.Add(TiffTileReader.LoadTiffTileCompressedData(uri.LocalPath, dataSpec.TileId, pyramdLevel, (Int16)16));
				} catch (Exception lex) {
					retVal.Add(null); // this is "normal" . Don't <see cref="SnTrace"/>.
				}
			}
			return retVal;
		} // GetColorBackgroundCompressedData() 

		/// <summary>G2775 </summary>
		public DvColorMetadata GetColorMetaData(DvColorMetaDataRequestSpec spec) {
			// The spec does the lookup itself and is given the converter and both the main and the
			// job database contexts.
			return spec.GetColorMetadata(IcDbTypeConverter, MainEntityDB, DbContext.JobDbContext);
		} // GetColorMetaData()

		/// <summary>G3046 G3885: URI can be null. No exception. </summary>
		LockingByteArray GetHistogram(Uri uri) {
			// A null URI or a missing file returns null instead of throwing. Otherwise the whole
			// file is read into memory as raw bytes without being parsed.
			if (uri == null || ! File.Exists(uri.LocalPath)) return null;
			return new LockingByteArray(File.ReadAllBytes(uri.LocalPath));
		} // GetHistogram()

		/// <summary>G3046.</summary>
		public LockingByteArray GetSwellHistogram(DvBsHistogramRequestSpec spec) {
			// Swell and vessel histograms differ only in the HistogramType passed to the spec's
			// URI builder. The two request spec types repeat the same pair.
			Uri uri = spec.CreateHistogramUri(ResUriMaker, HistogramType.Swell);
			return GetHistogram(uri);
		} // GetSwellHistogram()

		/// <summary>G3046.</summary>
		public LockingByteArray GetVesselHistogram(DvBsHistogramRequestSpec spec) {
			Uri uri = spec.CreateHistogramUri(ResUriMaker, HistogramType.Vessel);
			return GetHistogram(uri);
		} // GetVesselHistogram()

		/// <summary>G3046.</summary>
		public LockingByteArray GetSwellHistogram(DvMultiDHistogramRequestSpec spec) {
			Uri uri = spec.CreateHistogramUri(ResUriMaker, HistogramType.Swell);
			return GetHistogram(uri);
		} // GetSwellHistogram()

		/// <summary>G3046.</summary>
		public LockingByteArray GetVesselHistogram(DvMultiDHistogramRequestSpec spec) {
			Uri uri = spec.CreateHistogramUri(ResUriMaker, HistogramType.Vessel);
			return GetHistogram(uri);
		} // GetVesselHistogram()
		#endregion DV3D

		#region D3885 
		/// <summary>D3885 G3828. Should always succeed loader returns a No data image , but This is now sub D3827 and an optional outbound.</summary>
		public string SaveImageMedians(IEnumerable<SaveScanVesselImageInfoMedian> medians) {
			var x = new ScanVesselImageInfo();
			x.ScanVesselImageInfoID = 0;
			x.ImageMedian = 0;
			// Each median is written by its own UPDATE statement, in input order. An exception
			// from any statement propagates, and the earlier updates stay applied. Empty input
			// simply returns "Ok".
			foreach (SaveScanVesselImageInfoMedian median in medians) {
				SaveImageMedian(median);
			}
			return "Ok";
		} // SaveImageMedians()

		void SaveImageMedian(SaveScanVesselImageInfoMedian median) {
			// ExecuteCommand passes {0} and {1} to the database as parameters and runs the
			// statement immediately, outside the context's change tracking. Tracked
			// ScanVesselImageInfo entities in memory therefore keep their old ImageMedian.
			String sCmd = "UPDATE ScanVesselImageInfos SET ImageMedian = {0} WHERE ScanVesselImageInfoID = {1}";
			MainEntityDB.ExecuteCommand(sCmd, median.Median, median.ScanVesselImageInfoID);
		} // SaveImageMedian()

		#endregion D3885

		#endregion Public Methods 

	} // ImageRepository {class}
} // Solletra.IncuCyte.Repositories.Locals {namespace}
