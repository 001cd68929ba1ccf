/*
 * Describes chemotaxis image stacks, whose images come in top and bottom planes. Creation lazily
 * yields phase images and then top and bottom images for each enabled color, with one loading
 * context per plane shared by that plane's color images. Copying mirrors that set by calling
 * standardSave once per image type, plus a separate callback for the phase initial masks. Improved
 * images are called background subtracted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra;
using Solletra.IO;

using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
	public class ChemoImageStackType : ImageStackTypeProper
	{
		#region overrides

		/// <summary>
		/// Builds at most two pairs: one from the ChemoC1Top and ChemoC2Top lookups, then one from
		/// ChemoC1Bottom and ChemoC2Bottom. A pair is added only if both lookups return an image,
		/// so the list is empty when neither pair is complete.
		/// </summary>
		public override IEnumerable<ColorImagePair> GetColorImagePairs(IEnumerable<IIncuCyteImage> images)
		{
			List<ColorImagePair> pairs = new List<ColorImagePair>();

			#region color 1

			var C1_top = IncuCyteImageExtentions.ChemoC1Top(images);
			var C1_bot = IncuCyteImageExtentions.ChemoC2Top(images);
			ColorImagePair cp;
			if (C1_top != null && C1_bot != null)
			{
				cp = new ColorImagePair(C1_top, C1_bot);
				pairs.Add(cp);
			}

			var C1t_top = IncuCyteImageExtentions.ChemoC1Bottom(images);
			var C1t_bot = IncuCyteImageExtentions.ChemoC2Bottom(images);
			if (C1t_top != null && C1t_bot != null)
			{
				cp = new ColorImagePair(C1t_top, C1t_bot);
				pairs.Add(cp);
			}

			#endregion

			return pairs;
		}

		/// <summary>
		/// This is an iterator, so nothing runs until the result is enumerated, and each
		/// enumeration rebuilds the loading contexts. Images come out in a fixed order: phase top,
		/// phase bottom, then each enabled color's top image followed by its bottom image.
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
			// stackRequiredSet decides which images are yielded, while bePreparedToLoadSet below
			// only decides which colors the loading contexts prepare.
			if (stackRequiredSet.Phase.On)
			{
				//
				// Special for ChemoTax - loads what must be hand entered
				//
				// Even in the newest implementation, these are optional.  In the ScanVessel ccontext they are not
				//
				yield return new ChemoPhaseTopImage(services, ident, retrySpec, useConfig);
				yield return new ChemoPhaseBottomImage(services, ident, retrySpec, useConfig);
			}

			//
			// In OQC Context for images to be loaded, these colorsets must be pass-one prepared to be initialized
			//
			var colorLoadContext_top = ColorImageSetLoadingContext.CreateForProcDefImageStack(
				services,
				bePreparedToLoadSet.Colors, 
				unmixes, 
				acqT, 
				jt, 
				ident, 
				IcPlaneCode.Top.ToIcPlane(),
				retrySpec,
				useConfig);

			// Built with the same arguments as the top context except for the bottom plane. Each
			// color's top image below uses the top context, and its bottom image uses this one.
			var colorLoadContext_bot = ColorImageSetLoadingContext.CreateForProcDefImageStack(
				services, 
				bePreparedToLoadSet.Colors, 
				unmixes, 
				acqT, 
				jt, 
				ident, 
				IcPlaneCode.Bottom.ToIcPlane(),
				retrySpec, 
				useConfig);

			//
			// Serial alternating.
			//
			// NOTE
			//  Color sets may not be present.  They are only created from scan masks.
			//
			//
			if (stackRequiredSet.Colors.Color1.On)
			{
				// For example, with colors 1 and 3 on and phase off, four images are yielded:
				// color 1 top, color 1 bottom, color 3 top, color 3 bottom.
				var cname = Cube.Color1NameSafe(c);
				yield return new ChemoColor1TopImage(services, colorLoadContext_top, ident, cname, retrySpec, useConfig);
				yield return new ChemoColor1BottomImage(services, colorLoadContext_bot, ident, cname, retrySpec, useConfig);

			}
			if (stackRequiredSet.Colors.Color2.On)
			{
				var cname = Cube.Color2NameSafe(c, true);
				yield return new ChemoColor2TopImage(services, colorLoadContext_top, ident, cname, retrySpec, useConfig);
				yield return new ChemoColor2BottomImage(services, colorLoadContext_bot, ident, cname, retrySpec, useConfig);
			}
			if (stackRequiredSet.Colors.Color3.On)
			{
				var cname = Cube.Color3NameSafe(c);
				yield return new ChemoColor3TopImage(services, colorLoadContext_top, ident, cname, retrySpec, useConfig);
				yield return new ChemoColor3BottomImage(services, colorLoadContext_bot, ident, cname, retrySpec, useConfig);
			}
		}

		/// <summary>
		/// The copy identifier is built once from the state and passed with that state to every
		/// callback. With hasPh and hasC2 set, standardSave runs five times: phase top, phase
		/// bottom, acquisition pore mask, color 2 top and color 2 bottom.
		/// chemoPhaseInitialMasksSave runs once.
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
			var copyIdent = new ScanVesselImageStackIdentifier(id);
			if (hasPh)
			{
				ScanVesselImageType ctPhaseTop = ScanVesselImageTypeCode.ChemoPhaseTop.ToScanVesselImageType();
				standardSave(copyIdent, id, ctPhaseTop, chip);

				ScanVesselImageType ctPhaseBottom = ScanVesselImageTypeCode.ChemoPhaseBottom.ToScanVesselImageType();
				standardSave(copyIdent, id, ctPhaseBottom, chip);

				//
				// Chemotaxis has special color masking set discovery mechanism
				//
				chemoPhaseInitialMasksSave(copyIdent); 

				//
				// NOTE: Note sure if I need this in the stack in general, but I do for the ScanVessel version
				//
				ScanVesselImageType ctAcqMask = ScanVesselImageTypeCode.ChemoAcquisitionPoreMask.ToScanVesselImageType();
				// The pore mask is saved after the phase initial masks, and only when hasPh is
				// set.
				standardSave(copyIdent, id, ctAcqMask, chip);
			}

			// The color blocks are independent, so any combination of hasC1, hasC2 and hasC3 may
			// be set, each adding its own top and bottom saves.
			if (hasC1)
			{
				ScanVesselImageType ctc1Top = ScanVesselImageTypeCode.ChemoColor1Top.ToScanVesselImageType();
				standardSave(copyIdent, id, ctc1Top, chip);

				ScanVesselImageType ctc1Bottom = ScanVesselImageTypeCode.ChemoColor1Bottom.ToScanVesselImageType();
				standardSave(copyIdent, id, ctc1Bottom, chip);
			}

			if (hasC2)
			{
				ScanVesselImageType ctc2Top = ScanVesselImageTypeCode.ChemoColor2Top.ToScanVesselImageType();
				standardSave(copyIdent, id, ctc2Top, chip);

				ScanVesselImageType ctc2Bottom = ScanVesselImageTypeCode.ChemoColor2Bottom.ToScanVesselImageType();
				standardSave(copyIdent, id, ctc2Bottom, chip);
			}

			if (hasC3)
			{
				ScanVesselImageType ctc3Top = ScanVesselImageTypeCode.ChemoColor3Top.ToScanVesselImageType();
				standardSave(copyIdent, id, ctc3Top, chip);

				ScanVesselImageType ctc3Bottom = ScanVesselImageTypeCode.ChemoColor3Bottom.ToScanVesselImageType();
				standardSave(copyIdent, id, ctc3Bottom, chip);
			}
		}

		#endregion

		#region required terminology

		public override string OriginalImageTerminology 
		{
			get { return "Original"; }
		}

		public override string ImprovedImageTerminology
		{
			get { return "Background Subtracted"; }
		}

		public override Boolean ImplementationLoadsKeepoutMasks
		{
			// Reports that this type loads its own keepout masks.
			get { return true; }
		}

		#endregion
	}
}
