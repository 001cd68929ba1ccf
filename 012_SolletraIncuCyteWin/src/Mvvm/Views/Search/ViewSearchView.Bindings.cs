/*
 * Wires this search view's controls to ViewSearchViewModel through the DevExpress MVVMContext
 * fluent API. The vessel grid draws its rows from SearchVessels, and five triggers call handler
 * methods when the loading state, the selection level or three-color support changes. The vessel
 * and job property panels follow the nested SelectedVesselProperties and SelectedJobProperties
 * objects. Layout items and bar buttons are shown or hidden by boolean viewmodel flags, which are
 * converted to layout or bar-item visibility.
 */
using Solletra.IncuCyte.Client.Mvvm.Services.Search;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Search;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Win.Controls.Grids;


namespace Solletra.IncuCyte.Win.Mvvm.Views.Search {
    public partial class ViewSearchView : ViewSearchViewBase, IViewSearchService, ISnGridFindControlContentContext {
        /// <summary>
        /// Initializes bindings between view and viewmodel
        /// </summary>
        /// <param name="fluentApi">MvvmContext extension object</param>
        private void InitializeBindings(MVVMContextFluentAPI<ViewSearchViewModel> fluentApi) {
            //Set the binding to the grid
            fluentApi.SetBinding(_vesselGridControl, g => g.DataSource, vm => vm.SearchVessels);
            // Unlike the bindings, a trigger sets no control property; it calls the given handler
            // each time the viewmodel reports a change to that property.
            fluentApi.SetTrigger(vm => vm.IsLoading, OnIsLoadingChanged);
            fluentApi.SetTrigger(vm => vm.IsVesselSelected, OnIsVesselSelectedChanged);
            fluentApi.SetTrigger(vm => vm.IsJobSelected, OnIsJobSelectedChanged);
            fluentApi.SetTrigger(vm => vm.IsSubJobSelected, OnSubJobSelectedChanged);
            // The viewmodel property is BuildTypeSupportsThreeColors, while the handler is named
            // OnSupportsThreeColorChanged.
            fluentApi.SetTrigger(vm => vm.BuildTypeSupportsThreeColors, OnSupportsThreeColorChanged);

            //Associate the selected vessel properties with a layout
            fluentApi.SetBinding(_vesselIdTextEdit, t => t.Text, vm => vm.SelectedVesselProperties.ID);
            // Each of these bindings reads through SelectedVesselProperties, so the edits show the
            // fields of whichever object that property currently holds.
            fluentApi.SetBinding(_vesselNameTextEdit, t => t.Text, vm => vm.SelectedVesselProperties.Name);
            fluentApi.SetBinding(_vesselTypeTextEdit, t => t.Text, vm => vm.SelectedVesselProperties.VesselType);
            fluentApi.SetBinding(_scanTypeTextEdit, t => t.Text, vm => vm.SelectedVesselProperties.ScanType);
            fluentApi.SetBinding(_cellTypeTextEdit, t => t.Text, vm => vm.SelectedVesselProperties.CellType);
            fluentApi.SetBinding(_magnificationTextEdit, t => t.Text, vm => vm.SelectedVesselProperties.Magnification);
            fluentApi.SetBinding(_vesselNotesMemoEdit, m => m.Text, vm => vm.SelectedVesselProperties.Notes);
            // The notes item is governed by ShowVesselProperties rather than by a field of the
            // selected vessel; FromBoolean turns the flag into a LayoutVisibility value.
            fluentApi.SetBinding(_vesselNotesLayoutControlItem, l => l.Visibility, vm => vm.ShowVesselProperties, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_plateMapLayoutControlGroup, l => l.Visibility, vm => vm.SelectedVesselProperties.SupportsPlateMap, LayoutVisibilityConvertor.FromBoolean);
            // The yes item and the no item below bind the same PlateMapExists value, and the no
            // item negates it. With PlateMapExists false, the yes item is hidden and the no item
            // is shown, so exactly one of them is visible. Both sit inside the group that
            // SupportsPlateMap shows or hides.
            fluentApi.SetBinding(_yesPlateMapLayoutControlItem, l => l.Visibility, vm => vm.SelectedVesselProperties.PlateMapExists, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_noPlateMapLayoutControlItem, l => l.Visibility, vm => vm.SelectedVesselProperties.PlateMapExists, b => LayoutVisibilityConvertor.FromBoolean(!b));
            // Each channel check edit has two bindings on the same control: Checked tracks whether
            // the channel is on and Text shows its name.
            fluentApi.SetBinding(_phaseCheckEdit, c => c.Checked, vm => vm.SelectedVesselProperties.IsPhaseOn);
            fluentApi.SetBinding(_phaseCheckEdit, c => c.Text, vm => vm.SelectedVesselProperties.PhaseName);
            fluentApi.SetBinding(_color1CheckEdit, c => c.Checked, vm => vm.SelectedVesselProperties.IsColor1On);
            fluentApi.SetBinding(_color1CheckEdit, c => c.Text, vm => vm.SelectedVesselProperties.Color1Name);
            fluentApi.SetBinding(_color2CheckEdit, c => c.Checked, vm => vm.SelectedVesselProperties.IsColor2On);
            fluentApi.SetBinding(_color2CheckEdit, c => c.Text, vm => vm.SelectedVesselProperties.Color2Name);
            fluentApi.SetBinding(_color3CheckEdit, c => c.Checked, vm => vm.SelectedVesselProperties.IsColor3On);
            fluentApi.SetBinding(_color3CheckEdit, c => c.Text, vm => vm.SelectedVesselProperties.Color3Name);
            // These three color items are hidden whenever their channel is off, so a color check
            // edit only appears when it is checked. The phase check edit has no such visibility
            // binding.
            fluentApi.SetBinding(_color1LayoutControlItem, l => l.Visibility, vm => vm.SelectedVesselProperties.IsColor1On, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_color2LayoutControlItem, l => l.Visibility, vm => vm.SelectedVesselProperties.IsColor2On, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_color3LayoutControlItem, l => l.Visibility, vm => vm.SelectedVesselProperties.IsColor3On, LayoutVisibilityConvertor.FromBoolean);

            //Associate the job proerties with a layout
            fluentApi.SetBinding(_jobPropertiesLayoutControlGroup, l => l.Visibility, vm => vm.IsJobSelected, LayoutVisibilityConvertor.FromBoolean);
            // The job group and the job notes item both follow IsJobSelected, which also drives
            // the OnIsJobSelectedChanged trigger above.
            fluentApi.SetBinding(_jobNotesLayoutControlItem, l => l.Visibility, vm => vm.IsJobSelected, LayoutVisibilityConvertor.FromBoolean);
            // The job fields read through SelectedJobProperties, in the same way as the vessel
            // fields.
            fluentApi.SetBinding(_jobIdTextEdit, t => t.Text, vm => vm.SelectedJobProperties.ID);
            fluentApi.SetBinding(_jobTypeTextEdit, t => t.Text, vm => vm.SelectedJobProperties.JobType);
            fluentApi.SetBinding(_procDefNameTextEdit, t => t.Text, vm => vm.SelectedJobProperties.ProcDefName);
            fluentApi.SetBinding(_jobNotesMemoEdit, m => m.Text, vm => vm.SelectedJobProperties.Notes);

            // Bar items take a BarItemVisibility rather than a LayoutVisibility, so an inline
            // lambda converts the flag: true gives Always and false gives Never.
            fluentApi.SetBinding(_openDvVesselBarButtonItem, b => b.Visibility, vm => vm.IsVesselSelected,
                                                 b => b ? BarItemVisibility.Always : BarItemVisibility.Never);
            fluentApi.SetBinding(_openDvJobBarButtonItem, b => b.Visibility, vm => vm.IsJobSelected,
                                                 b => b ? BarItemVisibility.Always : BarItemVisibility.Never);
            // Four job actions share the IsJobSelected condition, so they appear and disappear
            // together.
            fluentApi.SetBinding(_viewJobMetricsBarButtonItem, b => b.Visibility, vm => vm.IsJobSelected,
                                                 b => b ? BarItemVisibility.Always : BarItemVisibility.Never);
            fluentApi.SetBinding(_viewJobDetailsBarButtonItem, b => b.Visibility, vm => vm.IsJobSelected,
                                                 b => b ? BarItemVisibility.Always : BarItemVisibility.Never);
            fluentApi.SetBinding(_exportAnalysisDefinitionBarButtonItem, b => b.Visibility, vm => vm.IsJobSelected,
                                                 b => b ? BarItemVisibility.Always : BarItemVisibility.Never);
            // Deletion is gated by its own AllowAnalysisDeletion flag instead of IsJobSelected, so
            // this button can stay hidden while the other job actions are shown.
            fluentApi.SetBinding(_deleteAnalysisJobBarButtonItem, b => b.Visibility, vm => vm.AllowAnalysisDeletion,
                                                 b => b ? BarItemVisibility.Always : BarItemVisibility.Never);
        }
    }
}
