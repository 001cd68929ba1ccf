/*
 * Exposes an ITextShower for components that need to display text.
 */
using Solletra.Text;

namespace Solletra.Win.Text
{
	public interface ITextShowerProvider
	{
		ITextShower TextShower { get; }
	}
}
