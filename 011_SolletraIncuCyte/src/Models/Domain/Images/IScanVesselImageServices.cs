/*
 * Fetches scan vessel image data: lite payloads and raw bytes for an identified site and image
 * type, plus specialised mask, movie and seed payloads. It also gives the seed's scale and bias
 * and a vessel's scan optics config. It creates unmix engines and byte load-flip helpers, and it
 * extends the payloader services and image factory provider contracts.
 */
using System;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;

namespace Solletra.IncuCyte.Models.Domain.Images {
	public interface IScanVesselImageServices: IScanVesselImagePayloaderServices, IScanVesselImageFactoryProvider {
		/// <summary>
		/// Each payload or byte fetch in this interface takes an optional useConfig that defaults
		/// to null.
		/// </summary>
		ScanVesselImagePayloadLite GetScanVesselImagePayloadLite (IScanVesselImageStackIdentifier identifier, ScanVesselImageType imageType, Solletra.IO.IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null);

		byte[] GetScanVesselImageBytes (int vesselID, Vessels.ScanDateTime sdt, Vessels.Swell swell, Vessels.SwellSite swellSite, ScanVesselImageType imageType, ImageFileTypeCode fileType, Solletra.IO.IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null);

		byte[] GetSsaColorRangeInitialMaskPayload (ScanVesselImageStackIdentifier identifier, ImageFileTypeCode fileType, Solletra.IO.IReadOnlyRetrySpec retrySpec, String fileNameImageTypeComponent, ProcDefImageUseConfig useConfig = null);
		/// <summary>
		/// The chemo top and bottom mask fetches take no retry spec, unlike the SSA colour range
		/// and movie fetches.
		/// </summary>
		byte[] GetChemoPhaseTopInitialMaskPayload (ScanVesselImageStackIdentifier identifier, ImageFileTypeCode fileType, ProcDefImageUseConfig useConfig = null);
		byte[] GetChemoPhaseBottomInitialMaskPayload (ScanVesselImageStackIdentifier identifier, ImageFileTypeCode fileType, ProcDefImageUseConfig useConfig = null);
		byte[] GetSsaMovieImagePayload (ScanVesselImageStackIdentifier identifier, ImageFileTypeCode fileType, Solletra.IO.IReadOnlyRetrySpec retrySpec, Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes.ColorChannelType ct, ProcDefImageUseConfig useConfig = null);
		/// <summary>
		/// This fetch also takes no retry spec; the seed's scale and bias come from the separate
		/// method below.
		/// </summary>
		byte[] GetAdherentSubPopSeedPayload (ScanVesselImageStackIdentifier identifier, ProcDefImageUseConfig useConfig = null);


	    Vessels.VesselScans.VesselScanSeed GetAdherentSubPopSeedScaleAndBias(ScanVesselImageStackIdentifier identifier);

	    Devices.Optics.ScanOpticsConfig GetScanOpticsConfig (int vesselID);

		ColorImages.Unmixing.IUnmixEngine CreateUnmixEngine ();

		IFi16GrayByteLoadFlipr CreateFi16GrayByteLoadFlipr (byte[] bytes);

	}
}
