using System;
using System.Collections.Generic;
using System.Linq;

using Solletra;
using Solletra.IO;

using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
	/// <summary>
	/// SSA stacks use a phase single-plane image, not brightfield, and exactly one colour. A copy
	/// also saves that colour's range and movie.
	/// </summary>
	public class SsaImageStackType : CommonImageStackType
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
			if (stackRequiredSet.Phase.On)
			{
				yield return new PhaseSinglePlaneImage(services, ident, retrySpec, useConfig);
			}

			ColorImageSetLoadingContext colorLoadContext =
				ColorImageSetLoadingContext.CreateForProcDefImageStack(
                    services, 
					bePreparedToLoadSet.Colors, 
                    unmixes, 
                    acqT, 
                    jt, 
                    ident, 
                    IcPlaneCode.Single.ToIcPlane(),
					retrySpec,
					useConfig);

			// This iterator is lazy, so the assert fires on first enumeration past the phase
			// image, not when the method is called.
			SnAssert.IsTrue(stackRequiredSet.Colors.Collected.Count() == 1);

			var channel = stackRequiredSet.Colors.Collected.First().ChannelType;
			var t = channel.CreateSinglePlaneImageType();
			// Only one colour image is yielded, the one for the single collected channel.
			var colorMask = t.CreateColorImage(services, colorLoadContext, ident, c.Name, retrySpec, useConfig);
			yield return colorMask;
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
			var copyIdent = new ScanVesselImageStackIdentifier(id);
			if (hasPh)
			{
				//
				// This is not really in the right location, since at bare minimum, we will need some kind of flag
				// for ssa versus normal.  but will fix this when I have a bit more time
				ScanVesselImageType ptype = ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType();
				standardSave(copyIdent, id, ptype, chip);
			}

			//
			// Due to active code switch statement, colorize this color preference is pretty simple - a file either exists or it doesn't
			//
			SnAssert.IsTrue(new List<Boolean> { hasC1, hasC2, hasC3 }.Where(x => x == true).Count() == 1);
			ColorChannelType channel;
			if (hasC1)
			{
				channel = ColorChannelTypeCode.C1.ToColorChannelType();
			}
			else if (hasC2)
			{
				channel = ColorChannelTypeCode.C2.ToColorChannelType();
			}
			else
			{
				// C3 is also chosen when no flag is set, so the fallback never leaves the channel
				// unassigned.
				channel = ColorChannelTypeCode.C3.ToColorChannelType();
			}

			var tColor = channel.CreateSinglePlaneImageType();
			standardSave(copyIdent, id, tColor, chip);

			//
			// A second type of mask file that is produced is the SSA Masking Range (see above).
			// This is only produced in the 'ssa color' scanvessel 
			// In the ImageStackWriterPass2Iteration (at least a version of it) the SsaRange file is retrieved in order 
			// to pass it as a command line parameter to the BatchMaskUnioning Kernel invokation. This kernel writes the
			// range as a csv text into the vesselGroup item.
			//
			ssaRangeAndMovieSave(copyIdent, channel);
		}

		#endregion
	}
}
