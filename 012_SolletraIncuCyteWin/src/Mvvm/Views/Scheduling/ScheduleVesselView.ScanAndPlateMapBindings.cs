/*
 * Wires the scheduling view's scan-settings and plate-map controls to properties of
 * ScheduleVesselViewModel through the DevExpress MVVM fluent API, so the controls follow the view
 * model instead of being filled by hand. Most bindings copy a view-model value into a control's
 * Text, EditValue or Checked property. Boolean flags are turned into layout visibility with
 * LayoutVisibilityConvertor.FromBoolean. Triggers call view handlers when selected view-model
 * properties change. Both methods work only on the fluent API they are given, so they must run
 * after that API exists.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    public partial class ScheduleVesselView : ScheduleVesselViewBase, IScheduleVesselService
    {
        #region Construction
        /// <summary>
        /// Binds the scan summary: vessel and scan type, the phase channel, three color channels
        /// built the same way, and the objective, wide mode, duration and schedule fields.
        /// </summary>
        private void InitializeScanPropertiesBindings(MVVMContextFluentAPI<ScheduleVesselViewModel> fluentApi)
        {
            fluentApi.SetBinding(_vesselTypeTextEdit, l => l.Text, vm => vm.VesselType);
            fluentApi.SetBinding(_scanTypeTextEdit, l => l.Text, vm => vm.ScanTypeDisplayText);
            fluentApi.SetBinding(_phaseOnCheckEdit, c => c.Checked, vm => vm.IsPhaseOn);
            // The same check edit is bound twice, so one control shows both the phase on/off state
            // and the phase channel's name.
            fluentApi.SetBinding(_phaseOnCheckEdit, c => c.Text, vm => vm.PhaseName);

            // Each color channel has two levels of visibility. The whole group hides when the
            // instrument is not configured for that color. Inside a visible group, the
            // acquisition-time and stare-time rows are shown or hidden on their own.
            fluentApi.SetBinding(_color1LayoutControlGroup, l => l.Visibility, vm => vm.ConfiguredForColor1, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_color1OnCheckEdit, c => c.Text, vm => vm.Color1Name);
            fluentApi.SetBinding(_color1OnCheckEdit, c => c.Checked, vm => vm.IsColor1On);
            fluentApi.SetBinding(_color1AcqTimeTextEdit, l => l.Text, vm => vm.Color1AcqTime);
            fluentApi.SetBinding(_color1AcqTimeLayoutControlItem, l => l.Visibility, vm => vm.Color1AcqTimeVisible, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_color1StareTimeTextEdit, l => l.Text, vm => vm.Color1StareTime);
            fluentApi.SetBinding(_color1StareTimeLayoutControlItem, l => l.Visibility, vm => vm.Color1StareTimeVisible, LayoutVisibilityConvertor.FromBoolean);

            fluentApi.SetBinding(_color2LayoutControlGroup, l => l.Visibility, vm => vm.ConfiguredForColor2, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_color2OnCheckEdit, c => c.Text, vm => vm.Color2Name);
            fluentApi.SetBinding(_color2OnCheckEdit, c => c.Checked, vm => vm.IsColor2On);
            fluentApi.SetBinding(_color2AcqTimeTextEdit, l => l.Text, vm => vm.Color2AcqTime);
            fluentApi.SetBinding(_color2AcqTimeLayoutControlItem, l => l.Visibility, vm => vm.Color2AcqTimeVisible, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_color2StareTimeTextEdit, l => l.Text, vm => vm.Color2StareTime);
            fluentApi.SetBinding(_color2StareTimeLayoutControlItem, l => l.Visibility, vm => vm.Color2StareTimeVisible, LayoutVisibilityConvertor.FromBoolean);

            fluentApi.SetBinding(_color3LayoutControlGroup, l => l.Visibility, vm => vm.ConfiguredForColor3, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_color3OnCheckEdit, c => c.Text, vm => vm.Color3Name);
            fluentApi.SetBinding(_color3OnCheckEdit, c => c.Checked, vm => vm.IsColor3On);
            fluentApi.SetBinding(_color3AcqTimeTextEdit, l => l.Text, vm => vm.Color3AcqTime);
            fluentApi.SetBinding(_color3AcqTimeLayoutControlItem, l => l.Visibility, vm => vm.Color3AcqTimeVisible, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_color3StareTimeTextEdit, l => l.Text, vm => vm.Color3StareTime);
            fluentApi.SetBinding(_color3StareTimeLayoutControlItem, l => l.Visibility, vm => vm.Color3StareTimeVisible, LayoutVisibilityConvertor.FromBoolean);

            fluentApi.SetBinding(_objectiveLayoutControlItem, l => l.Visibility, vm => vm.ShowObjective, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_objectiveTextEdit, l => l.Text, vm => vm.SelectedObjective);
            fluentApi.SetBinding(_wideModeCheckEdit, c => c.Checked, vm => vm.UseWideMode);
            fluentApi.SetBinding(_wideModeLayoutControlItem, l => l.Visibility, vm => vm.IsWideModeAvailable, LayoutVisibilityConvertor.FromBoolean);
            // The value is formatted before it is shown. For example, a ScanDuration of 42 appears
            // as "42 min (estimated)".
            fluentApi.SetBinding(_scanDurationTextEdit, l => l.EditValue, vm => vm.ScanDuration, minutes => String.Format("{0} min (estimated)", minutes));
            fluentApi.SetBinding(_scanScheduleTextEdit, l => l.EditValue, vm => vm.ScanSchedule);
            fluentApi.SetBinding(_scanScheduleLayoutControlItem, l => l.Visibility, vm => vm.ScanScheduleVisible, LayoutVisibilityConvertor.FromBoolean);
            // A null ExperimentDuration is shown as an empty string rather than being passed to
            // the text edit as null.
            fluentApi.SetBinding(_experimentDurationTextEdit, l => l.Text, vm => vm.ExperimentDuration, count => count ?? "");

            // These view-model properties are not bound to any control. Changes to them are passed
            // to the view's handlers, which decide how to respond.
            fluentApi.SetTrigger(vm => vm.DailyScanCount, OnDailyScanCountChanged);
            fluentApi.SetTrigger(vm => vm.ExperimentDuration, OnExperimentDurationChanged);
        }

        private void InitializePlateMapBindings(MVVMContextFluentAPI<ScheduleVesselViewModel> fluentApi)
        {
            // Shows or hides the plate-map accordion element according to SupportsPlateMap.
            fluentApi.SetBinding(_plateMapGroupAccordionControlElement, f => f.Visible, vm => vm.SupportsPlateMap);
            // The trigger fires on the same property as the binding above. This lets
            // OnSupportsPlateMapChanged respond when plate-map support changes, in addition to the
            // visibility the binding already handles.
            fluentApi.SetTrigger(vm => vm.SupportsPlateMap, OnSupportsPlateMapChanged);
        }
        #endregion Construction
    }
}
