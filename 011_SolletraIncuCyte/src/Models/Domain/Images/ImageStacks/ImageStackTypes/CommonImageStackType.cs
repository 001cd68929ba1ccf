/*
 * Implements the common image stack layout of one phase plane and up to three single-plane color
 * images. GetColorImagePairs pairs Color1 with Color2 when both are present.
 * CreateProcDefImageStackImages lazily yields the phase image, then the required color images, and
 * all the color images share one loading context. SaveImageStackCopy invokes the caller's save
 * callbacks once for each channel flag that is set, followed by the adherent seed save.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
	public class CommonImageStackType : ImageStackTypeProper
	{
		/// <summary>
		/// Returns at most one pair: an empty list unless both a Color1 and a Color2 single-plane
		/// image are found among the images.
		/// </summary>
		public override IEnumerable<ColorImagePair> GetColorImagePairs(IEnumerable<IIncuCyteImage> images)
		{
			IColor1Image c1 = images.C1SinglePlane();
			Color2SinglePlaneImage c2 = images.C2SinglePlane();

			var ret = new List<ColorImagePair>();
			if (c1 != null && c2 != null)
			{
				var pair = new ColorImagePair(c1, c2);
				ret.Add(pair);
			}

			return ret;
		}

		/// <summary>
		/// This is an iterator, so nothing is built until it is enumerated. Each enumeration
		/// creates a fresh color loading context, and images always come out in the order phase,
		/// Color1, Color2, Color3.
		/// </summary>
		public override IEnumerable<IScanVesselImage> CreateProcDefImageStackImages(IScanVesselImageServices services, IScanVesselImageStackIdentifier ident, AcquisitionType acqT, JobType jt, ImageChannelOnSet stackRequiredSet, ImageChannelOnSet bePreparedToLoadSet, Cube c, IEnumerable<VesselUnmixPair> unmixes, IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null)
		{
			if (stackRequiredSet.Phase.On)
			{
				yield return new PhaseSinglePlaneImage(services, ident, retrySpec, useConfig);
			}

			// The context is built from bePreparedToLoadSet rather than stackRequiredSet, so it
			// may cover colors that are not yielded. It is created even when no color image is
			// required.
			ColorImageSetLoadingContext colorLoadContext = 
				ColorImageSetLoadingContext.CreateForProcDefImageStack(
					services, bePreparedToLoadSet.Colors, unmixes, acqT, jt, ident, IcPlaneCode.Single.ToIcPlane(), retrySpec, useConfig );
			
			if (stackRequiredSet.Colors.Color1.On)
			{
				// The display name comes from the cube's color for this channel as reported by the
				// acquisition type; Color2 and Color3 below follow the same pattern.
				yield return new Color1SinglePlaneImage(services, colorLoadContext, ident, acqT.GetCubeColorDisplayName(c.Colors.Color1), retrySpec, useConfig);
			}
			if (stackRequiredSet.Colors.Color2.On)
			{
				yield return new Color2SinglePlaneImage(services, colorLoadContext, ident, acqT.GetCubeColorDisplayName(c.Colors.Color2), retrySpec, useConfig);
			}
			if (stackRequiredSet.Colors.Color3.On)
			{
				yield return new Color3SinglePlaneImage(services, colorLoadContext, ident, acqT.GetCubeColorDisplayName(c.Colors.Color3), retrySpec, useConfig);
			}
		}

		/// <summary>
		/// Order of saves is phase, Color1, Color2, Color3, then adherent seed. Each present
		/// channel goes through standardSave with its single-plane source type and the same chip.
		/// </summary>
		public override void SaveImageStackCopy(
			ScanVesselImageStackIdentifierState id,
			bool hasC1, bool hasC2, bool hasC3, bool hasPh, bool hasAdherent,
			ProcDefImageStackChipState chip,
			AcquisitionType acqType, Cube cube,
			Action<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, ScanVesselImageType, ProcDefImageStackChipState> standardSave,
			Action<ScanVesselImageStackIdentifier> adherentSeedSave,
			Action<ScanVesselImageStackIdentifier> chemoPhaseInitialMasksSave,
			Action<ScanVesselImageStackIdentifier, ColorChannelType> ssaRangeAndMovieSave,
			Func<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, ScanVesselImageType, bool> checkSourceFileExists)
		{
			// One identifier, built from the state, is shared by every callback call below.
			var svis = new ScanVesselImageStackIdentifier( id ) ;
			if (hasPh)
			{
				ScanVesselImageType sourceType = ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType();
				standardSave( svis, id, sourceType, chip );
			}
			if (hasC1)
			{
				ScanVesselImageType sourceType = ScanVesselImageTypeCode.Color1SinglePlane.ToScanVesselImageType();
				standardSave( svis, id, sourceType, chip );
			}
			if (hasC2)
			{
				ScanVesselImageType sourceType = ScanVesselImageTypeCode.Color2SinglePlane.ToScanVesselImageType();
				standardSave( svis, id, sourceType, chip );
			}
			if (hasC3)
			{
				ScanVesselImageType sourceType = ScanVesselImageTypeCode.Color3SinglePlane.ToScanVesselImageType();
				standardSave( svis, id, sourceType, chip );
			}
			if (hasAdherent)
			{
				adherentSeedSave( svis );
			}
		}

		/// <summary>
		/// Labels this type reports for original versus improved images; for this stack type the
		/// improved image is the background-subtracted one.
		/// </summary>
		public override string OriginalImageTerminology => "Original";
		public override string ImprovedImageTerminology => "Background Subtracted";
		public override bool ImplementationLoadsKeepoutMasks => true;
	}
}
