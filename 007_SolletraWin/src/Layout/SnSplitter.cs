using System;
using DevExpress.XtraEditors;

namespace Solletra.Win.Layout
{
    /// <summary>
    /// A split container whose collapsible panel opens at a fixed width. With CollapseOnly the
    /// splitter cannot be dragged: the panel is only shown or hidden.
    /// </summary>
    public class SnSplitter : SplitContainerControl
    {
        private int _collapsePanelAbsoluteWidth;

        public bool CollapseOnly
        {
            get { return IsSplitterFixed; }
            set { IsSplitterFixed = value; }
        }

        /// <summary>Width of the CollapsePanel whenever it is shown; 0 leaves the splitter where it is.</summary>
        public int CollapsePanelAbsoluteWidth
        {
            get { return _collapsePanelAbsoluteWidth; }
            set { _collapsePanelAbsoluteWidth = value; ApplyCollapsePanelWidth(); }
        }

        public bool FireScrollEventOnMouseWheel { get; set; }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplyCollapsePanelWidth();
        }

        private void ApplyCollapsePanelWidth()
        {
            int width = _collapsePanelAbsoluteWidth;
            if (width <= 0 || Panel1Collapsed || Panel2Collapsed)
                return;
            int distance = CollapsePanel == SplitCollapsePanel.Panel2 ? Width - SplitterWidth - width : width;
            if (CollapsePanel != SplitCollapsePanel.None && distance > 0 && distance < Width - SplitterWidth)
                SplitterDistance = distance;
        }
    }
}
