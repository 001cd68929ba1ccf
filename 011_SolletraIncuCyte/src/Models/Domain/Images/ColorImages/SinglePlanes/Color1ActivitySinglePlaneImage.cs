/*
 * Describes color-1 activity single-plane images and the image type that creates them. The image's
 * constructor builds a new type named after the cube color, so every image carries its own type
 * instance. The type reports its identifiers: the type code, the "C1" file-name component and a
 * user-preference prefix. It also picks the activity core spec state and registers itself in the
 * deep-view color config list. For unmixing it copies only the Color1 coefficient into a channel
 * config, and it builds a two-dimensional histogram spec against a Color2 single-plane partner
 * channel. Its improved image type is always the SSA Color1 mean background.
 */
using Solletra.Drawing;
using Solletra.IO;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes {
	public class Color1ActivitySinglePlaneImage : Color1Image, IColorActivityImage {
		/// <summary>
		/// Passes a new Color1ActivitySinglePlaneImageType built from cubeColorName to the base,
		/// which is what lets the ImageType cast below hold.
		/// </summary>
		public Color1ActivitySinglePlaneImage(
			IScanVesselImageServices         aServices,
			IScanVesselImageStackIdentifier  aIdentifier,
			string                           cubeColorName,
			Color1SpectralUnmixingCoefficient c1Unmix, 
			Color2SpectralUnmixingCoefficient c2Unmix,
			IReadOnlyRetrySpec aRetrySpec,
			ProcDefImageUseConfig aProcDefImageUseConfig=null
		) :
			base(
				new Color1ActivitySinglePlaneImageType(cubeColorName),
				aServices, aIdentifier, c1Unmix, c2Unmix, aRetrySpec, aProcDefImageUseConfig
			)
		{}


		public new Color1ActivitySinglePlaneImageType ImageType { get {return (Color1ActivitySinglePlaneImageType)base.ImageType;}}
	}

	public class Color1ActivitySinglePlaneImageType : Color1ImageType {
		/// <summary>
		/// With no cube color name supplied, the friendly name defaults to "Color1".
		/// </summary>
		public Color1ActivitySinglePlaneImageType() : this("Color1") {
		}

		public Color1ActivitySinglePlaneImageType(string aCubeColorFriendlyName) :
			base(aCubeColorFriendlyName)
		{
		}

		public override IScanVesselImage CreateScanVesselImage(
			IScanVesselImageFactory f, 
			IScanVesselImageStackIdentifier i, 
			CubeColor    ccA,
			CubeColor    ccB,
			Color1SpectralUnmixingCoefficient c1Unmix,
			Color2SpectralUnmixingCoefficient c2Unmix,
			IReadOnlyRetrySpec retrySpec
		) {
			// Only the first cube color ccA is used and ccB is ignored. No ProcDefImageUseConfig
			// is passed, so CreateImage falls back to its null default.
			return this.CreateImage(
				f, i, ccA, c1Unmix, c2Unmix, retrySpec
			);
		}

		public override ScanVesselImageTypeCode TypeCode { get {return ScanVesselImageTypeCode.Color1ActivitySinglePlane;}}

		public override string FileNameImageTypeComponent { get { return "C1"; } }

		/// <summary>
		/// The prefix is the friendly name, so it follows whatever cube color name the type was
		/// constructed with.
		/// </summary>
		public override string UserPrefPrefix { get {return FriendlyName;}}

		public override bool IsSinglePlaneAcq { get { return true; } }
		public override bool IsColorSinglePlaneAcq { get { return true; } }

		protected override ImageChannelCoreSpecState SelectImageChannelCoreSpecStateFrom(
			BrightFieldChannelCoreSpecState brightField,
			PhaseChannelCoreSpecState p,
			Color1ChannelCoreSpecState c1,
			Color1ActivityChannelCoreSpecState a1,
			Color2ChannelCoreSpecState c2
		) {
			// Picks the Color1Activity state a1 and ignores the plain Color1 state c1.
			return a1;
		}


		public override bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager) {
			return manager.ColorConfigList.AddIfAbsent(this);
		}

		protected override IColorImage CreateImage(
			IScanVesselImageFactory f, 
			IScanVesselImageStackIdentifier i, 
			CubeColor cc1, 
			Color1SpectralUnmixingCoefficient c1Unmix, 
			Color2SpectralUnmixingCoefficient c2Unmix, 
			IReadOnlyRetrySpec retrySpec,
			ProcDefImageUseConfig procDefImageUseConfig = null
		) {
			// cc1 must be non-null because its Name becomes the new image type's friendly name.
			return new Color1ActivitySinglePlaneImage(
				f.Services, i, cc1.Name, c1Unmix, c2Unmix, retrySpec, procDefImageUseConfig
			);
		}

		public override int BlenderChannelIndex0 => 0;

		public override bool CanHaveBackSub { get { return true; } }

		/// <summary>
		/// The unmix partner code is this type's own code, Color1ActivitySinglePlane, not a Color2
		/// code.
		/// </summary>
		public override ScanVesselImageTypeCode UnmixPartnerCode { get { return TypeCode; } }

		public override void UpdateUnmixing(
			DvColorChannelConfig config,
			Color1SpectralUnmixingCoefficient color1SpectralUnmixingCoefficient,
			Color2SpectralUnmixingCoefficient color2SpectralUnmixingCoefficient
		) {
			// Only the Color1 coefficient is applied, stored as its ratio value; the Color2
			// coefficient is not read.
			config.UnmixingCoeff = color1SpectralUnmixingCoefficient.ValueAsRatio;
		}

		protected override DvColorHistogramSpec Create2DHistogramSpec(DvEngineColorChannelConfigList dvEngineColorChannelConfigList) {

			// Cast throws if any config is not a DvEngineColorChannelConfiguration. The list must
			// also hold a Color2SinglePlaneImageType channel, otherwise FirstOrDefault yields null
			// and reading ChannelID fails.
			DvEngineColorChannelConfiguration partnerChannel = dvEngineColorChannelConfigList.ChannelConfigs
				.Cast<DvEngineColorChannelConfiguration>()
				.Where(c => (c.ImageType is Color2SinglePlaneImageType))
				.FirstOrDefault();
			// Marks the histogram as two-dimensional from the Color1 side, with the partner's
			// channel ID converted to uint.
			var result = new DvColorHistogramSpec() {
				HistogramMode = DvColorHistogramModeCode.TwoDimC1,
				PartnerChannelID = (uint)(partnerChannel.ChannelID)
			};
			return result;
		}

		/// <summary>
		/// isDualPlaneAnalysis does not affect the result; the same SSA Color1 mean background type
		/// is returned in both cases.
		/// </summary>
		public override JobImageType MyImprovedImageType(bool isDualPlaneAnalysis) {
				return JobImageTypeCode.SsaColor1MeanBackground.ToJobImageType();
		}
	}
}
