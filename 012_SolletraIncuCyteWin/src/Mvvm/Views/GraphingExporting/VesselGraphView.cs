/*
 * Hosts the vessel graph control beneath a File/Edit/View menu and ties both to a
 * VesselGraphViewModel through a DevExpress MVVMContext. The constructor styles the designer-built
 * controls, creates the context, binds menu commands, check states and graph properties to view
 * model members, hooks the Load event, and then fetches the view model from the context. Several
 * view model flags, such as the logarithmic Y axis, are bound both to a menu check item and to the
 * graph, so toggling the menu reaches the graph through the view model. Save, print and preview
 * skip the view model and call the graph directly.
 */
using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using System.Linq.Expressions;
using DevExpress.Utils.MVVM;
using Solletra.Win.Controls;
using Solletra.Mvvm.Services;
using System.Drawing;
using Solletra.IncuCyte.Win.Controls.GraphingExporting;
using DevExpress.XtraBars;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    [DevExpress.Utils.MVVM.UI.ViewType("GraphingExporting.VesselGraph")]
    public partial class VesselGraphView : VesselGraphViewBase, IWindowView
    {
        /// <summary>
        /// Created in InitializeMvvm and null until then, so anything that uses it must run
        /// afterwards.
        /// </summary>
        DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="VesselGraphView" /> class.
        /// </summary>
        public VesselGraphView()
        {
            // The designer controls must already exist here, since InitializeStyles uses the
            // layout control and the bar manager. InitializeMvvm must run before
            // InitializeBindings and the ViewModel lookup, because both read _mvvmContext.
            InitializeStyles();
            InitializeMvvm();
            InitializeBindings();
            InitializeEventing();

            // Fetched after the bindings are registered; the context resolves an instance of the
            // type set in InitializeMvvm.
            ViewModel = _mvvmContext.GetViewModel<Client.Mvvm.ViewModels.GraphingExporting.VesselGraphViewModel>();
        }

        private void InitializeStyles()
        {
            _rootLayoutControl.ApplyStandardLookAndFeel();
            _mainBarManager.SetMenuAppearances();
        }

        private void InitializeMvvm()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext();
            // Attaching the context to this control lets the bindings and GetViewModel resolve
            // against this view.
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(Client.Mvvm.ViewModels.GraphingExporting.VesselGraphViewModel);
        }

        private void InitializeEventing()
        {
            // Sizing waits for Load because the hosting form can only be found once the control
            // sits in one; if none is found, the window is left as it is.
            Load += (s, e) => 
            {
                var form = (Form)FindForm();
                if (form is null)
                {
                    return;
                }
                form.IcSizeToWorkingArea();
            };
        }

        private void InitializeBindings()
        {
            var codeInspectionFluentApi = _mvvmContext.OfType<Client.Mvvm.ViewModels.GraphingExporting.VesselGraphViewModel>();

            codeInspectionFluentApi.BindCommand(_closeBarButtonItem, vm => vm.Close());

            codeInspectionFluentApi.BindCommand(_titlesBarButtonItem, vm => vm.ShowTitleEditor());
            codeInspectionFluentApi.BindCommand(_axisScalesBarButtonItem, vm => vm.ShowAxisScaleEditor());

            // Checked is bound here and again on the graph below, so the menu check and the
            // graph's axis mode stay in step through the view model.
            codeInspectionFluentApi.SetBinding(_logarithmicYAxisBarCheckItem, c => c.Checked, vm => vm.LogarithmicYAxisChecked);
            // Visibility goes through the converter pair, where true maps to Always and false maps
            // to Never.
            codeInspectionFluentApi.SetBinding(_logarithmicYAxisBarCheckItem, c => c.Visibility, vm => vm.LogarithmicYAxisVisible, CreateVisibilityConverter(), CreateVisibilityConverterBack());

            codeInspectionFluentApi.SetBinding(_axisScalesBarButtonItem, c => c.Visibility, vm => vm.AxisScalesVisible, CreateVisibilityConverter(), CreateVisibilityConverterBack());

            codeInspectionFluentApi.SetBinding(_timeAxisBarCheckItem, c => c.Checked, vm => vm.TimeAxisChecked);

            codeInspectionFluentApi.SetBinding(_plateMapColorsBarCheckItem, c => c.Checked, vm => vm.PlateMapColorsChecked);
            codeInspectionFluentApi.SetBinding(_plateMapColorsBarCheckItem, c => c.Enabled, vm => vm.PlateMapColorsEnabled);
            
            codeInspectionFluentApi.SetBinding(_markerSizeBarSubItem, c => c.Visibility, vm => vm.MarkerSizeVisible, CreateVisibilityConverter(), CreateVisibilityConverterBack());

            // Each size item has its own flag; the view model decides how the three relate and
            // what MarkerSize becomes.
            codeInspectionFluentApi.SetBinding(_smallMarkerBarCheckItem, c => c.Checked, vm => vm.SmallMarkerChecked);
            codeInspectionFluentApi.SetBinding(_mediumMarkerBarSubItem, c => c.Checked, vm => vm.MediumMarkerChecked);
            codeInspectionFluentApi.SetBinding(_largeMarkerBurSubItem, c => c.Checked, vm => vm.LargeMarkerChecked);

            codeInspectionFluentApi.SetBinding(_vesselGraph, c => c.GraphFontSize, vm => vm.GraphFontSize);
            codeInspectionFluentApi.SetBinding(_vesselGraph, c => c.GraphTitles, vm => vm.GraphTitles);
            codeInspectionFluentApi.SetBinding(_vesselGraph, c => c.GraphGrid, vm => vm.GraphGrid);
            codeInspectionFluentApi.SetBinding(_vesselGraph, c => c.LogarithmicYAxisChecked, vm => vm.LogarithmicYAxisChecked);
            codeInspectionFluentApi.SetBinding(_vesselGraph, c => c.TimeAxisChecked, vm => vm.TimeAxisChecked);
            codeInspectionFluentApi.SetBinding(_vesselGraph, c => c.PlateMapColorsChecked, vm => vm.PlateMapColorsChecked);
            codeInspectionFluentApi.SetBinding(_vesselGraph, c => c.MarkerSize, vm => vm.MarkerSize);
            codeInspectionFluentApi.SetBinding(_vesselGraph, c => c.IsLineGraph, vm => vm.IsLineGraph);

            // Converts field by field between the view model's axis and the graph's extents, with
            // DateFrom and DateTo becoming MinTime and MaxTime and back again. A null axis yields
            // a default GraphExtents rather than null.
            codeInspectionFluentApi.SetBinding(_vesselGraph,
                c => c.GraphExtents, vm => vm.GraphAxis,
                axis => axis == null ? new GraphExtents() : new GraphExtents()
                {
                    MinValue = axis.MinValue,
                    MaxValue = axis.MaxValue,
                    MinTime = axis.DateFrom,
                    MaxTime = axis.DateTo
                },
                extent => new VesselGraphAxis()
                {
                    MinValue = extent.MinValue,
                    MaxValue = extent.MaxValue,
                    DateFrom = extent.MinTime,
                    DateTo = extent.MaxTime
                }
            );
        }

        /// <summary>
        /// Wired to the Save As menu item in InitializeComponent; the graph control does the
        /// saving.
        /// </summary>
        void _saveAsBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _vesselGraph.SaveAs();
        }
        /// <summary>
        /// Save as image, print and preview call the graph control directly and have no view model command.
        /// </summary>
        void _printBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _vesselGraph.Print();
        }
        void _printPreviewBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _vesselGraph.PrintPreview();
        }

        #region Window view implementation        
        /// <summary>
        /// Minimum size reported to the host of this view: 1024 by 768, larger than the designer's
        /// 674 by 485.
        /// </summary>
        System.Drawing.Size IWindowView.MinimumViewSize => new System.Drawing.Size(1024, 768);
        
        bool IWindowView.AllowResizing => true;

        bool IWindowView.AllowMinimize => true;
        
        bool IWindowView.AllowMaximize => true;

        bool IWindowView.ShowInTaskbar => true;
        #endregion

        private static Func<bool, DevExpress.XtraBars.BarItemVisibility> CreateVisibilityConverter()
            => visible => visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

        /// <summary>
        /// Any visibility other than Always, such as Never, reads back as false.
        /// </summary>
        private static Func<DevExpress.XtraBars.BarItemVisibility, bool> CreateVisibilityConverterBack()
            => visibility => visibility == DevExpress.XtraBars.BarItemVisibility.Always;
    }
}
