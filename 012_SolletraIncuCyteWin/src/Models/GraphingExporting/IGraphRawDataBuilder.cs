/*
 * Builds raw graph data as a string; because Build returns the builder type, a call can chain
 * straight into RawData.
 */
namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public interface IGraphRawDataBuilder
    {
        string RawData { get; }

        IGraphRawDataBuilder Build();
    }
}
