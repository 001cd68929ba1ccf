/*
 * Delegates and the drag direction enum that connect SequenceItem, SequenceItemCollection and
 * SequenceControl with their listeners.
 */
using System.Windows.Forms;

namespace Solletra.Win.Controls
{
    public delegate void SequenceItemDraggedEventHandler(
        SequenceControl sender, SequenceItem item, DragDirection direction);

    /// <summary>
    /// Reported to SequenceItemDragged hosts; Left means the pointer moved to a lower index.
    /// </summary>
    public enum DragDirection
    {
        Left,
        Right
    }

    public delegate void SequenceItemChangedEventHandler(SequenceItem sender);

    public delegate void SequenceItemClickedEventHandler(
        SequenceControl sender, SequenceItemClickedEventArgs args);

    public delegate void ItemEventHandler(SequenceItemCollection sender, SequenceItem item);

    public delegate void ItemsSwappedEventHandler(SequenceItemCollection sender, SequenceItem front, SequenceItem back);
}
