/*
 * Treats layout item and group visibility as a bool through extension methods: true sets Always,
 * false sets Never, and only Always reads back as visible.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Solletra.Win
{
    public static class LayoutControlExtensions
    {
        public static bool IsVisible(this LayoutControlItem item)
        {
            return item.Visibility == LayoutVisibility.Always;
        }
        public static void SetVisible(this LayoutControlItem item, bool visible)
        {
            item.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
        public static void SetVisible(this LayoutControlGroup group, bool visible)
        {
            group.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
        /// <summary>
        /// Extends bool itself, so visible.FromBoolean() works; the result is whatever
        /// LayoutVisibilityConvertor.FromBoolean returns.
        /// </summary>
        public static LayoutVisibility FromBoolean(this bool visible)
        {
            return LayoutVisibilityConvertor.FromBoolean(visible);
        }
    }
}
