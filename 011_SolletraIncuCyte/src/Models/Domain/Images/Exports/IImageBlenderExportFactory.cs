/*
 * Creates headless blenders for exporting either the blended composite or one adjusted image type.
 * It reports whether each of these is available and gives a type's colour blend intensities as a
 * pair of floats.
 */
using System;
using Solletra.IncuCyte.Apis;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports
{
	public interface IImageBlenderExportFactory
	{
		IExportBlenderHeadless CreateExportBlendedImageCopyHeadless (ScanVesselImageStackIdentifier stackId, IDvImageProviderApi api);
		IExportBlenderHeadless CreateExportAdjustedImageCopyHeadless (IImageType iType, ScanVesselImageStackIdentifier stackId, IDvImageProviderApi api);
		bool IsBlendingCompositeAvailable ();
		bool IsExportAdjustedImageAvailable (IImageType iType);
		Tuple<float, float> GetColorBlendChannelIntensities (IImageType iType);
	}
}
