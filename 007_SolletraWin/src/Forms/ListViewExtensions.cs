/*
 * Reads the list view's AccessibilityObject and discards the string, only for side effects.
 */
using System.Windows.Forms;

namespace Solletra.Win.Forms
{
	public static class ListViewExtensions
	{
		public static void UndrawnSelectedIndiciesAndItemsUpdateHACK(this ListView lv)
		{
			lv.AccessibilityObject.ToString();
		}
	}
}
