namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    using System;
    using System.Linq.Expressions;
    using DevExpress.Utils.MVVM;
    using DevExpress.Utils.MVVM.UI;
    using DevExpress.XtraLayout.Utils;
    using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
    using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
    using Solletra.IncuCyte.Models.Domain.Graphing;
    using Solletra.IncuCyte.Models.Domain.Scans;
    using Solletra.IncuCyte.Win.Controls;
    using Solletra.Mvvm.Services;
    using Solletra.Win.Controls;

    public partial class GraphSpecificationView : GraphSpecificationViewBase, IGraphSpecificationViewService, IWindowView
    {             
        void InitializeBindings(MVVMContextFluentAPI<GraphSpecificationViewModel> fluentApi)
        {            
            fluentApi.SetBinding(_metricsLayoutControlGroup, l => l.Visibility, vm => vm.CanEditMetrics, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_timePlotMetricsSimpleButton, b => b.Selected, vm => vm.SelectedMetricType, graphType => graphType == GraphType.TimePlot, 
                                                              selected => selected ? GraphType.TimePlot : GraphType.None);
            fluentApi.SetBinding(_histogramMetricsSimpleButton, b => b.Selected, vm => vm.SelectedMetricType, graphType => graphType == GraphType.Histogram, 
                                                              selected => selected ? GraphType.Histogram : GraphType.None);
            fluentApi.SetBinding(_doseResponseSimpleButton, b => b.Selected, vm => vm.SelectedMetricType, graphType => graphType == GraphType.DoseResponse, 
                                                              selected => selected ? GraphType.DoseResponse : GraphType.None);
            fluentApi.SetBinding(_objectTracesSimpleButton, b => b.Selected, vm => vm.SelectedMetricType, graphType => graphType == GraphType.ObjectTraces, 
                                                              selected => selected ? GraphType.ObjectTraces : GraphType.None);
            fluentApi.SetTrigger(vm => vm.HasHistogramMetrics, arg => OnHistogramAvailableChanged(arg));
            fluentApi.SetTrigger(vm => vm.HasObjectTraces, arg => OnObjectTracesAvailableChanged(arg));
            fluentApi.SetTrigger(vm => vm.IsDoseResponseAvailable, arg => OnDoseResponseAvailableChanged(arg));
            fluentApi.SetBinding(_timePlotMetricsListLayoutControlItem, l => l.Visibility, vm => vm.SelectedMetricType, 
                                graphType => graphType == GraphType.TimePlot ? LayoutVisibility.Always : LayoutVisibility.Never);
            fluentApi.SetBinding(_histogramMetricsListLayoutControlItem, l => l.Visibility, vm => vm.SelectedMetricType, 
                                graphType => graphType == GraphType.Histogram ? LayoutVisibility.Always : LayoutVisibility.Never);
            fluentApi.SetBinding(_objectTracesMetricsLayoutControlItem, l => l.Visibility, vm => vm.SelectedMetricType, 
                                graphType => graphType == GraphType.ObjectTraces ? LayoutVisibility.Always : LayoutVisibility.Never);
            fluentApi.SetBinding(_doseResponseSpecLayoutControlItem, l => l.Visibility, vm => vm.SelectedMetricType, 
                                graphType => LayoutVisibilityConvertor.FromBoolean(graphType == GraphType.DoseResponse));
            fluentApi.SetBinding(_vesselSwellSelectionControl, s => s.Vessel, vm => vm.Vessel);
            fluentApi.SetBinding(_vesselSwellSelectionControl, s => s.ScanPatternOverride, vm => vm.ScanPatternOverride);
            fluentApi.SetBinding(_vesselSwellSelectionControl, s => s.ScanPatternOverrideImageSites, vm => vm.ScanPatternOverrideImageSites);
            fluentApi.SetBinding(_autoScaleHistogramToggle, a => a.Checked, 
                                vm => vm.AutoScaleHistogramSettings);
            fluentApi.SetBinding(_histoLayoutControlItem, l => l.Visibility, vm => vm.SelectedMetricType, 
                                graphType => graphType == GraphType.Histogram ? LayoutVisibility.Always : LayoutVisibility.Never);
            fluentApi.SetBinding(_selectGroupinglayoutControlItem, l => l.Visibility, vm => vm.SelectedMetricType, 
                                graphType => graphType == GraphType.TimePlot ? LayoutVisibility.Always : LayoutVisibility.Never);
            fluentApi.SetBinding(_groupBySimpleLabelItem, l => l.Visibility, vm => vm.SelectedMetricType, 
                                graphType => graphType == GraphType.TimePlot ? LayoutVisibility.Always : LayoutVisibility.Never);
            fluentApi.SetBinding(_selectTimeButtonsLayoutControlItem, l => l.Visibility, vm => vm.SelectedMetricType, 
                                graphType => graphType == GraphType.TimePlot || graphType == GraphType.DoseResponse ? 
                                LayoutVisibility.Always : LayoutVisibility.Never);
            fluentApi.SetBinding(_histoSettingsLabel, l => l.Visibility, vm => vm.SelectedMetricType, 
                                graphType => graphType == GraphType.Histogram ? LayoutVisibility.Always : LayoutVisibility.Never);
            fluentApi.SetTrigger(vm => vm.IsProcessingHisto, arg => OnCalculatingAutoHistogramValuesOperation(arg));
            fluentApi.SetBinding(_histoBin, h => h.Value, vm => vm.HistogramBin, bin => (decimal)bin, bin => Convert.ToInt32(bin));
            fluentApi.SetBinding(_histoMin, h => h.Value, vm => vm.HistogramMin, 
                                min => SaveConvertFromFloat(min), min => Convert.ToSingle(min));
            fluentApi.SetBinding(_histoMax, h => h.Value, vm => vm.HistogramMax,
                                max => SaveConvertFromFloat(max), max => Convert.ToSingle(max));
            fluentApi.SetTrigger(vm => vm.TimePlotMetrics, OnTimePlotMetricsChanged);
            fluentApi.SetTrigger(vm => vm.HistogramMetrics, OnHistogramMetricsChanged);
            fluentApi.SetTrigger(vm => vm.ObjectTraces, OnSsaObjectTraceMetricsChanged);
            fluentApi.SetTrigger(vm => vm.AvailableScanTimes, OnAvailableScanTimesChanged);
            fluentApi.SetTrigger(vm => vm.Vessel, OnVesselChanged);
            fluentApi.SetTrigger(vm => vm.ScanPatternOverride, arg => OnScanPatternChanged());
            fluentApi.SetTrigger(vm => vm.ScanPatternOverrideImageSites, arg => OnScanPatternChanged());
            fluentApi.SetTrigger(vm => vm.SelectedMetricType, arg => OnSelectedMetricTypeChanged(arg));
            fluentApi.SetTrigger(vm => vm.SelectedObjectTrace, arg => OnSelectedObjectTraceChanged(arg));
            fluentApi.SetTrigger(vm => vm.IsMicroplateVessel, OnIsMicroplateVesselChanged);
        }
        
        private decimal SaveConvertFromFloat(float input)
        {
            if (float.IsNaN(input)) return 0m;
            if (input >= (float)decimal.MaxValue) return decimal.MaxValue;
            if (input <= (float)decimal.MinValue) return decimal.MinValue;
            return (decimal)input;
        }
    }
}
