using System;
using System.Collections.Generic;

using Solletra;
using Solletra.IO;

using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
	/// <summary>
	/// Optical quality-check stacks add two brightfield planes, one and Z-max, to what the base
	/// class provides.
	/// </summary>
	public class OqcImageStackType : CommonImageStackType
	{
		#region overrides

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
			//
			// This is an adaptation of the common implementation, except we don't want the colors wrestled down to just single plane
			//
			foreach (var f in base.CreateProcDefImageStackImages(
				services, ident, acqT, jt, stackRequiredSet, bePreparedToLoadSet, c, unmixes, retrySpec, useConfig))
			{
				// Images from the base class come first, then the two brightfield images.
				yield return f;
			}

			//
			// Slimmed down scenario compared to Spheroid because there is no optional members cause by acqtype
			// FOR WELL SCANS
			yield return new BrightFieldSinglePlaneImage(services, ident, retrySpec, useConfig);
			// These are yielded even when phase is off in the required set. They are not gated by
			// any flag.
			yield return new BrightFieldZMaxImage(services, ident, retrySpec, useConfig);
		}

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
			//
			// This is an adaptation of the common implementation, except we don't want the colors wrestled down to just single plane
			//
			base.SaveImageStackCopy(id, hasC1, hasC2, hasC3, hasPh, hasAdherent, chip, acqType, cube, standardSave, adherentSeedSave, chemoPhaseInitialMasksSave, ssaRangeAndMovieSave, checkSourceFileExists);

			// Both phase images below are saved whatever hasPh says, which matches the create
			// method above.
			var copyIdent = new ScanVesselImageStackIdentifier(id);

			var PhaseZ1 = new BrightFieldSinglePlaneImageType();
			var PhaseMax = new BrightFieldZMaxImageType();
			standardSave(copyIdent, id, PhaseZ1, chip);
			standardSave(copyIdent, id, PhaseMax, chip);
		}

		#endregion
	}
}
