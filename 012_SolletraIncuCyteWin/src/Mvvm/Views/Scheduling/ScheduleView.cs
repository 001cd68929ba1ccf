/*
 * Hosts the schedule screen and links it to ScheduleViewModel through the MVVM context created in
 * the designer part. The constructor styles the controls, hooks drawer and label events, and
 * registers one document manager per navigation frame under keys defined by the view model, so the
 * view model can choose whether content goes to the timeline strip or to the mode area. The view
 * also registers itself as IScheduleViewService, which lets the view model push selections into
 * the drawer. Selection changes made in the drawer flow back to the view model through the
 * drawer's SelectedContextChanged event. The _selectingVessel flag keeps a selection pushed from
 * the view model from being written straight back to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;
using Solletra.IncuCyte.Win.Controls.Main.Scheduling;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    /// <summary>
    /// View showing the vessel schedule, the instrument drawer and the scheduling timeline.
    /// </summary>
    [ViewType("Scheduling.Schedule")]
    public partial class ScheduleView : ScheduleViewBase, IScheduleViewService
    {
        /// <summary>
        /// True only while IScheduleViewService.SelectVessel is setting the drawer's selection, so
        /// the SelectedContextChanged handler skips writing that same vessel back into
        /// ViewModel.SelectedVessel.
        /// </summary>
        private bool _selectingVessel;

        /// <inheritdoc />
        public ScheduleView()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();
            ViewModel = _mvvmContext.GetViewModel<ScheduleViewModel>();
            // Each NavigationFrame gets its own document manager service, and
            // ScheduleViewModel.TimelineViewKey or ScheduleModeViewKey picks which one the view
            // model uses.
            var documentManagerService = DocumentManagerService.Create(_timelineFrame);
            var documentManagerService1 = DocumentManagerService.Create(_modeFrame);
            _mvvmContext.RegisterService(ScheduleViewModel.TimelineViewKey, documentManagerService);
            _mvvmContext.RegisterService(ScheduleViewModel.ScheduleModeViewKey, documentManagerService1);
            _mvvmContext.RegisterService(DispatcherService.Create());
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<ScheduleViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);

            // The session type and instrument edition are read from MainForm.Current once bindings
            // are in place, and the edition's front-tray restriction is handed to the drawer when
            // it loads.
            ViewModel.IsDemoMode = MainForm.Current.CurrentSession.SessionType.IsDemo;
            var restricted = MainForm.Current.CurrentSession.Apis().DeviceApi().GetIcEdition().RestrictedToFrontTray;
            _drawerControl.LoadContext(restricted);
        }

        /// <summary>
        /// The save and undo buttons take the timeline background colour because they sit inside
        /// _timelineLayoutControlGroup. The vessel action buttons take the off-light colour used by
        /// _actionsLayoutControlGroup, so each button blends with its group.
        /// </summary>
        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();
            _timelineLayoutControlGroup.AppearanceGroup.BackColor =IncuCyteWinConstants.Timeline.BackColor;
            _addVesselSimpleButton
                .ApplyIconButtonLookAndFeel()
                .Appearance.BackColor = SolletraWinConstants.BackColorOffLight;
            _editVesselSimpleButton
                .ApplyIconButtonLookAndFeel()
                .Appearance.BackColor = SolletraWinConstants.BackColorOffLight;
            _removeVesselSimpleButton
                .ApplyIconButtonLookAndFeel()
                .Appearance.BackColor = SolletraWinConstants.BackColorOffLight;
            _refreshSimpleButton
                .ApplyIconButtonLookAndFeel()
                .Appearance.BackColor = SolletraWinConstants.BackColorOffLight;
            _saveScheduleChangesSimpleButton
                .ApplyIconButtonLookAndFeel()
                .Appearance.BackColor = IncuCyteWinConstants.Timeline.BackColor;
            _undoScheduleChangesSimpleButton
                .ApplyIconButtonLookAndFeel()
                .Appearance.BackColor = IncuCyteWinConstants.Timeline.BackColor;
            _vesselRefreshLinePanelControl.Appearance.BackColor = SolletraWinConstants.BackColorGray;
            _verticalLinePanelControl.Appearance.BackColor = SolletraWinConstants.BackColorOffLight;
            _horizontalLinePanelControl.Appearance.BackColor = SolletraWinConstants.BackColorOffLight;
            _drawerLayoutControlGroup.AppearanceGroup.BackColor = Color.FromArgb(247, 247, 247);
            _frontSimpleLabelItem.AppearanceItemCaption.Font = SolletraWinConstants.StandardBoldFont;
            _frontSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment
                = HorzAlignment.Center;
            _actionsLayoutControlGroup.AppearanceGroup.BackColor = SolletraWinConstants.BackColorOffLight;
            _propertiesHeaderLayoutControlGroup.AppearanceGroup.BackColor = SolletraWinConstants.BackColorOffLight;
            // The bold 14-point caption font is set on the header group, which holds the vessel
            // name and current time labels.
            _propertiesHeaderLayoutControlGroup.AppearanceItemCaption.Font = new Font("Arial", 14F, FontStyle.Bold);
            // The designer caps this label at 520 wide, so long names end in an ellipsis, and
            // OnVesselNameChanged supplies the full name as a tooltip.
            _vesselNameSimpleLabelItem.AppearanceItemCaption.TextOptions.Trimming = Trimming.EllipsisCharacter;
            _currentTimeSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
        }

        /// <summary>
        /// These two values replace the designer's settings, which were true and false
        /// respectively.
        /// </summary>
        private void InitializeProperties()
        {
            _drawerControl.AllowEmptySelection = false;
            _drawerControl.EmptyTraySelectionOnly = true;
            SetTooltips();
        }

        private void SetTooltips()
        {
            _addVesselSimpleButton.SetSuperTip("Launch Add Vessel");
            _editVesselSimpleButton.SetSuperTip("Edit selected vessel");
            _removeVesselSimpleButton.SetSuperTip("Remove selected vessel");
            _saveScheduleChangesSimpleButton.SetSuperTip("Save schedule changes");
            _undoScheduleChangesSimpleButton.SetSuperTip("Cancel schedule changes");
            _refreshSimpleButton.SetSuperTip("Refresh schedule");
        }

        private void InitializeEventing()
        {
            _drawerControl.SelectedContextChanged += _drawerControl_SelectedContextChanged;
            _vesselNameSimpleLabelItem.TextChanged += OnVesselNameChanged;
        }

        /// <summary>
        /// Every binding reads from the view model into a control. IsVesselSelected is turned into
        /// a layout visibility, and CurrentTime is formatted with ToShortTimeString, which replaces
        /// the designer's placeholder text.
        /// </summary>
        private void InitializeBindings(MVVMContextFluentAPI<ScheduleViewModel> fluentApi)
        {
            fluentApi
                .SetBinding(
                    _drawerControl,
                    d => d.UpcomingScanManager,
                    vm => vm.RepeatingSchedule);
            fluentApi
                .SetBinding(
                    _drawerControl,
                    d => d.ActiveScheduleGroupId,
                    vm => vm.ActiveScheduleGroupId);
            fluentApi
                .SetBinding(
                    _vesselNameSimpleLabelItem,
                    l => l.Visibility,
                    vm => vm.IsVesselSelected,
                    LayoutVisibilityConvertor.FromBoolean);
            fluentApi
                .SetBinding(
                    _vesselNameSimpleLabelItem,
                    l => l.Text,
                    vm => vm.VesselName);
            fluentApi
                .SetBinding(
                    _currentTimeSimpleLabelItem,
                    l => l.Text,
                    vm => vm.CurrentTime,
                    t => t.ToShortTimeString());
            // The trigger runs OnSchedulingItemsChanged with the new list whenever the view
            // model's SchedulingItems property changes.
            fluentApi.SetTrigger(
                vm => vm.SchedulingItems,
                OnSchedulingItemsChanged);
        }

        private void OnEditionChanged(IcEdition edition)
        {
            var restricted = edition.RestrictedToFrontTray;
            _drawerControl.HandleEditionChanged(restricted);
        }

        private void BindCommands(MVVMContextFluentAPI<ScheduleViewModel> fluentApi)
        {
            fluentApi.BindCommand(_addVesselSimpleButton, vm => vm.AddVessel());
            fluentApi.BindCommand(_editVesselSimpleButton, vm => vm.EditVessel());
            fluentApi.BindCommand(_removeVesselSimpleButton, vm => vm.RemoveVessel());
            fluentApi.BindCommand(_saveScheduleChangesSimpleButton, vm => vm.SaveScheduleChanges());
            fluentApi.BindCommand(_undoScheduleChangesSimpleButton, vm => vm.UndoScheduleChanges());
            fluentApi.BindCommand(_refreshSimpleButton, vm => vm.RefreshSchedule());
        }

        /// <summary>
        /// The drawer receives the view model's list itself and is then refreshed so it repaints
        /// with the new items.
        /// </summary>
        private void OnSchedulingItemsChanged(BindingList<SchedulingItem> schedulingItems)
        {
            _drawerControl.SchedulingItems = schedulingItems;
            _drawerControl.Refresh();
        }

        /// <summary>
        /// Text that is empty or only whitespace clears the tooltip, so no blank tip appears. Any
        /// other text is copied into the tooltip, because the label itself may be cut short with an
        /// ellipsis.
        /// </summary>
        private void OnVesselNameChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_vesselNameSimpleLabelItem.Text))
            {
                _vesselNameSimpleLabelItem.OptionsToolTip.ToolTip = null;

                return;
            }

            _vesselNameSimpleLabelItem.OptionsToolTip.ToolTip = _vesselNameSimpleLabelItem.Text;
        }

        /// <summary>
        /// A selection that is not a ScheduleVessel, such as another kind of selection context,
        /// becomes null through the as cast, which leaves the view model with no selected vessel.
        /// </summary>
        private void _drawerControl_SelectedContextChanged(IScheduleSelectionContext selectedContext)
        {
            if (_selectingVessel)
            {
                return;
            }

            ViewModel.SelectedVessel.Vessel = selectedContext as ScheduleVessel;
        }

        /// <summary>
        /// The view model calls this to mirror its selection in the drawer. The flag makes the
        /// drawer event raised during SetSelectedVessel return early.
        /// </summary>
        void IScheduleViewService.SelectVessel(ScheduleVessel vessel)
        {
            _selectingVessel = true;
            _drawerControl.SetSelectedVessel(vessel);
            _selectingVessel = false;
        }

        /// <summary>
        /// The drawer is refreshed right after its selection is cleared so the highlight disappears
        /// at once.
        /// </summary>
        void IScheduleViewService.ClearSelection()
        {
            _drawerControl.ClearSelection();
            _drawerControl.Refresh();
        }

        /// <summary>
        /// The default selection is applied only when the view model has no vessel, so a vessel the
        /// user already chose is kept.
        /// </summary>
        void IScheduleViewService.SelectDefaultVessel()
        {
            if (ViewModel.SelectedVessel.Vessel == null)
            {
                _drawerControl.SetDefaultSelection(true);
            }
        }
    }
}
