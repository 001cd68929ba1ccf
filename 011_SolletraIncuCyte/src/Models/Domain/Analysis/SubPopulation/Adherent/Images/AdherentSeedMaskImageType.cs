/*
 * Describes the seed-mask image that adherent subpopulation jobs produce on the phase channel. It
 * supplies fixed names, a default blend color, the preview text and an 8-bit grayscale TIFF format
 * on disk. Its mask pixels are pulled from a subpopulation task result. As-saved export and
 * passing-object counts are not supported and throw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Planes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Images
{
    public class AdherentSeedMaskImageType : AlysJobMaskType
    {
		/// <summary>
		/// Ties the base mask type to the Phase analysis channel and the AdherentSubPopSeed
		/// scan-vessel image type.
		/// </summary>
		public AdherentSeedMaskImageType() : base(AlysChannelTypeCode.Phase.ToAlysChannelType(), ScanVesselImageTypeCode.AdherentSubPopSeed.ToScanVesselImageType()) {
        }

        public override bool ContainsKeepoutMask => false;

        public override Color BlenderColorDefault =>
			IncuCyteConstants.AdherentSubPopSeedMaskDefaultColor;

        /// <summary>
        /// Yields exactly one job type, so only adherent subpopulation jobs list this image.
        /// </summary>
        public override IEnumerable<JobType> JobTypes {
			get { yield return JobTypeCode.AdherentSubPopulation.ToJobType(); }
        }

		public override JobImageTypeCode TypeCode =>
			JobImageTypeCode.AdherentSeedMask;

		public override string UserPrefPrefix =>
			"AdherentSeedMask";

		public override string PreviewDescription =>
			"The seed mask represents initial cell detection prior to the generation of the final cell-by-cell mask.  An optimal seed mask will have exactly one seed per cell.";

        public override String FileNameImageTypeComponent => "AdherentSeedMask";

        /// <summary>
        /// The 8-bit grayscale format on disk matches the Fi8ImageList data that mask extraction
        /// returns.
        /// </summary>
        public override ImageFileTypeCode FileTypeOnDisk => ImageFileTypeCode.TiffGray8;

		public override string FriendlyName => "Seed Mask";
		public override string DisplayName => "Seed";

		/// <summary>
		/// Both members throw ImageNotRequiredFunctionalityException, so callers must avoid them
		/// for this image type.
		/// </summary>
		protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
			throw new ImageNotRequiredFunctionalityException();
		}
		public override int GetPassingObjectCount(JobTaskResult taskResult) {
			throw new ImageNotRequiredFunctionalityException();
		}

		/// <summary>
		/// Returns null in two cases: the result is not a SubPopTaskResult, or its Phase channel
		/// result is not an AdherentSubPopPhaseChannelTaskResult, which the null-conditional
		/// handles. Otherwise it returns that channel's seed images.
		/// </summary>
		protected override Fi8ImageList GetMaskSourceDataFromResultInternal(JobTaskResult result) {
			var subpopResult = result as SubPopTaskResult;
			if (subpopResult == null) return null;
			return (subpopResult.ChannelTaskResults.Phase as AdherentSubPopPhaseChannelTaskResult)?.SeedImages;
		}

		public override bool IsSinglePlaneAcq => true;

        /// <summary>
        /// The context is ignored; the name is always the DisplayName "Seed".
        /// </summary>
        public override string ResolveObjectNameWithProcDef(IProcDefObjectNameContext context) => DisplayName;
    }
}
