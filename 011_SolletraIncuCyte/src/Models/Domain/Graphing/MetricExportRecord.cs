/*
 * Holds one export line as a date-time and its text record.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public struct MetricExportRecord
    {
        public System.DateTime dt;
        public string record;
    }
}
