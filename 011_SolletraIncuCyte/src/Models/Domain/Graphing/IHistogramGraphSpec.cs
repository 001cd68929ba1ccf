/*
 * Describes a histogram graph: its area description, metric, data, covered area in square
 * millimetres and default spec. It builds a FloatHistogram from a HistogramSpec and user
 * preferences, either blocking or as a Task.
 */
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public interface IHistogramGraphSpec
	{
		string AreaDescription { get; }
		IHistogramMetric Metric { get; }
		HistogramData Data { get; }
		Solletra.Statistics.FloatHistogram GetHistogram(Solletra.Graphing.HistogramSpec spec, IncuCyteUserPreferences prefs);
        Task<Solletra.Statistics.FloatHistogram> GetHistogramAsync(Solletra.Graphing.HistogramSpec spec, IncuCyteUserPreferences prefs);
		float CoveredAreaMmSq { get; }
        Solletra.Graphing.HistogramSpec DefaultSpec { get; }
    }
}
