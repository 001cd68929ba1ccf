namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum MetricExportRecordLayout
    {
        SingleRowColumnMajor = 0,
        SingleRowRowMajor,
        SingleRowByPlateMap,
        Table,

        // The names the export dialog and preferences use for the same layouts.
        SingleRow = SingleRowRowMajor,
        SingleColumn = SingleRowColumnMajor,
        ByPlateMap = SingleRowByPlateMap
    }
}
