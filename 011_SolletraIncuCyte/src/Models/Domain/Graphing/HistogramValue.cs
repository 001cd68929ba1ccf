/*
 * Lists the histogram value modes, with Count as zero and so the default.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	public enum HistogramValue
	{
		Count = 0,
		Percent = 1
	}
}
