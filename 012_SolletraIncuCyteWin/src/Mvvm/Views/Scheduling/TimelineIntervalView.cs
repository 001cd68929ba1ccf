/*
 * Lets the user set a repeating scan schedule: a start time, an interval picked from a list, and a
 * total number of hours. The constructor gets the view model from the MVVM context, binds each
 * editor's EditValue to StartTime, SelectedInterval and Duration, and wires the OK button to Save.
 * OnActivateView fills the interval list from the view model each time the view activates.
 */
#region Using Directives

using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Models.Domain.Schedules;
using DevExpress.Utils.MVVM.UI;
using Solletra.Win.Controls;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Controls;
using Solletra.Mvvm;
using Solletra.Mvvm.Services;
using DevExpress.Utils.MVVM;

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
  [ViewType("Scheduling.TimelineInterval")]
  public partial class TimelineIntervalView : TimelineIntervalViewBase, IWindowView
  {
    public TimelineIntervalView()
    {
      InitializeStyles();

      // ViewModel is stored here because OnActivateView later reads its TimelineIntervals.
      ViewModel = _mvvmContext.GetViewModel<TimelineIntervalViewModel>();

      _mvvmContext.RegisterService(this);

      MVVMContextFluentAPI<TimelineIntervalViewModel> fluentApi = _mvvmContext.OfType<TimelineIntervalViewModel>();

      InitializeBindings(fluentApi);

      BindCommands(fluentApi);
    }

    private void InitializeStyles()
    {
      _scanIntervalComboBoxEdit.ApplyStandardLookAndFeel();
      _totalHoursSpinEdit.ApplyStandardLookAndFeel();
      _okSimpleButton.ApplyStandardLookAndFeel(_okLayoutControlItem, true);
    }

    private void InitializeBindings(MVVMContextFluentAPI<TimelineIntervalViewModel> fluentApi)
    {
      fluentApi.SetBinding(_startAtTimeEdit, c => c.EditValue, vm => vm.StartTime);
      fluentApi.SetBinding(_scanIntervalComboBoxEdit, c => c.EditValue, vm => vm.SelectedInterval);
      // The designer limits this spin edit to whole numbers from 1 to 24, so Duration gets values
      // only in that range.
      fluentApi.SetBinding(_totalHoursSpinEdit, s => s.EditValue, vm => vm.Duration);
    }

    private void BindCommands(MVVMContextFluentAPI<TimelineIntervalViewModel> fluentApi)
    {
      fluentApi.BindCommand(_okSimpleButton, vm => vm.Save());
    }
  
    protected override void OnActivateView()
    {
      // Clearing first stops repeated activations from adding the intervals again.
      _scanIntervalComboBoxEdit.Properties.Items.Clear();
      {
        _scanIntervalComboBoxEdit.Properties.Items.AddRange(ViewModel.TimelineIntervals.ToList());
      }
    }

    /// <summary>
    /// Size.Empty sets no minimum size, and the flags below turn off resizing, minimize, maximize
    /// and the taskbar entry.
    /// </summary>
    Size IWindowView.MinimumViewSize => Size.Empty;

    bool IWindowView.AllowResizing => false;

    bool IWindowView.AllowMinimize => false;

    bool IWindowView.AllowMaximize => false;

    bool IWindowView.ShowInTaskbar => false;
  }
}
