/*
 * Lists the graph types; None sits at 3, so the zero default is TimePlot, not None.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	public enum GraphType
	{
		TimePlot = 0,
		Histogram,
		ObjectTraces,
		None,
		DoseResponse
	}
}
