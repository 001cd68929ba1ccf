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
		GraphOnGraph
	}
}
