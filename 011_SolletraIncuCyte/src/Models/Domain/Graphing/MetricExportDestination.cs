/*
 * Lists the export targets: clipboard, one file or several files, with Clipboard as zero.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum MetricExportDestination
    {
        Clipboard = 0,
        SingleFile,
        MultiFile
    }
}
