/*
 * Base class for image stack types that adds process-definition image creation and stack copying
 * to ImageStackType. By default it pairs each color image with its mask. Its default creation
 * produces at most a bright-field phase image plus exactly one single-plane color image, and
 * copying is left abstract.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra;
using Solletra.IO;

using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
	public abstract class ImageStackTypeProper : ImageStackType
	{
		#region implementations

		/// <summary>
		/// Checks colors 1, 2 and 3 in that order and adds a pair only when both the color image
		/// and its mask image are found. For example, if only color 2 has both, the result is a
		/// single pair.
		/// </summary>
		public override IEnumerable<ColorImagePair> GetColorImagePairs(IEnumerable<IIncuCyteImage> images)
		{
			List<ColorImagePair> pairs = new List<ColorImagePair>();

			#region color 1

			var C_1 = IncuCyteImageExtentions.ColorOneImage(images);
			var C_1b = IncuCyteImageExtentions.ColorOneMaskImage(images);
			ColorImagePair cp;
			if (C_1 != null && C_1b != null)
			{
				cp = new ColorImagePair(C_1, C_1b);
				pairs.Add(cp);
			}

			#endregion

			#region color 2

			var C_2 = IncuCyteImageExtentions.ColorTwoImage(images);
			var C_2b = IncuCyteImageExtentions.ColorTwoMaskImage(images);
			if (C_2 != null && C_2b != null)
			{
				cp = new ColorImagePair(C_2, C_2b);
				pairs.Add(cp);
			}

			#endregion

			#region color 3

			var C_3 = IncuCyteImageExtentions.ColorThreeImage(images);
			var C_3b = IncuCyteImageExtentions.ColorThreeMaskImage(images);
			if (C_3 != null && C_3b != null)
			{
				cp = new ColorImagePair(C_3, C_3b);
				pairs.Add(cp);
			}

			#endregion

			return pairs;
		}

		/// <summary>
		/// Not an iterator: the list is filled and every constructor runs at call time, so the
		/// assertion below fires immediately rather than on enumeration.
		/// </summary>
		public virtual IEnumerable<IScanVesselImage> CreateProcDefImageStackImages(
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
			List<IScanVesselImage> pimgs = new List<IScanVesselImage>();

			if (stackRequiredSet.Phase.On)
			{
				pimgs.Add(new BrightFieldSinglePlaneImage(services, ident, retrySpec, useConfig));
			}

			// The context always targets the single plane and is built from
			// bePreparedToLoadSet.Colors, apart from which color stackRequiredSet marks as
			// collected.
			var colorLoadContext = ColorImageSetLoadingContext.CreateForProcDefImageStack(
				services, 
				bePreparedToLoadSet.Colors, 
				unmixes, 
				acqT, 
				jt, 
				ident, 
				IcPlaneCode.Single.ToIcPlane(),
				retrySpec,
				useConfig);

			// Exactly one collected color is required. Its channel type picks the single-plane
			// image type that creates the color image, named after the cube.
			SnAssert.IsTrue(stackRequiredSet.Colors.Collected.Count() == 1);

			var channel = stackRequiredSet.Colors.Collected.First().ChannelType;
			var cspt = channel.CreateSinglePlaneImageType();
			var cimg = cspt.CreateColorImage(
				services, 
				colorLoadContext, 
				ident, 
				c.Name, 
				retrySpec, 
				useConfig);
			// The phase image, when requested, comes first and the color image second, so the list
			// holds one or two entries.
			pimgs.Add(cimg);

			return pimgs;
		}



		/// <summary>
		/// Each implementation decides which image types to save through the supplied callbacks.
		/// </summary>
		public abstract void SaveImageStackCopy(
			ScanVesselImageStackIdentifierState id,
			bool hasC1, bool hasC2, bool hasC3, bool hasPh, bool hasAdherent,
			ProcDefImageStackChipState chip,
			AcquisitionType acqType,
			Cube cube,
			Action<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, ScanVesselImageType, ProcDefImageStackChipState> standardSave,
			Action<ScanVesselImageStackIdentifier> adherentSeedSave,
			Action<ScanVesselImageStackIdentifier> chemoPhaseInitialMasksSave,
			Action<ScanVesselImageStackIdentifier, ColorChannelType> ssaRangeAndMovieSave,
			Func<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, ScanVesselImageType, bool> checkSourceFileExists);

		#endregion
	}
}
