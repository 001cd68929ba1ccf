using DevExpress.XtraEditors;

namespace Solletra.Win.Layout
{
    /// <summary>
    /// A split container whose side panel collapses; the blending control's collapsible tool
    /// panels (ImageBlendingControlCollapsableUtils) are held by one.
    /// </summary>
    public class SnSplitter : SplitContainerControl
    {
    }
}
