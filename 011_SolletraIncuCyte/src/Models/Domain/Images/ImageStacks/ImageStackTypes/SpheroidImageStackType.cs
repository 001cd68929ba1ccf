using System;
using System.Collections.Generic;

using Solletra;
using Solletra.IO;

using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
	/// <summary>
	/// Spheroid stacks add brightfield single-plane and Z standard-deviation images to the base
	/// class images, but only when phase is on.
	/// </summary>
	public class SpheroidImageStackType : CommonImageStackType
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
			// Fluorescent images execpt that underlying colors are created.
			// don't need to check for collected color image sets... the set types and load context handles this.
			//
			foreach (var f in base.CreateProcDefImageStackImages(
				services, ident, acqT, jt, stackRequiredSet, bePreparedToLoadSet, c, unmixes, retrySpec, useConfig))
			{
				yield return f;
			}

			//
			// The rest is SPHEROID SPECIFIC
			//
			if (stackRequiredSet.Phase.On)
			{
				yield return new BrightFieldSinglePlaneImage(services, ident, retrySpec, useConfig);
				// The Z standard-deviation image is always created here. When copying, it is saved
				// only under the condition below.
				yield return new BrightFieldZStandardDeviationImage(services, ident, retrySpec, useConfig);
			}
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
			// Fluorescent images execpt that underlying colors are created.
			// don't need to check for collected color image sets... the set types and load context
			// handles this.
			//
			base.SaveImageStackCopy(id, hasC1, hasC2, hasC3, hasPh, hasAdherent, chip, acqType, cube, standardSave, adherentSeedSave, chemoPhaseInitialMasksSave, ssaRangeAndMovieSave, checkSourceFileExists);

			// Built after the base save, so the base class and this code each use their own
			// identifier instance.
			var copyIdent = new ScanVesselImageStackIdentifier(id);

			//
			// The rest is SPHEROID SPECIFIC
			//
			if (hasPh)
			{
				var PhaseZ1 = new BrightFieldSinglePlaneImageType();
				standardSave(copyIdent, id, PhaseZ1, chip);

				//
				// The create code might not have included this one 
				// 
				var pzsd = new BrightFieldZStandardDeviationImageType();
				// Multi-spheroid acquisitions always save the Z standard-deviation file. For other
				// acquisitions it is saved only if the source file exists.
				if (acqType.TypeCode == AcquisitionTypeCode.MultiSpheroid || checkSourceFileExists(copyIdent, id, pzsd))
				{
					standardSave(copyIdent, id, pzsd, chip);
				}
			}
		}

		#endregion
	}
}
