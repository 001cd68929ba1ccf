namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum MetricExportRecordLayout
    {
        SingleRowColumnMajor = 0,
        SingleRowRowMajor,
        SingleRowByPlateMap,
        Table
    }
}
