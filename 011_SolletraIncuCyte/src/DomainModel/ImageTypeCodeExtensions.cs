namespace Solletra.IncuCyte.DomainModel
{
	public static class ImageTypeCodeExtensions
	{
		/// <summary>
		/// If the ImageType has its own unique ImageSize. For example, for single-plane colors, 
		/// the FC has its own stored ImageSize, but the MC does not.
		/// </summary>
		/// <param name="itc">The ImageType that is being queried</param>
		/// <returns>True for Color1, Color2, blob counting segmentation masks and angiogenesis masks</returns>
		public static bool HasFluorescencePhysicalImageSize(this ImageTypeCode itc)
		{
			return (itc == ImageTypeCode.Color1
				|| itc == ImageTypeCode.Color2
				|| itc == ImageTypeCode.BlobCountingSegmentationMask
				|| itc == ImageTypeCode.AngiogenesisMask);
		}

		/// <summary>
		/// If the ImageType uses scale bias to slightly shift the color images to caputre the
		/// object segmentation edges.
		/// </summary>
		/// <param name="itc">The ImageType that is being queried</param>
		public static bool UsesScaleBias(this ImageTypeCode itc)
		{
			return (itc == ImageTypeCode.Color1 || itc == ImageTypeCode.Color2);
		}

		/// <summary>
		/// Every image type except the initial scratch-wound mask and optics test saves the scan
		/// time.
		/// </summary>
		public static bool SavesScanDateTime(this ImageTypeCode itc)
		{
			return (itc != ImageTypeCode.InitialScratchWoundMask && itc != ImageTypeCode.OpticsTest);
		}
	}
}
