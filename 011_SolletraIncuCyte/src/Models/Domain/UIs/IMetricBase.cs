/*
 * Tree node for a metric that adds units, a short text and a scan time.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.UIs
{
    public interface IMetricBase : ICustomTreeNodeBase
    {
        string Units { get; }
        ScanDateTime ScanDateTime { get; }
        string ShortText { get; }
    }
}
