/*
 * Builds a WinForms view, using DevExpress layout, where the user picks how scans join a schedule
 * and how long scanning lasts. The schedule choice is new schedule at an interval, an existing
 * schedule, an advanced schedule or no scans. The duration choice is indefinite, a scan count, a
 * time span after the first scan or a fixed end date. The constructor styles the controls and sets
 * editor limits. It then takes the view model from the MVVM context and registers the view as a
 * service on it. Next it binds radio buttons, editors and layout visibility to view-model
 * properties, and it ends by removing the scan-count rows from the duration table.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.Menu;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popups;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;
using Solletra.Win.Controls;

using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    /// <summary>
    /// The ViewType string is the key DevExpress MVVM view services use to find this view.
    /// </summary>
    [ViewType("Scheduling.VesselScheduleAndDuration")]
    public class VesselScheduleAndDurationView : VesselScheduleAndDurationViewBase, IVesselScheduleAndDurationService
    {
        #region Fields

        /// <summary>
        /// Owns _mvvmContext, so Dispose releases the context through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Supplies the view model and the fluent binding API that every binding and trigger below
        /// goes through.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraEditors.PanelControl _dividerPanelControl;
        private DevExpress.XtraLayout.LayoutControlItem _dividerLayoutControlItem;
        private DevExpress.XtraLayout.SimpleLabelItem _hintSimpleLabelItem;
        private DevExpress.XtraLayout.SimpleLabelItem _addScansSimpleLabelItem;
        private Solletra.Win.Controls.SnComboBoxEdit _scanEveryCombobox;
        private Solletra.Win.Controls.SnComboBoxEdit _scanGroupsCombobox;
        private DevExpress.XtraLayout.LayoutControlItem _scanEveryLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _scanGroupsLayoutControlItem;
        private DevExpress.XtraEditors.DateEdit _absoluteScanEndTimeDateEdit;
        private DevExpress.XtraEditors.SpinEdit _numberOfScansSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem _absoluteEndTimeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _numberOfScansLayoutControlItem;
        private Solletra.Win.Controls.SnRadioButton _noScansRadioButton;
        private Solletra.Win.Controls.SnRadioButton _addToExistingRadioButton;
        private Solletra.Win.Controls.SnRadioButton _createNewRadioButton;
        private DevExpress.XtraLayout.LayoutControlItem _createNewLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _addToExistingLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _noScansLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup _createNewLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup _addScansLayoutControlGroup;
        private Solletra.Win.Controls.SnRadioButton _stopAfterDateRadioButton;
        private Solletra.Win.Controls.SnRadioButton _stopAfterScansRadioButton;
        private Solletra.Win.Controls.SnRadioButton _scanIndefinitelyRadioButton;
        private DevExpress.XtraLayout.SimpleLabelItem _durationSimpleLabelItem;
        private DevExpress.XtraLayout.LayoutControlGroup _durationLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _scanIndefinitelyLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _stopAfterDateLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _stopAfterScansLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup _numberOfScansLayoutControlGroup;
        private DevExpress.XtraEditors.TimeSpanEdit _relativeTimeSpanEdit;
        private Solletra.Win.Controls.SnRadioButton _stopAfterRelativeRadioButton;
        private DevExpress.XtraEditors.LabelControl _afterFirstScanLabelControl;
        private DevExpress.XtraEditors.LabelControl _scansLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem _scansLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _stopAfterRelativeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup _stopAfterRelativeLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _afterFirstScanLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _relativeLayoutControlItem;
        private Solletra.Win.Controls.SnRadioButton _advancedScheduleRadioButton;
        private DevExpress.XtraLayout.LayoutControlItem _advancedScheduleLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        #endregion

        #region Setup

        /// <summary>
        /// The controls must already exist when this body runs, because every step here reads the
        /// designer fields.
        /// </summary>
        public VesselScheduleAndDurationView()
        {
            InitializeStyles();

            InitializeProperties();

            SetTooltips();

            InitializeEventing();

            // ViewModel must be assigned before InitializeBindings, because the radio
            // back-converters read ViewModel.AddType and ViewModel.DurationModeCode.
            ViewModel = _mvvmContext.GetViewModel<VesselScheduleAndDurationViewModel>();

            // Lets the view model reach this view through IVesselScheduleAndDurationService.
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<VesselScheduleAndDurationViewModel>();

            InitializeBindings(fluentApi);

            BindCommands(fluentApi);

            // Runs last, once the bindings exist, and changes only the layout of the duration
            // table.
            HideNumberOfScansOption();
        }

        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();

            _advancedScheduleRadioButton.ApplyStandardLookAndFeel();

            _createNewRadioButton.ApplyStandardLookAndFeel();

            _addToExistingRadioButton.ApplyStandardLookAndFeel();

            _noScansRadioButton.ApplyStandardLookAndFeel();

            _scanEveryCombobox.ApplyStandardLookAndFeel();
            _scanGroupsCombobox.ApplyStandardLookAndFeel();

            _scanIndefinitelyRadioButton.ApplyStandardLookAndFeel();

            _stopAfterScansRadioButton.ApplyStandardLookAndFeel();

            _stopAfterRelativeRadioButton.ApplyStandardLookAndFeel();

            _stopAfterDateRadioButton.ApplyStandardLookAndFeel();

            _numberOfScansSpinEdit.ApplyStandardLookAndFeel();

            _scansLabelControl.ApplyTextLookAndFeel();

            _relativeTimeSpanEdit.ApplyStandardLookAndFeel();

            _afterFirstScanLabelControl.ApplyTextLookAndFeel();

            _absoluteScanEndTimeDateEdit.ApplyStandardLookAndFeel();
        }

        /// <summary>
        /// Editor limits start here, and triggers in InitializeBindings change some of them later.
        /// </summary>
        private void InitializeProperties()
        {
            // The scan count starts at 1 to 5000, and the NumberOfScansCompleted trigger raises
            // the minimum later.
            _numberOfScansSpinEdit.Properties.MinValue = 1;
            _numberOfScansSpinEdit.Properties.Increment = 1;
            _numberOfScansSpinEdit.Properties.MaxValue = 5000;

            _relativeTimeSpanEdit.Properties.MaxDays = 200;

            // The earliest end time is computed once, when the view is built. If the view opens at
            // 10:00, the range runs from 11:00 today to 11:00 on the same date next year.
            _absoluteScanEndTimeDateEdit.Properties.MinValue = DateTime.Now.AddHours(1);

            _absoluteScanEndTimeDateEdit.Properties.MaxValue = _absoluteScanEndTimeDateEdit.Properties.MinValue.AddYears(1);
        }

        private void SetTooltips()
        {
        }

        /// <summary>
        /// Both time editors share one popup handler, so their touch popups get the same styling.
        /// </summary>
        private void InitializeEventing()
        {
            _relativeTimeSpanEdit.Popup += TimeBasedControl_Popup;
            _absoluteScanEndTimeDateEdit.Popup += TimeBasedControl_Popup;
        }

        #endregion

        #region Private Event Handlers

        /// <summary>
        /// Acts only when the popup window is a TouchPopupForm and leaves other popups unchanged.
        /// Setting CancelButton makes the Escape key close the popup through the Close button.
        /// </summary>
        private void TimeBasedControl_Popup(object sender, EventArgs e)
        {
            if (((sender as IPopupControl)?.PopupWindow) is TouchPopupForm form)
            {
                form.OkButton.ApplyStandardLookAndFeel();
                form.CloseButton.ApplyStandardLookAndFeel();
                form.CancelButton = form.CloseButton;
            }
        }

        #endregion

        #region Binding Methods

        /// <summary>
        /// Bindings are two-way unless only a forward converter is given. Triggers run a callback
        /// each time the watched view-model property changes.
        /// </summary>
        private void InitializeBindings(MVVMContextFluentAPI<VesselScheduleAndDurationViewModel> fluentApi)
        {
            // The back-converter writes its own enum value when the button is checked. When the
            // button is unchecked it writes back the current AddType. Choosing "add to existing"
            // therefore unchecks "create new" without overwriting the value the newly checked
            // button sets.
            fluentApi.SetBinding(_createNewRadioButton, r => r.Checked, vm => vm.AddType,
                t => t == VesselScheduleAndDurationViewModel.ScanGroupAddType.CreateNewContinue, b => b ? VesselScheduleAndDurationViewModel.ScanGroupAddType.CreateNewContinue : ViewModel.AddType);

            fluentApi.SetBinding(_addToExistingRadioButton, r => r.Checked, vm => vm.AddType,
                t => t == VesselScheduleAndDurationViewModel.ScanGroupAddType.AddToExistingContinue, b => b ? VesselScheduleAndDurationViewModel.ScanGroupAddType.AddToExistingContinue : ViewModel.AddType);

            fluentApi.SetBinding(_advancedScheduleRadioButton, r => r.Checked, vm => vm.AddType,
                t => t == VesselScheduleAndDurationViewModel.ScanGroupAddType.AdvancedScheduleContinue, b => b ? VesselScheduleAndDurationViewModel.ScanGroupAddType.AdvancedScheduleContinue : ViewModel.AddType);

            fluentApi.SetBinding(_noScansRadioButton, r => r.Checked, vm => vm.AddType,
                t => t == VesselScheduleAndDurationViewModel.ScanGroupAddType.NoScansContinue, b => b ? VesselScheduleAndDurationViewModel.ScanGroupAddType.NoScansContinue : ViewModel.AddType);
            
            // The combo items come from the ScanIntervalOptions trigger below, and the selected
            // item flows into ScanInterval.
            fluentApi.SetBinding(_scanEveryCombobox, c => c.EditValue, vm => vm.ScanInterval);
            fluentApi.SetBinding(_scanGroupsCombobox, c => c.EditValue, vm => vm.ExistingScanGroup);
            // AddExistingLayout shows or hides the radio button and its combo box together.
            fluentApi.SetBinding(_addToExistingLayoutControlItem, l => l.Visibility, vm => vm.AddExistingLayout, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_scanGroupsLayoutControlItem, l => l.Visibility, vm => vm.AddExistingLayout, LayoutVisibilityConvertor.FromBoolean);
            
            fluentApi.SetBinding(_noScansLayoutControlItem, l => l.Visibility, vm => vm.NoScansLayout, LayoutVisibilityConvertor.FromBoolean);

            fluentApi.SetBinding(_createNewLayoutControlGroup, l => l.Visibility, vm => vm.CreateNewLayout, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_createNewLayoutControlItem, l => l.Visibility, vm => vm.CreateNewLayout, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_advancedScheduleLayoutControlItem, l => l.Visibility, vm => vm.CreateAdvancedLayout, s => s ? LayoutVisibility.Always : LayoutVisibility.Never);

            // The interval combo box can be used only while "create new" is the selected add type.
            fluentApi.SetBinding(_createNewLayoutControlGroup, g => g.Enabled, vm => vm.AddType,
                t => t == VesselScheduleAndDurationViewModel.ScanGroupAddType.CreateNewContinue);

            fluentApi.SetBinding(_scanGroupsLayoutControlItem, l => l.Enabled, vm => vm.EnableAddExisting);

            // These use the same checked and unchecked rule as the add-type radios, applied to
            // DurationModeCode.
            fluentApi.SetBinding(_scanIndefinitelyRadioButton, r => r.Checked, vm => vm.DurationModeCode,
                t => t == ScheduleDurationModeCode.Indefinite, b => b ? ScheduleDurationModeCode.Indefinite : ViewModel.DurationModeCode);

            fluentApi.SetBinding(_stopAfterScansRadioButton, r => r.Checked, vm => vm.DurationModeCode,
                t => t == ScheduleDurationModeCode.NumberOfScans, b => b ? ScheduleDurationModeCode.NumberOfScans : ViewModel.DurationModeCode);

            fluentApi.SetBinding(_stopAfterRelativeRadioButton, r => r.Checked, vm => vm.DurationModeCode,
                t => t == ScheduleDurationModeCode.RelativeDateTime, b => b ? ScheduleDurationModeCode.RelativeDateTime : ViewModel.DurationModeCode);

            fluentApi.SetBinding(_stopAfterDateRadioButton, r => r.Checked, vm => vm.DurationModeCode,
                t => t == ScheduleDurationModeCode.AbsoluteDateTime, b => b ? ScheduleDurationModeCode.AbsoluteDateTime : ViewModel.DurationModeCode);

            fluentApi.SetBinding(_numberOfScansSpinEdit, d => d.EditValue, vm => vm.NumberOfScans);
            // VesselHasScans is read inside the converter and is not itself a binding source, so
            // the text updates only when NumberOfScansCompleted changes. When the vessel has no
            // scans the label reads just "scans".
            fluentApi.SetBinding(_scansLabelControl, r => r.Text, vm => vm.NumberOfScansCompleted,
                s => $"scans{(ViewModel.VesselHasScans ? $" ({s} scan{s.s()} completed)" : "")}");

            fluentApi.SetBinding(_relativeTimeSpanEdit, d => d.EditValue, vm => vm.RelativeTimeSpan);

            // The first scan time is shown in the general short "g" date-time format, and only
            // when the vessel has scans.
            fluentApi.SetBinding(_afterFirstScanLabelControl, r => r.Text, vm => vm.FirstScanDateTime,
                s => $"after the first scan{(ViewModel.VesselHasScans ? $" ({s:g})" : "")}");

            fluentApi.SetBinding(_absoluteScanEndTimeDateEdit, d => d.EditValue, vm => vm.AbsoluteScanEndTime);

            // Each duration editor is enabled only while its own mode is selected.
            fluentApi.SetBinding(_numberOfScansLayoutControlGroup, g => g.Enabled, vm => vm.DurationModeCode,
                t => t == ScheduleDurationModeCode.NumberOfScans);

            fluentApi.SetBinding(_stopAfterRelativeLayoutControlGroup, g => g.Enabled, vm => vm.DurationModeCode,
                t => t == ScheduleDurationModeCode.RelativeDateTime);
            
            fluentApi.SetBinding(_absoluteEndTimeLayoutControlItem, l => l.Enabled, vm => vm.DurationModeCode,
                t => t == ScheduleDurationModeCode.AbsoluteDateTime);
            
            fluentApi.SetBinding(_hintSimpleLabelItem, l => l.Text, vm => vm.Hint);
            fluentApi.SetTrigger(vm => vm.LeftAlignHint, OnLeftAlignHintChanged);

            // Refilling a combo box selects its first item, and that selection reaches the bound
            // view-model property through EditValue.
            fluentApi.SetTrigger(vm => vm.ScanIntervalOptions, (IEnumerable<TimelineInterval> items) => UpdateComboboxItems(_scanEveryCombobox, items));
            fluentApi.SetTrigger(vm => vm.ExistingScanGroupOptions, (IEnumerable<ScheduleGroup> items) =>
            {
                UpdateComboboxItems(_scanGroupsCombobox, items);
                // With no existing schedule groups, the "add to existing" radio cannot be chosen.
                _addToExistingLayoutControlItem.Enabled = _scanGroupsCombobox.Properties.Items.Count > 0;
            });

            fluentApi.SetTrigger(vm => vm.NumberOfScansCompleted, (int scansAmount) =>
            {
                // The stop count must exceed the scans already taken. With 4 completed, the
                // minimum becomes 5.
                _numberOfScansSpinEdit.Properties.MinValue = scansAmount + 1;
            });

            fluentApi.SetTrigger(vm => vm.ParentTimelineWizardPage, (TimelineWizardPageViewModel parentVm) => 
            {
                // In the edit and restore flows, a stored absolute end time earlier than now plus
                // one hour becomes the new minimum, so the existing value stays inside the
                // editor's range. With a stored end of 10:30 and a current time of 10:00, now plus
                // one hour is 11:00, so the minimum drops to 10:30.
                if (ViewModel.IsEditVesselFlow || ViewModel.IsRestoreVesselFlow)
                {
                    if (ViewModel.Vessel.ScheduleDurationMode.Code == ScheduleDurationModeCode.AbsoluteDateTime)
                    {
                        if (ViewModel.Vessel.StopAfterDateTime.Value < DateTime.Now.AddHours(1))
                        {
                            _absoluteScanEndTimeDateEdit.Properties.MinValue = ViewModel.Vessel.StopAfterDateTime.Value;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Replaces all items of a combo box inside BeginUpdate and EndUpdate. The finally block
        /// makes sure EndUpdate runs even if enumerating the items throws.
        /// </summary>
        private void UpdateComboboxItems<T>(ComboBoxEdit cmb, IEnumerable<T> items)
        {
            try
            {
                cmb.Properties.Items.BeginUpdate();
                cmb.Properties.Items.Clear();

                foreach (var vessel in items)
                {
                    cmb.Properties.Items.Add(vessel);
                }

                // A non-empty list selects its first item, and an empty list clears the selection
                // with index -1.
                cmb.SelectedIndex = cmb.Properties.Items.Count > 0 ? 0 : -1;
            }
            finally
            {
                cmb.Properties.Items.EndUpdate();
            }
        }

        private void OnLeftAlignHintChanged(bool leftAlignHint)
        {
            // Near aligns the hint to the left, and any other value centres it.
            _hintSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = leftAlignHint ? DevExpress.Utils.HorzAlignment.Near : DevExpress.Utils.HorzAlignment.Center;
        }

        #endregion

        #region Command Methods

        private void BindCommands(MVVMContextFluentAPI<VesselScheduleAndDurationViewModel> fluentApi)
        {
        }

        #endregion

        #region Dynamic Scheduling

        /// <summary>
        /// The duration table holds content rows at indices 0, 2, 4 and 6, with 8-pixel spacer rows
        /// between them. Removing index 1 twice drops the first spacer row and the scan-count row.
        /// The freed height, 8 plus 24, so 32, goes to the duration label, so its min and max
        /// height grow from 44 to 76. The label is bottom-aligned, so its text stays next to the
        /// group.
        /// </summary>
        private void HideNumberOfScansOption()
        {
            var defs = _durationLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions;

            // Both heights are read before removal, because removing rows changes the indices.
            var difference = defs[1].Height + defs[2].Height;

            // remove and shift all items up
            defs.RemoveAt(1, true);
            // After the first removal shifts the rows up, the former row 2 sits at index 1.
            defs.RemoveAt(1, true);

            // extend the duration label item as the group collapsed upwards over itself
            _durationSimpleLabelItem.MaxSize = new System.Drawing.Size(_durationSimpleLabelItem.MaxSize.Width, _durationSimpleLabelItem.MaxSize.Height + (int)difference);
            _durationSimpleLabelItem.MinSize = new System.Drawing.Size(_durationSimpleLabelItem.MinSize.Width, _durationSimpleLabelItem.MinSize.Height + (int)difference);
        }

        #endregion

        #region IVesselScheduleAndDurationService

        void IVesselScheduleAndDurationService.UpdateScanTimes()
        {

        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the owned components, including the MVVM context, before the base class cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and the layout tree between BeginInit/SuspendLayout and
        /// EndInit/ResumeLayout. Radio group index 1 makes the four add-type radios mutually
        /// exclusive, and index 2 does the same for the four duration radios. The duration table's
        /// seven-row layout, with its spacer rows, is what HideNumberOfScansOption depends on when
        /// it removes indices 1 and 2.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition10 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition11 = new DevExpress.XtraLayout.RowDefinition();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._advancedScheduleRadioButton = new Solletra.Win.Controls.SnRadioButton();
            this._relativeTimeSpanEdit = new DevExpress.XtraEditors.TimeSpanEdit();
            this._stopAfterRelativeRadioButton = new Solletra.Win.Controls.SnRadioButton();
            this._afterFirstScanLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._scansLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._stopAfterDateRadioButton = new Solletra.Win.Controls.SnRadioButton();
            this._stopAfterScansRadioButton = new Solletra.Win.Controls.SnRadioButton();
            this._scanIndefinitelyRadioButton = new Solletra.Win.Controls.SnRadioButton();
            this._noScansRadioButton = new Solletra.Win.Controls.SnRadioButton();
            this._addToExistingRadioButton = new Solletra.Win.Controls.SnRadioButton();
            this._createNewRadioButton = new Solletra.Win.Controls.SnRadioButton();
            this._dividerPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._scanEveryCombobox = new Solletra.Win.Controls.SnComboBoxEdit();
            this._scanGroupsCombobox = new Solletra.Win.Controls.SnComboBoxEdit();
            this._absoluteScanEndTimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this._numberOfScansSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._dividerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._hintSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._addScansSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._addScansLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._noScansLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._addToExistingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scanGroupsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._createNewLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._createNewLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._scanEveryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._advancedScheduleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._durationSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._durationLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._scanIndefinitelyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._stopAfterScansLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._numberOfScansLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._numberOfScansLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scansLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._stopAfterDateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._absoluteEndTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._stopAfterRelativeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._stopAfterRelativeLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._afterFirstScanLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._relativeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._advancedScheduleRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._relativeTimeSpanEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterRelativeRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterDateRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterScansRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanIndefinitelyRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._noScansRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._addToExistingRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._createNewRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dividerPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanEveryCombobox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanGroupsCombobox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._absoluteScanEndTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._absoluteScanEndTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numberOfScansSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dividerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hintSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._addScansSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._addScansLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._noScansLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._addToExistingLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanGroupsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._createNewLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._createNewLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanEveryLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._advancedScheduleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._durationSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._durationLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanIndefinitelyLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterScansLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numberOfScansLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numberOfScansLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scansLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterDateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._absoluteEndTimeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterRelativeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterRelativeLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._afterFirstScanLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._relativeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this._layoutControl.Controls.Add(this._advancedScheduleRadioButton);
            this._layoutControl.Controls.Add(this._relativeTimeSpanEdit);
            this._layoutControl.Controls.Add(this._stopAfterRelativeRadioButton);
            this._layoutControl.Controls.Add(this._afterFirstScanLabelControl);
            this._layoutControl.Controls.Add(this._scansLabelControl);
            this._layoutControl.Controls.Add(this._stopAfterDateRadioButton);
            this._layoutControl.Controls.Add(this._stopAfterScansRadioButton);
            this._layoutControl.Controls.Add(this._scanIndefinitelyRadioButton);
            this._layoutControl.Controls.Add(this._noScansRadioButton);
            this._layoutControl.Controls.Add(this._addToExistingRadioButton);
            this._layoutControl.Controls.Add(this._createNewRadioButton);
            this._layoutControl.Controls.Add(this._dividerPanelControl);
            this._layoutControl.Controls.Add(this._scanEveryCombobox);
            this._layoutControl.Controls.Add(this._scanGroupsCombobox);
            this._layoutControl.Controls.Add(this._absoluteScanEndTimeDateEdit);
            this._layoutControl.Controls.Add(this._numberOfScansSpinEdit);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(741, 429, 521, 423);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(820, 692);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _advancedScheduleRadioButton
            // 
            this._advancedScheduleRadioButton.AutoSizeInLayoutControl = true;
            this._advancedScheduleRadioButton.Location = new System.Drawing.Point(32, 98);
            this._advancedScheduleRadioButton.Name = "_advancedScheduleRadioButton";
            this._advancedScheduleRadioButton.Properties.Caption = "Create new schedule with advanced scheduling options";
            this._advancedScheduleRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._advancedScheduleRadioButton.Properties.RadioGroupIndex = 1;
            this._advancedScheduleRadioButton.Size = new System.Drawing.Size(269, 17);
            this._advancedScheduleRadioButton.TabIndex = 38;
            this._advancedScheduleRadioButton.TabStop = false;
            // 
            // _relativeTimeSpanEdit
            // 
            this._relativeTimeSpanEdit.EditValue = System.TimeSpan.Parse("00:00:00");
            this._relativeTimeSpanEdit.Location = new System.Drawing.Point(134, 261);
            this._relativeTimeSpanEdit.Name = "_relativeTimeSpanEdit";
            this._relativeTimeSpanEdit.Properties.AllowEditMinutes = false;
            this._relativeTimeSpanEdit.Properties.AllowEditSeconds = false;
            this._relativeTimeSpanEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._relativeTimeSpanEdit.Properties.DisplayFormat.FormatString = "{0:%d} days, {0:%h} hours";
            this._relativeTimeSpanEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this._relativeTimeSpanEdit.Properties.EditFormat.FormatString = "{0:dd}:{0:hh}";
            this._relativeTimeSpanEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this._relativeTimeSpanEdit.Properties.Mask.EditMask = "dd:HH";
            this._relativeTimeSpanEdit.Properties.MaxDays = 200;
            this._relativeTimeSpanEdit.Properties.MaxMilliseconds = 0;
            this._relativeTimeSpanEdit.Properties.MaxMinutes = 0;
            this._relativeTimeSpanEdit.Properties.MaxSeconds = 0;
            this._relativeTimeSpanEdit.Size = new System.Drawing.Size(146, 20);
            this._relativeTimeSpanEdit.TabIndex = 37;
            // 
            // _stopAfterRelativeRadioButton
            // 
            this._stopAfterRelativeRadioButton.AutoSizeInLayoutControl = true;
            this._stopAfterRelativeRadioButton.Location = new System.Drawing.Point(32, 261);
            this._stopAfterRelativeRadioButton.Name = "_stopAfterRelativeRadioButton";
            this._stopAfterRelativeRadioButton.Properties.Caption = "Stop scanning";
            this._stopAfterRelativeRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._stopAfterRelativeRadioButton.Properties.RadioGroupIndex = 2;
            this._stopAfterRelativeRadioButton.Size = new System.Drawing.Size(71, 17);
            this._stopAfterRelativeRadioButton.TabIndex = 36;
            this._stopAfterRelativeRadioButton.TabStop = false;
            // 
            // _afterFirstScanLabelControl
            // 
            this._afterFirstScanLabelControl.Location = new System.Drawing.Point(294, 263);
            this._afterFirstScanLabelControl.Name = "_afterFirstScanLabelControl";
            this._afterFirstScanLabelControl.Size = new System.Drawing.Size(90, 13);
            this._afterFirstScanLabelControl.TabIndex = 35;
            this._afterFirstScanLabelControl.Text = "after the first scan";
            // 
            // _scansLabelControl
            // 
            this._scansLabelControl.Location = new System.Drawing.Point(214, 231);
            this._scansLabelControl.Name = "_scansLabelControl";
            this._scansLabelControl.Size = new System.Drawing.Size(27, 13);
            this._scansLabelControl.TabIndex = 34;
            this._scansLabelControl.Text = "scans";
            // 
            // _stopAfterDateRadioButton
            // 
            this._stopAfterDateRadioButton.AutoSizeInLayoutControl = true;
            this._stopAfterDateRadioButton.Location = new System.Drawing.Point(32, 293);
            this._stopAfterDateRadioButton.Name = "_stopAfterDateRadioButton";
            this._stopAfterDateRadioButton.Properties.Caption = "Stop scanning after";
            this._stopAfterDateRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._stopAfterDateRadioButton.Properties.RadioGroupIndex = 2;
            this._stopAfterDateRadioButton.Size = new System.Drawing.Size(98, 17);
            this._stopAfterDateRadioButton.TabIndex = 33;
            this._stopAfterDateRadioButton.TabStop = false;
            // 
            // _stopAfterScansRadioButton
            // 
            this._stopAfterScansRadioButton.AutoSizeInLayoutControl = true;
            this._stopAfterScansRadioButton.Location = new System.Drawing.Point(32, 229);
            this._stopAfterScansRadioButton.Name = "_stopAfterScansRadioButton";
            this._stopAfterScansRadioButton.Properties.Caption = "Stop scanning after";
            this._stopAfterScansRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._stopAfterScansRadioButton.Properties.RadioGroupIndex = 2;
            this._stopAfterScansRadioButton.Size = new System.Drawing.Size(98, 17);
            this._stopAfterScansRadioButton.TabIndex = 32;
            this._stopAfterScansRadioButton.TabStop = false;
            // 
            // _scanIndefinitelyRadioButton
            // 
            this._scanIndefinitelyRadioButton.AutoSizeInLayoutControl = true;
            this._scanIndefinitelyRadioButton.Location = new System.Drawing.Point(32, 200);
            this._scanIndefinitelyRadioButton.Name = "_scanIndefinitelyRadioButton";
            this._scanIndefinitelyRadioButton.Properties.Caption = "Scan indefinitely";
            this._scanIndefinitelyRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._scanIndefinitelyRadioButton.Properties.RadioGroupIndex = 2;
            this._scanIndefinitelyRadioButton.Size = new System.Drawing.Size(82, 17);
            this._scanIndefinitelyRadioButton.TabIndex = 31;
            this._scanIndefinitelyRadioButton.TabStop = false;
            // 
            // _noScansRadioButton
            // 
            this._noScansRadioButton.AutoSizeInLayoutControl = true;
            this._noScansRadioButton.Location = new System.Drawing.Point(32, 127);
            this._noScansRadioButton.Name = "_noScansRadioButton";
            this._noScansRadioButton.Properties.Caption = "Reserve tray location and defer scheduling until later";
            this._noScansRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._noScansRadioButton.Properties.RadioGroupIndex = 1;
            this._noScansRadioButton.Size = new System.Drawing.Size(258, 17);
            this._noScansRadioButton.TabIndex = 29;
            this._noScansRadioButton.TabStop = false;
            // 
            // _addToExistingRadioButton
            // 
            this._addToExistingRadioButton.AutoSizeInLayoutControl = true;
            this._addToExistingRadioButton.Location = new System.Drawing.Point(32, 69);
            this._addToExistingRadioButton.Name = "_addToExistingRadioButton";
            this._addToExistingRadioButton.Properties.Caption = "Add to existing schedule";
            this._addToExistingRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._addToExistingRadioButton.Properties.RadioGroupIndex = 1;
            this._addToExistingRadioButton.Size = new System.Drawing.Size(121, 17);
            this._addToExistingRadioButton.TabIndex = 28;
            this._addToExistingRadioButton.TabStop = false;
            // 
            // _createNewRadioButton
            // 
            this._createNewRadioButton.AutoSizeInLayoutControl = true;
            this._createNewRadioButton.Location = new System.Drawing.Point(32, 40);
            this._createNewRadioButton.Name = "_createNewRadioButton";
            this._createNewRadioButton.Properties.Caption = "Create new schedule with scans at intervals of";
            this._createNewRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._createNewRadioButton.Properties.RadioGroupIndex = 1;
            this._createNewRadioButton.Size = new System.Drawing.Size(229, 17);
            this._createNewRadioButton.TabIndex = 27;
            this._createNewRadioButton.TabStop = false;
            // 
            // _dividerPanelControl
            // 
            this._dividerPanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this._dividerPanelControl.Appearance.Options.UseBackColor = true;
            this._dividerPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._dividerPanelControl.Location = new System.Drawing.Point(35, 325);
            this._dividerPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._dividerPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._dividerPanelControl.Name = "_dividerPanelControl";
            this._dividerPanelControl.Size = new System.Drawing.Size(750, 1);
            this._dividerPanelControl.TabIndex = 11;
            // 
            // _scanEveryCombobox
            // 
            this._scanEveryCombobox.Location = new System.Drawing.Point(294, 40);
            this._scanEveryCombobox.Name = "_scanEveryCombobox";
            this._scanEveryCombobox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._scanEveryCombobox.Properties.DropDownRows = 1;
            this._scanEveryCombobox.Size = new System.Drawing.Size(282, 20);
            this._scanEveryCombobox.TabIndex = 22;
            // 
            // _scanGroupsCombobox
            // 
            this._scanGroupsCombobox.Location = new System.Drawing.Point(294, 69);
            this._scanGroupsCombobox.MinimumSize = new System.Drawing.Size(425, 0);
            this._scanGroupsCombobox.Name = "_scanGroupsCombobox";
            this._scanGroupsCombobox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._scanGroupsCombobox.Properties.DropDownRows = 1;
            this._scanGroupsCombobox.Size = new System.Drawing.Size(434, 20);
            this._scanGroupsCombobox.TabIndex = 23;
            // 
            // _absoluteScanEndTimeDateEdit
            // 
            this._absoluteScanEndTimeDateEdit.EditValue = new System.DateTime(2019, 4, 23, 15, 24, 5, 0);
            this._absoluteScanEndTimeDateEdit.Location = new System.Drawing.Point(134, 293);
            this._absoluteScanEndTimeDateEdit.Name = "_absoluteScanEndTimeDateEdit";
            this._absoluteScanEndTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._absoluteScanEndTimeDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this._absoluteScanEndTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._absoluteScanEndTimeDateEdit.Properties.DisplayFormat.FormatString = "g";
            this._absoluteScanEndTimeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._absoluteScanEndTimeDateEdit.Properties.EditFormat.FormatString = "g";
            this._absoluteScanEndTimeDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._absoluteScanEndTimeDateEdit.Properties.Mask.EditMask = "g";
            this._absoluteScanEndTimeDateEdit.Properties.ShowOk = DevExpress.Utils.DefaultBoolean.False;
            this._absoluteScanEndTimeDateEdit.Size = new System.Drawing.Size(176, 20);
            this._absoluteScanEndTimeDateEdit.TabIndex = 24;
            // 
            // _numberOfScansSpinEdit
            // 
            this._numberOfScansSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._numberOfScansSpinEdit.Location = new System.Drawing.Point(134, 229);
            this._numberOfScansSpinEdit.Name = "_numberOfScansSpinEdit";
            this._numberOfScansSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._numberOfScansSpinEdit.Size = new System.Drawing.Size(66, 20);
            this._numberOfScansSpinEdit.TabIndex = 25;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this._rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._rootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._rootLayoutControlGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._dividerLayoutControlItem,
            this._hintSimpleLabelItem,
            this._addScansSimpleLabelItem,
            this._addScansLayoutControlGroup,
            this._durationSimpleLabelItem,
            this._durationLayoutControlGroup});
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 20;
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(820, 692);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _dividerLayoutControlItem
            // 
            this._dividerLayoutControlItem.Control = this._dividerPanelControl;
            this._dividerLayoutControlItem.Location = new System.Drawing.Point(0, 305);
            this._dividerLayoutControlItem.MaxSize = new System.Drawing.Size(0, 21);
            this._dividerLayoutControlItem.MinSize = new System.Drawing.Size(51, 21);
            this._dividerLayoutControlItem.Name = "_dividerLayoutControlItem";
            this._dividerLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._dividerLayoutControlItem.Size = new System.Drawing.Size(800, 21);
            this._dividerLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._dividerLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(25, 25, 10, 10);
            this._dividerLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._dividerLayoutControlItem.TextVisible = false;
            // 
            // _hintSimpleLabelItem
            // 
            this._hintSimpleLabelItem.AllowHotTrack = false;
            this._hintSimpleLabelItem.AllowHtmlStringInCaption = true;
            this._hintSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic);
            this._hintSimpleLabelItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._hintSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._hintSimpleLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
            this._hintSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._hintSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._hintSimpleLabelItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._hintSimpleLabelItem.Location = new System.Drawing.Point(0, 326);
            this._hintSimpleLabelItem.Name = "_hintSimpleLabelItem";
            this._hintSimpleLabelItem.Size = new System.Drawing.Size(800, 346);
            this._hintSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(25, 25, 0, 0);
            this._hintSimpleLabelItem.Text = "{Explanation set in code}";
            this._hintSimpleLabelItem.TextSize = new System.Drawing.Size(184, 16);
            // 
            // _addScansSimpleLabelItem
            // 
            this._addScansSimpleLabelItem.AllowHotTrack = false;
            this._addScansSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
            this._addScansSimpleLabelItem.Name = "_addScansSimpleLabelItem";
            this._addScansSimpleLabelItem.Size = new System.Drawing.Size(800, 28);
            this._addScansSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 8);
            this._addScansSimpleLabelItem.Text = "Add Scans to Schedule";
            this._addScansSimpleLabelItem.TextSize = new System.Drawing.Size(184, 16);
            // 
            // _addScansLayoutControlGroup
            // 
            this._addScansLayoutControlGroup.GroupBordersVisible = false;
            this._addScansLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._noScansLayoutControlItem,
            this._addToExistingLayoutControlItem,
            this._scanGroupsLayoutControlItem,
            this._createNewLayoutControlItem,
            this._createNewLayoutControlGroup,
            this._advancedScheduleLayoutControlItem});
            this._addScansLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._addScansLayoutControlGroup.Location = new System.Drawing.Point(0, 28);
            this._addScansLayoutControlGroup.Name = "_addScansLayoutControlGroup";
            this._addScansLayoutControlGroup.OptionsTableLayoutGroup.AutoSizeDefaultDefinitionLength = 1;
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition1.Width = 20D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition2.Width = 262D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 100D;
            this._addScansLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3});
            rowDefinition1.Height = 29D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition2.Height = 29D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition3.Height = 29D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition4.Height = 29D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._addScansLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4});
            this._addScansLayoutControlGroup.OptionsTableLayoutGroup.ShrinkEmptyAutoSizeDefinition = DevExpress.Utils.DefaultBoolean.True;
            this._addScansLayoutControlGroup.Size = new System.Drawing.Size(800, 116);
            // 
            // _noScansLayoutControlItem
            // 
            this._noScansLayoutControlItem.Control = this._noScansRadioButton;
            this._noScansLayoutControlItem.Location = new System.Drawing.Point(20, 87);
            this._noScansLayoutControlItem.Name = "_noScansLayoutControlItem";
            this._noScansLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._noScansLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._noScansLayoutControlItem.Size = new System.Drawing.Size(262, 29);
            this._noScansLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 8);
            this._noScansLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._noScansLayoutControlItem.TextVisible = false;
            // 
            // _addToExistingLayoutControlItem
            // 
            this._addToExistingLayoutControlItem.Control = this._addToExistingRadioButton;
            this._addToExistingLayoutControlItem.Location = new System.Drawing.Point(20, 29);
            this._addToExistingLayoutControlItem.Name = "_addToExistingLayoutControlItem";
            this._addToExistingLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._addToExistingLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._addToExistingLayoutControlItem.Size = new System.Drawing.Size(262, 29);
            this._addToExistingLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 8);
            this._addToExistingLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._addToExistingLayoutControlItem.TextVisible = false;
            // 
            // _scanGroupsLayoutControlItem
            // 
            this._scanGroupsLayoutControlItem.Control = this._scanGroupsCombobox;
            this._scanGroupsLayoutControlItem.Location = new System.Drawing.Point(282, 29);
            this._scanGroupsLayoutControlItem.Name = "_scanGroupsLayoutControlItem";
            this._scanGroupsLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._scanGroupsLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._scanGroupsLayoutControlItem.Size = new System.Drawing.Size(518, 29);
            this._scanGroupsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 80, 0, 0);
            this._scanGroupsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scanGroupsLayoutControlItem.TextVisible = false;
            // 
            // _createNewLayoutControlItem
            // 
            this._createNewLayoutControlItem.Control = this._createNewRadioButton;
            this._createNewLayoutControlItem.Location = new System.Drawing.Point(20, 0);
            this._createNewLayoutControlItem.Name = "_createNewLayoutControlItem";
            this._createNewLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._createNewLayoutControlItem.Size = new System.Drawing.Size(262, 29);
            this._createNewLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 8);
            this._createNewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._createNewLayoutControlItem.TextVisible = false;
            // 
            // _createNewLayoutControlGroup
            // 
            this._createNewLayoutControlGroup.GroupBordersVisible = false;
            this._createNewLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._scanEveryLayoutControlItem,
            this.emptySpaceItem1});
            this._createNewLayoutControlGroup.Location = new System.Drawing.Point(282, 0);
            this._createNewLayoutControlGroup.Name = "_createNewLayoutControlGroup";
            this._createNewLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 2;
            this._createNewLayoutControlGroup.Size = new System.Drawing.Size(518, 29);
            // 
            // _scanEveryLayoutControlItem
            // 
            this._scanEveryLayoutControlItem.Control = this._scanEveryCombobox;
            this._scanEveryLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._scanEveryLayoutControlItem.Name = "_scanEveryLayoutControlItem";
            this._scanEveryLayoutControlItem.Size = new System.Drawing.Size(386, 29);
            this._scanEveryLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 100, 0, 0);
            this._scanEveryLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scanEveryLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(386, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(132, 29);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _advancedScheduleLayoutControlItem
            // 
            this._advancedScheduleLayoutControlItem.Control = this._advancedScheduleRadioButton;
            this._advancedScheduleLayoutControlItem.Location = new System.Drawing.Point(20, 58);
            this._advancedScheduleLayoutControlItem.Name = "_advancedScheduleLayoutControlItem";
            this._advancedScheduleLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._advancedScheduleLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._advancedScheduleLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._advancedScheduleLayoutControlItem.Size = new System.Drawing.Size(780, 29);
            this._advancedScheduleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 8);
            this._advancedScheduleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._advancedScheduleLayoutControlItem.TextVisible = false;
            // 
            // _durationSimpleLabelItem
            // 
            this._durationSimpleLabelItem.AllowHotTrack = false;
            this._durationSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._durationSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this._durationSimpleLabelItem.Location = new System.Drawing.Point(0, 144);
            this._durationSimpleLabelItem.MaxSize = new System.Drawing.Size(0, 44);
            this._durationSimpleLabelItem.MinSize = new System.Drawing.Size(188, 44);
            this._durationSimpleLabelItem.Name = "_durationSimpleLabelItem";
            this._durationSimpleLabelItem.Size = new System.Drawing.Size(800, 44);
            this._durationSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._durationSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 16, 8);
            this._durationSimpleLabelItem.Text = "Total Duration of Experiment";
            this._durationSimpleLabelItem.TextSize = new System.Drawing.Size(184, 16);
            // 
            // _durationLayoutControlGroup
            // 
            this._durationLayoutControlGroup.GroupBordersVisible = false;
            this._durationLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._scanIndefinitelyLayoutControlItem,
            this._stopAfterScansLayoutControlItem,
            this._numberOfScansLayoutControlGroup,
            this._stopAfterDateLayoutControlItem,
            this._absoluteEndTimeLayoutControlItem,
            this._stopAfterRelativeLayoutControlItem,
            this._stopAfterRelativeLayoutControlGroup});
            this._durationLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._durationLayoutControlGroup.Location = new System.Drawing.Point(0, 188);
            this._durationLayoutControlGroup.Name = "_durationLayoutControlGroup";
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition4.Width = 20D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition5.Width = 102D;
            columnDefinition6.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition6.Width = 100D;
            this._durationLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition4,
            columnDefinition5,
            columnDefinition6});
            rowDefinition5.Height = 21D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition6.Height = 8D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition7.Height = 24D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition8.Height = 8D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition9.Height = 24D;
            rowDefinition9.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition10.Height = 8D;
            rowDefinition10.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition11.Height = 24D;
            rowDefinition11.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._durationLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition5,
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9,
            rowDefinition10,
            rowDefinition11});
            this._durationLayoutControlGroup.Size = new System.Drawing.Size(800, 117);
            // 
            // _scanIndefinitelyLayoutControlItem
            // 
            this._scanIndefinitelyLayoutControlItem.Control = this._scanIndefinitelyRadioButton;
            this._scanIndefinitelyLayoutControlItem.Location = new System.Drawing.Point(20, 0);
            this._scanIndefinitelyLayoutControlItem.Name = "_scanIndefinitelyLayoutControlItem";
            this._scanIndefinitelyLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._scanIndefinitelyLayoutControlItem.Size = new System.Drawing.Size(102, 21);
            this._scanIndefinitelyLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scanIndefinitelyLayoutControlItem.TextVisible = false;
            // 
            // _stopAfterScansLayoutControlItem
            // 
            this._stopAfterScansLayoutControlItem.Control = this._stopAfterScansRadioButton;
            this._stopAfterScansLayoutControlItem.Location = new System.Drawing.Point(20, 29);
            this._stopAfterScansLayoutControlItem.Name = "_stopAfterScansLayoutControlItem";
            this._stopAfterScansLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._stopAfterScansLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._stopAfterScansLayoutControlItem.Size = new System.Drawing.Size(102, 24);
            this._stopAfterScansLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._stopAfterScansLayoutControlItem.TextVisible = false;
            // 
            // _numberOfScansLayoutControlGroup
            // 
            this._numberOfScansLayoutControlGroup.GroupBordersVisible = false;
            this._numberOfScansLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._numberOfScansLayoutControlItem,
            this._scansLayoutControlItem});
            this._numberOfScansLayoutControlGroup.Location = new System.Drawing.Point(122, 29);
            this._numberOfScansLayoutControlGroup.Name = "_numberOfScansLayoutControlGroup";
            this._numberOfScansLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 2;
            this._numberOfScansLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 2;
            this._numberOfScansLayoutControlGroup.Size = new System.Drawing.Size(678, 24);
            // 
            // _numberOfScansLayoutControlItem
            // 
            this._numberOfScansLayoutControlItem.Control = this._numberOfScansSpinEdit;
            this._numberOfScansLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._numberOfScansLayoutControlItem.MaxSize = new System.Drawing.Size(70, 24);
            this._numberOfScansLayoutControlItem.MinSize = new System.Drawing.Size(54, 24);
            this._numberOfScansLayoutControlItem.Name = "_numberOfScansLayoutControlItem";
            this._numberOfScansLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._numberOfScansLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._numberOfScansLayoutControlItem.Size = new System.Drawing.Size(70, 24);
            this._numberOfScansLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._numberOfScansLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._numberOfScansLayoutControlItem.TextVisible = false;
            // 
            // _scansLayoutControlItem
            // 
            this._scansLayoutControlItem.Control = this._scansLabelControl;
            this._scansLayoutControlItem.Location = new System.Drawing.Point(70, 0);
            this._scansLayoutControlItem.Name = "_scansLayoutControlItem";
            this._scansLayoutControlItem.Size = new System.Drawing.Size(608, 24);
            this._scansLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 2, 0);
            this._scansLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scansLayoutControlItem.TextVisible = false;
            // 
            // _stopAfterDateLayoutControlItem
            // 
            this._stopAfterDateLayoutControlItem.Control = this._stopAfterDateRadioButton;
            this._stopAfterDateLayoutControlItem.Location = new System.Drawing.Point(20, 93);
            this._stopAfterDateLayoutControlItem.Name = "_stopAfterDateLayoutControlItem";
            this._stopAfterDateLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._stopAfterDateLayoutControlItem.OptionsTableLayoutItem.RowIndex = 6;
            this._stopAfterDateLayoutControlItem.Size = new System.Drawing.Size(102, 24);
            this._stopAfterDateLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._stopAfterDateLayoutControlItem.TextVisible = false;
            // 
            // _absoluteEndTimeLayoutControlItem
            // 
            this._absoluteEndTimeLayoutControlItem.Control = this._absoluteScanEndTimeDateEdit;
            this._absoluteEndTimeLayoutControlItem.Location = new System.Drawing.Point(122, 93);
            this._absoluteEndTimeLayoutControlItem.MaxSize = new System.Drawing.Size(180, 24);
            this._absoluteEndTimeLayoutControlItem.MinSize = new System.Drawing.Size(54, 24);
            this._absoluteEndTimeLayoutControlItem.Name = "_absoluteEndTimeLayoutControlItem";
            this._absoluteEndTimeLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._absoluteEndTimeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 6;
            this._absoluteEndTimeLayoutControlItem.Size = new System.Drawing.Size(678, 24);
            this._absoluteEndTimeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._absoluteEndTimeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._absoluteEndTimeLayoutControlItem.TextVisible = false;
            // 
            // _stopAfterRelativeLayoutControlItem
            // 
            this._stopAfterRelativeLayoutControlItem.Control = this._stopAfterRelativeRadioButton;
            this._stopAfterRelativeLayoutControlItem.Location = new System.Drawing.Point(20, 61);
            this._stopAfterRelativeLayoutControlItem.Name = "_stopAfterRelativeLayoutControlItem";
            this._stopAfterRelativeLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._stopAfterRelativeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this._stopAfterRelativeLayoutControlItem.Size = new System.Drawing.Size(102, 24);
            this._stopAfterRelativeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._stopAfterRelativeLayoutControlItem.TextVisible = false;
            // 
            // _stopAfterRelativeLayoutControlGroup
            // 
            this._stopAfterRelativeLayoutControlGroup.GroupBordersVisible = false;
            this._stopAfterRelativeLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._afterFirstScanLayoutControlItem,
            this._relativeLayoutControlItem});
            this._stopAfterRelativeLayoutControlGroup.Location = new System.Drawing.Point(122, 61);
            this._stopAfterRelativeLayoutControlGroup.Name = "_stopAfterRelativeLayoutControlGroup";
            this._stopAfterRelativeLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 2;
            this._stopAfterRelativeLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 4;
            this._stopAfterRelativeLayoutControlGroup.Size = new System.Drawing.Size(678, 24);
            // 
            // _afterFirstScanLayoutControlItem
            // 
            this._afterFirstScanLayoutControlItem.Control = this._afterFirstScanLabelControl;
            this._afterFirstScanLayoutControlItem.Location = new System.Drawing.Point(150, 0);
            this._afterFirstScanLayoutControlItem.Name = "_afterFirstScanLayoutControlItem";
            this._afterFirstScanLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._afterFirstScanLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this._afterFirstScanLayoutControlItem.Size = new System.Drawing.Size(528, 24);
            this._afterFirstScanLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 2, 0);
            this._afterFirstScanLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._afterFirstScanLayoutControlItem.TextVisible = false;
            // 
            // _relativeLayoutControlItem
            // 
            this._relativeLayoutControlItem.Control = this._relativeTimeSpanEdit;
            this._relativeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._relativeLayoutControlItem.MaxSize = new System.Drawing.Size(150, 24);
            this._relativeLayoutControlItem.MinSize = new System.Drawing.Size(54, 24);
            this._relativeLayoutControlItem.Name = "_relativeLayoutControlItem";
            this._relativeLayoutControlItem.Size = new System.Drawing.Size(150, 24);
            this._relativeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._relativeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._relativeLayoutControlItem.TextVisible = false;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.VesselScheduleAndDurationViewModel);
            // 
            // VesselScheduleAndDurationView
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.MinimumSize = new System.Drawing.Size(820, 442);
            this.Name = "VesselScheduleAndDurationView";
            this.Size = new System.Drawing.Size(820, 692);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._advancedScheduleRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._relativeTimeSpanEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterRelativeRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterDateRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterScansRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanIndefinitelyRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._noScansRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._addToExistingRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._createNewRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dividerPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanEveryCombobox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanGroupsCombobox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._absoluteScanEndTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._absoluteScanEndTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numberOfScansSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dividerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hintSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._addScansSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._addScansLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._noScansLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._addToExistingLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanGroupsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._createNewLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._createNewLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanEveryLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._advancedScheduleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._durationSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._durationLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanIndefinitelyLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterScansLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numberOfScansLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numberOfScansLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scansLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterDateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._absoluteEndTimeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterRelativeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stopAfterRelativeLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._afterFirstScanLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._relativeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
