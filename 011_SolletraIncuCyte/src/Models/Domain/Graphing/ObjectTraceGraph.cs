namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	/// <summary>
	/// Chooses either all traces for one Swell or a summary trace; the first choice is zero.
	/// </summary>
	public enum ObjectTraceGraph
	{
		AllTracesForSingleSwell = 0,
		SummaryTrace = 1
	}
}
