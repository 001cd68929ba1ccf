namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	public enum DragDropBarValue
	{
		/// <summary>
		/// Later members number on from zero, so adding an entry in the middle shifts the stored
		/// values after it.
		/// </summary>
		ImageToDoc = 0,
		RawDataToDoc,
		GraphOnGraph,

		// The names the graph views and preferences use for the same choices.
		ImageToDocument = ImageToDoc,
		Image = ImageToDoc,
		RawDataToDocument = RawDataToDoc,
		Data = RawDataToDoc,
		GraphData = GraphOnGraph,
		Replace = GraphOnGraph
	}
}
