namespace Solletra.Win.PictureShowing
{
	/// <summary>
	/// Values start at 1, so a default of zero matches neither member.
	/// </summary>
	public enum PictureBoxDrawingProviderPriority
	{
		AllowHiding = 1,
		AlwaysShow = 2,
		// Names 012's overlays use: an overlay hides with the others, the chipping stack is part of the main drawing.
		Overlay = AllowHiding,
		MainBoxDrawingStack = AlwaysShow
	}
}
