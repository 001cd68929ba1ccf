/*
 * Connects the scheduling timeline control to TimelineViewModel through the DevExpress MVVM
 * context. The constructor wires the timeline's events, binds view-model properties onto the
 * timeline and the right-click menu, and binds the menu items to view-model commands. Mouse
 * activity on the timeline sets the view model's ActiveEvent and drives hover tooltips. User edits
 * flow back through UpdateTimelineEvents. A new TimelinePackage from the view model rebuilds the
 * timeline's contents, with a guard flag so the rebuild is not echoed back as an edit. The view
 * also registers itself with the context as its ITimelineViewService.
 */
using Solletra.IncuCyte.Client.Models.Scheduling;
using Solletra.IncuCyte.Client.Models.Scheduling.Timeline;
using Solletra.IncuCyte.Client.Mvvm.ViewModels;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Win.Controls.Main.Scheduling;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Helpers;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Timeline = Solletra.IncuCyte.Win.Controls.Main.Scheduling.Timeline;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling {
    [DevExpress.Utils.MVVM.UI.ViewType("Scheduling.Timeline")]
    public partial class TimelineView: TimelineViewBase, ITimelineViewService {
        #region Fields

        /// <summary>
        /// Pointer position at which the event tooltip and active event were last refreshed, so
        /// repeated move events at the same point do nothing. The value -1 means no recorded
        /// position, so the next move always triggers a refresh.
        /// </summary>
        int _lastTimelineX = -1;
        int _lastTimelineY = -1;
        /// <summary>
        /// Set only while OnTimelinePackageChanged repopulates the timeline, so
        /// OnTimelineEventsChanged ignores the change notifications caused by that rebuild.
        /// </summary>
        bool _handlingTimelinePackageChange;
        
        /// <summary>
        /// Built anew on each hover: _timelineToolTip for empty timeline space and
        /// _timelineEventToolTip for a hovered event. Both stay null until first built.
        /// </summary>
        DevExpress.Utils.SuperToolTip _timelineToolTip;
        DevExpress.Utils.SuperToolTip _timelineEventToolTip;
        #endregion

        #region Constructor
        public TimelineView() {
            InitializeStyles();
            InitializeEventing();
            // The view model comes from the context that InitializeComponent set up with
            // TimelineViewModel as its type. Registering this view as a service lets that view
            // model call back into it.
            ViewModel = _mvvmContext.GetViewModel<TimelineViewModel>();
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<TimelineViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }
        #endregion


        #region Methods
        void InitializeStyles() {
            _barManager.SetMenuAppearances();
        }

        /// <summary>
        /// Besides events, two delegates are handed to the timeline so it can ask the view model
        /// whether the user may add events to a schedule group and whether dragging is allowed.
        /// </summary>
        void InitializeEventing() {
            _timeline.TimelineEventMouseDown += OnTimelineEventMouseDown;
            _timeline.TimelineNotEventMouseDown += OnTimelineNotEventMouseDown;
            _timeline.TimelineEventMouseMove += OnTimelineEventMouseMove;
            _timeline.TimelineEventMouseLeave += OnTimelineEventMouseLeave;
            _timeline.TimelineEventsChanged += OnTimelineEventsChanged;
            
            _timeline.TimelineEventAdded += OnTimelineEventAdded;
            _timeline.SelectedTimeChanged += OnTimelineSelectedTimeChanged;
            _timeline.TimelineDoubleClick += OnTimelineDoubleClick;

            _timelinePopupMenu.BeforePopup += OnTimelineMenuBeforePopup;
            _timelinePopupMenu.CloseUp += OnTimelineMenuCloseUp;

            _timeline.CanUserAddTimelineEventToScheduleGroupId = CanUserAddTimelineEventToScheduleGroupId;
            _timeline.IsDraggable = IsDraggable;
        }

        /// <summary>
        /// The menu captions switch on CanEditMultipleScanGroups. For example, when it is false the
        /// interval item reads "Set Scan Interval..." instead of "Set Selected Scan Group
        /// Interval...". Four view-model flags choose which set of menu items is visible: empty
        /// space, scan event, scan group or read-only.
        /// </summary>
        void InitializeBindings(DevExpress.Utils.MVVM.MVVMContextFluentAPI<TimelineViewModel> fluentApi) {
            fluentApi.SetBinding(_timeline, t => t.Api, vm => vm.TimelineApi);
            fluentApi.SetBinding(_timeline, t => t.CurrentTime, vm => vm.CurrentTime);
            fluentApi.SetBinding(_timeline, t => t.Editable, vm => vm.AllowEdits);
            fluentApi.SetBinding(_timeline, t => t.OnDemandOnly, vm => vm.OnDemandOnly);
            fluentApi.SetBinding(_timeline, t => t.ActiveScheduleGroupId, vm => vm.ActiveScheduleGroupId);
            fluentApi.SetBinding(_timeline, t => t.Text, vm => vm.TimelineText);

            fluentApi.SetBinding(_setIntervalBarButtonItem, l => l.Caption, vm => vm.CanEditMultipleScanGroups, b=> b? "Set Selected Scan Group Interval...":"Set Scan Interval...");
            fluentApi.SetBinding(_deleteAllBarButtonItem, l => l.Caption, vm => vm.CanEditMultipleScanGroups, b => b ? "Delete All Scans In All Scan Groups" : "Delete All Scans");

            fluentApi.SetBinding(_setIntervalBarButtonItem, b => b.Visibility, vm => vm.EmptySpaceMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_deleteAllBarButtonItem, b => b.Visibility, vm => vm.EmptySpaceMenuVisible, BarItemVisibilityConvertor.FromBoolean);


            fluentApi.SetBinding(_scanBarSubItem, b => b.Visibility, vm => vm.ScanEventMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_deleteScanBarButtonItem, b => b.Visibility, vm => vm.ScanEventMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_moveScanMinus5BarButtonItem, b => b.Visibility, vm => vm.ScanEventMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_moveScanMinus1BarButtonItem, b => b.Visibility, vm => vm.ScanEventMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_moveScanPlus1BarButtonItem, b => b.Visibility, vm => vm.ScanEventMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_moveScanPlus5BarButtonItem, b => b.Visibility, vm => vm.ScanEventMenuVisible, BarItemVisibilityConvertor.FromBoolean);

            fluentApi.SetBinding(_scanGroupBarSubItem, b => b.Visibility, vm => vm.ScanGroupMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_deleteGroupScansBarButtonItem, b => b.Visibility, vm => vm.ScanGroupMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_moveGroupMinus5BarButtonItem, b => b.Visibility, vm => vm.ScanGroupMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_moveGroupMinus1BarButtonItem, b => b.Visibility, vm => vm.ScanGroupMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_moveGroupPlus1BarButtonItem, b => b.Visibility, vm => vm.ScanGroupMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_moveGroupPlus5BarButtonItem, b => b.Visibility, vm => vm.ScanGroupMenuVisible, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_setGroupIntervalBarButtonItem, b => b.Visibility, vm => vm.ScanGroupMenuVisible, BarItemVisibilityConvertor.FromBoolean);

            fluentApi.SetBinding(_editScheduleBarButtonItem, b => b.Visibility, vm => vm.ReadOnlyMenuVisible, BarItemVisibilityConvertor.FromBoolean);

            // These values only affect how the timeline paints, so a change just forces a redraw
            // instead of rebinding anything.
            fluentApi.SetTrigger(vm => vm.ActiveScheduleGroupId, t => _timeline.Invalidate());
            fluentApi.SetTrigger(vm => vm.CurrentTime, t => _timeline.Invalidate());
            fluentApi.SetTrigger(vm => vm.TimelinePackage, OnTimelinePackageChanged);
        }

        /// <summary>
        /// In BindCommand, an expression such as MoveActiveEvent(0) only names the command; its 0
        /// is ignored. The last lambda supplies the real argument, so "-5 Min" calls
        /// MoveActiveEvent(-5). The empty-space and group menus share SetTimelineIntervals.
        /// </summary>
        void BindCommands(DevExpress.Utils.MVVM.MVVMContextFluentAPI<TimelineViewModel> fluentApi) {
            fluentApi.BindCommand(_setIntervalBarButtonItem, vm => vm.SetTimelineIntervals());
            fluentApi.BindCommand(_deleteAllBarButtonItem, vm => vm.DeleteAllScans());

            fluentApi.BindCommand(_deleteScanBarButtonItem, vm => vm.DeleteActiveEvent());
            fluentApi.BindCommand(_moveScanMinus5BarButtonItem, vm => vm.MoveActiveEvent(0), vm=>-5);
            fluentApi.BindCommand(_moveScanMinus1BarButtonItem, vm => vm.MoveActiveEvent(0), vm => -1);
            fluentApi.BindCommand(_moveScanPlus1BarButtonItem, vm => vm.MoveActiveEvent(0), vm => 1);
            fluentApi.BindCommand(_moveScanPlus5BarButtonItem, vm => vm.MoveActiveEvent(0), vm => 5);

            fluentApi.BindCommand(_deleteGroupScansBarButtonItem, vm => vm.DeleteGroupEvent());
            fluentApi.BindCommand(_moveGroupMinus5BarButtonItem, vm => vm.MoveActiveGroup(0), vm => -5);
            fluentApi.BindCommand(_moveGroupMinus1BarButtonItem, vm => vm.MoveActiveGroup(0), vm => -1);
            fluentApi.BindCommand(_moveGroupPlus1BarButtonItem, vm => vm.MoveActiveGroup(0), vm => 1);
            fluentApi.BindCommand(_moveGroupPlus5BarButtonItem, vm => vm.MoveActiveGroup(0), vm => 5);
            fluentApi.BindCommand(_setGroupIntervalBarButtonItem, vm => vm.SetTimelineIntervals());

            fluentApi.BindCommand(_editScheduleBarButtonItem, vm => vm.EditSchedule());
        }
        
        /// <summary>
        /// Replaces the schedule group sections and every event wholesale: it clears the events,
        /// then re-adds each one from the package. The flag stays set for the whole rebuild so each
        /// Clear or Add is not sent back as a user edit.
        /// </summary>
        void OnTimelinePackageChanged(TimelineEventPackage package) {
            _handlingTimelinePackageChange = true;
            _timeline.ScheduleGroupSections = package.ScheduleGroupSections;
            _timeline.TimelineEvents.Clear();
            foreach(var te in package.Events) {
                _timeline.TimelineEvents.Add(te);
            }
            _timeline.Invalidate();
            _handlingTimelinePackageChange = false;
        }

        #region Timeline Events
        /// <summary>
        /// The active event is kept while the popup menu is open, because the menu's commands act
        /// on ViewModel.ActiveEvent.
        /// </summary>
        void OnTimelineEventMouseLeave(Timeline timeline, Timeline.TimelineMouseEventArgs e) {
            HideToolTip();
            _lastTimelineX = _lastTimelineY = -1;
            if(!_timelinePopupMenu.Opened) {
                ViewModel.ActiveEvent = null;
            }
        }

        /// <summary>
        /// Sends the timeline's full event collection to the view model after a user change.
        /// </summary>
        void OnTimelineEventsChanged(object timeline, EventArgs e) {
            if(_handlingTimelinePackageChange) {
                return;
            }
            ViewModel.UpdateTimelineEvents(_timeline.TimelineEvents);
        }

        void OnTimelineEventAdded(object sender, EventArgs e) {
            ViewModel.UpdateTimelineRepeatingSections();
        }

        /// <summary>
        /// Over empty space, the hint "Double Click to Edit Schedule" appears only when the menu is
        /// closed and the read-only menu applies. Because that branch resets the position to -1,
        /// every later move over an event is treated as new. Over an event, the position is
        /// recorded, so the active event and tooltip are rebuilt only when the pointer actually
        /// moves.
        /// </summary>
        void OnTimelineEventMouseMove(Timeline timeline, Timeline.TimelineMouseEventArgs e) {
            if(e.TimelineEvent == null) {
                if(_lastTimelineX != e.X || _lastTimelineY != e.Y) {
                    if(!_timelinePopupMenu.Opened && ViewModel.ReadOnlyMenuVisible) {
                        SetTimelineTooltip();
                        ShowToolTip(_timelineToolTip);
                    } else {
                        HideToolTip();
                    }
                    _lastTimelineX = _lastTimelineY = -1;
                }
                return;
            }

            if(_lastTimelineX != e.X || _lastTimelineY != e.Y) {
                if(!_timelinePopupMenu.Opened) {
                    ViewModel.ActiveEvent = e.TimelineEvent;

                    SetTimelineEventToolTip(e.TimelineEvent);
                    ShowToolTip(_timelineEventToolTip);
                } else {
                    HideToolTip();
                }
                _lastTimelineX = e.X;
                _lastTimelineY = e.Y;
            }
        }

        void SetTimelineTooltip() {
            _timelineToolTip = Solletra.Win.Controls.ControlExtensions.CreateSuperTip(
               "Double Click to Edit Schedule");
        }

        /// <summary>
        /// The title shows the view model's CurrentTime. The body shows the event's description, or
        /// "0m scan @ &lt;start&gt;" when the event has no vessels. A right-click hint is added
        /// only for repeating events when the schedule is editable and not on-demand only.
        /// </summary>
        void SetTimelineEventToolTip(TimelineEvent timelineEvent) {

            _timelineEventToolTip = Solletra.Win.Controls.ControlExtensions.CreateSuperTip();
            _timelineEventToolTip.Items.AddIncuCyteTitle(ViewModel.CurrentTime.ToShortTimeString() ?? "", DevExpress.Utils.ToolTipIconType.None);
            _timelineEventToolTip.Items.AddSeparator();

            if(timelineEvent.HasVessels) {
                _timelineEventToolTip.Items.AddIncuCyteItem(timelineEvent.Description, 0, null);
            } else {
                _timelineEventToolTip.Items.AddIncuCyteItem("0m scan @ " + timelineEvent.Start.ToShortTimeString(), 0, null);
            }

            if(timelineEvent.IsRepeating && !ViewModel.OnDemandOnly && ViewModel.AllowEditSchedule) {
                string extraText = "";
                if(ViewModel.ReadOnlyMenuVisible) {
                    extraText = "Right click to edit schedule";
                } else {
                    extraText = "Right click for more options";
                }
                _timelineEventToolTip.Items.AddSeparator();
                _timelineEventToolTip.Items.AddIncuCyteItem(extraText, 0, null);
            }
        }

        /// <summary>
        /// Guards against a tooltip that has not been built yet. The tip is attached to the
        /// timeline and then shown right away.
        /// </summary>
        void ShowToolTip(DevExpress.Utils.SuperToolTip toolTip) {
            if(toolTip != null) {
                _toolTipController.SetSuperTip(_timeline, toolTip);
                _toolTipController.ShowHint(new DevExpress.Utils.ToolTipControllerShowEventArgs() { SuperTip = toolTip });
            }
        }

        /// <summary>
        /// Hides the current hint and detaches the tip from the timeline, so the controller does
        /// not show it again on its own.
        /// </summary>
        void HideToolTip() {
            _toolTipController.HideHint();
            _toolTipController.SetSuperTip(_timeline, null);
        }

        /// <summary>
        /// Cancels the context menu for on-demand events and for schedule groups the user cannot
        /// manage. The group comes from the active event, or else from the timeline's active group.
        /// For example, with no active event and ActiveScheduleGroupId 3, group 3 is checked.
        /// </summary>
        void OnTimelineMenuBeforePopup(object sender, System.ComponentModel.CancelEventArgs e) {
            bool onDemandEvent = ViewModel.ActiveEvent?.IsOnDemand == true;
            int sgId = ViewModel.ActiveEvent?.ScheduleGroupId ?? ViewModel.ActiveScheduleGroupId;
            bool canManageGroup = CanUserAddTimelineEventToScheduleGroupId(sgId);
            if(onDemandEvent || !canManageGroup) {
                e.Cancel = true;
            } else {
                HideToolTip();
            }
        }

        /// <summary>
        /// The mouse-leave handler does not clear ActiveEvent while the menu is open. Once the menu
        /// closes, the view model is resynced to the event the timeline itself holds as active, and
        /// the timeline is redrawn.
        /// </summary>
        void OnTimelineMenuCloseUp(object sender, EventArgs e) {
            ViewModel.ActiveEvent = _timeline.ActiveEvent;
            _timeline.Invalidate();
        }

        void OnTimelineSelectedTimeChanged(object timeline, Timeline.TimelineTimeSelectionEventArgs e) {
           ViewModel.SelectedTime = e.SelectedTime;
        }

        /// <summary>
        /// Clicks on empty space are handled separately. On-demand events never become active,
        /// which also keeps the context menu from acting on them.
        /// </summary>
        void OnTimelineEventMouseDown(Timeline timeline, Timeline.TimelineMouseEventArgs e) {
            if(e.TimelineEvent == null) {
                return;
            }
            if(e.TimelineEvent.IsOnDemand) {
                return;
            }
            ViewModel.ActiveEvent = e.TimelineEvent;
        }

        void OnTimelineNotEventMouseDown(object sender, MouseEventArgs e) {
            ViewModel.ActiveEvent = null;
        }

        /// <summary>
        /// Double-clicking opens the schedule editor only when the view model allows schedule
        /// edits. The tooltip is hidden first so it does not stay over the editor.
        /// </summary>
        void OnTimelineDoubleClick(object sender, EventArgs e) {
            if(ViewModel.AllowEditSchedule) { 
            HideToolTip();
            ViewModel.EditSchedule();
            }
        }

        /// <summary>
        /// Adapter passed to the timeline as a delegate; the menu popup check also uses it. The
        /// decision itself rests with the view model.
        /// </summary>
        bool CanUserAddTimelineEventToScheduleGroupId(int scheduleGroupId) {
            return ViewModel.CanUserAddTimelineEventToScheduleGroupId(scheduleGroupId);
        }

        bool IsDraggable() {
            return ViewModel.IsDraggable();
        }
        #endregion
        #endregion
    }
}
