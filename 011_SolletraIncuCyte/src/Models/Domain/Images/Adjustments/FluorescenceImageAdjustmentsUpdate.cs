/*
 * Callback signature passing the sender, the image's intensity bounds and the current min/max
 * setting.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Adjustments
{
	public delegate void FluorescenceImageAdjustmentsUpdate (FluorescenceImageAdjustments sender, float imageIntensityMin, float imageIntensityMax, float currentMin, float currentMax);
}
