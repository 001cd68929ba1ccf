/*
 * Describes the corrected bright-field image that an organoid job produces: an exportable,
 * non-mask, single-plane phase image stored on disk as 8-bit grayscale TIFF. GetDataFromResult
 * first looks in a shared cache keyed by this image type. On a miss, it takes the bright-field
 * channel's mask images from the task result and flips them vertically, at most once per result.
 * It then packs them into one multi-directory TIFF byte array and caches that array. The mask
 * source data and the DeepView request spec come from the same bright-field result, so viewing and
 * export read the same images.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC
{
    public class CorrectedBrightFieldImageType : JobImageType, IDvPhaseImageType, IHistogramImageType
	{
        /// <summary>
        /// Only the OrganoidQC job type produces this image.
        /// </summary>
        public override IEnumerable<JobType> JobTypes
		{
			get { yield return JobTypeCode.OrganoidQC.ToJobType(); }
		}

		public bool IsJobImageType => true;

		public override JobImageTypeCode TypeCode => JobImageTypeCode.CorrectedBrightFieldImage;

		public override string UserPrefPrefix => "Corrected BF Image";

		public override bool IsExportable => true;
		public override bool IsMask => false;
		public override bool IsPhase => true;
		public override bool IsSinglePlaneAcq => true;
		public override string FileNameImageTypeComponent => "CorrectedBFImage";
		public override string FriendlyName => "Brightfield corrected";
		public override ImageFileTypeCode FileTypeOnDisk => ImageFileTypeCode.TiffGray8;
        ScanVesselImageTypeCode IDvPhaseImageType.TypeCode => throw new NotImplementedException();
		/// <summary>
		/// Registered with the phase config list, which matches IsPhase being true;
		/// GetConfigListForType returns that same list.
		/// </summary>
		public override bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, Acquisition.AcquisitionType at) => manager.PhaseConfigList.AddIfAbsent(this, at);

		public override IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager) => manager.PhaseConfigList;

        public override int GetPassingObjectCount(JobTaskResult taskResult) => throw new NotImplementedException();
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) => new Domain.Jobs.JobImages.OrganoidQC.CorrectedBrightFieldImage(factory.Services, i);

		public override void GetDataFromResult(JobTaskResult result, JobType jobType, ProcDef procDef,
			ConcurrentDictionary<JobImageType, byte[]> preProcData, ConcurrentDictionary<JobImageType, byte[]> raitoImageData,
			ConcurrentDictionary<JobImageType, byte[]> brightFieldImprovedData, out byte[] data)
		{
			// The dictionary is shared across image types and keyed by this instance, so a hit
			// skips flipping and TIFF packing entirely. If two threads miss at once, both build an
			// array. TryAdd keeps the first one, while each caller still returns its own.
			if (!brightFieldImprovedData.TryGetValue(this, out data))
			{
				 var ratioImageList = GetRatioDataFromResult(result, jobType, procDef);

				 data = MultiDirectoryTiffHandler.CompileToByteArrayTiff(ratioImageList);
				 brightFieldImprovedData.TryAdd(this, data);
			}
		}		
		
		// Bk mask and bf image are flipped - kind of annoying but do this to make things line up
		private Fi8ImageList GetRatioDataFromResult(JobTaskResult result, JobType jobType, ProcDef procDef)
		{
			// Any result that is not an OqcTaskResult gives null here.
			var oqcResult = result as OqcTaskResult;
			if (oqcResult == null)
			{
				return null;
			}
			var data = oqcResult.ChannelTaskResults.BrightField.MaskImages;
			
			// The flip is recorded on the result, so a second call for the same result, for
			// example with a different cache dictionary, does not flip the images back. Each image
			// is flipped in place.
			if (!result.IsImageTypeFlipped(this))
			{
				foreach (var image in data)
				{
					image.FlipVertical();
				}
				result.AddFlippedImageType(this);
			}

			return data;
		}
		
		/// <summary>
		/// Ties the data spec, stack identifier, job ID and this image type into a job-image
		/// request for the phase viewer.
		/// </summary>
		DvImageRequestSpec IDvPhaseImageType.CreateImageRequestSpec(DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, int jobID, DvDataRequestType dataRequestType) => new DvJobImageRequestSpec(dataSpec, identifier, jobID, this, dataRequestType);
		/// <summary>
		/// The null-conditional gives null rather than throwing when the result is not an
		/// OqcTaskResult.
		/// </summary>
		protected override Fi8ImageList GetMaskSourceDataFromResultInternal(JobTaskResult result) => (result as OqcTaskResult)?.ChannelTaskResults.BrightField.MaskImages;
	}
}
