namespace Solletra.Win.PictureShowing
{
	/// <summary>
	/// Values start at 1, so a default of zero matches neither member.
	/// </summary>
	public enum PictureBoxDrawingProviderPriority
	{
		AllowHiding = 1,
		AlwaysShow = 2
	}
}
