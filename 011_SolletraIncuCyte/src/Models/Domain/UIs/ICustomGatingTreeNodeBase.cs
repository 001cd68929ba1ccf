/*
 * Custom tree node that also carries a metric classification for gating.
 */
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Models.Domain.UIs
{
    public interface ICustomGatingTreeNodeBase : ICustomTreeNodeBase
    {
        MetricClassification MetricClass { get; }
    }
}
