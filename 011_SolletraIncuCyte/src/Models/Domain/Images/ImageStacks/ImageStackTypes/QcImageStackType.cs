/*
 * Defines a QC image stack type on top of CommonImageStackType that keeps only the bright-field
 * single-plane phase image. It creates that image when phase is required and saves it when the
 * copy has phase. Color pairing and terminology come from the base class.
 */
using System;
using System.Collections.Generic;

using Solletra;
using Solletra.IO;

using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
	public class QcImageStackType : CommonImageStackType
	{
		#region overrides

		/// <summary>
		/// An iterator that does not call the base, so no color images are produced, and with phase
		/// off it yields an empty sequence.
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
			if (stackRequiredSet.Phase.On)
			{
				yield return new BrightFieldSinglePlaneImage(services, ident, retrySpec, useConfig);
			}
		}

		/// <summary>
		/// Only hasPh affects what is saved; with hasPh false, no callback runs.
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
			// The copy identifier is built from the state before the check, and both are passed to
			// standardSave together with the chip state.
			var copyIdent = new ScanVesselImageStackIdentifier(id);

			if (hasPh)
			{
				var iType = new BrightFieldSinglePlaneImageType();
				standardSave(copyIdent, id, iType, chip);
			}
		}

		#endregion
	}
}
