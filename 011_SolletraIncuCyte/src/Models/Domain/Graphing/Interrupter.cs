/*
 * Declares a no-argument delegate returning bool, passed as shouldInterrupt to the time-plot value
 * queries.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	public delegate bool Interrupter();
}
