using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models;
using DevExpress.XtraBars.Navigation;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls {
    public partial class FlyoutPanel : DevExpress.Utils.FlyoutPanel, IDvFlyoutAccordionElementList {
        public FlyoutPanel() {
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true); // Helps with paint jitter

            _accordion.ExpandStateChanging += _accordion_ExpandStateChanging;
            _dvDateTimePicker.SelectedTimeChanged += _dvDateTimePicker_SelectedTimeChanged;
            _dvDateTimePicker.GroupingChanged += _dvDateTimePicker_GroupingChanged;
            _dvBlendingControlContainer.ExpandedChanged += _dvBlendingControlContainer_ExpandedChanged;

            _flyoutContainers = new List<IDvFlyoutControlContainer>();
            _flyoutContainers.Add(_dvDateTimePicker);
            _flyoutContainers.Add(_dvBlendingControlContainer);
            _flyoutContainers.Add(_dvToolsControl);

            _timeTreeElement.SuperTip = IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.TimeTreeButtonOrAccordionElement.CreateSuperTip();
            _blenderElement.SuperTip = IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.BlenderButtonOrAccordionElement.CreateSuperTip();
            _toolsElement.SuperTip = IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ToolsButtonOrAccordionElement.CreateSuperTip();

            Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.TopRight;
            Options.HorzIndent = 40;
            _accordion.BackColor = Color.DarkGray;
            // The popup stays open when its owner is hidden, so its closing is left to HidePopup.
            Options.CloseOnHidingOwner = false;
            // A very large animation rate makes the popup appear and close at once rather than
            // sliding.
            AnimationRate = 99999;
        }

        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event Action FlyoutChanged = () => { };

        public void BeginPreview() {
            // Busy state: the wait cursor is set on the panel and on each child, because a child
            // control shows its own cursor. The blending control is disabled until
            // PreviewCompleted restores both.
            foreach (var c in new Control[] { this, _accordion, _dvDateTimePicker, _dvBlendingControlContainer, _dvToolsControl }) {
                c.Cursor = Cursors.WaitCursor;
            }

            _dvBlendingControlContainer.Enabled = false;
        }

        public void PreviewCompleted() {
            foreach (var c in new Control[] { this, _accordion, _dvDateTimePicker, _dvBlendingControlContainer, _dvToolsControl }) {
                c.Cursor = Cursors.Default;
            }

            _dvBlendingControlContainer.Enabled = true;
        }

        /// <summary>
        /// Toggles one section and keeps the popup state in step. Closing the only open section
        /// also hides the popup, while any other toggle leaves the popup shown.
        /// </summary>
        public void ToggleShow(AccordionControlElement element) {
            var elementsOpen = _accordion.Elements.Where(e => e.Expanded);

            // Exactly one expanded root element is the only case where collapsing it would leave
            // the panel empty.
            if (elementsOpen.Count() == 1) { // If there was just 1 group open (will always be a content group)
                if (elementsOpen.Contains(element)) {
                    // The element open needs to be closed. Close it and close the popup
                    element.Expanded = false;
                    _accordion.CollapseElement(element);
                    HidePopup();
                    return;
                } else {
                    // The open is different to the current element so just toggle the element.
                    element.Expanded = true;
                    _accordion.ExpandElement(element);

                    if (!IsFlyoutOpen) {
                        ShowPopup();
                    }                    
                }
            } else {
                if (element.Expanded) { // If the element is expanded, toggle it off
                    element.Expanded = false;
                    _accordion.CollapseElement(element);
                } else { // Else toggle it on
                    element.Expanded = true;
                    _accordion.ExpandElement(element);
                }

                // This branch checks the base IsPopupOpen, but the branch above checks
                // IsFlyoutOpen, which only DoShowPopup and DoHidePopup set.
                if (!IsPopupOpen) {
                    ShowPopup();
                }
            }
        }

        public void CollapseToolsMetricsGrid() {
            _dvToolsControl.CollapseMetricsGrid();
        }

        public void ShowPopup() {
            DoShowPopup();
        }

        public void HidePopup() {
            DoHidePopup();
        }

        private void DoShowPopup() {
            // IsFlyoutOpen is set before the base popup is shown, so handlers reacting to the show
            // already see the panel as open. FlyoutChanged is raised last.
            IsFlyoutOpen = true;
            base.ShowPopup();

            // Make sure the correct element is expanded, defaults to image channels expanded
            if (AccordionElements.Count(x => x.IsVisible) == 1) {
                var vis = AccordionElements.First();
                if (!vis.Expanded) {
                    vis.AccordionControl.ExpandElement(vis);
                }
            }

            FlyoutChanged();
        }

        private void DoHidePopup() {
            IsFlyoutOpen = false;
            base.HidePopup();
            FlyoutChanged();
        }

        public bool IsFlyoutOpen { get; private set; }

        protected override void OnLoad(EventArgs e) {
            // Holding accordion updates during the base load keeps it from re-laying out for each
            // change made then.
            _accordion.BeginUpdate();
            base.OnLoad(e);
            _accordion.EndUpdate();
        }

        private void _dvBlendingControlContainer_ExpandedChanged() {
            ManageElements(_blenderElement, AccordionElementState.Normal);
        }

        private void _dvDateTimePicker_GroupingChanged() {
            ManageElements(_timeTreeElement, AccordionElementState.Normal);
        }

        private void _accordion_ExpandStateChanging(object sender, ExpandStateChangingEventArgs e) {
            ManageElements(e.Element, e.NewState);

            // This is a hack, since the DevEx accordion will never resize correctly as an auto-size, it needs an update nudge. It needs to update both
            // when expanding and collapsing. Expanding is not true most of the time since the nudge occurs later in the code. Collapsing is always true so we 
            // capture it here instead. This is a crude hack but since we don't have anytime access to collapsing and it is a very small nudge, it is an 
            // acceptable patch to apply at the end of the day
            if (e.Element.Equals(_toolsElement) && e.NewState == AccordionElementState.Collapsed) {
                _dvToolsControl.CollapseMetricsGrid();
            }
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // A new client height changes the share of space, so every section is measured again
            // with no element changing.
            ManageElements(null, AccordionElementState.Normal);
        }

        /// <summary>
        /// Shares the panel height among the expanded sections. The collapsed header rows are
        /// always reserved, and each expanded section gets the smaller of its best height and an
        /// even share of the height still free. Calls made before the constructor has built the
        /// container list return at once.
        /// </summary>
        private void ManageElements(AccordionControlElement changingElement, AccordionElementState state) {
            if (_flyoutContainers == null) return;

            // Handles the flyout panel size and the panel size for the control containers on the flyout panel.
            // Order the containers by desired size, ascending. Do the smallest one first, measuring available height
            // and how much we have used. Each subsequent container draw will draw proportional space to the fixed size it needs and if 
            // exceeding, this will scroll the container control.
            int requiredGroupSpace = _accordion.Elements.Where(e => e.Visible).Count() * _accordion.GroupHeight;
            int available = ClientRectangle.Height - requiredGroupSpace;
            int used = 0;

            // Get the list of containers that are expanded (this includes the one that is about to expand or collapse, because that container
            // has no set visibility flag yet).
            List<IDvFlyoutControlContainer> containersToPut = new List<IDvFlyoutControlContainer>();
            foreach (var container in _flyoutContainers) {
                var element = container.GetAccordionElement(this);
                bool expanded = false;

                // The following logic is there to maintain the pretty events that we need to show on resize and refresh of the flyout when
                // switching between sizes and views. The ordering here is important but can be modified if animation priority needs to be
                // changed for future UI considerations.
                if (!element.Equals(changingElement)) {
                    expanded = element.Expanded;
                } else if (changingElement != null) {
                    expanded = state != AccordionElementState.Collapsed;
                }
                
                if (expanded) containersToPut.Add(container);
            }

            // Go over containers ordered by their desired heights in ascending order and allocate available space in a slice that will not
            // leave any container ever too small or too big, until there are no containers left to draw and we are out of space. The design philosophy
            // here is to make the container heights adjust nicely as we toggle off individual controls we don't need space for anymore. The ordering in
            // which we put the control containers on the accordion is the ordering of which ones we handle first in this order.
            foreach (var container in containersToPut.OrderBy(x => x.GetBestHeight())) {
                var element = container.GetAccordionElement(this);
                // The ordering is ascending by best height and the remaining count shrinks each
                // pass, so height a small section does not use passes to the larger ones. Example:
                // 300 free for best heights 100, 132 and 400 gives 100, then min(132, 200/2) =
                // 100, then min(400, 100/1) = 100.
                element.ContentContainer.Height = Math.Min(container.GetBestHeight(), available / containersToPut.Count());
                used += element.ContentContainer.Height;
                available -= element.ContentContainer.Height;
                // Removing from the list being enumerated is allowed here only because OrderBy has
                // already copied the items into its own sorted buffer. Without the removal, the
                // divisor above would never shrink.
                containersToPut.Remove(container);
            }

            // Resize the flyout. This is required because the content heights might have resized and the DevEx accordion sizing algorithm doesn't
            // take heights into account when deciding what its content width should be, thus it will re-add the scrollbar every time. Sizing manually
            // here fixes the problem of the added scroll bar.
            if (!IsHandleCreated) {
                // Reading Handle creates the window handle that BeginInvoke needs, because
                // BeginInvoke throws while no handle exists.
                var h = Handle; // Forces a handle creation so that the invoke later doesn't cause a destruction of the control
            } 
            
            // The accordion height is applied later on the UI thread, after the content container
            // heights set above are in place. The header space plus the used content height gives
            // a height that needs no scroll bar.
            BeginInvoke((Action)(() => {
                _accordion.Height = requiredGroupSpace + used;
                Refresh();
            }));
        }

        private IEnumerable<IDvFlyoutControlContainer> ControlContainers {
            get {
                yield return _dvBlendingControlContainer;
                yield return _dvDateTimePicker;
            }
        }

        public IEnumerable<AccordionControlElement> AccordionElements {
            get {
                yield return BlenderElement;
                yield return TimeTreeElement;
                yield return ToolsElement;
            }
        }

        public AccordionControlElement BlenderElement {
            get { return _blenderElement; }
        }

        public AccordionControlElement TimeTreeElement {
            get { return _timeTreeElement; }
        }

        public AccordionControlElement ToolsElement {
            get { return _toolsElement; }
        }

        public DvBlendingControlContainer BlendingControl { get { return _dvBlendingControlContainer; } }

        private void _dvDateTimePicker_SelectedTimeChanged(IScanDateTimeTreeWrapper dt) {
            // A scan time that is not a RelativeDateTimeWrapper reaches LoadVessel as null through
            // the "as" cast.
            _dvBlendingControlContainer.LoadVessel(dt as RelativeDateTimeWrapper);            
        }

        public void LoadContext(
            int vesselID, 
            DeepViewUIState uiState, 
            IDeepViewDemoApi api, 
            IEnumerable<DateTime> availableTimes, 
            ScanDateTime firstScanTime,
            bool forceRebind,
            bool supportsEditMetrics,

            // This optional job is for setting up the data in the deep view when it is linked with an analysis job
            SearchJob job = null, 

            // This optional scan time is passed on to the date time picker
            ScanDateTime sdt = null) {

            _api = api;
            _uiState = uiState;

            // The select is lazy, so the times are wrapped each time the picker enumerates them.
            var scans = availableTimes.Select(s => new ScanDateTime(s));

            _dvBlendingControlContainer.LoadContext(vesselID, uiState, _api, job, forceRebind);
            _dvDateTimePicker.LoadContext(uiState, firstScanTime, scans, null, sdt);
            _dvToolsControl.LoadContext(uiState, api, supportsEditMetrics);

            // Hide and show right accordion elements based on view type            
            _timeTreeElement.Visible = uiState.View.ShowsTimes;
            _toolsElement.Visible = uiState.View.ShowsTools;
        }

        public void GoToScanTime(ScanDateTime sdt) {
            _dvDateTimePicker.GoToScanTime(sdt);
        }

        public void UpdateSelectionInfos(List<DvImageCollectionSelectionInfo> selectionInfos) {
            _dvBlendingControlContainer.UpdateSelectionInfos(selectionInfos);
        }

        public IEnumerable<ScanDateTime> ScanDateTimes {
            get { return _dvDateTimePicker.ScanDateTimes; }
        }

        private System.Windows.Forms.ToolTip _tt = new ToolTip();
        private IDeepViewDemoApi _api;
        private DeepViewUIState _uiState;
        private List<IDvFlyoutControlContainer> _flyoutContainers;
    }
}
