/*
 * Exposes a control's horizontal and vertical scroll offsets and lets callers set both together.
 */
namespace Solletra.Win.Forms
{
	public interface IScrollbarProvider
	{
		int HorizontalScrollPosition { get; }
		int VerticalScrollPosition { get; }

		void SetScrollPosition(int horizontal, int vertical);
	}
}
