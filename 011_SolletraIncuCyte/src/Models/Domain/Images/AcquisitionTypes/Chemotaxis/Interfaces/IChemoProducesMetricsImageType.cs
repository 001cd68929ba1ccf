/*
 * A chemotaxis image type whose single method picks one IChannelMetrics out of a ChemoMetrics
 * result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.Interfaces
{
	public interface IChemoProducesMetricsImageType : IChemoImageType
	{
		IChannelMetrics GetMyMetrics (ChemoMetrics metrics);
	}
}
