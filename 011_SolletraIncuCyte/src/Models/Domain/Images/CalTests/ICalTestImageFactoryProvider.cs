/*
 * Gives access to an ICalTestImageFactory through one read-only property.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
	public interface ICalTestImageFactoryProvider
	{
	    ICalTestImageFactory CalTestImageFactory { get; }
	}
}
