/*
 * Delegate that carries the selected grid items as a single untyped object.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win.Controls
{
    public delegate void GridViewSelectedItemsChangedEventHandler( object selected );
}
