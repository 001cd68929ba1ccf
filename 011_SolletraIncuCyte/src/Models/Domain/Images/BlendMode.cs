namespace Solletra.IncuCyte.Models.Domain.Images
{
	/// <summary>
	/// No member has the value zero, so a default-initialised BlendMode matches neither Blend nor
	/// Overlay.
	/// </summary>
	public enum BlendMode 
	{
		Blend=1,
		Overlay=2
	}
}
