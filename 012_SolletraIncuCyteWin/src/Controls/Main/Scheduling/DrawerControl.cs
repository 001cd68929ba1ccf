/*
 * Displays one incubator drawer as three stacked tray location controls (rear, middle, front from
 * top to bottom) in a DevExpress table layout. Setting UpcomingScanManager fills the trays from
 * the upcoming scan's schedule groups and keeps the cutout selection by index across the reload.
 * It also picks one of three row layouts. The trays are kept in trayControls in front, middle,
 * rear order, which is the index that GetPosition, SetSelectedLocation and SelectedTrayIndex0 use.
 * Only one tray holds a selected context at a time, and each selection change goes out through
 * SelectedContextChanged. ActiveScheduleGroupId narrows the default selection to one group's
 * vessels and falls back to all groups when that group has none.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;

#endregion

namespace Solletra.IncuCyte.Win.Controls.Main.Scheduling
{
    /// <summary>
    /// Implements INotifyPropertyChanged, but PropertyChanged is raised only for
    /// ActiveScheduleGroupId.
    /// </summary>
    public class DrawerControl : IcControlBase, INotifyPropertyChanged
    {
        /// <summary>Tray positions in the order of SelectedTrayIndex0: front first.</summary>
        public enum TrayIndex { FrontTray, MiddleTray, RearTray }

        /// <summary>
        /// Zero or less means no group filter. A positive value limits default selection to vessels
        /// of that schedule group.
        /// </summary>
        private int _activeScheduleGroupId;
        /// <summary>
        /// The tray whose selected context is current; other trays have their SelectedContext
        /// cleared when this changes through a tray event.
        /// </summary>
        private ScheduleTrayLocationControl selectedTrayLocation;
        private List<ScheduleTrayLocationControl> trayControls = new List<ScheduleTrayLocationControl>();
        private RepeatingScheduleManager _upcomingScanManager;
        private BindingList<SchedulingItem> _schedulingItems;
        private int initialCellWidth;
        private int initialCellHeight;
        /// <summary>
        /// Read only when a layout is chosen, so a change takes effect at the next
        /// UpcomingScanManager or HandleEditionChanged call.
        /// </summary>
        private bool _backDrawerBlockout;

        public DrawerControl()
        {
            // The tray controls are created in InitializeComponent, so they must already exist
            // before this body runs or the event wiring would fail on null.
            this.InitializeDrawerLocations();
            // Overrides the designer's false on every tray so a tray may be selected with no
            // cutout chosen.
            this.AllowEmptySelection = true;
            this.EmptyTraySelectionOnly = false;
            this.initialCellHeight = this.frontTrayControl.Height;
            this.initialCellWidth = this.frontTrayControl.Width;
        }

        public void LoadContext(bool icModelRequiresBackDrawerBlockout)
        {
            // Only stores the flag. No layout changes until the manager is next assigned.
            this._backDrawerBlockout = icModelRequiresBackDrawerBlockout;
        }

        /// <summary>
        /// Initialises the components.
        /// </summary>
        private void InitializeDrawerLocations()
        {
            frontTrayControl.SelectionChanging += this.TrayControl_SelectionChanging;
            frontTrayControl.SelectedChanged += this.TrayControl_SelectedChanged;
            frontTrayControl.CutOutDoubleClicked += this.TrayControl_CutOutDoubleClicked;
            this.frontTrayControl.SetFindGroup(FindGroupForVessel);
            // Trays are appended front, middle, rear, so list index 0 is the front tray, matching
            // the TrayIndex enum and the tray index from GetPosition.
            trayControls.Add(frontTrayControl);

            middleTrayControl.SelectionChanging += this.TrayControl_SelectionChanging;
            middleTrayControl.SelectedChanged += TrayControl_SelectedChanged;
            middleTrayControl.CutOutDoubleClicked += this.TrayControl_CutOutDoubleClicked;
            this.middleTrayControl.SetFindGroup(FindGroupForVessel);
            trayControls.Add(middleTrayControl);

            rearTrayControl.SelectionChanging += this.TrayControl_SelectionChanging;
            rearTrayControl.SelectedChanged += TrayControl_SelectedChanged;
            rearTrayControl.CutOutDoubleClicked += this.TrayControl_CutOutDoubleClicked;
            rearTrayControl.SetFindGroup(FindGroupForVessel);
            trayControls.Add(rearTrayControl);

            // The front tray starts as the selected tray and as its own selected context.
            this.frontTrayControl.Selected = true;
            this.selectedTrayLocation = this.frontTrayControl;
            this.frontTrayControl.SelectedContext = this.frontTrayControl;
        }

        private ScheduleGroup FindGroupForVessel(ScheduleVessel vessel)
        {
            // Yields null while no manager is assigned, so trays see no group for any vessel.
            return this.UpcomingScanManager?.UpcomingScan.FindGroupForVessel(vessel);
        }

        public event CancelEventHandler SelectionChanging;

        public event SelectedContext SelectedContextChanged;
        public event CutOutDoubleClick CutOutDoubleClicked;

        public void UpdateContext()
        {
            this.selectedTrayLocation.UpdateContext();
        }

        private void TrayControl_SelectionChanging(object sender, CancelEventArgs e)
        {
            // The same CancelEventArgs is passed on, so a listener that sets Cancel affects the
            // tray that raised it.
            this.SelectionChanging?.Invoke(this, e);
        }

        private void TrayControl_SelectedChanged(ScheduleTrayLocationControl sender)
        {
            this.TrayControl_SelectedChanged(sender, notify: true);
        }

        /// <summary>
        /// Keeps a single owner of the selection by clearing every other tray's context. With
        /// notify false, the caller raises SelectedContextChanged itself after it updates the
        /// cutout context, so the event is raised only once.
        /// </summary>
        private void TrayControl_SelectedChanged(ScheduleTrayLocationControl sender, bool notify)
        {
            foreach (ScheduleTrayLocationControl tl in this.trayControls)
            {
                if (tl != sender)
                {
                    tl.SelectedContext = null;
                }
            }

            this.selectedTrayLocation = sender;
            if (notify)
            {
                // Callers such as SetSelectedVessel raise the event again after updating the
                // cutout, so listeners can receive it twice per call.
                this.SelectedContextChanged?.Invoke(this.selectedTrayLocation.SelectedContext);
            }
        }

        private void TrayControl_CutOutDoubleClicked(ScheduleTrayLocationControl sender)
        {
            this.CutOutDoubleClicked?.Invoke(sender);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ActiveScheduleGroupId
        {
            get => this._activeScheduleGroupId;
            set
            {
                // An unchanged value returns early, with no tray update, reselection or
                // PropertyChanged.
                if (this._activeScheduleGroupId == value)
                {
                    return;
                }
                this._activeScheduleGroupId = value;
                if (this._activeScheduleGroupId > 0)
                {
                    // An unknown ID or a null manager gives a null group, which the trays receive
                    // as if no group were active.
                    var scheduleGroup = this.UpcomingScanManager?.UpcomingScan.ScheduleGroups.FirstOrDefault(g => g.ID == this._activeScheduleGroupId);
                    this.trayControls.ForEach(tc => tc.UpdateActiveScheduleGroup(scheduleGroup));
                }
                else
                {
                    this.trayControls.ForEach(tc => tc.UpdateActiveScheduleGroup(null));
                }

                var currentVessel = this.SelectedVesselContext();
                var currentGroupiId = FindGroupForVessel(currentVessel)?.ID;
                // A null group ID never equals an int, so with no vessel selected the selection is
                // always reset. With group 0 and a selected vessel in group 5, 5 differs from 0
                // and the selection is reset. The reset passes false so it cannot change this
                // property again.
                if (currentGroupiId != this._activeScheduleGroupId)
                {
                    this.SetDefaultSelection(false);
                }

                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.ActiveScheduleGroupId)));
            }
        }

        public ScheduleTrayLocationControl SelectedTrayLocation
        {
            get => this.selectedTrayLocation;
            set => this.selectedTrayLocation = value;
        }


        /// <summary> Zero index of the tray position</summary>
        public int SelectedTrayIndex0
        {
            // Returns -1 when SelectedTrayLocation is null or was set to a control outside
            // trayControls.
            get { return this.trayControls.IndexOf(this.SelectedTrayLocation); }
        }

        public RepeatingScheduleManager UpcomingScanManager
        {
            get => this._upcomingScanManager;
            set
            {
                // The first selected cutout's index in the old tray is captured before clearing,
                // so the same position can be reselected after the reload.
                var oldSelectedCutouts = this.selectedTrayLocation?.GetSelectedCutouts();
                int? selectedCutoutIndex = (oldSelectedCutouts?.Count > 0) ? this.selectedTrayLocation?.Tray.IndexOf(oldSelectedCutouts[0]) : null;

                // Contents are cleared even when the new value is null, which leaves the trays
                // empty.
                this.ClearDrawerContents();
                this._upcomingScanManager = value;
                if (this._upcomingScanManager == null)
                {
                    return;
                }

                foreach (ScheduleGroup sg in this._upcomingScanManager.UpcomingScan.GetScheduleGroups())
                {
                    for (int t = 0; t < sg.Layout.Trays.Count; t++)
                    {
                        ScheduleTray tray = sg.Layout.Trays[t];
                        // A tray slot takes the first group's tray that has a nonzero ID and is
                        // never replaced by later groups. An empty copy is used because vessels
                        // are placed separately below.
                        if (tray.ID != 0 && this.trayControls[t].Tray.ID == 0)
                        {
                            trayControls[t].Tray = tray.CreateEmptyCopy();
                        }
                    }

                    foreach (ScheduleVessel vessel in sg.Layout.Vessels)
                    {
                        // tp indexes trayControls (0 is front) and cp is the cutout position
                        // within that tray.
                        this._upcomingScanManager.UpcomingScan.GetPosition(vessel, out int tp, out int cp);
                        this.trayControls[tp].Tray.CutoutAt(cp).Vessel = vessel;
                    }
                }

                var isSelectedContextLost = false;
                foreach (var tlc in this.trayControls)
                {
                    if(tlc == this.selectedTrayLocation)
                    {
                        // Only the selected tray restores its selection, using the remembered
                        // index, or null when nothing was selected.
                        tlc.UpdateSelectedContextAfterReloadOrApply(selectedCutoutIndex);
                        this.SelectedContextChanged?.Invoke(tlc.SelectedContext);
                    }
                    //This is mostly handling the blockout tray change
                    if (new Drawer().FitsHowMany(tlc.Tray) != 3 && tlc == frontTrayControl)
                    {
                        isSelectedContextLost = true;
                        frontTrayControl.SetSelectedTray(selectedTrayLocation, oldSelectedCutouts);
                    }
                }

                // Triple-wide takes precedence over the blockout layout, which takes precedence
                // over the plain three-row layout.
                if (isSelectedContextLost)
                {
                    this.ConfigureForTripleWide();
                }
                else if (this._backDrawerBlockout)
                {
                    this.ConfigureForSingleTrayUse();
                }
                else
                {
                    this.ConfigureForSingleWide();
                }

                this.ResizeTrayControlsInUse();
            }
        }

        public BindingList<SchedulingItem> SchedulingItems
        {
            get => this._schedulingItems;
            set
            {
                // A null value is stored but leaves each tray's previous VesselSchedulingItems in
                // place.
                this._schedulingItems = value;
                if (this._schedulingItems == null)
                {
                    return;
                }

                // Only vessel items are kept. The trays must already hold their vessels, so assign
                // this after UpcomingScanManager.
                var vsis = this._schedulingItems.Where(i => i.IsVessel).Cast<VesselSchedulingItem>().ToList();
                foreach (var tlc in this.trayControls)
                {
                    // Items are matched to a tray by vessel ID(). An item whose vessel is in no
                    // tray is dropped, and each tray gets a new BindingList.
                    var tlvsis = vsis.Where(vsi => tlc.Tray.Vessels.Any(v => v.ID() == vsi.Vessel.ID())).ToList();
                    tlc.VesselSchedulingItems = new BindingList<VesselSchedulingItem>(tlvsis);
                }
            }
        }

        public void ClearDrawerContents()
        {
            foreach (var tlc in this.trayControls)
            {
                tlc.EmptyControl();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Selects the front tray (raising the event once), clears its cutout context with a null
        /// index, then raises the event again with the cleared context.
        /// </summary>
        public void ClearSelection()
        {
            TrayControl_SelectedChanged(frontTrayControl);
            this.SelectedTrayLocation.UpdateSelectedContextAfterReloadOrApply(null);
            this.SelectedContextChanged?.Invoke(this.SelectedTrayLocation.SelectedContext);
        }

        /// <summary>
        /// Rows 0, 1 and 2 are the rear, middle and front trays, each given about a third of the
        /// height.
        /// </summary>
        private void ConfigureForSingleWide()
        {
            this._rootLayoutControlGroup.BeginUpdate();
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].SizeType = SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height = 33;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[1].SizeType = SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[1].Height = 33;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height = 33;
            this._rootLayoutControlGroup.EndUpdate();
            this.ResizeTrayControlsInUse();
        }

        private void ConfigureForTripleWide()
        {
            // Moves the selection to the front tray directly, without clearing the other trays'
            // contexts or raising an event.
            selectedTrayLocation = frontTrayControl;
            this._rootLayoutControlGroup.BeginUpdate();
            // Rear and middle rows shrink to 1 pixel while the front row takes all the percent
            // height.
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].SizeType = SizeType.Absolute;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height = 1;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[1].SizeType = SizeType.Absolute;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[1].Height = 1;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height = 100;
            this._rootLayoutControlGroup.EndUpdate();
            this.ResizeTrayControlsInUse();
        }

        private void ConfigureForSingleTrayUse()
        {
            // The rear tray is replaced with a blockout tray on every call, discarding what it
            // held. The rear row gets 66 percent, the middle 1 pixel and the front 33 percent.
            rearTrayControl.Tray = new ScheduleTray(Drawer.BlockoutTray);
            this._rootLayoutControlGroup.BeginUpdate();
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].SizeType = SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height = 66;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[1].SizeType = SizeType.Absolute;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[1].Height = 1;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height = 33;
            this._rootLayoutControlGroup.EndUpdate();
            this.ResizeTrayControlsInUse();
        }

        /// <summary>
        /// Leaves the trays empty until the manager is assigned again, and never chooses the
        /// triple-wide layout.
        /// </summary>
        public void HandleEditionChanged(bool backDrawerBlockout)
        {
            ClearDrawerContents();
            this._backDrawerBlockout = backDrawerBlockout;
            if (this._backDrawerBlockout)
            {
                this.ConfigureForSingleTrayUse();
            }
            else
            {
                ConfigureForSingleWide();
            }

            this.ResizeTrayControlsInUse();
        }

        public void UpdateShowTrayLabels(bool displayTrayLabels)
        {
            frontTrayControl.UpdateShowTrayLabels(displayTrayLabels);
            middleTrayControl.UpdateShowTrayLabels(displayTrayLabels);
            rearTrayControl.UpdateShowTrayLabels(displayTrayLabels);
        }

        public int GetMaxHeightWithoutSeperation()
        {
            AspectRatioPreservingSizer sizer = new AspectRatioPreservingSizer();
            // Fits the front tray's aspect ratio into the whole control size, then multiplies by 3
            // for three stacked trays.
            return sizer.GetBestFit(this.frontTrayControl.Tray.Size, this.Size).Height * 3;
        }

        /// <summary>
        /// Returns the vessel of the first selected cutout that holds one, in GetSelectedCutouts
        /// order, or null when none do.
        /// </summary>
        public ScheduleVessel SelectedVesselContext()
        {
            //Pick the first found vessel
            foreach (ScheduleCutout cutout in this.selectedTrayLocation.GetSelectedCutouts())
            {
                if (cutout.Vessel != null)
                {
                    return cutout.Vessel;
                }
            }
            return null;
        }

        public void SetSelectedVessel(ScheduleVessel vessel)
        {
            if (vessel == null)
            {
                ClearSelection();
                return;
            }

            // Needs a non-null UpcomingScanManager. A negative tray or cutout position leaves the
            // selection unchanged and raises no event.
            this.UpcomingScanManager.UpcomingScan.GetPosition(vessel, out int trayPostion, out int cutoutPostion);
            if (trayPostion >= 0 && cutoutPostion >= 0)
            {
                this.TrayControl_SelectedChanged(this.trayControls[trayPostion]);
                this.SelectedTrayLocation.UpdateSelectedContextAfterReloadOrApply(cutoutPostion);
                this.SelectedContextChanged?.Invoke(this.SelectedTrayLocation.SelectedContext);
            }
        }

        public void SetSelectedLocation(int trayPosition, int cutoutPosition)
        {
            // A negative tray or cutout position clears the selection. trayPosition must also be
            // below 3.
            if (trayPosition >= 0 && cutoutPosition >= 0)
            {
                this.TrayControl_SelectedChanged(this.trayControls[trayPosition]);
                this.SelectedTrayLocation.UpdateSelectedContextAfterReloadOrApply(cutoutPosition);
                this.SelectedContextChanged?.Invoke(this.SelectedTrayLocation.SelectedContext);
            }
            else
            {
                this.ClearSelection();
            }
        }

        /// <summary>
        /// Searches the trays front to rear for the first non-empty tray that has a qualifying
        /// vessel. If none is found, the front tray is selected with no cutout.
        /// </summary>
        public void SetDefaultSelection(bool searchAllGroups = true)
        {
            int? firstCutoutIndex = null;
            ScheduleTrayLocationControl nextTray = frontTrayControl;// the selection should always be set to something
            foreach (var tlc in this.trayControls)
            {
                if (tlc.Tray.ID != ScheduleTray.Empty.ID)
                {
                    firstCutoutIndex = this.GetFirstCutoutWithVesselIndex(tlc.Tray);
                    if (firstCutoutIndex.HasValue)
                    {
                        nextTray = tlc;
                        break;
                    }
                }
            }
            // For example, with active group 7 and no group-7 vessel in any tray, the group is
            // reset to 0, which runs SetDefaultSelection(false) through the setter. The recursive
            // call then selects the first vessel of any group, and it cannot recurse again because
            // the group is now 0.
            if (searchAllGroups && this.ActiveScheduleGroupId > 0 && !firstCutoutIndex.HasValue)
            {
                this.ActiveScheduleGroupId = 0;
                this.SetDefaultSelection(true);
                return;
            }


            // notify is false so that SelectedContextChanged is raised once, below, after the
            // cutout context is set.
            TrayControl_SelectedChanged(nextTray, false);
            this.SelectedTrayLocation.UpdateSelectedContextAfterReloadOrApply(firstCutoutIndex);
            this.SelectedContextChanged?.Invoke(this.SelectedTrayLocation.SelectedContext);

        }

        /// <summary>
        /// Returns a cutout position, not a vessel. With group 3 active and cutouts [empty, group-2
        /// vessel, group-3 vessel], it returns 2. Vessels with no group are skipped while a group
        /// is active.
        /// </summary>
        private int? GetFirstCutoutWithVesselIndex(ScheduleTray scheduleTray)
        {
            //Cycle through until found a cutout that has a vessel in it or if searching for a group, is in the right group
            for (var positionIndex = 0; positionIndex < scheduleTray.Cutouts.Count(); positionIndex++)
            {
                var cutout = scheduleTray.CutoutAt(positionIndex);
                if (cutout.Vessel != null)
                {
                    if (this.ActiveScheduleGroupId != 0 && this.FindGroupForVessel(cutout.Vessel)?.ID != this.ActiveScheduleGroupId)
                    {
                        //If searching for a group, we need to check the vessel belongs to that group
                        continue;
                    }
                    return positionIndex;
                }
            }
            return null;
        }

        #region Required Components

        private IContainer components;
        #endregion

        #region Selection

        public bool IsSelectedContextDirty
        {
            get
            {
                // True when any tray is dirty, not only the selected one.
                return this.trayControls.Any(tc => tc.IsSelectedContextDirty);
            }
            set
            {
                // Does nothing while no tray is selected. Setting false clears only the selected
                // tray, and setting true also clears every other tray.
                if (this.selectedTrayLocation != null)
                {
                    this.selectedTrayLocation.IsSelectedContextDirty = value;
                    if (value)
                    {
                        //If the selected cutouts are dirty, we don't want 
                        //any of the other trays to think they are dirty
                        //Switching trays is handled elsewhere
                        this.trayControls.Except(new[] { this.selectedTrayLocation }).ToList().ForEach(tc => tc.IsSelectedContextDirty = false);
                    }
                }

            }
        }

        public bool AllowEmptySelection
        {
            // The getter reports true if any tray allows it, and the setter applies the value to
            // all three trays.
            get => this.trayControls.Any(tc => tc.AllowEmptySelection);
            set => this.trayControls.ToList().ForEach(tc => tc.AllowEmptySelection = value);
        }

        public bool EmptyTraySelectionOnly
        {
            get => this.trayControls.Any(tc => tc.EmptyTraySelectionOnly);
            // Follows the same any-on-read, all-on-write rule as AllowEmptySelection.
            set => this.trayControls.ToList().ForEach(tc => tc.EmptyTraySelectionOnly = value);
        }

        #endregion

        #region Misc. Event Methods

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Realigns and recenters the trays after every size change of this control.
            this.ResizeTrayControlsInUse();
        }
        #endregion

        #region Misc. Methods

        /// <summary>
        /// Each tray first adapts to its parent's new size, and only then is the widest result used
        /// for centering.
        /// </summary>
        private void ResizeTrayControlsInUse()
        {
            foreach (ScheduleTrayLocationControl tlc in this.trayControls)
            {
                tlc.AlignWithParentResize();
            }

            this.CenterTraysInControl();
        }

        /// <summary>
        /// Centers each tray horizontally by the widest tray and keeps its Y. With this control 289
        /// wide and the widest tray 285, the offset is 4 and each tray's X becomes 2.
        /// </summary>
        private void CenterTraysInControl()
        {
            int widest = 0;
            int totalHeight = 0;
            foreach (ScheduleTrayLocationControl tlc in this.trayControls)
            {
                if (tlc.Width > widest)
                {
                    widest = tlc.Width;
                }

                totalHeight += tlc.Height;
            }

            // Skipped when every tray has zero width, leaving locations unchanged.
            if (widest > 0)
            {
                int horizontalOffset = this.Width - widest;
                foreach (ScheduleTrayLocationControl tlc in this.trayControls)
                {
                    tlc.Location = new Point(horizontalOffset / 2, tlc.Location.Y);
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Control Designer generated code

        /// <summary>Required method for Designer support - do not modify
        /// the contents of this method with the code editor.</summary>
        protected override void InitializeComponent()
        {
            ColumnDefinition columnDefinition1 = new ColumnDefinition();
            RowDefinition rowDefinition1 = new RowDefinition();
            RowDefinition rowDefinition2 = new RowDefinition();
            RowDefinition rowDefinition3 = new RowDefinition();
            this._rearTrayPanel = new PanelControl();
            this._middleTrayPanel = new PanelControl();
            this._frontTrayPanel = new PanelControl();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._rootLayoutControlGroup = new LayoutControlGroup();
            this._rearTrayLayoutControlItem = new LayoutControlItem();
            this._middleTrayLayoutControlItem = new LayoutControlItem();
            this._frontTrayLayoutControlItem = new LayoutControlItem();
            this.rearTrayControl = new ScheduleTrayLocationControl();
            this.middleTrayControl = new ScheduleTrayLocationControl();
            this.frontTrayControl = new ScheduleTrayLocationControl();
            ((ISupportInitialize)(this._rearTrayPanel)).BeginInit();
            this._rearTrayPanel.SuspendLayout();
            ((ISupportInitialize)(this._middleTrayPanel)).BeginInit();
            this._middleTrayPanel.SuspendLayout();
            ((ISupportInitialize)(this._frontTrayPanel)).BeginInit();
            this._frontTrayPanel.SuspendLayout();
            ((ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((ISupportInitialize)(this._rearTrayLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this._middleTrayLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this._frontTrayLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _rearTrayPanel
            // 
            this._rearTrayPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._rearTrayPanel.Controls.Add(this.rearTrayControl);
            this._rearTrayPanel.Location = new System.Drawing.Point(3, 3);
            this._rearTrayPanel.Margin = new Padding(0);
            this._rearTrayPanel.Name = "_rearTrayPanel";
            this._rearTrayPanel.Size = new System.Drawing.Size(283, 130);
            this._rearTrayPanel.TabIndex = 4;
            // 
            // _middleTrayPanel
            // 
            this._middleTrayPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._middleTrayPanel.Controls.Add(this.middleTrayControl);
            this._middleTrayPanel.Location = new System.Drawing.Point(3, 139);
            this._middleTrayPanel.Margin = new Padding(0);
            this._middleTrayPanel.Name = "_middleTrayPanel";
            this._middleTrayPanel.Size = new System.Drawing.Size(283, 130);
            this._middleTrayPanel.TabIndex = 4;
            // 
            // _frontTrayPanel
            // 
            this._frontTrayPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._frontTrayPanel.Controls.Add(this.frontTrayControl);
            this._frontTrayPanel.Location = new System.Drawing.Point(3, 275);
            this._frontTrayPanel.Margin = new Padding(0);
            this._frontTrayPanel.Name = "_frontTrayPanel";
            this._frontTrayPanel.Size = new System.Drawing.Size(283, 130);
            this._frontTrayPanel.TabIndex = 4;
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._rearTrayPanel);
            this._layoutControl.Controls.Add(this._middleTrayPanel);
            this._layoutControl.Controls.Add(this._frontTrayPanel);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(335, 202, 250, 350);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(289, 408);
            this._layoutControl.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
            this._rearTrayLayoutControlItem,
            this._middleTrayLayoutControlItem,
            this._frontTrayLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 33.329999999999998D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition2.Height = 33.329999999999998D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 33.329999999999998D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(289, 408);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _rearTrayLayoutControlItem
            // 
            this._rearTrayLayoutControlItem.Control = this._rearTrayPanel;
            this._rearTrayLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._rearTrayLayoutControlItem.Name = "_rearTrayLayoutControlItem";
            this._rearTrayLayoutControlItem.Size = new System.Drawing.Size(289, 136);
            this._rearTrayLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._rearTrayLayoutControlItem.TextVisible = false;
            // 
            // _middleTrayLayoutControlItem
            // 
            this._middleTrayLayoutControlItem.Control = this._middleTrayPanel;
            this._middleTrayLayoutControlItem.Location = new System.Drawing.Point(0, 136);
            this._middleTrayLayoutControlItem.Name = "_middleTrayLayoutControlItem";
            this._middleTrayLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._middleTrayLayoutControlItem.Size = new System.Drawing.Size(289, 136);
            this._middleTrayLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._middleTrayLayoutControlItem.TextVisible = false;
            // 
            // _frontTrayLayoutControlItem
            // 
            this._frontTrayLayoutControlItem.Control = this._frontTrayPanel;
            this._frontTrayLayoutControlItem.Location = new System.Drawing.Point(0, 272);
            this._frontTrayLayoutControlItem.Name = "_frontTrayLayoutControlItem";
            this._frontTrayLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._frontTrayLayoutControlItem.Size = new System.Drawing.Size(289, 136);
            this._frontTrayLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._frontTrayLayoutControlItem.TextVisible = false;
            // 
            // rearTrayControl
            // 
            this.rearTrayControl.AllowEmptySelection = false;
            this.rearTrayControl.Anchor = AnchorStyles.Top;
            this.rearTrayControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.rearTrayControl.CutoutSelectionMode = false;
            this.rearTrayControl.EmptyTraySelectionOnly = false;
            this.rearTrayControl.IsSelectedContextDirty = false;
            this.rearTrayControl.Location = new System.Drawing.Point(-1, 0);
            this.rearTrayControl.Margin = new Padding(0);
            this.rearTrayControl.Name = "rearTrayControl";
            this.rearTrayControl.Selected = false;
            this.rearTrayControl.SelectedContext = null;
            this.rearTrayControl.Size = new System.Drawing.Size(285, 132);
            this.rearTrayControl.TabIndex = 0;
            this.rearTrayControl.VesselSchedulingItems = null;
            // 
            // middleTrayControl
            // 
            this.middleTrayControl.AllowEmptySelection = false;
            this.middleTrayControl.Anchor = AnchorStyles.Top;
            this.middleTrayControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.middleTrayControl.CutoutSelectionMode = false;
            this.middleTrayControl.EmptyTraySelectionOnly = false;
            this.middleTrayControl.IsSelectedContextDirty = false;
            this.middleTrayControl.Location = new System.Drawing.Point(-1, 0);
            this.middleTrayControl.Margin = new Padding(0);
            this.middleTrayControl.Name = "middleTrayControl";
            this.middleTrayControl.Selected = false;
            this.middleTrayControl.SelectedContext = null;
            this.middleTrayControl.Size = new System.Drawing.Size(285, 132);
            this.middleTrayControl.TabIndex = 1;
            this.middleTrayControl.VesselSchedulingItems = null;
            // 
            // frontTrayControl
            // 
            this.frontTrayControl.AllowEmptySelection = false;
            this.frontTrayControl.Anchor = AnchorStyles.Top;
            this.frontTrayControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.frontTrayControl.CutoutSelectionMode = false;
            this.frontTrayControl.EmptyTraySelectionOnly = false;
            this.frontTrayControl.IsSelectedContextDirty = false;
            this.frontTrayControl.Location = new System.Drawing.Point(-1, 0);
            this.frontTrayControl.Margin = new Padding(0);
            this.frontTrayControl.Name = "frontTrayControl";
            this.frontTrayControl.Selected = false;
            this.frontTrayControl.SelectedContext = null;
            this.frontTrayControl.Size = new System.Drawing.Size(285, 132);
            this.frontTrayControl.TabIndex = 2;
            this.frontTrayControl.VesselSchedulingItems = null;
            // 
            // DrawerControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Name = "DrawerControl";
            this.Size = new System.Drawing.Size(289, 408);
            ((ISupportInitialize)(this._rearTrayPanel)).EndInit();
            this._rearTrayPanel.ResumeLayout(false);
            ((ISupportInitialize)(this._middleTrayPanel)).EndInit();
            this._middleTrayPanel.ResumeLayout(false);
            ((ISupportInitialize)(this._frontTrayPanel)).EndInit();
            this._frontTrayPanel.ResumeLayout(false);
            ((ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((ISupportInitialize)(this._rearTrayLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this._middleTrayLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this._frontTrayLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary>
        /// Each tray control sits in its own panel inside a layout row: rear in row 0, middle in
        /// row 1 and front in row 2, the reverse of the trayControls order.
        /// </summary>
        private ScheduleTrayLocationControl frontTrayControl;
        private ScheduleTrayLocationControl middleTrayControl;
        private ScheduleTrayLocationControl rearTrayControl;
        private PanelControl _rearTrayPanel;
        private PanelControl _middleTrayPanel;
        private PanelControl _frontTrayPanel;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private LayoutControlItem _rearTrayLayoutControlItem;
        private LayoutControlItem _middleTrayLayoutControlItem;
        private LayoutControlItem _frontTrayLayoutControlItem;
    }
}
