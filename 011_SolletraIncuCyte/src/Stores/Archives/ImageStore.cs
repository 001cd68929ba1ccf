/*
 * Loads image payloads for vessel scans, analysis jobs, calibration tests and a deep-view display.
 * Most full payload methods work in two stages: they open a repository set, scoped to the job when
 * a job ID is known, and read and check the metadata state. They then dispose the set, build a URI
 * through UriMaker and download the bytes onto the payload. Lite variants stop after the metadata
 * stage and never download bytes. DeepView fetches push the synchronous repository calls onto the
 * thread pool and hand the returned locking data to the caller, while calibration-test access
 * works only in demo sessions and reads from the local archive directory.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IO;
using Solletra.IncuCyte.Drawing;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.VesselScans;
using Solletra.IncuCyte.Repositories.Locals;		
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Images;
using Solletra.IncuCyte.Stores.Archives;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using IAlysObject = VelveVo.Processing.IAlysObject;

namespace Solletra.IncuCyte.Stores.Archives
{
	/// <summary>
	/// One store that implements many image service interfaces. Every member reaches data only
	/// through repository sets from CreateRepoSet, URIs from UriMaker, or the byte downloaders.
	/// </summary>
	public class ImageStore
		: ArchiveStoreBase
		,IImageStore
		,IScanVesselImageServices
		,IScanVesselImagePayloaderServices
		,IScanVesselImageFactoryProvider
		,IJobImageServices
		,IJobImageFactoryProvider
		,ISwImageServices
		,INtImageServices
		,IChemoImageServices
		,IOqcImageServices
		,ICalTestImageServices
	{
		#region constructors

		/// <summary>
		/// StoreSet, read later for the session type and the archive directory, comes from the base
		/// class that receives this set.
		/// </summary>
		public ImageStore(ArchiveStoreSet aSet)
			: base(aSet)
		{
		}

		#endregion


		#region IScanVesselImageServices
		/// <summary>
		/// Wraps only the stored metadata state. No image bytes are fetched, so this is the cheap
		/// path when only image info is needed.
		/// </summary>
		public ScanVesselImagePayloadLite GetScanVesselImagePayloadLite
		(
			IScanVesselImageStackIdentifier identifier,
			ScanVesselImageType imageType,
			IReadOnlyRetrySpec retrySpec,
			ProcDefImageUseConfig useConfig = null
		)
		{
			return new ScanVesselImagePayloadLite(
				GetScanVesselImagePayloadState(identifier, imageType, retrySpec, useConfig)
			);
		}

		public ScanVesselImagePayload GetScanVesselImagePayload(
			IScanVesselImageStackIdentifier identifier,
			ScanVesselImageType imageType,
			IReadOnlyRetrySpec retrySpec,
			ProcDefImageUseConfig useConfig = null
		)
		{
			// The state must load first because the download URI needs the file type recorded in
			// ImageInfo. A missing state throws here, before any download is attempted.
			var state = GetScanVesselImagePayloadState(identifier, imageType, retrySpec, useConfig);
			var bytes = GetScanVesselImageBytes(
				identifier.VesselID,
				identifier.ScanDateTime,
				identifier.Swell,
				identifier.SwellSite,
				imageType,
				state.ImageInfo.FileType,
				retrySpec,
				useConfig
			);
			return new ScanVesselImagePayload(state, bytes);
		}

		/// <summary>
		/// Shared by the lite and full scan vessel payloads and by the organoid bright-field
		/// payload. It copies the identifier into state form, runs one repository query without a
		/// job scope, and throws ScanVesselImageInfoLoadException instead of returning null, so
		/// callers can dereference ImageInfo directly.
		/// </summary>
		private ScanVesselImagePayloadState GetScanVesselImagePayloadState(
			IScanVesselImageStackIdentifier identifier,
			ScanVesselImageType imageType,
			IReadOnlyRetrySpec retrySpec,
			ProcDefImageUseConfig useConfig = null
		)
		{
			var lId = new ScanVesselImageStackIdentifierState(
				new ScanVesselImageStackIdentifier(identifier)
			);
			var lIt = imageType.TypeCode;

			// A chip size is passed only when the use config carries chip info. Otherwise the
			// repository receives null, for example when useConfig is omitted.
			ImageSizePixelsState chipSize = null;
			if (useConfig != null && useConfig.ChipInfo != null)
				chipSize = new ImageSizePixelsState(useConfig.ChipInfo.ChipSize);

			// This set is not job-scoped, because scan vessel images belong to the vessel scan and
			// not to an analysis job.
			using (var rSet = CreateRepoSet())
			{
				var state = rSet.Images.GetScanVesselImagePayload(lId, lIt, chipSize);
				if (state == null)
					throw new ScanVesselImageInfoLoadException
						("Failed loading ImageInfo for {0}.", identifier);
				return state;
			}
		}

		/// <summary>
		/// The URI combines the stack identity, the image type, the stored file type and the
		/// optional use config. The retry spec is passed on to the downloader unchanged.
		/// </summary>
		public byte[] GetScanVesselImageBytes(
			ScanVesselImageStackIdentifier ident,
			ScanVesselImageType imageType,
			ImageFileTypeCode fileType,
			IReadOnlyRetrySpec retrySpec,
			ProcDefImageUseConfig useConfig = null
		)
		{
			var sUri = UriMaker.ScanVesselImage(ident, imageType, fileType, useConfig);
			return ScanVesselImageBytesDownloader.DownloadBytes(sUri, retrySpec);
		}
		/// <summary>
		/// Builds a concrete identifier from its four parts and delegates, so both overloads
		/// produce the same URI for the same inputs.
		/// </summary>
		public byte[] GetScanVesselImageBytes(
			int vesselID,
			ScanDateTime sdt,
			Swell swell,
			SwellSite swellSite,
			ScanVesselImageType imageType,
			ImageFileTypeCode fileType,
			IReadOnlyRetrySpec retrySpec,
			ProcDefImageUseConfig useConfig = null
		)
		{
			var lIdent = new ScanVesselImageStackIdentifier(vesselID, sdt, swell, swellSite);
			return GetScanVesselImageBytes(lIdent, imageType, fileType, retrySpec, useConfig);
		}
		#endregion


		#region IJobImageServices
		/// <summary>
		/// Reads the job task's stored result in a job-scoped repository set, checks it against the
		/// identifier, and then downloads the label image after the set has been disposed. The
		/// label bytes replace TaskResult.Labels on the returned payload.
		/// </summary>
		public JobImagePayload<TObject, TMetrics> GetImagePayload<TObject, TMetrics>(
			JobTaskIdentifier id,
			AlysJobMaskType jit
		)
			where TObject : IAlysObject
			where TMetrics : IChannelMetrics
		{
			var jti = new JobTaskIdentifierState(id);
			JobImagePayload<TObject, TMetrics> item = null;
			using (var rSet = CreateRepoSet(id.JobID))
			{
				// The repository result is cast through object to the caller's generic arguments.
				// If the stored payload is of another generic shape, the cast throws
				// InvalidCastException.
				item = (JobImagePayload<TObject, TMetrics>)(object)rSet.Images.GetImagePayload(jti, jit);
				CommonMembers.AssertJobImagePayload(item, id);
			}

			var isi = new ImageStackIdentifier(id);
			// Labels are always requested as 32-bit labeled TIFF, whatever file type the metadata
			// records.
			var fileType = ImageFileTypeCode.TiffLabeled32;
			var uri = UriMaker.JobImageTypical(isi, jit, fileType);
			item.TaskResult.Labels = JobImageBytesDownloader.DownloadBytes(uri);

			return item;
		}

		/// <summary>
		/// Metadata only: it returns the checked repository result without touching the job image
		/// files.
		/// </summary>
		public JobImagePayloadLite GetImagePayloadLite(JobTaskIdentifier id, AlysJobMaskType jit)
		{
			var jti = new JobTaskIdentifierState(id);
			using (var rSet = CreateRepoSet(id.JobID))
			{
				var item = rSet.Images.GetImagePayloadLite(jti, jit);
				CommonMembers.AssertJobImagePayload(item, id);
				return item;
			}
		}

		/// <summary>
		/// Builds a payload that pairs the scan's single-plane bright-field metadata with bytes
		/// from the job's corrected bright-field output. The returned bytes are therefore the job
		/// image, not the raw scan image.
		/// </summary>
		public ScanVesselImagePayload GetOqcCorrectedBrightFieldImagePayload
		(
			JobTaskIdentifier identifier,
			IReadOnlyRetrySpec retrySpec
		)
		{
			var scviPayload = GetScanVesselImagePayloadState(
				identifier.ImageStackIdentifier,
				ScanVesselImageTypeCode.BrightFieldSinglePlane.ToScanVesselImageType(),
				retrySpec
			);

			var scvi_bytes = GetScanVesselImageBytes(
				identifier.ImageStackIdentifier.VesselID,
				identifier.ImageStackIdentifier.ScanDateTime,
				identifier.ImageStackIdentifier.Swell,
				identifier.ImageStackIdentifier.SwellSite,
				ScanVesselImageTypeCode.BrightFieldSinglePlane.ToScanVesselImageType(),
				scviPayload.ImageInfo.FileType,
				retrySpec,
				null
			);

			// The stack identity from the scan is combined with the job ID, so the URI resolves
			// under that job's output rather than under the scan.
			var isi = new ImageStackIdentifier(identifier.ImageStackIdentifier, identifier.JobID);
			// The corrected image is always requested as 8-bit gray TIFF.
			var uri = UriMaker.JobImageTypical(
				isi,
				JobImageTypeCode.CorrectedBrightFieldImage.ToJobImageType(),
				ImageFileTypeCode.TiffGray8
			);
			var jobImage_bytes = JobImageBytesDownloader.DownloadBytes(uri);

			return new ScanVesselImagePayload(scviPayload, jobImage_bytes);
		}
		#endregion


		#region ISwImageServices
		/// <summary>
		/// The initial wound mask is keyed by job, well and site instead of a job task identifier,
		/// so both the lookup and the URI use those three values.
		/// </summary>
		public SwInitialWoundMaskImagePayload GetSwInitialWoundMaskImagePayload
		(
			int jobID,
			Swell sw,
			SwellSite sws
		)
		{
			SwInitialWoundMaskImagePayload item = null;
			var swState = new SwellState(sw);
			var swsState = new SwellSiteState(sws);
			using (var rSet = CreateRepoSet(jobID))
			{
				item =
					rSet.Images.GetScratchWoundInitialWoundMaskImagePayload
					(jobID, swState, swsState);
				CommonMembers.AssertSwimImagePayload(item, jobID, sw, sws);
			}

			var uri = UriMaker.SwimImage(jobID, sw, sws);
			// The downloaded mask overwrites Mask on the payload read from the repository.
			item.Mask = JobImageBytesDownloader.DownloadBytes(uri);

			return item;
		}

		/// <summary>
		/// The same lookup and check as the full initial-mask method, without the mask download.
		/// </summary>
		public JobImagePayloadLite GetSwInitialWoundMaskImagePayloadLite
		(
			int jobID,
			Swell sw,
			SwellSite sws
		)
		{
			var swState = new SwellState(sw);
			var swsState = new SwellSiteState(sws);
			using (var rSet = CreateRepoSet(jobID))
			{
				var item =
					rSet.Images.GetScratchWoundInitialWoundMaskImagePayloadLite
					(jobID, swState, swsState);
				CommonMembers.AssertSwimImagePayload(item, jobID, sw, sws);
				return item;
			}
		}

		/// <summary>
		/// Follows the shared pattern: a job-scoped lookup and check, then the wound mask
		/// downloaded as 8-bit gray TIFF into TaskResult.Mask.
		/// </summary>
		public SwWoundMaskImagePayload GetSwWoundMaskImagePayload(JobTaskIdentifier identifier)
		{
			var idState = new JobTaskIdentifierState(identifier);
			SwWoundMaskImagePayload item = null;
			using (var rSet = CreateRepoSet(identifier.JobID))
			{
				item = rSet.Images.GetScratchWoundWoundMaskImagePayload(idState);
				CommonMembers.AssertJobImagePayload(item, identifier);
			}

			var isi = new ImageStackIdentifier(identifier);
			var fileType = ImageFileTypeCode.TiffGray8;
			var uri = UriMaker.JobImageTypical(isi, JobImageTypeCode.SwWoundMask.ToJobImageType(), fileType);
			item.TaskResult.Mask = JobImageBytesDownloader.DownloadBytes(uri);

			return item;
		}

		public JobImagePayloadLite GetSwWoundMaskImagePayloadLite(JobTaskIdentifier identifier)
		{
			var idState = new JobTaskIdentifierState(identifier);
			using (var rSet = CreateRepoSet(identifier.JobID))
			{
				var item = rSet.Images.GetScratchWoundWoundMaskImagePayloadLite(idState);
				CommonMembers.AssertJobImagePayload(item, identifier);
				return item;
			}
		}
		#endregion


		#region INtImageServices
		/// <summary>
		/// The phase neurite mask follows the same lookup, check and gray-TIFF download pattern as
		/// the wound mask, with the phase neurite image type in the URI.
		/// </summary>
		public NtNeuriteMaskPayload GetNtPhaseNeuriteMaskPayload
		(
			JobTaskIdentifier identifier
		)
		{
			var idState = new JobTaskIdentifierState(identifier);
			NtNeuriteMaskPayload item = null;
			using (var rSet = CreateRepoSet(identifier.JobID))
			{
				item = rSet.Images.GetNtPhaseNeuriteMaskPayload(idState);
				CommonMembers.AssertJobImagePayload(item, identifier);
			}

			var isi = new ImageStackIdentifier(identifier);
			var fileType = ImageFileTypeCode.TiffGray8;
			var uri = UriMaker.JobImageTypical(isi, JobImageTypeCode.NogPhaseNeuriteMask.ToJobImageType(), fileType);
			item.TaskResult.Mask = JobImageBytesDownloader.DownloadBytes(uri);

			return item;
		}

		public JobImagePayloadLite GetNtPhaseNeuriteMaskPayloadLite(JobTaskIdentifier identifier)
		{
			var idState = new JobTaskIdentifierState(identifier);
			using (var rSet = CreateRepoSet(identifier.JobID))
			{
				var item = rSet.Images.GetNtPhaseNeuriteMaskPayloadLite(idState);
				CommonMembers.AssertJobImagePayload(item, identifier);
				return item;
			}
		}

		/// <summary>
		/// Differs from the phase variant only in the repository query and the image type code,
		/// held here in a constant.
		/// </summary>
		public NtNeuriteMaskPayload GetNtColorNeuriteMaskPayload
		(
			JobTaskIdentifier identifier
		)
		{
			var idState = new JobTaskIdentifierState(identifier);
			NtNeuriteMaskPayload item = null;
			const JobImageTypeCode jitc = JobImageTypeCode.NogColorNeuriteMask;
			using (var rSet = CreateRepoSet(identifier.JobID))
			{
				item = rSet.Images.GetNtColorNeuriteMaskPayload(idState);
				CommonMembers.AssertJobImagePayload(item, identifier);
			}

			var isi = new ImageStackIdentifier(identifier);
			var fileType = ImageFileTypeCode.TiffGray8;
			var uri = UriMaker.JobImageTypical(isi, jitc.ToJobImageType(), fileType);
			item.TaskResult.Mask = JobImageBytesDownloader.DownloadBytes(uri);

			return item;
		}

		public JobImagePayloadLite GetNtColorNeuriteMaskPayloadLite(JobTaskIdentifier identifier)
		{
			var idState = new JobTaskIdentifierState(identifier);
			using (var rSet = CreateRepoSet(identifier.JobID))
			{
				var item = rSet.Images.GetNtColorNeuriteMaskPayloadLite(idState);
				CommonMembers.AssertJobImagePayload(item, identifier);
				return item;
			}
		}
		#endregion


		#region IChemoImageServices
		/// <summary>
		/// Wraps only the checked metadata state. No image bytes are fetched.
		/// </summary>
		public ChemoPreProcImagePayloadLite GetChemoPreProcImagePayloadLite
		(
			JobTaskIdentifier identifier,
			ChemoColorPreProcImageType imageType
		)
		{
			return new ChemoPreProcImagePayloadLite(
				GetChemoPreProcImagePayloadState(identifier, imageType)
			);
		}

		/// <summary>
		/// Reads the chemotaxis pre-processed image metadata in a job-scoped set. The image type's
		/// code is cast to the gray image type code that the repository expects.
		/// </summary>
		private ScanVesselImagePayloadState GetChemoPreProcImagePayloadState(
			JobTaskIdentifier identifier,
			ChemoColorPreProcImageType imageType
		)
		{
			var idState = new JobTaskIdentifierState(identifier);
			var imageTypeCode = (ChemoGrayImageTypeCode)imageType.TypeCode;
			ScanVesselImagePayloadState payloadState = null;
			using (var rSet = CreateRepoSet(identifier.JobID))
			{
				payloadState = rSet.Images.GetChemoPreProcImagePayload(idState, imageTypeCode);
				CommonMembers.AssertJobImagePayload(payloadState, identifier);
			}

			return payloadState;
		}


		public ChemoPreProcImagePayload GetChemoPreProcImagePayload(
			JobTaskIdentifier identifier,
			ChemoColorPreProcImageType imageType
		)
		{
			var payloadState = GetChemoPreProcImagePayloadState(identifier, imageType);
			var imageStackIdent = new ImageStackIdentifier(identifier);
			// The file type is the static save type of the chemotaxis image type class, not a
			// value read from the metadata state.
			var fileType = ChemoColorPreProcImageType.SaveFileType;
			var imageBytes = JobImageBytesDownloader.DownloadBytes(
				UriMaker.JobImageTypical(imageStackIdent, imageType, fileType)
			);
			return new ChemoPreProcImagePayload(payloadState, imageBytes);
		}

		/// <summary>
		/// The top strength image is downloaded with a null retry spec, and no metadata lookup
		/// comes first.
		/// </summary>
		public byte[] GetChemoPhaseTopInitialMaskPayload(
			ScanVesselImageStackIdentifier i,
			ImageFileTypeCode fileType,
			ProcDefImageUseConfig useConfig = null
		) {

			return ScanVesselImageBytesDownloader.DownloadBytes(
				UriMaker.ChemoPhaseTopStrengthImage(i, fileType, useConfig), null);
		}

		/// <summary>
		/// Mirrors the top variant for the bottom strength image, again with no retry spec.
		/// </summary>
		public byte[] GetChemoPhaseBottomInitialMaskPayload(
			ScanVesselImageStackIdentifier i,
			ImageFileTypeCode fileType,
			ProcDefImageUseConfig useConfig = null
		)
		{
			return ScanVesselImageBytesDownloader.DownloadBytes(
				UriMaker.ChemoPhaseBottomStrengthImage(i, fileType, useConfig), null);
		}
		#endregion

	
		#region ISsaImageServices
		/// <summary>
		/// The caller's file-name component is built into the URI, so it decides which color range
		/// image is fetched.
		/// </summary>
		public byte[] GetSsaColorRangeInitialMaskPayload(
			ScanVesselImageStackIdentifier identifier,
			ImageFileTypeCode fileType,
			IReadOnlyRetrySpec retrySpec,
			string fileNameImageTypeComponent,
			ProcDefImageUseConfig useConfig = null
		)
		{
			return ScanVesselImageBytesDownloader.DownloadBytes(
				UriMaker.SSAColorRangeImage(identifier, fileType, fileNameImageTypeComponent, useConfig),
				retrySpec
			);
		}

		/// <summary>
		/// The color channel type selects which channel's movie image the URI points at.
		/// </summary>
		public byte[] GetSsaMovieImagePayload(
			ScanVesselImageStackIdentifier identifier,
			ImageFileTypeCode fileType,
			IReadOnlyRetrySpec retrySpec,
			ColorChannelType ct,
			ProcDefImageUseConfig useConfig = null
		)
		{
			return ScanVesselImageBytesDownloader.DownloadBytes(
				UriMaker.SsaMovieImage(identifier, fileType, ct, useConfig), retrySpec);
		}		
		#endregion


		#region ISsaImageServices
		/// <summary>
		/// No file type or retry spec is involved. The URI depends only on the identifier and the
		/// optional use config.
		/// </summary>
		public byte[] GetAdherentSubPopSeedPayload(
			ScanVesselImageStackIdentifier i,
			ProcDefImageUseConfig useConfig = null
		)
		{
			return ScanVesselImageBytesDownloader.DownloadBytes(
				UriMaker.AdherentSubPopSeedImage(i, useConfig), null);
		}
		#endregion


		#region ICalTestImageServices

		/// <summary>
		/// Allowed only in demo sessions. The guard runs here and again inside the state loader.
		/// The byte path uses the identifier's test and image types together with the site file
		/// prefix from the loaded ImageInfo.
		/// </summary>
		public CalTestImagePayload GetCalTestImageImagePayload(
			ICalTestImageStackIdentifier identifier,
			CalTestImageType imageType,
			IReadOnlyRetrySpec retrySpec
		)
		{
			if (!this.StoreSet.SessionType.IsDemo)
				throw new IcNotExpectedFunctionalityException();

			var state = GetCalTestImageImagePayloadState(identifier, imageType, retrySpec);
			var bytes = GetCalTestImageBytes(
				identifier.CalTestID, identifier.TestType, identifier.ImageType,
				state.ImageInfo.FileType, state.ImageInfo.CalTestImageSiteFilePrefix,
				retrySpec
			);
			return new CalTestImagePayload(state, bytes);
		}

		/// <summary>
		/// The same demo guard as the full payload, but only the metadata state is wrapped.
		/// </summary>
		public CalTestImagePayloadLite GetCalTestImageImagePayloadLite(
			ICalTestImageStackIdentifier identifier,
			CalTestImageType imageType,
			IReadOnlyRetrySpec retrySpec
		)
		{
			if (!this.StoreSet.SessionType.IsDemo)
				throw new IcNotExpectedFunctionalityException();

			return new CalTestImagePayloadLite(
				GetCalTestImageImagePayloadState(identifier, imageType, retrySpec)
			);
		}

		/// <summary>
		/// The source is a file path under the store's archive directory, not a URI, so the bytes
		/// come from local demo files.
		/// </summary>
		public byte[] GetCalTestImageBytes(
			int calTestId,
			CalTestTypeCode calTestType,
			CalTestImageTypeCode imageType,
			ImageFileTypeCode fileType,
			string calTestImageSiteFilePrefix,
			IReadOnlyRetrySpec retrySpec
		)
		{
			var path = CalTestImageInfo.DemoLocalFileFullName(
				this.StoreSet.ArchiveDir,
				calTestId, calTestType, imageType, fileType, calTestImageSiteFilePrefix
			);
			return CalTestImageImageBytesDownloader.DownloadBytes(path, retrySpec);
		}

		/// <summary>
		/// It returns the repository result as it is, without a null check, and throws for any
		/// session that is not a demo session.
		/// </summary>
		private CalTestImagePayloadState GetCalTestImageImagePayloadState(
			ICalTestImageStackIdentifier identifier,
			CalTestImageType imageType,
			IReadOnlyRetrySpec retrySpec
		)
		{
			if (this.StoreSet.SessionType.IsDemo)
			{
				using (var rSet = CreateRepoSet())
				{
					return rSet.Images.GetCalTestImagePayload
					(
						new CalTestImageStackIdentifierState(identifier),
						imageType.TypeCode
					);
				}
			}
			else
				throw new IcNotExpectedFunctionalityException();
		}

		#endregion ICalTestImageServices


		#region DeepView
		/// <summary>
		///		Caller should dispose image data.
		///		Local implementation used by UX.
		/// </summary>
		/// <param name="dataSpecs"></param>
		public async Task<List<ILockingImage8uC1Data>> FetchPhaseSourceData
		(
			List<Models.Domain.Images.DeepView.DvImageRequestSpec> dataSpecs
		)
		{
			// Task.Run moves the blocking repository call onto a worker thread. The repository set
			// is created and disposed on that thread, and the returned list then belongs to the
			// caller.
			return await Task.Run<List<ILockingImage8uC1Data>>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					return rSet.Images.GetPhaseSourceData(dataSpecs);
				}
			});
		}
		/// <summary>
		///		Caller should dispose image data.
		///		Local implementation used by UX.
		/// </summary>
		/// <param name="dataSpecs"></param>
		public async Task<List<ILockingImage16uC1Data>> FetchColorSourceData
		(
			List<Models.Domain.Images.DeepView.DvImageRequestSpec> dataSpecs
		)
		{
			// The same offloading as the phase fetch, but for 16-bit single-channel color source
			// data.
			return await Task.Run<List<ILockingImage16uC1Data>>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					return rSet.Images.GetColorSourceData(dataSpecs);
				}
			});
		}

		/// <summary>
		///		Caller should dispose image data.
		///		Local implementation used by UX.
		/// </summary>
		/// <param name="dataSpecs"></param>
		public async Task<List<ILockingImage32uC1Data>> FetchLabeledSourceData
		(
			List<Models.Domain.Images.DeepView.DvJobImageRequestSpec> dataSpecs
		)
		{
			// Labeled 32-bit source data uses job image request specs, because labels are job
			// outputs.
			return await Task.Run<List<ILockingImage32uC1Data>>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					return rSet.Images.GetLabledSourceData(dataSpecs);
				}
			});
		}

		/// <summary>
		///		Caller should dispose image data.
		///		Local implementation used by UX.
		/// </summary>
		/// <param name="dataSpecs"></param>
		public async Task<List<ILockingImage8uC1Data>> FetchMaskSourceData
		(
			List<Models.Domain.Images.DeepView.DvJobImageRequestSpec> dataSpecs
		)
		{
			// Mask source data also uses job image request specs and returns 8-bit single-channel
			// images.
			return await Task.Run<List<ILockingImage8uC1Data>>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					return rSet.Images.GetMaskSourceData(dataSpecs);
				}
			});
		}

		/// <summary>
		///		Return may be null.
		/// </summary>
		/// <param name="spec"></param>
		public async Task<DvColorMetadata> FetchColorMetaData(DvColorMetaDataRequestSpec spec)
		{
			// Unlike the other DeepView fetches, this one opens a set scoped to the spec's job.
			return await Task.Run<DvColorMetadata>(() =>
			{
				using (var rSet = CreateRepoSet(spec.JobID))
				{
					return rSet.Images.GetColorMetaData(spec);
				}
			});
		}

		/// <summary>
		///		Caller should dispose result.
		///		Local implementation used by UX.
		/// </summary>
		public async Task<LockingByteArray> FetchVesselHistogram(DvMultiDHistogramRequestSpec spec)
		{
			// Each histogram fetch is overloaded on its request spec type, multi-dimensional or
			// BS. Each runs one repository call on a worker thread.
			return await Task.Run<LockingByteArray>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					var lba = rSet.Images.GetVesselHistogram(spec);
					return lba;
				}
			});
		}

		/// <summary>
		/// The multi-dimensional spec selects the well-level histogram query.
		/// </summary>
		public async Task<LockingByteArray> FetchSwellHistogram(DvMultiDHistogramRequestSpec spec)
		{
			return await Task.Run<LockingByteArray>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					var lba = rSet.Images.GetSwellHistogram(spec);
					return lba;
				}
			});
		}

		/// <summary>
		///		caller should dispose the return value.
		/// </summary>
		/// <param name="spec"></param>
		/// <returns></returns>
		public async Task<LockingByteArray> FetchSwellHistogram(DvBsHistogramRequestSpec spec)
		{
			// The BS spec selects the repository's other well histogram overload.
			return await Task.Run<LockingByteArray>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					var lba = rSet.Images.GetSwellHistogram(spec);
					return lba;
				}
			});
		}

		/// <summary>
		///		Caller should dispose result.
		/// </summary>
		public async Task<LockingByteArray> FetchVesselHistogram(DvBsHistogramRequestSpec spec)
		{
			// The vessel-level histogram for a BS spec. The caller owns the returned locking
			// array.
			return await Task.Run<LockingByteArray>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					var lba = rSet.Images.GetVesselHistogram(spec);
					return lba;
				}
			});
		}

		/// <summary>
		///		Caller should dispose image data.
		///		Local implementation used by UX.
		/// </summary>
		/// <param name="specs"></param>
		public async Task<List<ILockingImage16uC1Data>> FetchColorBackgroundData
		(
			List<DvJobImageRequestSpec> specs
		)
		{
			// Background data for color channels comes from job image request specs and is
			// returned as 16-bit images.
			return await Task.Run<List<ILockingImage16uC1Data>>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					return rSet.Images.GetColorBackgroundData(specs);
				}
			});
		}

		#endregion DeepView

		#region DeepView - CalTest

		/// <summary>
		///		Caller should dispose image data.
		///		Local implementation used by UX.
		/// </summary>
		/// <param name="dataSpecs"></param>
		public async Task<List<ILockingImage8uC1Data>> FetchCalTestPhaseSourceData
		(
			List<DvScanVesselImageRequestSpec> dataSpecs
		)
		{
			// Calibration-test phase data takes scan vessel request specs. No demo-session check
			// is made here.
			return await Task.Run<List<ILockingImage8uC1Data>>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					return rSet.Images.GetCalTestPhaseSourceData(dataSpecs);
				}
			});
		}
		/// <summary>
		///		Caller should dispose image data.
		///		Local implementation used by UX.
		/// </summary>
		/// <param name="dataSpecs"></param>
		public async Task<List<ILockingImage16uC1Data>> FetchCalTestColorSourceData
		(
			List<DvImageRequestSpec> dataSpecs
		)
		{
			// Calibration-test color data is returned as 16-bit single-channel images.
			return await Task.Run<List<ILockingImage16uC1Data>>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					return rSet.Images.GetCalTestColorSourceData(dataSpecs);
				}
			});
		}

		/// <summary>
		///		Return may be null.
		/// </summary>
		/// <param name="req"></param>
		public async Task<DvColorMetadata> FetchCalTestMetaData(CalTestMetaDataRequest req)
		{
			// The calibration-test color metadata is read in a set without a job scope.
			return await Task.Run<DvColorMetadata>(() =>
			{
				using (var rSet = CreateRepoSet())
				{
					return rSet.Images.GetCalTestColorMetaData(req);
				}
			});
		}


		#endregion DeepView - CalTest


		#region IScanVesselImagePayloaderServices
		/// <summary>
		/// Returns null when the repository finds no seed scale and bias for the stack.
		/// </summary>
		public VesselScanSeed GetAdherentSubPopSeedScaleAndBias
		(
			ScanVesselImageStackIdentifier identifier
		)
		{
			using (var rSet = CreateRepoSet())
			{
				var state =
					new ScanVesselImageStackIdentifierState(identifier);
				var seed =
					rSet.Images.GetSeedImageScaleAndBiasInfo
					(
						state
					);
				if (seed == null)
					return null;
				return seed;
			}
		}
		/// <summary>
		/// Wraps the vessel's stored scan optics state in a new config object.
		/// </summary>
		public ScanOpticsConfig GetScanOpticsConfig
		(
			int vesselID
		)
		{
			using (var rSet = CreateRepoSet())
			{
				var os =
					rSet.Vessels.GetScanOpticsConfig(vesselID);
				return new ScanOpticsConfig(os);
			}
		}
		#endregion IScanVesselImagePayloaderServices
		#region IScanVesselImageFactoryProvider

		/// <summary>
		/// An explicit interface implementation, so it can be reached only through an
		/// IScanVesselImageServices reference. The work is passed to CommonMembers.
		/// </summary>
		IUnmixEngine IScanVesselImageServices.CreateUnmixEngine()
		{
			return CommonMembers.CreateUnmixEngine();
		}

		/// <summary>
		/// Also explicit. It hands the raw bytes to CommonMembers to build the loader.
		/// </summary>
		IFi16GrayByteLoadFlipr
			IScanVesselImageServices.CreateFi16GrayByteLoadFlipr
			(
				byte[] bytes
			)
		{
			return CommonMembers.CreateFi16GrayByteLoadFlipr(bytes);
		}

		/// <summary>
		/// Returns the scan's single-plane bright-field metadata, the same state the full organoid
		/// payload uses, without any job image download.
		/// </summary>
		public ScanVesselImagePayloadLite GetOqcCorrectedBrightFieldImagePayloadLite
			(JobTaskIdentifier jobTaskIdentifier, IReadOnlyRetrySpec retrySpec)
		{
			return GetScanVesselImagePayloadLite(
				jobTaskIdentifier.ImageStackIdentifier,
				ScanVesselImageTypeCode.BrightFieldSinglePlane.ToScanVesselImageType(),
				retrySpec
			);
		}

		/// <summary>
		/// Downloads only the job's corrected bright-field TIFF. It is located by the scan's stack
		/// identity combined with the job ID.
		/// </summary>
		public byte[] GetOqcCorrectedBrightFieldImageBytes
			(JobTaskIdentifier identifier, IReadOnlyRetrySpec retrySpec)
		{
			var isi = new ImageStackIdentifier(identifier.ImageStackIdentifier, identifier.JobID);
			var uri = UriMaker.JobImageTypical(
				isi,
				JobImageTypeCode.CorrectedBrightFieldImage.ToJobImageType(),
				ImageFileTypeCode.TiffGray8
			);
			return JobImageBytesDownloader.DownloadBytes(uri);
		}
		#endregion
	}
}
