/*
 * Connects the vessel-information panel's editors, check boxes and layout rows to a
 * VesselInformationViewModel through the DevExpress MVVM fluent API. InitializeBindings binds each
 * control property to a view-model property, and turns boolean flags into layout visibility so
 * whole rows appear or disappear. It then registers triggers so that changes to the name, the
 * plate map, the analysis job sources and the current user call handler methods on this view. The
 * view model's OnPlateMapValuesChanged callback is pointed at the same plate map handler, so the
 * plate map display is refreshed from two routes.
 */
using System;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;

namespace Solletra.IncuCyte.Win.Mvvm.Views.DeepView
{

    public partial class VesselInformationView : VesselInformationViewBase, Solletra.Mvvm.Services.IWindowView
    {

        /// <summary>
        /// Takes the fluent API typed to VesselInformationViewModel and wires every binding and
        /// trigger for this view. It reads this.ViewModel directly further down, so the view model
        /// must already be attached when this runs.
        /// </summary>
        private void InitializeBindings(DevExpress.Utils.MVVM.MVVMContextFluentAPI<Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView.VesselInformationViewModel> fluentApi)
        {
            // EditValue is typed object while VesselType is a string, hence the
            // three-type-argument overload. Both converter arguments are null, so the call passes
            // no custom conversion in either direction.
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, string>(_vesselTypeTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.VesselType), null, null);
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, string>(_scanTypeTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.ScanType), null, null);
            // The phase check box has two bindings: its checked state follows PhaseCollected here,
            // and its caption follows PhaseName on the next line. Unlike the colour channels, the
            // phase row has no visibility binding in this method.
            fluentApi.SetBinding<SnCheckEdit, bool>(_phaseCheckEdit, (System.Linq.Expressions.Expression<Func<SnCheckEdit, bool>>)(f => f.Checked), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.PhaseCollected));
            fluentApi.SetBinding<SnCheckEdit, string>(_phaseCheckEdit, (System.Linq.Expressions.Expression<Func<SnCheckEdit, string>>)(f => f.Text), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.PhaseName));
            // LayoutVisibilityConvertor.FromBoolean maps the view model's bool to a
            // LayoutVisibility, so Color1Collected being false hides the whole colour 1 row. The
            // last argument is null, so no converter is given for the reverse direction.
            fluentApi.SetBinding<DevExpress.XtraLayout.LayoutControlItem, DevExpress.XtraLayout.Utils.LayoutVisibility, bool>(_color1LayoutControlItem, (System.Linq.Expressions.Expression<Func<DevExpress.XtraLayout.LayoutControlItem, DevExpress.XtraLayout.Utils.LayoutVisibility>>)(f => f.Visibility), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.Color1Collected), new Func<bool, DevExpress.XtraLayout.Utils.LayoutVisibility>((DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean)), null);
            // The colour 1 acquisition-time row follows its own flag, Color1AcqTimeVisible, not
            // Color1Collected, so it can be hidden while the channel row stays visible.
            fluentApi.SetBinding<LayoutControlItem, LayoutVisibility, bool>(_color1AcquisitionTimeLayoutControlItem, (System.Linq.Expressions.Expression<Func<LayoutControlItem, LayoutVisibility>>)(f => f.Visibility), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.Color1AcqTimeVisible), new Func<bool, LayoutVisibility>((LayoutVisibilityConvertor.FromBoolean)), null);
            // The stare-time row also has its own flag; colours 2 and 3 get no stare-time binding
            // in this method.
            fluentApi.SetBinding<LayoutControlItem, LayoutVisibility, bool>(_color1StareTimeLayoutControlItem, (System.Linq.Expressions.Expression<Func<LayoutControlItem, LayoutVisibility>>)(f => f.Visibility), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.Color1StareTimeVisible), new Func<bool, LayoutVisibility>((LayoutVisibilityConvertor.FromBoolean)), null);
            // Color1Collected drives both the row's visibility above and this check box's checked
            // state.
            fluentApi.SetBinding<SnCheckEdit, bool>(_color1CheckEdit, (System.Linq.Expressions.Expression<Func<SnCheckEdit, bool>>)(f => f.Checked), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.Color1Collected));
            fluentApi.SetBinding<SnCheckEdit, string>(_color1CheckEdit, (System.Linq.Expressions.Expression<Func<SnCheckEdit, string>>)(f => f.Text), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.Color1Name));
            // Acquisition time is a decimal in the view model but reaches the editor through its
            // object-typed EditValue, with no converter supplied.
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, decimal>(_color1AcquisitionTimeTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, decimal>>)(vm => vm.Color1AcquisitionTime), null, null);
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, decimal>(_color1StareTimeTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, decimal>>)(vm => vm.Color1StareTime), null, null);
            // Colour 2 follows the same pattern as colour 1: row visibility, check state, caption
            // and acquisition time.
            fluentApi.SetBinding<LayoutControlItem, LayoutVisibility, bool>(_color2LayoutControlItem, (System.Linq.Expressions.Expression<Func<LayoutControlItem, LayoutVisibility>>)(f => f.Visibility), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.Color2Collected), new Func<bool, LayoutVisibility>((LayoutVisibilityConvertor.FromBoolean)), null);
            // Here the acquisition-time row's visibility is driven by Color2Collected itself, so
            // it is shown exactly when the colour 2 row is shown.
            fluentApi.SetBinding<LayoutControlItem, LayoutVisibility, bool>(_color2AcquisitionTimeLayoutControlItem, (System.Linq.Expressions.Expression<Func<LayoutControlItem, LayoutVisibility>>)(f => f.Visibility), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.Color2Collected), new Func<bool, LayoutVisibility>((LayoutVisibilityConvertor.FromBoolean)), null);
            fluentApi.SetBinding<SnCheckEdit, bool>(_color2CheckEdit, (System.Linq.Expressions.Expression<Func<SnCheckEdit, bool>>)(f => f.Checked), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.Color2Collected));
            fluentApi.SetBinding<SnCheckEdit, string>(_color2CheckEdit, (System.Linq.Expressions.Expression<Func<SnCheckEdit, string>>)(f => f.Text), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.Color2Name));
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, decimal>(_color2AcquisitionTimeTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, decimal>>)(vm => vm.Color2AcquisitionTime), null, null);
            // Colour 3 repeats the colour 2 pattern, including an acquisition-time row tied to
            // Color3Collected.
            fluentApi.SetBinding<LayoutControlItem, LayoutVisibility, bool>(_color3LayoutControlItem, (System.Linq.Expressions.Expression<Func<LayoutControlItem, LayoutVisibility>>)(f => f.Visibility), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.Color3Collected), new Func<bool, LayoutVisibility>((LayoutVisibilityConvertor.FromBoolean)), null);
            fluentApi.SetBinding<LayoutControlItem, LayoutVisibility, bool>(_color3AcquisitionTimeLayoutControlItem, (System.Linq.Expressions.Expression<Func<LayoutControlItem, LayoutVisibility>>)(f => f.Visibility), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.Color3Collected), new Func<bool, LayoutVisibility>((LayoutVisibilityConvertor.FromBoolean)), null);
            fluentApi.SetBinding<SnCheckEdit, bool>(_color3CheckEdit, (System.Linq.Expressions.Expression<Func<SnCheckEdit, bool>>)(f => f.Checked), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.Color3Collected));
            fluentApi.SetBinding<SnCheckEdit, string>(_color3CheckEdit, (System.Linq.Expressions.Expression<Func<SnCheckEdit, string>>)(f => f.Text), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.Color3Name));
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, decimal>(_color3AcquisitionTimeTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, decimal>>)(vm => vm.Color3AcquisitionTime), null, null);
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, string>(_objectiveTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.Objective), null, null);
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, string>(_filterModuleTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.FilterModule), null, null);
            // The wide-mode row is shown only when WideModeAvailable is true; the check box inside
            // it is bound separately to WideMode on the next line.
            fluentApi.SetBinding<LayoutControlItem, LayoutVisibility, bool>(_wideModeLayoutControlItem, (System.Linq.Expressions.Expression<Func<LayoutControlItem, LayoutVisibility>>)(f => f.Visibility), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.WideModeAvailable), new Func<bool, LayoutVisibility>((LayoutVisibilityConvertor.FromBoolean)), null);
            fluentApi.SetBinding<SnCheckEdit, bool>(_wideModeCheckEdit, (System.Linq.Expressions.Expression<Func<SnCheckEdit, bool>>)(f => f.Checked), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.WideMode));
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, string>(_wellAreaTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.WellArea), null, null);
            // The well-area row's label text comes from WellAreaLabel, so the caption can change
            // along with the value bound on the line above.
            fluentApi.SetBinding<LayoutControlItem, string>(_wellAreaLayoutControlItem, (System.Linq.Expressions.Expression<Func<LayoutControlItem, string>>)(f => f.Text), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.WellAreaLabel));
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, string>(_locationTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.Location), null, null);
            // This binds an accordion element's Visible property rather than a layout item's
            // visibility, so the plate map group is shown or hidden according to SupportsPlateMap
            // without a visibility converter.
            fluentApi.SetBinding<DevExpress.XtraBars.Navigation.AccordionControlElement, bool>(_plateMapGroupAccordionControlElement, (System.Linq.Expressions.Expression<Func<DevExpress.XtraBars.Navigation.AccordionControlElement, bool>>)(f => f.Visible), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, bool>>)(vm => vm.SupportsPlateMap));
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, string>(_nameTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.Name), null, null);
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, string>(_vesselIdTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.VesselId), null, null);
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, string>(_ownerTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.Owner), null, null);
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, string>(_cellTypeTextEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.TextEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.CellType), null, null);
            // The spin editor's EditValue is bound to Passage, which is a string in the view
            // model, with null converters in both directions.
            fluentApi.SetBinding<DevExpress.XtraEditors.SpinEdit, object, string>(_passageSpinEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.SpinEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.Passage), null, null);
            // Notes go to a multi-line memo editor through the same object-to-string binding shape
            // used by the text editors.
            fluentApi.SetBinding<DevExpress.XtraEditors.MemoEdit, object, string>(_notesMemoEdit, (System.Linq.Expressions.Expression<Func<DevExpress.XtraEditors.MemoEdit, object>>)(f => f.EditValue), (System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.Notes), null, null);
            // Each time Name changes in the view model, Name_Changed on this view is called with
            // the new value.
            fluentApi.SetTrigger<string>((System.Linq.Expressions.Expression<Func<VesselInformationViewModel, string>>)(vm => vm.Name), new System.Action<string>(Name_Changed));
            // Assigning a new PlateMap to the view model calls PlateMap_Changed with that map.
            fluentApi.SetTrigger<PlateMap>((System.Linq.Expressions.Expression<Func<VesselInformationViewModel, PlateMap>>)(vm => vm.PlateMap), new System.Action<PlateMap>(PlateMap_Changed));
            // This is a plain assignment, so it replaces any delegate previously stored in
            // OnPlateMapValuesChanged. It gives the view model a second way to reach
            // PlateMap_Changed, so a refresh can be requested by calling the delegate as well as
            // by assigning PlateMap.
            this.ViewModel.OnPlateMapValuesChanged = new Action<PlateMap>(pm =>
            {
                // Calls the same handler the PlateMap trigger uses, so both routes refresh the
                // display in the same way.
                this.PlateMap_Changed(pm);
            });
            // SearchJobInfo, AnalysisJobDetailApi and AnalysisJobGridApi each have their own
            // trigger that ignores the new value and calls LoadAnalysisInfo. Setting all three one
            // after another can therefore call it up to three times.
            fluentApi.SetTrigger<Solletra.IncuCyte.Models.Domain.Jobs.SearchJob>((System.Linq.Expressions.Expression<Func<VesselInformationViewModel, Solletra.IncuCyte.Models.Domain.Jobs.SearchJob>>)(vm => vm.SearchJobInfo), f => { LoadAnalysisInfo(); });
            // A change to the job-details API source reloads the analysis information the same way
            // as a change to the search job.
            fluentApi.SetTrigger<Solletra.IncuCyte.Apis.IAlysJobDetailsApi>((System.Linq.Expressions.Expression<Func<VesselInformationViewModel, Solletra.IncuCyte.Apis.IAlysJobDetailsApi>>)(vm => vm.AnalysisJobDetailApi), f => { LoadAnalysisInfo(); });
            // A change to the job-grid API source does the same, so LoadAnalysisInfo runs again
            // with whatever combination of the three values is current at that moment.
            fluentApi.SetTrigger<Solletra.IncuCyte.Apis.IAlysJobGridApi>((System.Linq.Expressions.Expression<Func<VesselInformationViewModel, Solletra.IncuCyte.Apis.IAlysJobGridApi>>)(vm => vm.AnalysisJobGridApi), f => { LoadAnalysisInfo(); });
            // The method group OnCurrentUserChanged is passed straight to the trigger, so it
            // receives the new User value whenever CurrentUser changes.
            fluentApi.SetTrigger<Solletra.IncuCyte.Models.Domain.Users.User>((System.Linq.Expressions.Expression<Func<VesselInformationViewModel, Solletra.IncuCyte.Models.Domain.Users.User>>)(vm => vm.CurrentUser), this.OnCurrentUserChanged);
        }

    }

}
