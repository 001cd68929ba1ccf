/*
 * Reads and sets a bar item's visibility as a bool through extension methods: true sets Always,
 * false sets Never, and only Always reads back as visible.
 */
using DevExpress.XtraBars;

namespace Solletra.Win
{
    public static class BarManagerExtensions
    {
        public static bool IsVisible(this BarItem item)
        {
            return item.Visibility == BarItemVisibility.Always;
        }
        public static void SetVisible(this BarItem item, bool visible)
        {
            item.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
    }
}
