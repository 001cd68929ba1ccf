/*
 * Keeps the graph specification form's metric trees, scan-time picker, swell selector and tab
 * buttons in step with the view model, and pushes user edits back to it. Metric lists are rebuilt
 * into two-level trees: group nodes with metric leaves that carry the metric object as their tag.
 * The open/closed state of the groups is carried over by position. Focus changes on leaf nodes set
 * the view model's selected metric. Swell clicks are filtered to the view model's available
 * sectors and, for a summary object trace, narrowed to a single swell. The interface members let
 * the view model ask the view to focus a time-plot metric by custom-metric ID or by text.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

using Solletra.Mvvm;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;

using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Win.Controls;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Data;
using DevExpress.Utils;
using Solletra.IncuCyte.Models.Domain.Acquisition;
#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    #region GraphSpecificationView Class
    /// <summary>
    /// This class is used as the view for a GraphSpecificationViewModel.
    /// It inherits from the base view class.
    /// It also supplies event handling for the control events.
    /// </summary>
    public partial class GraphSpecificationView : GraphSpecificationViewBase, IGraphSpecificationViewService, IWindowView
    {
        #region Private Methods
        /// <summary>
        /// Helper method to handle changes on metrics tree lists
        /// </summary>
        private void HandleMetricsChanged(TreeList metricsTree, IEnumerable<IMetricBase> metrics)
        {
            // Paired with EndUnboundLoad at the end of the method; there is no early return, so
            // the batch is closed on every path that does not throw.
            metricsTree.BeginUnboundLoad();
            // find out which metric groups are expanded
            var expansions = metricsTree.FindNodes(node => node.HasChildren).Select(node => node.Expanded).GetEnumerator();
            // After this, the expansion states captured above are handed to the new groups purely
            // by position, so if groups are added, removed or reordered, a state lands on a
            // different group than the one it came from.
            metricsTree.ClearNodes();

            // GroupBy keeps groups in the order their first metric appears in the input, which
            // fixes the order of group nodes and thus which saved expansion state each one
            // receives.
            foreach (var groupedMetric in metrics.GroupBy(metric => metric.Group as CustomTreeGroup))
            {
                // Group nodes hold only the group name and no tag; HasChildren is what
                // OnBeforeFocusNode, the focus handlers and the expansion lookups use to tell
                // groups from metric leaves.
                TreeListNode currentGroup = metricsTree.AppendNode(new[] { groupedMetric.Key.GroupName }, null);
                currentGroup.HasChildren = true;
                foreach (IMetricBase metric in groupedMetric)
                {
                    // Falls back to Text only when ShortText is null; an empty ShortText is still
                    // used as is.
                    string metricText = metric.ShortText != null ? metric.ShortText : metric.Text;
                    // The metric object is stored as the node's Tag, which is where the focus
                    // handlers and FindSelectedMetric read it back.
                    metricsTree.AppendNode(new[] { metricText }, currentGroup, metric);
                }
            }

            // Ensure that expansions are set
            if (expansions.MoveNext())
            {
                // Expand groups as they were prior to reloading
                TreeListNode[] groups = metricsTree.FindNodes(node => node.HasChildren);
                // The loop stops when either the groups or the saved states run out. For example,
                // with 3 saved states and 4 new groups, the third MoveNext fails after group 3 is
                // set, so group 4 keeps its default state.
                foreach (TreeListNode group in groups)
                {
                    group.Expanded = expansions.Current;
                    if (!expansions.MoveNext())
                    {
                        break;
                    }
                }

                // Focus on a metric from the first group
                if (groups.Any())
                {
                    // This focus can be replaced just below, since the first-group block also runs
                    // whenever the tree has nodes.
                    metricsTree.SetFocusedNode(groups.First().FirstNode);
                }
            }

            // Expand the first group
            if (metricsTree.AllNodesCount > 0)
            {
                // The first group is forced open whatever state was restored, and focus is then
                // set again inside it.
                metricsTree.Nodes.FirstNode.Expanded = true;

                // For ATP acquisitions, when the first group's first child is only the add-metrics
                // prompt text, focus is moved into the ATP group instead of onto that prompt.
                if (ViewModel.Vessel.AcquisitionType().TypeCode == AcquisitionTypeCode.Atp && metricsTree.Nodes.FirstNode.FirstNode.GetDisplayText(0) == "Click the + button above to add additional metrics and normalizations.")
                {
                    // If the only available group is SelectAMetricMessage (with no metrics), we need to focus on ATP metric group
                    GetDefaultMetricSelectionForAtp(metricsTree);
                }
                else
                {
                    // Focus on a metric from first expanded group
                    metricsTree.SetFocusedNode(metricsTree.Nodes.FirstNode.FirstNode);
                }
            }

            // Closes the batch opened at the start so the rebuilt tree is shown.
            metricsTree.EndUnboundLoad();
        }

        /// <summary>
        /// Finds the node whose first column reads "ATP" and focuses its first child, unless that
        /// child's text contains " (Unavailable)", in which case the second child is focused. The
        /// group must exist and, in the second case, have at least two children, since neither
        /// lookup is null- or range-checked.
        /// </summary>
        private void GetDefaultMetricSelectionForAtp(TreeList metricsTree)
        {
            var atpGroup = metricsTree.FindNode(n => n.GetDisplayText(0) == "ATP");
            if (!atpGroup.FirstNode.GetDisplayText(0).Contains(" (Unavailable)"))
            {
                // ATP Integral is enabled so focus on it
                metricsTree.SetFocusedNode(atpGroup.FirstNode);
            }
            else
            {
                // ATP Integral is disabled, so focus on ATP Maximum
                metricsTree.SetFocusedNode(atpGroup.Nodes[1]);
            }
        }

        /// <summary>
        /// Helper method to handle changes to the available scan times
        /// </summary>
        private void OnAvailableScanTimesChanged(IEnumerable<ScanDateTime> scanTimes)
        {
            // Keeps only previously chosen times that still exist in the new list, and becomes
            // null if either side is null. For example, a selection of {t1, t3} against new times
            // {t2, t3} keeps {t3}.
            var previouslySelectedScanTimes = _dateTimePicker.SelectedScanDateTimes != null && scanTimes != null ? _dateTimePicker.SelectedScanDateTimes.Where(n => scanTimes.Contains(n)).ToList() : null;

            ScanDateTime firstScanTime = ViewModel.FirstScan;

            // A null or empty list leaves the picker, including its current selection, untouched.
            if(scanTimes != null && scanTimes.Count() > 0)
            {
                _dateTimePicker.LoadContext(scanTimes, firstScanTime);
                ClearTimeSelection();
                // The surviving selection is assigned after the clear call, so it is what remains
                // selected once the new times are loaded.
                _dateTimePicker.SelectedScanDateTimes = previouslySelectedScanTimes;
                _dateTimePicker.ScrollToTop();
            }
            
        }
       
        /// <summary>
        /// Helper method to handle changes to the currently selected vessel
        /// </summary>
        private void OnVesselChanged(ScanVessel vessel)
        {
            // The swell type description is lowercased and then title-cased with the invariant
            // culture, so a description such as "WELL" gives the label "Select Wells".
            var selectedSwellTypeDesc = System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(vessel.VesselType().SwellType.GetDescription().ToLowerInvariant());
            _selectSwellsSimpleLabelItem.Text = $"Select {selectedSwellTypeDesc}s";

            // A vessel change also re-evaluates which graph-type tab buttons are shown.
            UpdateTabVisibility();
        }

        /// <summary>
        /// Holds the object-traces button's location from before it was first moved into the
        /// dose-response slot; it stays null until such a move happens.
        /// </summary>
        private Point? _objectTracesOriginalLocation;

        private void UpdateTabVisibility()
        {
            // When Vessel is null, both lifted comparisons are false, so both buttons are hidden.
            _objectTracesSimpleButton.Visible = ViewModel.Vessel?.AcquisitionType().TypeCode == Solletra.IncuCyte.Models.Domain.Acquisition.AcquisitionTypeCode.SpontaneousSynapticActivity;
            _doseResponseSimpleButton.Visible = ViewModel.Vessel?.VesselType().TypeCode == VesselTypeCategoryCode.Plate;

            // Move _objectTracesSimpleButton if only tab visible
            if (_objectTracesSimpleButton.Visible && !_doseResponseSimpleButton.Visible)
            {
                // The location is saved only once, so later calls cannot overwrite the original
                // with the already-moved position.
                if (_objectTracesOriginalLocation == null)
                {
                    _objectTracesOriginalLocation = _objectTracesSimpleButton.Location;
                }
                _objectTracesSimpleButton.Location = new Point(_doseResponseSimpleButton.Location.X, _doseResponseSimpleButton.Location.Y);
            }
            else if (_objectTracesOriginalLocation.HasValue)
            {
                // Puts the button back once dose-response is visible again or object traces is
                // hidden.
                _objectTracesSimpleButton.Location = _objectTracesOriginalLocation.Value;
            }
        }

        /// <summary>
        /// Handles the ScanPatternChanged event
        /// </summary>
        private void OnScanPatternChanged()
        {
            // The available sectors are refilled before the selected ones, both from the view
            // model, and Invalidate then repaints the control with the new lists.
            _vesselSwellSelectionControl.AvailableSectors.Clear();
            _vesselSwellSelectionControl.AvailableSectors.AddRange(ViewModel.AvailableAreaAsIndividualSectors.Sectors);

            _vesselSwellSelectionControl.SelectedSwells.Clear();
            _vesselSwellSelectionControl.SelectedSwells.AddRange(ViewModel.SelectedAreaAsIndividualSectors.Sectors);

            _vesselSwellSelectionControl.Invalidate();
        }

        /// <summary>
        /// Updates the vessel graph button text for microplate vessels.
        /// </summary>
        public void OnIsMicroplateVesselChanged(bool isMicroplate)
        {
            // The label depends only on the flag passed in; the look and feel is then reapplied
            // with the button's layout item.
            _vesselGraphButton.Text = isMicroplate ? "Microplate Graph" : "Vessel Graph";
            _vesselGraphButton.ApplyStandardLookAndFeel(_vesselGraphLayoutControlItem);
        }

        #region Histogram method handlers
        private void _histoMax_ValueChanged(object sender, EventArgs e)
        {
            // Histogram minimum and maximum are pushed to the view model as float on every editor
            // change.
            ViewModel.HistogramMax = Convert.ToSingle(_histoMax.Value);
        }

        private void _histoMin_ValueChanged(object sender, EventArgs e)
        {
            ViewModel.HistogramMin = Convert.ToSingle(_histoMin.Value);
        }

        private void _histoBin_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 rounds a fractional value to the nearest integer, with halves going
            // to the even one, so 2.5 becomes 2.
            ViewModel.HistogramBin = Convert.ToInt32(_histoBin.Value);
        }

        /// <summary>
        /// Local event handler when the Group Combo Box is changed.
        /// </summary>
        private void _groupComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            // All five flags are cleared first so that exactly one is set afterwards. Matching is
            // on the displayed text, with the replicate label taken from the view model, and any
            // text that matches none of the names, such as "All", falls through to GroupByAll.
            ViewModel.GroupByAll = false;
            ViewModel.GroupByNone = false;
            ViewModel.GroupByColumns = false;
            ViewModel.GroupByRows = false;
            ViewModel.GroupByReplicates = false;

            if (_groupComboBoxEdit.Text == "None")
                ViewModel.GroupByNone = true;
            else if (_groupComboBoxEdit.Text == ViewModel.ReplicateName)
                ViewModel.GroupByReplicates = true;
            else if (_groupComboBoxEdit.Text == "Rows")
                ViewModel.GroupByRows = true;
            else if (_groupComboBoxEdit.Text == "Columns")
                ViewModel.GroupByColumns = true;
            else
                ViewModel.GroupByAll = true;
        }
        #endregion

        /// <summary>
        /// Handles the start of shifting the focused node
        /// </summary>
        private void OnBeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            // Group nodes refuse focus, so tree focus can only land on metric leaves.
            if (e.Node.HasChildren)
            {
                e.CanFocus = false;
            }
        }
        
        private void OnTimePlotMetricNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // A null node makes the comparison false, so only a real leaf updates the view model;
            // a tag of another type yields a null selection because of the "as" cast.
            if (e.Node?.HasChildren == false)
            {
                ViewModel.SelectedTimePlotMetric = e.Node.Tag as ITimePlotMetric;
            }
        }
        
        private void OnHistogramMetricNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (e.Node?.HasChildren == false)
            {
                ViewModel.SelectedHistogramMetric = e.Node.Tag as IHistogramMetric;
            }
        }

        private void OnObjectTracesMetricNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // This only acts while the object-traces graph type is chosen, and the leaf's Tag must
            // be an ObjectTraceGraph value for the cast to succeed.
            if (ViewModel.SelectedMetricType == GraphType.ObjectTraces)
            {
                ViewModel.SelectedObjectTrace = (ObjectTraceGraph)e.Node.Tag;
                // A summary trace allows one swell, so a multi-swell selection is cleared when the
                // user switches to it.
                if (ViewModel.SelectedObjectTrace == ObjectTraceGraph.SummaryTrace && _vesselSwellSelectionControl.SelectedSwells.Count > 1)
                {
                    ClearSwellSelection();
                }
            }
        }

        /// <summary>
        /// Handles the graph categories expanded event
        /// </summary>
        private void OnTimePlotMetricGroupExpanded(object sender, NodeEventArgs e)
        {
            // When a group is opened, the currently selected time-plot metric is refocused if it
            // is among that group's nodes.
            FindSelectedMetric(_timePlotMetricsTreeList, e.Node.Nodes, ViewModel.SelectedTimePlotMetric);
        }

        /// <summary>
        /// Helper method to focus on the selected histogram metric if found
        /// </summary>
        private void OnHistogramMetricGroupExpanded(object sender, NodeEventArgs e)
        {
            FindSelectedMetric(_histogramMetricsTreeList, e.Node.Nodes, ViewModel.SelectedHistogramMetric);
        }

        /// <summary>
        /// Helper method to focus on the selected + normalized metric if found
        /// </summary>
        private void FindSelectedMetric(TreeList metricTree, TreeListNodes metricsGroup, IMetricBase metric)
        {
            // With no selected metric there is nothing to look for, so focus is left alone.
            if (metric == null)
            {
                return;
            }

            TreeListNode metricNode = null;
            // The visitor walks the nodes of the given group; if more than one node holds the same
            // metric, the last one visited is the one focused.
            metricTree.NodesIterator.DoLocalOperation((TreeListNode node) =>
            {
                // comparing references; I don't want to check text in case swell # may be different
                if (ReferenceEquals(node.Tag, metric))
                {
                    metricNode = node;
                }
            }, metricsGroup);

            if (metricNode != null)
            {
                // Only selected case where we want to call SetFocusedNode explicitly rather than letting the widget to it
                metricTree.SetFocusedNode(metricNode);
            }
        }

        /// <summary>
        /// Handles the swell control selection event
        /// </summary>
        private void OnSelectedSwellsChanged(object sender, EventArgs e)
        {
            // The unfiltered list is kept so HandleSingleSwellSelection can tell a click on
            // unavailable swells from an empty selection.
            var rawSelection = _vesselSwellSelectionControl.SelectedSwells.ToList();

            MultiSectorArea selection = new MultiSectorArea();
            // loop to guard against cross-swell spillover
            foreach (var sector in rawSelection)
            {
                // Swells outside the view model's available area are dropped, so the view model
                // only ever receives available sectors.
                if (ViewModel.AvailableAreaAsIndividualSectors.Contains(sector))
                {
                    selection.Add(sector);
                }
            }

            if (ViewModel.SelectedMetricType == GraphType.ObjectTraces && ViewModel.SelectedObjectTrace == ObjectTraceGraph.SummaryTrace)
            {
                selection = HandleSingleSwellSelection(selection, rawSelection);
            }

            // The filtered area is written back on every change, even when it equals the current
            // selection.
            ViewModel.SelectedAreaAsIndividualSectors = selection;
        }

        /// <summary>
        /// Chooses one swell as the newly clicked one: the first filtered sector not already
        /// selected in the view model. For example, with {A1} selected and B2 clicked, the proposal
        /// {A1, B2} yields {B2}, and the control is reset to show only B2. Clicks on unavailable
        /// swells alone keep the current selection, and an empty raw selection returns the empty
        /// area.
        /// </summary>
        private MultiSectorArea HandleSingleSwellSelection(MultiSectorArea proposedArea, List<Swell> rawSelection)
        {
            MultiSectorArea areaToReturn = proposedArea;

            if (proposedArea.Sectors.Any())
            {
                var toRetain = proposedArea.Sectors.Where(p => !ViewModel.SelectedAreaAsIndividualSectors.Contains(p)).FirstOrDefault();

                if (toRetain != null)
                {
                    areaToReturn = new MultiSectorArea();
                    areaToReturn.Add(toRetain);
                }
                else
                {
                    SnTrace.WriteLine("Unexpected case - swell selection did not include any swell besides the one already selected");
                    // If every proposed sector was already selected, the current view-model
                    // selection is kept.
                    areaToReturn = ViewModel.SelectedAreaAsIndividualSectors;
                }

                _vesselSwellSelectionControl.ClearSelections();
                _vesselSwellSelectionControl.SelectSwells(areaToReturn.Sectors);
            }
            else if (rawSelection.Any())
            {
                areaToReturn = ViewModel.SelectedAreaAsIndividualSectors;
            }

            return areaToReturn;
        }

        private void ClearSwellSelection()
        {
            _vesselSwellSelectionControl.ClearSelections();
            // The cleared control is run through the same handler so the view model receives the
            // empty selection; with both lists empty, the single-swell path returns the empty area
            // unchanged.
            OnSelectedSwellsChanged(_vesselSwellSelectionControl, EventArgs.Empty);
            _vesselSwellSelectionControl.Invalidate();
        }
        #endregion

        #region IGraphSpecificationViewService Members
        void IGraphSpecificationViewService.OnCustomMetricSaved(ProcDefMetric customMetric)
        {
            // Focuses the time-plot node whose custom metric has the saved ID; if the tree has no
            // such node, nothing happens.
            TreeListNode customMetricNode = _timePlotMetricsTreeList.FindNode(n => FindMatchingCustomMetric(n, customMetric.ID));

            if (customMetricNode != null)
            {
                _timePlotMetricsTreeList.SetFocusedNode(customMetricNode);
            }
        }
        #endregion IGraphSpecificationViewService Members

        #region IGraphSpecificationViewService Members
        void IGraphSpecificationViewService.SelectTimePlotMetric(ITimePlotMetric metric)
        {
            TreeListNode node;
            // Custom metrics are matched by ID and standard ones by text, and only the node
            // FindNode returns is focused.
            if (metric.CustomMetric != null)
            {
                node = _timePlotMetricsTreeList.FindNode(n => FindMatchingCustomMetric(n, metric.CustomMetric.ID));
            }
            else
            {
                node = _timePlotMetricsTreeList.FindNode(n => FindMatchingStandardMetric(n, metric.Text));
            }

            if (node != null)
            {
                _timePlotMetricsTreeList.SetFocusedNode(node);
            }
        }

        /// <summary>
        /// This predicate is false for nodes without an ITimePlotMetric tag, such as group nodes,
        /// and for standard metrics.
        /// </summary>
        private bool FindMatchingCustomMetric(TreeListNode node, int id)
        {
            ITimePlotMetric customMetric = node.Tag as ITimePlotMetric;
            if (customMetric?.CustomMetric == null)
            {
                return false;
            }

            return customMetric.CustomMetric.ID == id;
        }

        private bool FindMatchingStandardMetric(TreeListNode node, string metricText)
        {
            ITimePlotMetric metric = node.Tag as ITimePlotMetric;
            // Custom metrics are excluded so that one sharing a standard metric's text is never
            // matched here.
            if (metric == null || metric?.CustomMetric != null)
            {
                return false;
            }

            // Text is compared ignoring case with invariant culture rules.
            return metric.Text.Equals(metricText, StringComparison.InvariantCultureIgnoreCase);
        }
        #endregion
        #region Core Ilayout overrides

        #region IWindowView Members
        /// <summary>
        /// The view reports an empty minimum size and allows resizing, minimizing, maximizing and a
        /// taskbar entry for its window.
        /// </summary>
        Size IWindowView.MinimumViewSize { get { return Size.Empty; } }
        bool IWindowView.AllowResizing { get { return true; } }
        bool IWindowView.AllowMinimize { get { return true; } }
        bool IWindowView.AllowMaximize { get { return true; } }
        bool IWindowView.ShowInTaskbar { get { return true; } }
        #endregion IWindowView Members
        #endregion Core Ilayout overrides

        /// <summary>
        /// Designer components are disposed only on an explicit dispose, and the base class is
        /// always given the call afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion
}
