/*
 * Numbers the kinds of image with fixed values; Color1 is 7 but Color2 is 10, so the numbers do
 * not follow the color channels, and an unset value reads as PhaseContrast.
 */
namespace Solletra.IncuCyte.DomainModel
{
	public enum ImageTypeCode
	{
		PhaseContrast = 0,
		PhaseContrastThumbnail = 1,
		ConfluenceMask = 2,
		ScratchWoundMask = 3,
		InitialScratchWoundMask = 4,
		ImageLockFiducial = 5,
		OpticsTest = 6,
		Color1 = 7,
		BlobCountingSegmentationMask = 8,
		AngiogenesisMask = 9,
		Color2 = 10
	}
}
