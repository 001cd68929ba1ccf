/*
 * Wraps a ScheduleTrayControl that draws one tray of cutouts, and turns its mouse events into a
 * selection held in _selectedContext. The selection is the tray control itself, a cutout, or the
 * vessel in a cutout, and it is copied to the tray control's SelectedContext before each repaint.
 * A mouse-down picks the new context, lets SelectionChanging listeners cancel a cutout click, then
 * raises SelectedChanged, and CutOutDoubleClicked on a double-click. Hovering over an occupied
 * cutout builds a DevExpress super tooltip from the vessel and its schedule group, which a
 * one-shot timer shows. The public methods let a host place or remove vessels and trays and
 * restore a selection by cutout index or by matching cutouts, while CutoutSelectionMode limits
 * selection to cutouts.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Controls.Main.Scheduling
{
    public class ScheduleTrayLocationControl : IcControlBase, IScheduleSelectionContext
    {
        /// <summary>
        /// The vessel the current tooltip was built for, so repeated move events over the same
        /// vessel do not rebuild it.
        /// </summary>
        private ScheduleVessel _hoveredVessel;
        /// <summary>
        /// Set only while this control resizes its parent, so the OnResize that follows does not
        /// align and resize the parent a second time.
        /// </summary>
        private bool supressChildResize;
        private bool _traySelected;
        /// <summary>
        /// The current selection: trayControl, a ScheduleCutout or a ScheduleVessel; every path
        /// that publishes it also assigns it to trayControl.SelectedContext.
        /// </summary>
        private IScheduleSelectionContext _selectedContext;
        private bool _cutoutSelectionMode;
        protected ScheduleTrayControl trayControl;

        /// <summary>
        /// The events start with empty handlers, so they can be raised directly without a null
        /// check.
        /// </summary>
        public event Action TrayChanged = () => { };
        public event SelectionChanged SelectedChanged = a => { };
        public event CutOutDoubleClick CutOutDoubleClicked = a => { };

        public ScheduleTrayLocationControl()
        {
            trayControl.CutoutMouseDown += trayControl_CutoutMouseDown;
            trayControl.CutoutMouseMove += TrayControl_CutoutMouseMove;
            trayControl.MouseLeave += TrayControl_MouseLeave;
            // Starting with ScheduleTray.Empty rather than null lets the mouse handler read
            // Tray.ID at once.
            trayControl.Tray = ScheduleTray.Empty;
            Sizer = new AspectRatioPreservingSizer();
        }

        /// <summary>
        /// With a left click outside cutout selection mode, the whole tray becomes the selection
        /// unless it is the blockout tray, or unless EmptyTraySelectionOnly is set and the tray is
        /// not the empty tray with AllowEmptySelection on. A click on a cutout then overrides that
        /// choice. When no branch assigns a new value, the previous _selectedContext is published
        /// again.
        /// </summary>
        private void TrayControlMouseDown(ScheduleTrayControl.TrayControlMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!CutoutSelectionMode)
                {
                    if (trayControl.Tray.ID != ScheduleTray.BlockoutTray.ID)
                    {
                        if (!EmptyTraySelectionOnly || (trayControl.Tray.ID == ScheduleTray.Empty.ID && AllowEmptySelection))
                        {
                            _selectedContext = trayControl;

                        }
                    }
                }
                if (e.Cutout != null)
                {
                    // In cutout selection mode, occupied cutouts are ignored, so only empty
                    // cutouts can be picked.
                    if (CutoutSelectionMode && e.Cutout.Vessel != null)
                    {
                        return;
                    }
                    // A SelectionChanging handler that sets Cancel stops the click before any
                    // cutout is selected or any event is raised.
                    if(!NotifySelectionChanging())
                    {
                        return;
                    }

                    // Empty cutouts count only when AllowEmptySelection is set. An unavailable
                    // cutout sets the selection to null, so the null check below returns without
                    // raising SelectedChanged.
                    if (e.Cutout.Vessel != null || AllowEmptySelection)
                    {
                        if (e.Cutout.Unavailable)
                        {
                            _selectedContext = null;
                        }
                        else
                        {
                            _selectedContext = e.Cutout;
                            trayControl.SelectedCutouts.Clear();
                            trayControl.SelectedCutouts.Add(e.Cutout);
                            // For an occupied cutout, the cutout stays in SelectedCutouts but the
                            // published context becomes its vessel.
                            if (e.Cutout.Vessel != null)
                            {
                                _selectedContext = e.Cutout.Vessel;
                            }
                        }
                    }
                }
            }

            // In cutout selection mode, only a selected empty cutout is published. A vessel or
            // tray context left from before returns silently here.
            var isEmptyCutout = _selectedContext is ScheduleCutout cutout && cutout.Vessel == null;

            if (CutoutSelectionMode && (!isEmptyCutout)) 
            {
                return;
            }

            if (_selectedContext == null) 
            {
                return;
            }

            trayControl.SelectedContext = _selectedContext;
            trayControl.Invalidate();
            SelectedChanged(this);
            // The double-click event comes after SelectedChanged, so its handlers already see the
            // new selection.
            if (e.IsDoubleClick)
            {
                CutOutDoubleClicked(this);
            }
        }

        /// <summary>
        /// Returns true when no handler sets Cancel, including when nobody subscribes.
        /// </summary>
        private bool NotifySelectionChanging()
        {
            var args = new System.ComponentModel.CancelEventArgs();
            SelectionChanging?.Invoke(this, args);

            return !args.Cancel;
        }

        public System.ComponentModel.BindingList<IncuCyte.Models.Domain.Schedules.VesselScheduling.VesselSchedulingItem> VesselSchedulingItems { get; set; }
        /// <summary>
        /// Tooltips are handled only while no mouse button is down, so dragging over cutouts never
        /// shows one.
        /// </summary>
        private void TrayControlMouseMove(ScheduleTrayControl.TrayControlMouseEventArgs e)
        {
            if (e.Button != MouseButtons.None)
            {
                return;
            }
            var vessel = e.Cutout?.Vessel;
            // Leaving any vessel clears the tip and stops the timer, so a pending tip never
            // appears over an empty cutout.
            if (vessel == null)
            {
                _hoveredVessel = null;
                _toolTipController.HideHint();
                trayControl.SetSuperTip(_toolTipController, "");
                _toolTipTimer.Stop();
                return;
            }

            //if the vessel is what we currently have, ignore
            if (vessel == _hoveredVessel)
            {
                return;
            }
            // Stopping before Start makes the 500 ms delay restart for each newly hovered vessel.
            _toolTipTimer.Stop();
            _toolTipController.HideHint();
            
            _hoveredVessel = vessel;
            // FindGroupForVessel is set through SetFindGroup; if it was never set, group is null
            // and the tip warns that no scans are scheduled.
            var group = trayControl.FindGroupForVessel?.Invoke(_hoveredVessel);
            var tip = CreateVesselSuperTip(group);
            _toolTipController.SetSuperTip(trayControl, tip);
            _toolTipTimer.Start();
        }

        /// <summary>
        /// Reads _hoveredVessel, so it must only run after that field is set. The scan duration
        /// comes from the VesselSchedulingItems entry whose ScheduleItemID equals the vessel ID, or
        /// reads "indeterminate" when the list or the entry is missing. The experiment line uses
        /// the entry's server time, or the local clock when there is no entry.
        /// </summary>
        private DevExpress.Utils.SuperToolTip CreateVesselSuperTip(ScheduleGroup scheduleGroup)
        {
            var superTip = ControlExtensions.CreateSuperTip();
            superTip.Items.AddIncuCyteItem($"Owner: {_hoveredVessel.Documentation().UserName}");
            superTip.Items.AddIncuCyteItem($"Vessel ID: {_hoveredVessel.ID()}");
            superTip.Items.AddIncuCyteItem($"Vessel Type: {_hoveredVessel.VesselType().Name}");
            superTip.Items.AddSeparator();
            var itm = VesselSchedulingItems?.FirstOrDefault(v => v.ScheduleItemID == _hoveredVessel.ID());
            superTip.Items.AddIncuCyteItem($"Scan Duration: {itm?.DurationMinutes.ToString() ??"indeterminate"} min (estimated)");

            var now = itm?.CurrentServerTime ?? DateTime.Now;

            string expt = _hoveredVessel.IsScheduleDurationExpired
                              ? "<b><color=red>Completed</color></b>"
                              : _hoveredVessel.GetDurationModeDescription(now);
            superTip.Items.AddIncuCyteItem($"Experiment Duration: {expt}");

            // The warning appears only for vessels whose schedule has not expired, and only when
            // there is no group or the group has no scan times.
            if (!_hoveredVessel.IsScheduleDurationExpired)
            {
                if (scheduleGroup == null || !scheduleGroup.GetScanTimes().Any())
                {
                    superTip.Items.AddIncuCyteItem($"<b><color=red>No Scans Scheduled</color></b>");
                }
            }

            return superTip;
        }
        private void TrayControl_MouseLeave(object sender, System.EventArgs e)
        {
            _toolTipController.HideHint();
            trayControl.SetSuperTip(_toolTipController, "");
            _toolTipTimer.Stop();
        }
        /// <summary>
        /// Shows the tip stored for trayControl, then stops the timer, so each hover produces at
        /// most one hint.
        /// </summary>
        private void _toolTipTimer_Tick(object sender, System.EventArgs e)
        {
            var args = new DevExpress.Utils.ToolTipControllerShowEventArgs();
            args.SuperTip = _toolTipController.GetSuperTip(trayControl);
            _toolTipController.ShowHint(args);
            _toolTipTimer.Stop();
        }
        private void trayControl_CutoutMouseDown(ScheduleTrayControl trayControl, ScheduleTrayControl.TrayControlMouseEventArgs e)
        {
            TrayControlMouseDown(e);
        }
        private void TrayControl_CutoutMouseMove(ScheduleTrayControl trayControl, ScheduleTrayControl.TrayControlMouseEventArgs e)
        {
            TrayControlMouseMove(e);
        }
        /// <summary>
        /// Fits the tray control to this control, then sets the parent to the tray width and three
        /// times its height. For example, a 294x131 tray makes the parent 294x393. The flag keeps
        /// that parent resize from starting the cycle again.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (!supressChildResize)
            {
                trayControl.AlignWithParentResize();
                AlignParentResizeWithTrayControl();
            }
        }

        private void AlignParentResizeWithTrayControl()
        {
            if (Parent != null)
            {
                supressChildResize = true;
                Parent.Size = new Size(trayControl.Width, trayControl.Height * 3);
                supressChildResize = false;
            }
        }


        /// <summary>
        /// Clearing the selected cutouts on deselect, before SelectTray, leaves no cutout highlight
        /// on an unselected tray.
        /// </summary>
        public bool Selected
        {
            get
            {
                return _traySelected;
            }
            set
            {
                _traySelected = value;
                if (!_traySelected)
                {
                    trayControl.SelectedCutouts.Clear();
                }
                trayControl.SelectTray(_traySelected);
                trayControl.Invalidate();
            }
        }

        /// <summary>
        /// With no tray or an empty tray, creates a tray of vesselTypeTray.TrayType, puts the
        /// vessel in cutout 0 and selects that cutout. Otherwise it puts the same vessel into every
        /// currently selected cutout. Outside cutout mode the vessel becomes the selection, and
        /// SelectedChanged is raised in both modes.
        /// </summary>
        public void AddVessel(VesselTypeTray vesselTypeTray, ScheduleVessel v)
        {
            if (trayControl.Tray == null || (!trayControl.Tray.Cutouts.Any()))
            {
                trayControl.Tray = new ScheduleTray(vesselTypeTray.TrayType);
                trayControl.Tray.CutoutAt(0).Vessel = v;
                trayControl.SelectedCutouts.Clear();
                trayControl.SelectedCutouts.Add(trayControl.Tray.CutoutAt(0));
            }
            else
            {
                foreach (var cutout in trayControl.SelectedCutouts)
                {
                    var index = trayControl.Tray.IndexOf(cutout);
                    trayControl.Tray.CutoutAt(index).Vessel = v;
                }
            }

            if (!CutoutSelectionMode)
            {
                _selectedContext = v;
                trayControl.SelectedContext = _selectedContext;
            }
            trayControl.Invalidate();
            SelectedChanged(this);
        }

        /// <summary>
        /// Copies only the cutouts whose vessel is selectedContext, matching by index, so both
        /// trays must share a layout. The last match stays the only selected cutout. Neither a
        /// repaint nor SelectedChanged happens here.
        /// </summary>
        public void AddVessels(ScheduleTray scheduleTray, TrayType type, IScheduleSelectionContext selectedContext)
        {
            if ((trayControl.Tray == null) || (!trayControl.Tray.Cutouts.Any()))
            {
                trayControl.Tray = new ScheduleTray(type);
            }
            for (var i = 0; i < scheduleTray.Cutouts.Count(); i++)
            {
                if ((scheduleTray.CutoutAt(i).Vessel != null) && (scheduleTray.CutoutAt(i).Vessel == selectedContext))
                {
                    trayControl.Tray.CutoutAt(i).Vessel = scheduleTray.CutoutAt(i).Vessel;
                    trayControl.SelectedCutouts.Clear();
                    trayControl.SelectedCutouts.Add(trayControl.Tray.CutoutAt(i));
                }
            }
            trayControl.SelectedContext = selectedContext;
        }

        public void SizeForTrayCountChange()
        {
            trayControl.SizeCorrectly();
        }

        /// <summary>
        /// Copies every occupied cutout by index, but only into a tray that already has cutouts.
        /// Only the last occupied cutout stays selected: vessels at 1 and 4 leave cutout 4
        /// selected.
        /// </summary>
        public void AddVessels(ScheduleTray scheduleTray)
        {
            if ((trayControl.Tray != null) && (trayControl.Tray.Cutouts.Any()))
            {
                for (var i = 0; i < scheduleTray.Cutouts.Count(); i++)
                {
                    if (scheduleTray.CutoutAt(i).Vessel != null)
                    {
                        trayControl.Tray.CutoutAt(i).Vessel = scheduleTray.CutoutAt(i).Vessel;
                        trayControl.SelectedCutouts.Clear();
                        trayControl.SelectedCutouts.Add(trayControl.Tray.CutoutAt(i));
                    }
                }
            }
        }

        /// <summary>
        /// Empties the first cutout holding the selected vessel and selects that now-empty cutout
        /// through the setter. With no match the selection is unchanged, but SelectedChanged is
        /// still raised.
        /// </summary>
        public void RemoveVessel()
        {
            foreach (var cutout in trayControl.Tray.Cutouts)
            {
                if (cutout.Vessel == _selectedContext)
                {
                    cutout.Vessel = null;
                    SelectedContext = cutout;
                    break;
                }
            }
            SelectedChanged(this);

            trayControl.Invalidate();
        }

        /// <summary>
        /// Selects the tray control before swapping in ScheduleTray.Empty, so the selection never
        /// points at a vessel of the removed tray.
        /// </summary>
        public void RemoveTray()
        {
            if (trayControl.Tray != null)
            {
                SelectedContext = trayControl;
                trayControl.Tray = ScheduleTray.Empty;
                SelectedChanged(this);
                trayControl.Invalidate();
            }
            //else we just ignore it. since there is no tray
        }


        public ScheduleTray Tray
        {
            get { return trayControl.Tray; }
            // Only this setter raises TrayChanged; the other methods assign trayControl.Tray
            // directly and raise no TrayChanged.
            set
            {
                trayControl.Tray = value;
                trayControl.Invalidate();
                TrayChanged();
            }
        }

        public IScheduleSelectionContext SelectedContext
        {
            get { return _selectedContext; }

            // Passing this control maps to trayControl, the same value a mouse click on the tray
            // stores.
            set
            {
                if (CutoutSelectionMode)
                {
                    if (!(value is ScheduleCutout))
                    {
                        //We're trying to select something other than a cutout, so just ignore this and only allow cutout selection
                        return;
                    }
                }

                _selectedContext = value;
                if (value == this)
                {
                    _selectedContext = trayControl;
                }
                trayControl.SelectedContext = _selectedContext;
                trayControl.Invalidate();
            }
        }

        public void UpdateContext()
        {
            trayControl.Invalidate();
        }

        /// <summary>
        /// Resets the tray and cutouts only; _selectedContext and all events are left untouched.
        /// </summary>
        public void EmptyControl()
        {
            trayControl.SelectedCutouts.Clear();
            trayControl.Tray = ScheduleTray.Empty;
        }

        public System.Collections.Generic.List<ScheduleCutout> GetSelectedCutouts()
        {
            return trayControl.SelectedCutouts;
        }

        /// <summary>
        /// Does nothing in cutout selection mode. Cutouts are restored only when both controls hold
        /// the same tray instance, and they are added to SelectedCutouts without clearing it. The
        /// last occupied match's vessel becomes the selection, and SelectedChanged is raised even
        /// when the trays differ.
        /// </summary>
        public void SetSelectedTray(ScheduleTrayLocationControl selectedTrayLocation, System.Collections.Generic.List<ScheduleCutout> selectedCutouts)
        {
            if (CutoutSelectionMode)
            {
                return;
            }
            if (trayControl.Tray == selectedTrayLocation?.Tray)
            {
                SelectedContext = trayControl;
                foreach (var cutout in trayControl.Tray.Cutouts)
                {
                    if (CutoutCollectionContains(cutout, selectedCutouts))
                    {
                        trayControl.SelectedCutouts.Add(cutout);
                        if (cutout.Vessel != null)
                        {
                            SelectedContext = cutout.Vessel;
                            trayControl.SelectedContext = cutout.Vessel;
                        }
                    }
                }
            }
            SelectedChanged(this);
        }

        /// <summary>
        /// A cutout matches by reference, or by equal center, name and orientation, so cutouts from
        /// a separate tray instance with the same layout count as equal. A null list matches
        /// nothing.
        /// </summary>
        private bool CutoutCollectionContains(ScheduleCutout a, System.Collections.Generic.List<ScheduleCutout> cc)
        {
            if (cc == null)
            {
                return false;
            }
            foreach (var c in cc)
            {
                if (a == c)
                {
                    return true;
                }
                if (a.GetCenter() == c.GetCenter())
                {
                    if (a.Name == c.Name)
                    {
                        if (a.Orientation == c.Orientation)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        public event System.ComponentModel.CancelEventHandler SelectionChanging;

        public bool CutoutSelectionMode
        {
            get
            {
                return _cutoutSelectionMode;
            }
            set
            {
                _cutoutSelectionMode = value;
            }
        }

        private AspectRatioPreservingSizer Sizer { get; set; }
        /// <summary>
        /// Requires a parent; the sizer fits the tray's size into the parent's size while keeping
        /// its aspect ratio.
        /// </summary>
        public void AlignWithParentResize()
        {
            var newSize = Sizer.GetBestFit(Tray.Size, Parent.Size);
            Size = newSize;
            Invalidate();
        }

        public void AlignWithParentResizeForTripleWideAddVesselOnlyHack()
        {
            //tray size was* calculated based on width verses height
            // now we want to account for the extra height, so take the current tray size 
            // and apply a scaling height factor of 3 to the height
            // since the tray will be the height of three trays, and the entire width verses the current height
            var originalSize = Tray.Size;
            // For example, a 294x131 tray gives 294x393 for the ratio.
            originalSize.Height = originalSize.Height * 3;
            var ratio = Sizer.GetAspectRatio(originalSize);

            Sizer.GetSizeFromHeight(Parent.Size.Height, ratio);

            supressChildResize = true;
            supressChildResize = false;
            Invalidate();
        }

        public void UpdateShowTrayLabels(bool p)
        {
            trayControl.UpdateShowTrayLabels(p);
        }

        /// <summary>
        /// Bypasses the SelectedContext setter, so the vessel is selected even in cutout selection
        /// mode, and no SelectedChanged is raised.
        /// </summary>
        public void UpdateSelectedContextAfterAddVessel(ScheduleVessel vessel)
        {
            _selectedContext = vessel;

            trayControl.SelectedContext = _selectedContext;
            trayControl.Invalidate();
        }

        /// <summary>
        /// A missing index or an empty tray clears the context and the selected cutouts rather than
        /// keeping a stale selection.
        /// </summary>
        public void UpdateSelectedContextAfterReloadOrApply(int? index)
        {
            if ((!index.HasValue) || (!Tray.Cutouts.Any()))
            {
                _selectedContext = null;
                trayControl.SelectedContext = null;
                trayControl.SelectedCutouts.Clear();
                return;
            }

            UpdateSelectedContext(index.Value);
        }

        /// <summary>
        /// Selected cutouts are cleared first, so an index past the end leaves no cutout selected
        /// while _selectedContext keeps its old value. Otherwise the vessel at the index is
        /// selected, or the cutout itself when it is empty: index 3 with no vessel selects cutout
        /// 3.
        /// </summary>
        public void UpdateSelectedContext(int index)
        {
            var i = index;

            trayControl.SelectedCutouts.Clear();
            if (Tray.Cutouts.Count() <= index)
            {
                return;
            }

            _selectedContext = Tray.CutoutAt(i).Vessel ?? (IScheduleSelectionContext)Tray.CutoutAt(i);
            trayControl.SelectedCutouts.Add(Tray.CutoutAt(i));
            trayControl.SelectedContext = _selectedContext;
            trayControl.Invalidate();
        }

        public bool IsSelectedContextDirty
        {
            get
            {
                return trayControl.IsSelectedContextDirty;
            }
            set
            {
                trayControl.IsSelectedContextDirty = value;
            }
        }

        public bool AllowEmptySelection { get; set; }
        public bool EmptyTraySelectionOnly { get; set; }

        /// <summary>
        /// Replaces the highlighted vessel IDs with the group's vessels, and a null group clears
        /// them.
        /// </summary>
        public void UpdateActiveScheduleGroup(ScheduleGroup scheduleGroup)
        {
            trayControl.ActiveGroupVesselIds.Clear();
            if (scheduleGroup != null)
            {
                trayControl.ActiveGroupVesselIds.AddRange(scheduleGroup.Layout.Vessels.Select(v => v.ID().Value));
            }

            trayControl.Invalidate();
        }

        public void SetFindGroup(Func<ScheduleVessel, ScheduleGroup> findGroupForVessel)
        {
            trayControl.FindGroupForVessel = findGroupForVessel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer's 500 ms interval is the hover delay before a tip shows. AllowHtmlText lets
        /// the tooltip render the &lt;b&gt; and &lt;color&gt; tags built in CreateVesselSuperTip.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.trayControl = new ScheduleTrayControl();
            this._toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this._toolTipTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trayControl)).BeginInit();
            this.SuspendLayout();
            // 
            // trayControl
            // 
            this.trayControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trayControl.FlaskColor = System.Drawing.Color.PapayaWhip;
            this.trayControl.IsSelectedContextDirty = false;
            this.trayControl.Labels = Solletra.IncuCyte.Models.Domain.Vessels.Labels.AutoNumber;
            this.trayControl.Location = new System.Drawing.Point(0, 0);
            this.trayControl.Name = "trayControl";
            this.trayControl.PlateColor = System.Drawing.Color.PapayaWhip;
            this.trayControl.SelectionColor = System.Drawing.Color.FromArgb(255, 237, 164);
            this.trayControl.Size = new System.Drawing.Size(294, 131);
            this.trayControl.TabIndex = 61;
            this.trayControl.TabStop = false;
            // 
            // _toolTipController
            // 
            this._toolTipController.AllowHtmlText = true;
            this._toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // _toolTipTimer
            // 
            this._toolTipTimer.Interval = 500;
            this._toolTipTimer.Tick += new System.EventHandler(this._toolTipTimer_Tick);
            // 
            // ScheduleTrayLocationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.trayControl);
            this.Name = "ScheduleTrayLocationControl";
            this.Size = new System.Drawing.Size(294, 131);
            ((System.ComponentModel.ISupportInitialize)(this.trayControl)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Owns the tooltip controller and timer, so Dispose releases both through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ToolTipController _toolTipController;
        private System.Windows.Forms.Timer _toolTipTimer;
    }
}
