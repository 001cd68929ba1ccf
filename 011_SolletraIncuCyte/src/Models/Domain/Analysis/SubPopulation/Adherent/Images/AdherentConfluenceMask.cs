/*
 * Defines the two adherent mask job images, confluence and seed, and the image type that describes
 * the confluence mask. Each mask passes a new image type object to the AlysJobMask base. The
 * confluence type draws from the phase channel of a single-plane phase scan and is saved as an
 * 8-bit gray TIFF. It reports the adherent sub-population job as its only job type, and it takes
 * its mask source data from the phase channel result of a sub-population task. As-saved export and
 * passing-object counts are not provided by this type and throw
 * ImageNotRequiredFunctionalityException.
 */
#region using

using System;
using System.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

#endregion using

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Images {
	#region AdherentConfluenceMask

	/// <summary>
	/// The image type object, not the mask, holds the confluence mask's channel, file format, names
	/// and source lookup.
	/// </summary>
	public class AdherentConfluenceMask: AlysJobMask {
		#region Construction

		public AdherentConfluenceMask() : base(new AdherentConfluenceMaskImageType()) { }

		#endregion Construction
	}

	#endregion AdherentConfluenceMask

	#region AdherentSeedMask

	public class AdherentSeedMask: AlysJobMask {
		#region Construction

		public AdherentSeedMask() : base(new AdherentSeedMaskImageType()) { }

		#endregion Construction
	}

	#endregion AdherentSeedMask
}

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Images {
	#region AdherentConfluenceMaskImageType

	public class AdherentConfluenceMaskImageType: AlysJobMaskType {
		#region Construction

		/// <summary>
		/// Pairs the phase analysis channel with the single-plane phase scan image type, matching
		/// IsSinglePlaneAcq returning true below.
		/// </summary>
		public AdherentConfluenceMaskImageType() : base(AlysChannelTypeCode.Phase.ToAlysChannelType(), ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType()) { }

		#endregion Construction

		#region Calculated Properties – Basic

		public override Boolean ContainsKeepoutMask => false;
		public override Color BlenderColorDefault => IncuCyteConstants.AdherentSubPopConfluenceMaskDefaultColor;

		/// <summary>
		/// The iterator yields a single job type, so this mask reports only the adherent
		/// sub-population job.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<JobType> JobTypes {
			get {
				yield return JobTypeCode.AdherentSubPopulation.ToJobType();
			}
		}

		public override JobImageTypeCode TypeCode => JobImageTypeCode.AdherentConfluenceMask;
		public override String UserPrefPrefix => "AdherentConfluenceMask";
		/// <summary>
		/// Lowercasing turns the label into "cell boundary" inside the sentence, so the text
		/// matches FriendlyName and DisplayName without their capitals.
		/// </summary>
		public override String PreviewDescription => "The " + "Cell Boundary".ToLower() + " mask is meant to separate out cells from background.  An optimal " +
		                                              "Cell Boundary".ToLower() + " mask will include all cells, with mask borders tightly fitting around the edges of groups of cells.";

		public override String FileNameImageTypeComponent => "AdherentConfluenceMask";
		public override ImageFileTypeCode FileTypeOnDisk => ImageFileTypeCode.TiffGray8;
		public override String FriendlyName => "Cell Boundary Mask";
		public override String DisplayName => "Cell Boundary";

		protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
			throw new ImageNotRequiredFunctionalityException();
		}

		#endregion Calculated Properties – Basic

		#region Other Methods

		public override Int32 GetPassingObjectCount(JobTaskResult taskResult) {
			throw new ImageNotRequiredFunctionalityException();
		}

		#endregion Other Methods

		#region Overrides

		/// <summary>
		/// Returns null in two cases: the result is not a SubPopTaskResult, or its phase channel
		/// result is not an AdherentSubPopPhaseChannelTaskResult, since the `as` cast then gives
		/// null and `?.` stops there.
		/// </summary>
		protected override Fi8ImageList GetMaskSourceDataFromResultInternal(JobTaskResult result) {
			if (!(result is SubPopTaskResult subPopResult))
				return null;
			return (subPopResult.ChannelTaskResults.Phase as AdherentSubPopPhaseChannelTaskResult)?.PhaseImages;
		}

		#endregion Overrides

		#region Calculated Properties – Basic

		public override Boolean IsSinglePlaneAcq => true;

		#endregion Calculated Properties – Basic

		#region Other Methods

		/// <summary>
		/// Ignores the context and always resolves to DisplayName, "Cell Boundary".
		/// </summary>
		public override String ResolveObjectNameWithProcDef(IProcDefObjectNameContext context) {
			return this.DisplayName;
		}
		#endregion Other Methods
	}

	#endregion AdherentConfluenceMaskImageType
}
