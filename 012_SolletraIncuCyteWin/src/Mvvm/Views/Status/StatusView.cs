using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Client.Models.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.Win;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
	[ViewType("Status.Status")]
	public partial class StatusView : StatusViewBase
	{
		#region Properties

		private static readonly double StatusModeLayoutControlGroupHeight = 20.0;

		#endregion

		#region Constructors

		public StatusView()
		{
			InitializeStyles();

			ViewModel = _mvvmContext.GetViewModel<StatusViewModel>();

			_mvvmContext.RegisterService(this);

			// The view model shows mode pages through the service registered under
			// StatusModeViewKey, so they appear in the frame below the tab buttons.
			DocumentManagerService documentManagerService = DocumentManagerService.Create(_modeFrame);
			_mvvmContext.RegisterService(StatusViewModel.StatusModeViewKey, documentManagerService);

			MVVMContextFluentAPI<StatusViewModel> fluentApi = _mvvmContext.OfType<StatusViewModel>();

			InitializeBindings(fluentApi);
			BindCommands(fluentApi);
		}

		#endregion

		#region Initialization

		private void InitializeStyles()
		{
			_layoutControl.ApplyStandardLookAndFeel();

			// This view is nested in a layout control so we need to ensure the look and feel for it matches the nested layout
			Color layoutControlBackColor = Color.FromArgb(60, 66, 69);
			_layoutControl.BackColor = layoutControlBackColor;
			_layoutControl.Root.AppearanceGroup.BackColor = layoutControlBackColor;

		    _currentStatusSimpleButton.ApplyTabHeaderLookAndFeel();
		    _logsSimpleButton.ApplyTabHeaderLookAndFeel();
		    _scanHistorySimpleButton.ApplyTabHeaderLookAndFeel();

			_statusModeLayoutControlGroup.AppearanceGroup.BackColor = SolletraWinConstants.MainNavigationColor;
		}

		private void InitializeBindings(MVVMContextFluentAPI<StatusViewModel> fluentApi)
		{
			// Only Logs and Scan History tabs can be hidden; Current has no visibility binding and
			// shows whenever the tab strip does.
			fluentApi.SetBinding(_logsLayoutControlItem, l => l.Visibility,
				vm => vm.AreLogsAvailable, visible => visible.FromBoolean());

			fluentApi.SetBinding(_scanHistoryLayoutControlItem, l => l.Visibility,
				vm => vm.IsScanHistoryAvailable, visible => visible.FromBoolean());

			// Each button is selected for exactly one StatusMode, so a new mode needs its own
			// button and binding.
			fluentApi.SetBinding(_currentStatusSimpleButton, b => b.Selected,
				vm => vm.Mode, m => m == StatusMode.CurrentStatus);

			fluentApi.SetBinding(_logsSimpleButton, b => b.Selected,
				vm => vm.Mode, m => m == StatusMode.Logs);

			fluentApi.SetBinding(_scanHistorySimpleButton, b => b.Selected,
				vm => vm.Mode, m => m == StatusMode.ScanHistory);

			fluentApi.SetBinding(_statusModeLayoutControlGroup, g => g.Visibility,
				vm => vm.IsNonArchiveConnection, v => v.FromBoolean());

			// Hiding the group alone leaves row 0 at its size, so the row is resized whenever the
			// connection type changes.
			fluentApi.SetTrigger(vm => vm.IsNonArchiveConnection,
				arg =>
				{
					UpdateControlSizeBasedOnVisibility(arg);
				});
		}

		// Row 0 of the root table layout holds the mode selection buttons and row 1 the detailed view
		// that changes based on the selected mode. When viewing an archive connection the buttons are hidden,
		// so the first row is shrunk to an absolute height of 1 so that the detailed view can take up the rest.
		// Otherwise the first row is auto sized again with the status mode group height.
		private void UpdateControlSizeBasedOnVisibility(bool nonArchiveStatus)
		{
			_rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].SizeType = nonArchiveStatus
					? SizeType.AutoSize
					: SizeType.Absolute;

			_rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height = nonArchiveStatus 
				? StatusModeLayoutControlGroupHeight
				: 1;
		}

		private void BindCommands(MVVMContextFluentAPI<StatusViewModel> fluentApi)
		{
			// Clicks only invoke commands; the Selected state follows Mode through the bindings
			// above.
			fluentApi.BindCommand(_currentStatusSimpleButton, vm => vm.ViewCurrentStatus());
			fluentApi.BindCommand(_logsSimpleButton, vm => vm.ViewLogs());
			fluentApi.BindCommand(_scanHistorySimpleButton, vm => vm.ViewScanHistory());
		}

		#endregion

		#region Overrides

		protected override void OnActivateView()
		{
			base.OnActivateView();

			// Re-applies row sizing from the current value on every activation, not only when the
			// trigger fires.
			UpdateControlSizeBasedOnVisibility(ViewModel.IsNonArchiveConnection);
		}

		#endregion
	}
}
