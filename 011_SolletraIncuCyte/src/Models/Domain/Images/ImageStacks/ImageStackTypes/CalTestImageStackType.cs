/*
 * Defines an image stack type for calibration test images that has no color pairs and refuses to
 * build or copy process-definition stack images, throwing on either request. It only supplies its
 * two terminology strings and a false keepout-mask flag.
 */
using System;
using System.Collections.Generic;

using Solletra;
using Solletra.IO;

using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
	/// <summary>
	/// Just goes to show you how fridge structured proper imagestacks really are
	/// </summary>
	public class CalTestImageStackType : ImageStackTypeProper
	{
		#region overrides

		/// <summary>
		/// The body is an iterator holding only yield break, so callers always get an empty
		/// sequence and the images argument is never read, even when it is null.
		/// </summary>
		public override IEnumerable<ColorImagePair> GetColorImagePairs(IEnumerable<IIncuCyteImage> images)
		{
			yield break;
		}

		/// <summary>
		/// This method has no yield, so it is not an iterator and the exception is thrown as soon
		/// as it is called, not when a result would be enumerated.
		/// </summary>
		public override IEnumerable<IScanVesselImage> CreateProcDefImageStackImages(
			IScanVesselImageServices services,
			IScanVesselImageStackIdentifier ident,
			AcquisitionType acqT,
			JobType jt,
			ImageChannelOnSet stackRequiredSet,
			ImageChannelOnSet bePreparedToLoadSet,
			Cube c,
			IEnumerable<VesselUnmixPair> unmixes,
			IReadOnlyRetrySpec retrySpec,
			ProcDefImageUseConfig useConfig = null)
		{
			throw new InvalidOperationException("CalTest images cannot be added to a ProcDefImageStack.");
		}

		/// <summary>
		/// Throws before any of the save callbacks is invoked, so a copy of this stack type writes
		/// nothing.
		/// </summary>
		public override void SaveImageStackCopy(
			ScanVesselImageStackIdentifierState id,
			bool hasC1, bool hasC2, bool hasC3, bool hasPh, bool hasAdherent,
			ProcDefImageStackChipState chip,
			AcquisitionType acqType,
			Cube cube,
			Action<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, ScanVesselImageType, ProcDefImageStackChipState> standardSave,
			Action<ScanVesselImageStackIdentifier> adherentSeedSave,
			Action<ScanVesselImageStackIdentifier> chemoPhaseInitialMasksSave,
			Action<ScanVesselImageStackIdentifier, ColorChannelType> ssaRangeAndMovieSave,
			Func<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, ScanVesselImageType, bool> checkSourceFileExists)
		{
			throw new InvalidOperationException("CalTest images cannot be added to a ProcDefImageStack.");
		}

		#endregion

		#region required terminology 

		public override string OriginalImageTerminology
		{
			get { return "Cal Test Original"; }
		}

		public override string ImprovedImageTerminology
		{
			get { return "Cal Test Improved"; }
		}

		/// <summary>
		/// Reports that this type does not load its own keepout masks.
		/// </summary>
		public override Boolean ImplementationLoadsKeepoutMasks
		{
			get { return false; }
		}

		#endregion
	}
}
