/*
 * Wraps a panel, a PaneCollapser and a read-only view-mode provider. The panel's enabled flag and
 * the collapser's collapsed state, pane lock and back color are exposed as properties that read
 * and write straight through to those objects. The collapser's IsCollapsedChanged event is raised
 * again as this controller's own event, with the controller as sender. The mode provider is only
 * stored and handed to subclasses.
 */
using Solletra.Win.Controls;
using System;
using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public class IncuCyteCollapsablePanelController
    {
        private PanelControl _panel;
        private PaneCollapser _collapser;
        private IReadOnlyVesselViewModeProvider _modeProvider;

        public IncuCyteCollapsablePanelController(PanelControl p, PaneCollapser collapser, IReadOnlyVesselViewModeProvider modeProvider)
        {
            // All three arguments must be non-null. The subscription below lets the collapser
            // reach this controller for as long as the collapser holds its event list.
            SnAssert.NotNull(p, collapser, modeProvider);

            _panel = p;
            _collapser = collapser;
            _collapser.IsCollapsedChanged += _collapser_IsCollapsedChanged;
            _modeProvider = modeProvider;
        }

        private PaneCollapser Collapser { get { return _collapser; } }
        private PanelControl CollapsablePanel { get { return _panel; } }

        public bool IsEnabled { get { return CollapsablePanel.Enabled; } set { CollapsablePanel.Enabled = value; } }
        public bool IsCollapsed { get { return Collapser.IsCollapsed; } set { Collapser.IsCollapsed = value; } }

        private void _collapser_IsCollapsedChanged(object sender, EventArgs e)
        {
            OnIsCollapsedChanged();
        }

        public event EventHandler IsCollapsedChanged;

        protected virtual void OnIsCollapsedChanged()
        {
            // Skips raising when nobody has subscribed.
            if (IsCollapsedChanged != null)
            {
                IsCollapsedChanged(this, new EventArgs());
            }
        }

        public bool IsPaneLocked
        {
            get { return Collapser.IsPaneLocked; }
            set { Collapser.IsPaneLocked = value; }
        }

        protected IReadOnlyVesselViewModeProvider ModeProvider
        {
            get { return _modeProvider; }
        }

        public System.Drawing.Color BorderStandardColor
        {
            get { return Collapser.BackColor; }
            set { Collapser.BackColor = value; }
        }
    }
}
