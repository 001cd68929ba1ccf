/*
 * Connects the DevExpress controls of the graph specification view to GraphSpecificationViewModel.
 * When the graph type changes, it reshapes the scan date picker and swell selection control, and
 * it copies picker selections into ViewModel.ScanDateTimeSet. It binds buttons to view model
 * commands, sets button enablement from availability flags, refills the group-by combo box with a
 * chosen default, rebuilds the metric tree lists and sets tooltips. For ObjectTraces, the graph
 * type handler hands swell control setup to the object trace handler, so the control matches
 * ViewModel.SelectedObjectTrace.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.Win.Controls;
using Newtonsoft.Json;
using Solletra.SystemNamespaceExtensions;


namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    public partial class GraphSpecificationView : GraphSpecificationViewBase, Client.Mvvm.Services.GraphingExporting.IGraphSpecificationViewService, Solletra.Mvvm.Services.IWindowView
    {
        #region Win Bindings

        #region TreeList and Treenode Setup

        /// <summary>
        /// Picks a state image only for nodes tagged with a DelegateGatingJobTimePlotMetric; the
        /// handler leaves other nodes' image index untouched. The lookup key is the enum member
        /// name of the metric's MetricClass, matched against the keys of _metricClassImageList.
        /// </summary>
        private void _timePlotMetricsTreeList_GetStateImage(object sender, GetStateImageEventArgs e)
        {           
            if (e?.Node?.Tag is DelegateGatingJobTimePlotMetric timePlotMetric)
            {
                var key = Enum.GetName(typeof(MetricClassification), timePlotMetric.MetricClass);
                
                    if (_metricClassImageList.Images.ContainsKey(key))
                    {
                        e.NodeImageIndex = _metricClassImageList.Images.IndexOfKey(key);
                    }
                    else
                    {
                        // -1 leaves the node without a state image when no image carries the
                        // classification's name.
                        e.NodeImageIndex = -1;
                    }
            }
        }

        #endregion

        #region Update UI for type of selected graph

        private void OnSelectedMetricTypeChanged(GraphType g)
        {
            // Row 0 holds the time buttons. It keeps its initial height only for time plots; any
            // other graph type shrinks it to 1.0, which collapses it.
            var timeButtonsLayoutRow = _scanDatesLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0];
            timeButtonsLayoutRow.Height = GraphType.TimePlot == g ? _intialHeightOfTimeButtons : 1.0;
            _scanDatesLayoutControlGroup.Invalidate();

            // Only time plots can take several scans; the other graph types work on one scan.
            _dateTimePicker.IsMultiSelect = g == GraphType.TimePlot;

            List<ScanDateTime> defaultTimeBinding = null;
            // If using default value only choose the first
            // Otherwise will display all scans to select
            if (ViewModel.StartScan != null)
            {
                // A null StartScan leaves defaultTimeBinding null, so non-time-plot types then get
                // a null selection.
                defaultTimeBinding = new List<ScanDateTime> {ViewModel.StartScan};
            }
            switch (g)
            {
                // Time plots keep whatever scans the picker already has selected; every other type
                // is reset to the single default scan.
                case GraphType.TimePlot:
                    break;
                default:
                    _dateTimePicker.SelectedScanDateTimes = defaultTimeBinding;
                    break;                 
            }

            // Graph types other than these three keep the current label and swell control
            // settings.
            if (g == GraphType.TimePlot)
            {
                _selectTimeLabel.Text = @"Select Scans";
                _vesselSwellSelectionControl.AllowRubberBandSelection = true;
                _vesselSwellSelectionControl.ShowRightClickContextMenu = true;
                _vesselSwellSelectionControl.SetSuperTip("Left-click to select.  Right-click for more options.");
            }
            else if (g == GraphType.Histogram)
            {
                _selectTimeLabel.Text = @"Select Scan";
                _vesselSwellSelectionControl.AllowRubberBandSelection = true;
                _vesselSwellSelectionControl.ShowRightClickContextMenu = true;
                _vesselSwellSelectionControl.SetSuperTip("Left-click to select.  Right-click for more options.");
            }
            else if (g == GraphType.ObjectTraces)
            {
                _selectTimeLabel.Text = @"Select Scan";
                 // Object traces defer swell-selection behaviour to the current trace mode instead
                 // of always allowing multi-select.
                 OnSelectedObjectTraceChanged(ViewModel.SelectedObjectTrace);
            }
        }

        private void OnSelectedObjectTraceChanged(ObjectTraceGraph objectTrace)
        {
            // A single-swell trace graph needs exactly one swell, so rubber-band selection and the
            // context menu are turned off. Any selection of more than one swell is cleared rather
            // than trimmed.
            if (objectTrace == ObjectTraceGraph.AllTracesForSingleSwell)
            {
                _vesselSwellSelectionControl.AllowRubberBandSelection = false;
                _vesselSwellSelectionControl.ShowRightClickContextMenu = false;
                _vesselSwellSelectionControl.SetSuperTip("Left-click to select.");
                if (_vesselSwellSelectionControl.SelectedSwells.Count > 1)
                    ClearSwellSelection();
            }
            else
            {
                // Every other trace mode restores the multi-select settings and tooltip used by
                // time plots and histograms.
                _vesselSwellSelectionControl.AllowRubberBandSelection = true;
                _vesselSwellSelectionControl.ShowRightClickContextMenu = true;
                _vesselSwellSelectionControl.SetSuperTip("Left-click to select.  Right-click for more options.");
            }
        }

        #endregion

        #region Swell Selection
        private void _deselectAllTimesButton_Click(object sender, EventArgs e)
        {
            ClearTimeSelection();
        }

        /// <summary>
        /// The picker is cleared first, so the view model gets the now-empty selection.
        /// </summary>
        private void ClearTimeSelection()
        {
            _dateTimePicker.DeSelectAll();
            ViewModel.ScanDateTimeSet = _dateTimePicker.SelectedScanDateTimes;
        }

        private void _selectAllTimesButton_Click(object sender, EventArgs e)
        {
            _dateTimePicker.SelectAll();
        }

        private void _dateTimePicker_SelectedChanged()
        {
            // Mirrors the picker's current selection into the view model on each reported change.
            ViewModel.ScanDateTimeSet = _dateTimePicker.SelectedScanDateTimes;
        }
        #endregion

        #endregion

        #region Commands
        /// <summary>
        /// Each button click runs the matching view model method through the MVVM context's command
        /// binding.
        /// </summary>
        private void BindCommands(MVVMContextFluentAPI<GraphSpecificationViewModel> fluentApi)
        {                     
            fluentApi.BindCommand(_createMetricSimpleButton, vm => vm.CreateCustomMetric());
            fluentApi.BindCommand(_editMetricSimpleButton, vm => vm.EditMetric());
            fluentApi.BindCommand(_deleteMetricSimpleButton, vm => vm.DeleteMetric());
            fluentApi.BindCommand(_saveToDefSimpleButton, vm => vm.SaveMetricsToDefinition());
            fluentApi.BindCommand(_graphButton, vm => vm.OpenGraph());
            fluentApi.BindCommand(_vesselGraphButton, vm => vm.OpenVesselGraph());
            fluentApi.BindCommand(_exportSimpleButton, vm => vm.ExportData());
        }
        #endregion

        #region Property Bindings

        private void OnHistogramAvailableChanged(bool available)
        {
            _histogramMetricsSimpleButton.Enabled = available;
        }

        private void OnObjectTracesAvailableChanged(bool available)
        {
            _objectTracesSimpleButton.Enabled = available;
        }

        private void OnDoseResponseAvailableChanged(bool available)
        {
            _doseResponseSimpleButton.Enabled = available;
        }

        /// <summary>
        /// While auto-histogram values are being computed, the progress panel shows and the toggle
        /// is locked, so auto-scale can't be flipped mid-calculation.
        /// </summary>
        private void OnCalculatingAutoHistogramValuesOperation(bool isProcessing)
        {
            _histoProgressPanel.Visible = isProcessing;
            _autoScaleHistogramToggle.Enabled = !isProcessing;
        }
        #endregion
        #region Update Controls

        private void _autoScaleHistogramToggle_CheckedChanged()
        {
            // The manual min, max and bin editors work only when auto-scaling is off; turning it
            // on disables all three.
            var enabled = !_autoScaleHistogramToggle.Checked;

            _histoMin.Enabled = enabled;
            _histoMax.Enabled = enabled;
            _histoBin.Enabled = enabled;
        }

        private void UpdateGroupByComboboxItems()
        {
            
            // Items are rebuilt from scratch, so stale options from a previous vessel or metric
            // set don't linger.
            _groupComboBoxEdit.Properties.Items.Clear();
            foreach (var item in ViewModel.GroupByAvailableOptions)
            {
                _groupComboBoxEdit.Properties.Items.Add(item);
                
            }


            // With no options, SelectedIndex is left as it was.
            if (_groupComboBoxEdit.Properties.Items.Count > 0)
            {
                // Default to "All" if a well plate; "None" if a swell plate
                var index=0;
                // Plate vessels prefer the view model's ReplicateName and fall back to "None";
                // other vessel types prefer "All". For example, items ["None","All","Treatment"]
                // on a plate with ReplicateName "Treatment" give index 2, and with an unlisted
                // ReplicateName give index 0 ("None").
                if (ViewModel.Vessel.VesselType().TypeCode == VesselTypeCategoryCode.Plate)
                {
                    index = _groupComboBoxEdit.Properties.Items.IndexOf(ViewModel.ReplicateName);
                    if (index == -1)
                    {
                        index = _groupComboBoxEdit.Properties.Items.IndexOf("None");
                    }
                }
                else
                {
                    index = _groupComboBoxEdit.Properties.Items.IndexOf("All");
                }
                if (index == -1)
                {
                    // Any name not found falls back to the first option, so a non-empty list
                    // always ends with a selection.
                    index = 0;
                }

                _groupComboBoxEdit.SelectedIndex = index;
            }
        }

        private void OnTimePlotMetricsChanged(IEnumerable<ITimePlotMetric> timePlotMetrics)
        {
            // The distinct key combines group and text. Group "Confluence" and text "Area" give
            // "CAT#Confluence# MET#Area#", so equal texts in different groups are both kept.
            HandleMetricsChanged(_timePlotMetricsTreeList, timePlotMetrics.Distinct(m => "CAT#" + m.Group.GroupName + "# MET#" + m.Text + "#"));

            // The state image list is set only when gating-job metrics are present; otherwise the
            // tree keeps its current list.
            if (timePlotMetrics.OfType<DelegateGatingJobTimePlotMetric>().Any())
            {
                _timePlotMetricsTreeList.StateImageList = MetricClassImageList.Create(_metricClassImageList);
            }
        }

        private void OnHistogramMetricsChanged(IEnumerable<IHistogramMetric> histogramMetrics)
        {
            // Histogram metrics are made distinct by text alone, so equal texts in different
            // groups are treated as one.
            HandleMetricsChanged(_histogramMetricsTreeList, histogramMetrics.Distinct(m => m.Text));
        }

        /// <summary>
        /// The incoming metrics are not read. The tree is always rebuilt with one "Object Traces"
        /// root and two children whose tags are ObjectTraceGraph values.
        /// </summary>
        private void OnSsaObjectTraceMetricsChanged(IEnumerable<global::Solletra.IncuCyte.Models.Domain.UIs.IMetricBase> ssaObjectTraceMetrics)
        {
            var tl = _objectTracesMetricsTreeList;
            // BeginUnboundLoad and EndUnboundLoad bracket the clear and append calls as one batch,
            // so the tree refreshes once.
            tl.BeginUnboundLoad();
            tl.ClearNodes();

            var objectTracesNode = tl.AppendNode(new object[] { "Object Traces" }, null);
            tl.AppendNode(new object[] { "All Traces for Single Well" }, objectTracesNode, ObjectTraceGraph.AllTracesForSingleSwell);
            tl.AppendNode(new object[] { "Summary Trace" }, objectTracesNode, ObjectTraceGraph.SummaryTrace);
            // The root is expanded so both choices show, and focus lands on its first child, the
            // single-swell traces option.
            tl.Nodes.FirstNode.Expanded = true;
            tl.SetFocusedNode(tl.Nodes.FirstNode.FirstNode);

            tl.EndUnboundLoad();
        }

        #region Tooltips Equipment

        /// <summary>
        /// These are static texts set once. The swell selection control's tooltip is later replaced
        /// by the graph type and trace mode handlers.
        /// </summary>
        private void InitializeTooltips()
        {
            // Metric Tools

            _editMetricSimpleButton.SetSuperTip("Edit Metric");
            _createMetricSimpleButton.SetSuperTip("Create Metric");
            _deleteMetricSimpleButton.SetSuperTip("Delete Metric");
            _saveToDefSimpleButton.SetSuperTip("Apply Metrics to Definition");

            _selectAllTimesButton.SetSuperTip("Select all scans");
            _deselectAllTimesButton.SetSuperTip("Deselect all scans");

            _vesselSwellSelectionControl.SetSuperTip("Left-click to select.  Right-click for more options.");
            _groupComboBoxEdit.SetSuperTip("Metrics are aggregated into a single number per this grouping");

            // Left Graph Button
            _vesselGraphButton.SetSuperTip("Create an array of graphs across the vessel");
            _graphButton.SetSuperTip("Graph the selected metric");

            // Histogram Controls
            RecursiveTooltipBinder.Bind("Control histogram x-axis and binning", _autoScaleHistogramToggle);
            _histoMin.SetSuperTip("Set the x-axis minimum value");
            _histoMax.SetSuperTip("Set the x-axis maximum value");
            _histoBin.SetSuperTip("Set the number of histogram bins");
        }

        #endregion
    }
    #endregion
}
