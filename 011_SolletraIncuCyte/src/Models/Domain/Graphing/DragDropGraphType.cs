/*
 * Lists the drag-and-drop graph types, with None as zero.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum DragDropGraphType
	{
		None = 0,
		TimePlot,
		SummaryCellTrace,
		SingleCellTrace,
		DoseResponse
	}
}
