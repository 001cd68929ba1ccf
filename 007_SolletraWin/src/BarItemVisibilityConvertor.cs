/*
 * Converts between a bool and DevExpress BarItemVisibility: true gives Always, false gives Never,
 * and any value but Always reads back as false.
 */
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;

namespace Solletra.Win
{
    public class BarItemVisibilityConvertor
    {
        public static BarItemVisibility FromBoolean(bool val)
        {
            return val ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
        public static bool ToBoolean(BarItemVisibility val)
        {
            return val == BarItemVisibility.Always ? true : false;
        }
    }
}
