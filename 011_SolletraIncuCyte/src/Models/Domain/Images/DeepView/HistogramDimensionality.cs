/*
 * Histogram dimension (1, 2 or 3 D) and scope (vessel or swell); each enum ends with NA.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
	public enum HistogramDimensionality { D1, D2, D3, NA };

	public enum HistogramType { Vessel, Swell, NA };
}
