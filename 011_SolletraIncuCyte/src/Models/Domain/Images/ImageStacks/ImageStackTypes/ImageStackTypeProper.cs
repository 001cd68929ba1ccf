/*
 * Declares the abstract base for image stack types that can build and copy process-definition
 * stack images, leaving both operations and the color pairing to subclasses.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
	/// <summary>
	/// GetColorImagePairs and the terminology members stay abstract from ImageStackType, so a
	/// concrete subclass such as ChemoImageStackType must implement all six abstract members.
	/// </summary>
	public abstract class ImageStackTypeProper : ImageStackType
	{
		/// <summary>
		/// Callers pass the channels the stack requires and, separately, the channels the loading
		/// contexts should prepare.
		/// </summary>
		public abstract IEnumerable<IScanVesselImage> CreateProcDefImageStackImages(
			IScanVesselImageServices services,
			IScanVesselImageStackIdentifier ident,
			AcquisitionType acqT,
			JobType jt,
			ImageChannelOnSet stackRequiredSet,
			ImageChannelOnSet bePreparedToLoadSet,
			Cube c,
			IEnumerable<VesselUnmixPair> unmixes,
			IReadOnlyRetrySpec retrySpec,
			ProcDefImageUseConfig useConfig = null );


		/// <summary>
		/// Implementations get save actions instead of writing files themselves, so a copy calls
		/// back into the caller once per image type.
		/// </summary>
		public abstract void SaveImageStackCopy(
			ScanVesselImageStackIdentifierState id,
			bool hasC1, bool hasC2, bool hasC3, bool hasPh, bool hasAdherent,
			ProcDefImageStackChipState chip,
			AcquisitionType acqType, Cube cube,
			Action<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, ScanVesselImageType, ProcDefImageStackChipState> standardSave,
			Action<ScanVesselImageStackIdentifier> adherentSeedSave,
			Action<ScanVesselImageStackIdentifier> chemoPhaseInitialMasksSave,
			Action<ScanVesselImageStackIdentifier, ColorChannelType> ssaRangeAndMovieSave,
			Func<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, ScanVesselImageType, bool> checkSourceFileExists );
	}
}
