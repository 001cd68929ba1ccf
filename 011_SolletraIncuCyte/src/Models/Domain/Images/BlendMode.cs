namespace Solletra.IncuCyte.Models.Domain.Images
{
	/// <summary>
	/// No member has the value zero, so a default-initialised BlendMode matches neither Blend nor
	/// Overlay.
	/// </summary>
	public enum BlendMode 
	{
		Blend=1,
		Overlay=2,
		// Names the blending screens use: masks coloured into the image, the weighted (spot
		// finding) blend, and painting the mask over the image.
		Color = Blend,
		SpotFind = Blend,
		SourceOver = Overlay
	}
}
