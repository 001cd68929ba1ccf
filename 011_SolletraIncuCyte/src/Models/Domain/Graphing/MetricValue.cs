/*
 * Lists the metric value kinds, with None as zero; values are implicit, so inserting a member
 * renumbers all later ones.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	public enum MetricValue
	{
        None = 0,

        Confluence,
        Average,
        PerImage,
        PerWellProjected,
		PerMmSq,

        /// <summary>
        /// Object Traces
        /// </summary>
		UncorrectedRatio,
        CorrectedRatio,

        LargestObjectArea,
    }
}
