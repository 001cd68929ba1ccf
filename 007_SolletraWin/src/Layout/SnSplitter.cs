using System;
using System.Windows.Forms;
using DevExpress.Utils;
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

        public SnSplitter()
        {
            Panel1 = new SnSplitterPanel(base.Panel1);
            Panel2 = new SnSplitterPanel(base.Panel2);
        }

        public new SnSplitterPanel Panel1 { get; }

        public new SnSplitterPanel Panel2 { get; }

        public bool ShowSplitterLabel { get; set; }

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

    /// <summary>One side of an SnSplitter: its controls, caption and an appearance whose colours the panel takes.</summary>
    public class SnSplitterPanel
    {
        private readonly SplitterPanel _panel;

        public SnSplitterPanel(SplitterPanel panel)
        {
            _panel = panel;
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Options.UseBackColor) _panel.BackColor = Appearance.BackColor;
                if (Appearance.Options.UseForeColor) _panel.ForeColor = Appearance.ForeColor;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public Control.ControlCollection Controls => _panel.Controls;

        public string Text
        {
            get { return _panel.Text; }
            set { _panel.Text = value; }
        }
    }
}
