namespace Solletra.IncuCyte.Models.Domain.Images
{
	/// <summary>
	/// Numbering starts at 1, so a default-initialised value matches none of the modes.
	/// </summary>
	public enum OutlineMode {
		Solid=1,
		Outline=2,
		Skeleton = 3,
		// The blending screens' name for a filled mask.
		Area = Solid
	}
}
