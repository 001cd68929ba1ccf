using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Solletra.Collections;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Scheduling.Timeline;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.Win.Controls;
using ModelTimeline = Solletra.IncuCyte.Client.Models.Scheduling.Timeline;
// ReSharper disable SwitchStatementMissingSomeCases

namespace Solletra.IncuCyte.Win.Controls.Main.Scheduling
{
    /// <summary>
    /// The timeline for an IncuCyte scheduler 
    /// </summary>
    public class Timeline : DoubleBufferedPictureBox, ITimeline, System.ComponentModel.INotifyPropertyChanged
    {
        public event TimelineMouseEventHandler TimelineEventMouseDown;
        public event TimelineMouseEventHandler TimelineEventMouseMove;
        public event TimelineMouseEventHandler TimelineEventMouseLeave;
        public event MouseEventHandler TimelineNotEventMouseDown;
        public event EventHandler TimelineDoubleClick;
        public event EventHandler TimelineEventsChanged;
        public event EventHandler TimelineEventAdded;

        /// <summary>
        /// Notifies observers of changes to this instance.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private int? _draggedEventOffset;
        private DateTime _draggedEventStart;
        private System.ComponentModel.IContainer components;
        private const int MarkerWidth = 10;
        private const int MarkerHeight = 10;
        private const int TimelineBaseline = 70;
        private const int TimelineSpaceBelowBaseline = 5;
        private const HatchStyle BackgroundHatch = HatchStyle.WideDownwardDiagonal;
        private const int AbsoluteMinMinutesPerEvent = 1;

        /// <summary>
        /// A pluggable delegate set by the caller that determines whether we can add a
        /// timeline event for a particular schedule-group ID.
        ///
        /// If not set, it defaults to allowing any group to have a timeline event added.
        /// </summary>
        public Func<int, bool> CanUserAddTimelineEventToScheduleGroupId;

        /// <summary>
        /// A pluggable delegate set by the caller that determines whether we can start
        /// dragging a timeline event around.
        ///
        /// If not set, it defaults to allowing any timeline event to be dragged.
        /// </summary>
        public Func<bool> IsDraggable;

        private int _activeScheduleGroupId;
        /// <summary>
        /// Gets or sets the ActiveScheduleGroupId property.
        /// </summary>
        public int ActiveScheduleGroupId {
            get {
                return _activeScheduleGroupId;
            }
            set {
                // Negative IDs are ignored silently, with no change notification or repaint.
                if(value < 0) { return; }
                _activeScheduleGroupId = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ActiveScheduleGroupId"));
                Invalidate();
            }
        }

        private DateTime _CurrentTime;
        /// <summary>
        /// Gets or sets the CurrentTime property.
        /// </summary>
        public DateTime CurrentTime {
            get { return _CurrentTime; }
            set {
                _CurrentTime = value;
                // The constructor sets CurrentTime before TimelineEvents exists, so the collection
                // can still be null here.
                if(TimelineEvents == null) { return; }
                // Each TimelineEvent keeps a property that records whether that time has passed.  So when we
                // update the time, we loop through the collection and update each TimelineEvent with the new time.
                foreach(ModelTimeline.TimelineEvent cur in TimelineEvents) {
                    cur.CurrentTimeUpdate(CurrentTime);
                }
            }
        }

        /// <summary>
        /// Gets the TimelineEvents collection
        /// </summary>
        public TimelineEventCollection TimelineEvents { get; private set; }

        /// <summary>
        /// Gets the <see cref="IEnumerable{T}"/> subset of <see cref="TimelineEvents"/>
        /// containing the repeating timeline events also in the collection.
        ///<para>This may conceivably be the empty collection.</para>
        /// </summary>
        public IEnumerable<ModelTimeline.TimelineEvent> RepeatingTimelineEvents {
            get { return TimelineEvents.Where(e => e.IsRepeating); }
        }

        /// <summary>
        /// Gets the <see cref="IEnumerable{T}"/> subset of <see cref="TimelineEvents"/>
        /// containing the on-demand timeline events also in the collection.
        ///<para>This may conceivably be the empty collection.</para>
        /// </summary>
        public IEnumerable<OnDemandTimelineEvent> OnDemandTimelineEvents {
            // Items with IsOnDemand must be OnDemandTimelineEvent instances, or the cast throws
            // when the query is enumerated.
            get { return TimelineEvents.Where(e => e.IsOnDemand).Select(e => (OnDemandTimelineEvent) e); }
        }

        /// <summary>
        /// The on-demand event from the timeline (if any).
        /// </summary>
        private OnDemandTimelineEvent OnDemandEvent {
            // Only the first on-demand event is drawn or checked.
            get { return OnDemandTimelineEvents.FirstOrDefault(); }
        }

        public ModelTimeline.TimelineEvent ActiveEvent { set;  get; }
        public DateTime SelectedTime { get; private set; }

        /// <summary>
        /// This tracks the state of the timeline and controls whether actions are permitted to edit
        /// the timeline.
        /// </summary>
        public bool Editable { set; get; }

        public bool OnDemandOnly { set; get; }

        public ITimelineApi Api { set; get; }

        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }

        private Font TimeFont { set; get; }
        private Brush DelayBrush { set; get; }
        private Brush ReadOnlyDelayBrush { set; get; }
        private Brush EventBrush { set; get; }
        private Pen EventPen { set; get; }
        private Brush ReadOnlyEventBrush { set; get; }
        private Pen ReadOnlyEventPen { set; get; }
        private Brush OverlapBrush { set; get; }
        private Brush WarningBrush { set; get; }
        private Pen WarningPen { set; get; }
        private Brush UnselectedWarningBrush { set; get; }
        private Pen UnselectedWarningPen { set; get; }
        private Brush OnDemandEventBrush { set; get; }
        private Brush TimeBrush { set; get; }
        private Pen TimePen { set; get; }
        private readonly DisposableCollection _dc = new DisposableCollection();

        public Timeline()
        {
            // Start and End fix one day of 1440 minutes; the time marker and labels count minutes
            // from midnight and depend on Start being midnight.
            CurrentTime = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Local);
            Start = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Local);
            End = new DateTime(2000, 1, 2, 0, 0, 0, DateTimeKind.Local);
            InitializeComponent();
            this.TimelineEvents = new TimelineEventCollection(this);
            this.EventBrush = new SolidBrush(IncuCyteWinConstants.Timeline.EventColor);
            this.EventPen = new Pen(this.GetEventPenColor(IncuCyteWinConstants.Timeline.EventColor));
            this.ReadOnlyEventBrush = new SolidBrush(IncuCyteWinConstants.Timeline.ReadOnlyEventColor);
            this.ReadOnlyEventPen = new Pen(this.GetEventPenColor(IncuCyteWinConstants.Timeline.ReadOnlyEventColor));
            this.OverlapBrush = new SolidBrush(IncuCyteWinConstants.Timeline.OverlapColor);
            this.WarningBrush = new SolidBrush(IncuCyteWinConstants.Timeline.WarningColor);
            this.WarningPen = new Pen(this.GetEventPenColor(IncuCyteWinConstants.Timeline.WarningColor));
            this.UnselectedWarningBrush = new SolidBrush(IncuCyteWinConstants.Timeline.UnselectedWarningColor);
            this.UnselectedWarningPen = new Pen(this.GetEventPenColor(IncuCyteWinConstants.Timeline.UnselectedWarningColor));
            this.DelayBrush = new SolidBrush(IncuCyteWinConstants.Timeline.DelayColor);
            this.ReadOnlyDelayBrush = new SolidBrush(IncuCyteWinConstants.Timeline.ReadOnlyDelayColor);
            this.OnDemandEventBrush = new SolidBrush(IncuCyteWinConstants.Timeline.OnDemandEventColor);
            this.TimeBrush = new SolidBrush(IncuCyteWinConstants.Timeline.TimeColor);
            this.TimePen = new Pen(IncuCyteWinConstants.Timeline.TimeColor);
            this.TimeFont = IncuCyteWinConstants.Timeline.TimeFont;
            // Brushes and pens go into _dc so Dispose releases them; TimeFont is not added, so
            // disposing this control leaves it alone.
            this._dc.Add(this.EventBrush);
            this._dc.Add(this.EventPen);
            this._dc.Add(this.ReadOnlyEventBrush);
            this._dc.Add(this.ReadOnlyEventPen);
            this._dc.Add(this.OverlapBrush);
            this._dc.Add(this.WarningBrush);
            this._dc.Add(this.WarningPen);
            this._dc.Add(this.UnselectedWarningBrush);
            this._dc.Add(this.UnselectedWarningPen);
            this._dc.Add(this.DelayBrush);
            this._dc.Add(this.ReadOnlyDelayBrush);
            this._dc.Add(this.OnDemandEventBrush);
            this._dc.Add(this.TimeBrush);
            this._dc.Add(this.TimePen);
        }

        private Color GetEventPenColor(Color eventColor)
        {
            // Each channel scaled to 80%; the result is fully opaque. Example: (200, 100, 50)
            // gives (160, 80, 40).
            return Color.FromArgb((int)(eventColor.R * 0.8f), 
                (int)(eventColor.G * 0.8f), (int)(eventColor.B * 0.8f));
        }

        private int _ticksPerDay = 12;
        public int TicksPerDay
        {
            get { return _ticksPerDay; }
            set
            {
                // Values outside 0..25 are ignored and the previous value stays.
                if (value >= 0 && value <= 25)
                {
                    _ticksPerDay = value;
                }
            }
        }

        [Browsable(false)]
        public Dictionary<int, List<TimelineEventSection>> ScheduleGroupSections { set; get; }

        private int _minMinutesPerEvent = 1;
        public int MinMinutesPerEvent
        {
            get { return _minMinutesPerEvent; }
            set
            {
                // Zero and negative values are ignored, so the minimum is always at least 1
                // minute.
                if (value > 0)
                {
                    _minMinutesPerEvent = value;
                }
            }
        }

        protected override void Dispose(bool userCalled)
        {
            // The reason for doing this ourselves rather than in designer-generated code is that I'm not
            // 100% sure that the Designer knows how to properly generate code for a member of type
            // DisposableCollection.
            if (!this.IsDisposed)
                if (userCalled)
                {
                    if (this.components != null)
                        this.components.Dispose();
                    this._dc.Dispose();
                }
            base.Dispose(userCalled);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private bool GetHasRepeatingAdjustmentCausedOnDemandOverlap(IEnumerable<ModelTimeline.TimelineEvent> repeatingEvents, OnDemandTimelineEvent ode) 
        {
            if(ode == null) { return false; }

            // We don't want to do this check for the on-demand-edit screen because if repeating events are
            // running, it would just be on-demand timeline events that cause the overlap.
            // (If repeating events really do cause an overlap with on-demand, the overlap check will pick
            //     it up, ordinarily results in the on-demand not being allowed to start during the overlapping
            //     period, and after that you'd have to reduce the on-demand time to avoid the overlap.)
            if(OnDemandOnly) { return false; }

            // Only the first repeating event that overlaps in time is passed on for the scan-level
            // check.
            TimelineEvent eventThatOverlaps = null;
            foreach(TimelineEvent cur in repeatingEvents) {
                if (!OverlapsExist(cur, ode)) { continue; }
                eventThatOverlaps = cur;
                break;
            }
            if(eventThatOverlaps == null) { return false; }

            ScanSectionOverlapDetector detector = new ScanSectionOverlapDetector(eventThatOverlaps);
            return detector.HasScanOverlap(ode);
        }

        private bool OverlapsExist(TimelineEvent event1, TimelineEvent event2)
        {
            if (event2.Start < event1.End && event2.Start >= event1.Start) return true;
            if (event1.Start < event2.End && event1.Start >= event2.Start) return true;

            // A concern here is to avoid endless recursion.  If event1 has an end after End and an
            // adjusted start that is after End, the recursive call will return true so the recursion
            // will terminate.
            if (event1.End > End)
            {
                // The shifted start is assigned to the event passed in and restored afterwards.
                var event1Start = event1.Start;
                event1.Start = event1.Start.Subtract(End - Start);
                var result1 = OverlapsExist(event1, event2);
                event1.Start = event1Start;
                return result1;
            }
            if (event2.End > End)
            {
                var event2Start = event2.Start;
                event2.Start = event2.Start.Subtract(End - Start);
                var result2 = OverlapsExist(event1, event2);
                event2.Start = event2Start;
                return result2;
            }

            return false;
        }

        private void DrawEventSections(Graphics g, TimelineEvent t, int minMinutesPerEvent,
            Brush scanning, Pen scanningPen, Brush cooling)
        {
            int start = (int)(t.Start - this.Start).TotalMinutes;
            // ReSharper disable once PossibleMultipleEnumeration
            if (!t.Sections.Where(s => s.type == TimelineEventSectionType.Delay).Any())
            {
                // then this, whoever it is, only has scans and we draw the scans only, patching up
                // the simple cases.
                int duration = this.TotalMinutes(t, minMinutesPerEvent);
                g.FillRectangle(scanning, start, 0, duration, TimelineBaseline);
                if (scanningPen != null)
                {
                    // The outline highlights warnings, which we show only when not on the on-demand
                    // edit screen.
                    g.DrawRectangle(scanningPen, start, 0, duration, TimelineBaseline);
                }
            }
            else
            {
                // then we print exactly what we have
                int offset = 0;
                // ReSharper disable once PossibleMultipleEnumeration
                foreach (TimelineEventSection section in t.Sections)
                {
                    int sectionDuration = this.TotalMinutes(section);
                    // Anything that is not a Scan section is drawn with the cooling brush.
                    Brush useBrush = section.type == TimelineEventSectionType.Scan ? scanning : cooling;
                    g.FillRectangle(useBrush, start + offset, 0, sectionDuration, TimelineBaseline);
                    offset += sectionDuration;
                }
            }
        }

        private int TotalMinutes(TimelineEventSection s)
        {
            return (int) s.duration.TotalMinutes;
        }

        private int TotalMinutes(TimelineEvent te)
        {
            return (int) te.Duration.TotalMinutes;
        }

        private int TotalMinutes(TimelineEvent te, int lowerBound)
        {
            return Math.Max(lowerBound, TotalMinutes(te));
        }

        private void DrawEvent(Graphics g, TimelineEvent t, int minMinutesPerEvent, 
            Brush eventBrush, Pen eventPen, Brush delayBrush)
        {
            DrawEventSections(g, t, minMinutesPerEvent, eventBrush, eventPen, delayBrush);

            // An event crossing midnight is drawn twice, once as placed and once a day away.
            // Example: 23:50 for 30 minutes covers 1430-1460, which is clipped, plus -10..20,
            // which shows 00:00-00:20.
            TimelineEvent t2 = null;
            int end = Math.Max(minMinutesPerEvent, (int)t.Duration.TotalMinutes);
            // Only one copy is made. An event starting before Start is copied a day forward
            // instead.
            if (t.Start.AddMinutes(end) > End)
                t2 = new TimelineEvent(t.ScheduleGroupId, t.Start.Subtract(End - Start), t.Sections);
            else if (t.Start < Start)
                t2 = new TimelineEvent(t.ScheduleGroupId, t.Start.Add(End - Start), t.Sections);
            
            if (t2 != null)
            {
                DrawEventSections(g, t2, minMinutesPerEvent, eventBrush, eventPen, delayBrush);
            }
        }


        private void SetTimelineEventFlags()
        {
            // Dates are ignored here; only time of day sets the order, so the day wraps around.
            foreach (TimelineEvent currEvent in this.TimelineEvents.OrderBy(f => f.Start.TimeOfDay))
            {
                TimelineEvent prevEvent = this.TimelineEvents.Where(p => p.Start.TimeOfDay < currEvent.Start.TimeOfDay).
                    OrderByDescending(f => f.Start.TimeOfDay).FirstOrDefault();
                // The first event of the day has no earlier one, so its predecessor is the last
                // event of the day. Events with the same time of day are never each other's
                // neighbours.
                if (prevEvent == null)
                {
                    prevEvent = this.TimelineEvents.Where(p => p.Start.TimeOfDay > currEvent.Start.TimeOfDay).
                        OrderByDescending(f => f.Start.TimeOfDay).FirstOrDefault();
                }
                currEvent.IsPrevEventTooClose = false;
                if (prevEvent != null)
                {
                    // Too-close is flagged only between events that both have vessels, and never
                    // when they already overlap; overlaps are drawn separately.
                    if (currEvent.HasVessels && prevEvent.HasVessels)
                    {
                        currEvent.IsPrevEventTooClose = (!prevEvent.IsOverlapping(currEvent) &&
                            !prevEvent.IsNextScanTimeValid(currEvent.Start));
                    }
                }

                TimelineEvent nextEvent = this.TimelineEvents.Where(p => p.Start.TimeOfDay > currEvent.Start.TimeOfDay).
                    OrderBy(f => f.Start.TimeOfDay).FirstOrDefault();
                // Likewise the last event's successor is the first event of the day.
                if (nextEvent == null)
                {
                    nextEvent = this.TimelineEvents.Where(p => p.Start.TimeOfDay < currEvent.Start.TimeOfDay).
                        OrderBy(f => f.Start.TimeOfDay).FirstOrDefault();
                }
                currEvent.IsNextEventTooClose = false;
                if (nextEvent != null)
                {
                    if (currEvent.HasVessels && nextEvent.HasVessels)
                    {
                        currEvent.IsNextEventTooClose = (!currEvent.IsOverlapping(nextEvent) &&
                            !currEvent.IsNextScanTimeValid(nextEvent.Start));
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(IncuCyteWinConstants.Timeline.BackColor);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            // switch to timeline coordinates
            this.SetupTimelineCoords(g);

            List<TimelineEvent> repEvts = RepeatingTimelineEvents.OrderBy(f => f.Start).ToList();

            // Must run before the loop below, because the brushes and pens chosen for each event
            // read these flags.
            this.SetTimelineEventFlags();
            foreach (TimelineEvent t in repEvts)
            {
                this.DrawEvent(g, t, MinMinutesPerEvent,
                    this.GetRepeatingEventBrush(t), this.GetRepeatingEventPen(t), this.GetRepeatingDelayBrush());
            }

            // draw the overlaps between every pair of repeating events
            for (var i = 0; i < repEvts.Count - 1; i++)
            {
                for (var j = i + 1; j < repEvts.Count; j++)
                {
                    if (repEvts[i].HasVessels && repEvts[j].HasVessels)
                    {
                        this.DrawOverlaps(g, repEvts[i], repEvts[j]);
                    }
                }
            }

            // now go find the ODE
            OnDemandTimelineEvent ode = this.OnDemandEvent;
            if (ode != null)
            {
                Brush oeb = this.OnDemandEventBrush;

                if (OnDemandOnly)
                {
                    // Overlap is tested first, so red wins over the warning colour. The warning
                    // uses PaddedDuration against the same completion check.
                    if (HasOnDemandOverlap(ode))
                    {
                        oeb = OverlapBrush;
                    }
                    else if (HasOnDemandPaddedOverlap(ode))
                    {
                        oeb = WarningBrush;
                    }
                }
                else if (GetHasRepeatingAdjustmentCausedOnDemandOverlap(repEvts, ode))
                {
                    oeb = OverlapBrush;
                }

                // No pen, so on-demand events never get a warning outline.
                this.DrawEvent(g, ode, MinMinutesPerEvent,
                    oeb, null, this.DelayBrush);
            }

            this.DrawTicksAndHours(g);
            g.DrawLine(this.TimePen, new Point(0, TimelineBaseline), new Point((int)(End - Start).TotalMinutes, TimelineBaseline));
            // Draw the current time indicator
            this.DrawTimeMarker(g, IncuCyteWinConstants.Timeline.TimeMarkerColor);
            this.SetupTextCoords(g);
            this.DrawText(g);
            //switch back
            this.SetupTimelineCoords(g);
            base.OnPaint(e);
        }

        /// <summary>
        /// Returns true if the timeline is in an on-demand only state and the given on-demand event overlaps.
        /// An on-demand overlap happens when a prior on-demand event is currently scanning or the
        /// proposed start time is too close to the current time. If the on-demand event to test is a poke
        /// then this method always returns false.
        /// </summary>
        /// <param name="anOnDemandEvent">
        /// The on-demand event to test for overlap.
        /// </param>
        /// <returns>
        /// Returns true if the timeline is in an on-demand only state and the given on-demand event overlaps.
        /// An on-demand overlap happens when a prior on-demand event is currently scanning or the
        /// proposed start time is too close to the current time. If the on-demand event to test is a poke
        /// then this method always returns false.
        /// </returns>
        private bool HasOnDemandOverlap(OnDemandTimelineEvent anOnDemandEvent)
        {
            if (Api == null || anOnDemandEvent == null) return false;

            // Pokes or already defined ready to run ODE are not checked for overlap
            if (anOnDemandEvent is DefinedOnDemandTimelineEvent) return false;

            // Check current on-demand scan state. If a scan is running then it must be
            // already defined so we can always test for overlap on current on-demand
            // event running. If there is a current on-demand running then it overlaps.
            if (Api.DeviceActivity().IsScanning) return true;

            // If device is idle or in monitor mode then we can check for ODE overlap or ODE too close
            ProposedOnDemandTimelineEvent anodeEvent = anOnDemandEvent as ProposedOnDemandTimelineEvent;
            // An on-demand event that cannot finish before it is needed counts as an overlap.
            return !TimelineViewModel.GetProposedOnDemandHasTimeToComplete(anodeEvent,
                Api, anodeEvent.Duration, this.CurrentTime);
        }

        private bool HasOnDemandPaddedOverlap(OnDemandTimelineEvent anOnDemandEvent)
        {
            if (Api == null || anOnDemandEvent == null) return false;

            // Pokes or already defined ready to run ODE are not checked for overlap
            if (anOnDemandEvent is DefinedOnDemandTimelineEvent) return false;

            ProposedOnDemandTimelineEvent anodeEvent = anOnDemandEvent as ProposedOnDemandTimelineEvent;
            return !TimelineViewModel.GetProposedOnDemandHasTimeToComplete(anodeEvent,
                Api, anodeEvent.PaddedDuration, this.CurrentTime);
        }


        private Brush GetRepeatingEventBrush(TimelineEvent te)
        {
            if (OnDemandOnly)
            {
                return ReadOnlyEventBrush;
            }
            else if (te.IsPrevEventTooClose || te.IsNextEventTooClose)
            {
                if (te.ScheduleGroupId == ActiveScheduleGroupId) return WarningBrush;
                return UnselectedWarningBrush;
            }
            else if (te.ScheduleGroupId != ActiveScheduleGroupId)
            {
                return ReadOnlyEventBrush;
            }
            return EventBrush;
        }

        private Pen GetRepeatingEventPen(TimelineEvent te)
        {
            if (OnDemandOnly)
            {
                return ReadOnlyEventPen;
            }
            else if (te.IsPrevEventTooClose || te.IsNextEventTooClose)
            {
                if (te.ScheduleGroupId == ActiveScheduleGroupId) return WarningPen;
                return UnselectedWarningPen;
            }
            else if (te.ScheduleGroupId != ActiveScheduleGroupId)
            {
                return ReadOnlyEventPen;
            }
            return EventPen;
        }

        private Brush GetRepeatingDelayBrush()
        {
            if (OnDemandOnly)
            {
                return ReadOnlyDelayBrush;
            }
            return DelayBrush;
        }

        private void DrawText(Graphics g)
        {
            if (this.Text == null) return;
            SizeF size = g.MeasureString(this.Text, this.TimeFont);
            // Centred horizontally, 2 px from the top, in pixel coordinates.
            Point pos = new Point((this.ClientRectangle.Width - (int)size.Width) / 2, 2);
            g.DrawString(this.Text, this.TimeFont, this.TimeBrush, pos);
        }

        private void DrawOverlaps(Graphics g, TimelineEvent event1, TimelineEvent event2)
        {
            Brush useBrush = GetRepeatingDelayBrush();

            // Partial overlap fills only from the later start to the earlier end. Example:
            // 10:00-10:30 and 10:20-10:50 fill 10:20-10:30, ten minutes. If event2 lies wholly
            // inside event1, all of event2 is filled.
            if (event1.Start <= event2.Start && event2.Start < event1.End)
            {
                if (event2.End >= event1.End)
                {
                    TimelineEventSection[] sectionDefn = new[]
                    {
                    new TimelineEventSection() {duration = (event1.End - event2.Start), type = TimelineEventSectionType.Scan}
                };
                    this.DrawEvent(g,
                        new TimelineEvent(event2.ScheduleGroupId, event2.Start, sectionDefn),
                        AbsoluteMinMinutesPerEvent, this.OverlapBrush, null, useBrush);
                }
                else
                {
                    this.DrawEvent(g, event2, AbsoluteMinMinutesPerEvent, this.OverlapBrush, null, useBrush);
                }
            }
            else if (event2.Start <= event1.Start && event1.Start < event2.End)
            {
                if (event1.End >= event2.End)
                {
                    TimelineEventSection[] sectionDefn = new[]
                    {
                    new TimelineEventSection() {duration = (event2.End - event1.Start), type = TimelineEventSectionType.Scan}
                };
                    this.DrawEvent(g,
                        new TimelineEvent(event1.ScheduleGroupId, event1.Start, sectionDefn),
                        AbsoluteMinMinutesPerEvent, this.OverlapBrush, null, useBrush);
                }
                else
                {
                    this.DrawEvent(g, event1, AbsoluteMinMinutesPerEvent, this.OverlapBrush, null, useBrush);
                }
            }

            // If either event is outside the timeline, shift it and recurse.  The recursions
            // will always return eventually.
            if (event1.End > End)
            {
                var event1Start = event1.Start;
                event1.Start = event1.Start.Subtract(End - Start);
                this.DrawOverlaps(g, event1, event2);

                event1.Start = event1Start;
                return;
            }
            if (event2.End > End)
            {
                var event2Start = event2.Start;
                event2.Start = event2.Start.Subtract(End - Start);
                this.DrawOverlaps(g, event1, event2);

                event2.Start = event2Start;
            }
        }

        // Draw the little ticks along the timeline, in number specified by <see cref="TicksPerDay"/>
        private void DrawTicksAndHours(Graphics g)
        {
            // ReSharper disable once RedundantCast
            int hours = (int) (End - Start).TotalHours;
            for (int i = 0; i <= hours; ++i)
            {
                // Step is 24 / TicksPerDay hours in integer division. Example: 12 gives a tick
                // every 2 hours (0, 2, ..., 24), all long and labelled; 24 adds short unlabelled
                // ticks on odd hours.
                if (this.TicksPerDay == 0 || i % Math.Max(1, 24 / this.TicksPerDay) != 0) continue;

                bool longTick = (i % 2 == 0);
                g.DrawLine(TimePen, new Point(i * 60, TimelineBaseline - (longTick ? 30 : 10)), new Point(i * 60, TimelineBaseline));

                if (!longTick) continue;

                // Draw the expected hour tick label
                DateTime dt = new DateTime(Start.Ticks + 36000000000L * i, DateTimeKind.Local);
                // Example: "2:00 PM" becomes "2pm", then "2p" below; in a 24-hour culture "14:00"
                // becomes "14".
                String t = dt.ToShortTimeString().Replace(":00", "").Replace(" ", "").ToLower();
                string amDesignator = CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator?.ToLower() ?? "";
                string pmDesignator = CultureInfo.CurrentCulture.DateTimeFormat.PMDesignator?.ToLower() ?? "";
                // Shortening applies only when the culture's designators are "am" and "pm"; both
                // ends of the day show "12".
                if ((amDesignator.Equals("am") && t.Contains(amDesignator)) ||
                    (pmDesignator.Equals("pm") && t.Contains(pmDesignator)))
                {
                    if (i == 0 || i == 24)
                    {
                        t = "12";
                    }
                    else if (t.Contains(amDesignator))
                    {
                        t = t.Replace(amDesignator, "a");
                    }
                    else
                    {
                        t = t.Replace(pmDesignator, "p");
                    }
                }

                // Labels are measured and drawn in pixels, so the transform is switched for each
                // label and restored for the next tick.
                this.SetupTextCoords(g);
                SizeF strSize = g.MeasureString(t, this.TimeFont);
                // ReSharper disable once PossibleLossOfFraction
                var segWidth = (float)this.ClientRectangle.Width / hours;
                var x = i * segWidth - strSize.Width / 2;
                // First and last labels are aligned to the edges so they are not cut off.
                if (i == 0) { x = 0; }
                if (i == 24) { x = this.ClientRectangle.Width - strSize.Width; }
                g.DrawString(t, this.TimeFont, TimeBrush, new PointF(x, this.ClientRectangle.Height - strSize.Height - 2));
                this.SetupTimelineCoords(g);
            } // next i
        }

        /// <summary>
        /// Converts the x, y page coordinates of a point to the
        /// coordinates the timeline is in
        /// </summary>
        /// <param name="p">Point to convert</param>
        /// <returns>Converted Point</returns>
        private Point ConvertToTimelineCoordinates(Point p)
        {
            var points = new[] { p };
            using (var g = this.CreateGraphics())
            {
                this.SetupTimelineCoords(g);
                // Page to world applies the inverse of the timeline transform, so X comes back in
                // minutes from Start, truncated to whole units by Point.
                // (through the matrix: Mono's libgdiplus has no Graphics.TransformPoints)
                using (Matrix toWorld = g.Transform)
                {
                    toWorld.Invert();
                    toWorld.TransformPoints(points);
                }
            } // end using
            return points[0];
        }

        private bool PointInsideTimelineArea(Point p)
        {
            // Only the band above the baseline counts; the tick and label area below it is not a
            // hit.
            return p.Y < TimelineBaseline && p.Y > 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (OnDemandOnly)
            {
                // No action on mouse down (editing options NOT allowed) when this flag set to true!
                return;
            }

            var pos = ConvertToTimelineCoordinates(e.Location);
            // if we aren't in the timeline at all, do nothing.
            if (!PointInsideTimelineArea(pos))
            {
                // Right clicks are not passed on while a drag is in progress.
                if (e.Button == MouseButtons.Right && !_draggedEventOffset.HasValue)
                {
                    SetActiveEvent(null);
                    this.TimelineNotEventMouseDown?.Invoke(this, e);
                    this.Invalidate();
                }
                return;
            }
            // determine which time we clicked on
            this.SelectedTime = this.Start.Add(TimeSpan.FromMinutes(pos.X));
            this.OnSelectedTimeChanged(this, new TimelineTimeSelectionEventArgs(this.SelectedTime));
            // determine which event we clicked on (if any) & set as active
            SetActiveEvent(LookupTimelineEventAtPos(pos));

            if (e.Button == MouseButtons.Left)
            {
                if (Editable)
                {
                    if (this.ScheduleGroupSections == null) return;
                    // if no event is active (or we've deleted it)
                    if (ActiveEvent == null)
                    {
                        // A null delegate gives null rather than false, so adding is allowed when
                        // it is not set.
                        if (CanUserAddTimelineEventToScheduleGroupId?.Invoke(ActiveScheduleGroupId) == false)
                        {
                            return;
                        }
                        // create one and set it to active
                        var newEvent = new TimelineEvent(this.ActiveScheduleGroupId, this.SelectedTime,
                            this.ScheduleGroupSections[this.ActiveScheduleGroupId]);
                        TimelineEvents.Add(newEvent);
                        SetActiveEvent(newEvent);
                        this.TimelineEventAdded?.Invoke(this, EventArgs.Empty);
                    }
                    if (ActiveEvent.IsRepeating)
                    {
                        // As above, an unset IsDraggable allows dragging.
                        if (IsDraggable?.Invoke() == false)
                        {
                            return;
                        }
                        // drag it around (on mouse up will be handled elsewhere)
                        _draggedEventOffset = (pos.X - (int)(ActiveEvent.Start - this.Start).TotalMinutes);
                        _draggedEventStart = ActiveEvent.Start;
                    }
                }
                // Clicking any event, new or existing, makes its schedule group active.
                if (ActiveEvent != null)
                {
                    // In any case, set the active schedule group ID to the one that this event is a part of
                    this.ActiveScheduleGroupId = ActiveEvent.ScheduleGroupId;
                }
            }

            if (e.Button == MouseButtons.Right && !_draggedEventOffset.HasValue)
            {
                if (ActiveEvent != null)
                {
                    var clickedOnEvent = new TimelineMouseEventArgs(ActiveEvent, e);
                    this.TimelineEventMouseDown?.Invoke(this, clickedOnEvent);
                }
                else
                {
                    this.TimelineNotEventMouseDown?.Invoke(this, e);
                }
            }
            this.Invalidate();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            this.TimelineDoubleClick?.Invoke(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var pos = ConvertToTimelineCoordinates(e.Location);

            // mouse isn't within the timeline region, do nothing
            if (!PointInsideTimelineArea(pos) && !_draggedEventOffset.HasValue)
            {
                SetActiveEvent(null);
                // The args carry a null event here, because the active event was just cleared.
                this.TimelineEventMouseLeave?.Invoke(this,
                    new TimelineMouseEventArgs(ActiveEvent, e));
                this.Invalidate();
                return;
            }
            if (!_draggedEventOffset.HasValue)
            {
                SetActiveEvent(LookupTimelineEventAtPos(pos));
                this.TimelineEventMouseMove?.Invoke(this,
                    new TimelineMouseEventArgs(ActiveEvent, e));
            }
            else
            {
                // Determine how far the event being dragged should move.
                var start = ActiveEvent.Start;
                // Drag rule: the grab offset is kept fixed, so the event start follows the mouse.
                // Example: an event at 600 grabbed at x = 615 gives an offset of 15; moving to x =
                // 700 puts the start at 685.
                ActiveEvent.Start = this.Start.AddMinutes(pos.X - _draggedEventOffset.Value);
                // avoid falling off the side of the world
                var offset = ActiveEvent.Start - start;
                // A start that leaves the day is moved by one whole day, keeping it inside
                // Start..End. Example: -10 minutes becomes 23:50.
                if (ActiveEvent.Start < this.Start) ActiveEvent.Start = ActiveEvent.Start.Add(this.End - this.Start);
                if (ActiveEvent.Start > this.End) ActiveEvent.Start = ActiveEvent.Start.Subtract(this.End - this.Start);
                // update all other events in this schedule group
                foreach (TimelineEvent evt in TimelineEvents.Where(evt =>
                    evt.IsRepeating && evt.ScheduleGroupId == ActiveEvent.ScheduleGroupId && evt != ActiveEvent))
                {
                    evt.Start += offset;
                    // avoid falling off the side of the world
                    if (evt.Start < this.Start) evt.Start = evt.Start.Add(this.End - this.Start);
                    if (evt.Start > this.End) evt.Start = evt.Start.Subtract(this.End - this.Start);
                }
            }
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // no drag event was going on, do nothing
            if (!_draggedEventOffset.HasValue) return;

            ConvertToTimelineCoordinates(e.Location);

            // boolean stating whether the timeline event was moved
            bool eventWasMoved = ActiveEvent.Start != _draggedEventStart;

            // set event to no longer be dragged around
            _draggedEventOffset = null;
            SetActiveEvent(null);

            if (eventWasMoved)
            {
                this.OnTimelineEventsChanged(this, EventArgs.Empty);
            }
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            DoMouseLeave();
        }

        private void DoMouseLeave()
        {
            // End any editing that might be going on
            _draggedEventOffset = null;
            SetActiveEvent(null);
            this.TimelineEventMouseLeave?.Invoke(this,
                new TimelineMouseEventArgs(ActiveEvent, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0)));
            this.Invalidate();
        }

        /// <summary>
        /// Sets up the coordinate system for the graphics object such that our world coordinates will map
        /// to the window, using the timeline bounds.  One world unit across is one minute of the timeline.
        /// </summary>
        /// <param name="g"></param>
        private void SetupTimelineCoords(Graphics g)
        {
            int hours = (int)(this.End - this.Start).TotalMinutes;
            // World space is (End - Start) in minutes across by 110 units down, with the timeline
            // baseline at 70. Example: a client 721 px wide gives 1440 minutes over 720 px, 2
            // minutes per pixel.
            g.Transform = new Matrix(new Rectangle(0, 0, hours, 110),
                                     new[] { Point.Empty, new Point(ClientRectangle.Width - 1, 0), new Point(0, ClientRectangle.Height - 1) });
        }

        private void SetupTextCoords(Graphics g)
        {
            g.Transform = new Matrix();
        }

        /// <summary>
        /// Draws the marker that points to the current time in the world.  The color param is to be able to
        /// control the color.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="color"></param>
        private void DrawTimeMarker(Graphics g, Color color)
        {
            // ReSharper disable once PossibleLossOfFraction
            var x = (int)CurrentTime.TimeOfDay.TotalMinutes;
            var yDelta = 5;
            Point[] ap = { new Point(x, 10), new Point(x - yDelta, 0), new Point(x + yDelta, 0) };
            using (Brush brush = new SolidBrush(color))
            {
                using (Pen pen = new Pen(color))
                {
                    g.FillPolygon(brush, ap);
                    g.DrawPolygon(pen, ap);
                    g.DrawLine(pen, new Point(x, 9), new Point(x, TimelineBaseline));
                }
            } // end using
        }

        /// <summary>
        /// Hit test with the same minimum width used for drawing, including the copy of an event
        /// that wraps past End.
        /// </summary>
        private TimelineEvent LookupTimelineEventAtPos(Point pos)
        {
            var l = new List<TimelineEvent>();
            foreach (TimelineEvent t in this.TimelineEvents)
            {
                var duration = Math.Max(this.MinMinutesPerEvent, (int)t.Duration.TotalMinutes);
                if ((pos.X >= (int)(t.Start - Start).TotalMinutes) && (pos.X < (int)(t.Start.AddMinutes(duration) - Start).TotalMinutes))
                {
                    l.Add(t);
                }
                else if (t.Start.AddMinutes(duration) > this.End && 
                    (pos.X >= (int)(t.Start.Subtract(End-Start) - Start).TotalMinutes) &&
                    (pos.X < (int)(t.Start.Subtract(End - Start).AddMinutes(duration) - Start).TotalMinutes) )
                {
                    l.Add(t);
                }
            }
            // Where several events are hit, the shortest wins, then the higher schedule group ID.
            return l.OrderBy(m => m.Duration).ThenByDescending(m => m.ScheduleGroupId).FirstOrDefault();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The world transform depends on the client size, so any resize needs a repaint.
            this.Invalidate();
            base.OnSizeChanged(e);
        }

        public class TimelineMouseEventArgs : MouseEventArgs
        {
            /// <summary>
            /// The timeline event that was clicked on.
            /// </summary>
            public TimelineEvent TimelineEvent { get; private set; }

            public TimelineMouseEventArgs(TimelineEvent timelineEvent, MouseEventArgs e)
                : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
            {
                this.TimelineEvent = timelineEvent;
            }
        }

        /// <summary>
        /// A pluggable event dispatcher, used to raise the SelectedTimeChanged event.
        /// </summary>
        /// <param name="timeline">
        /// The object that is supplying the event to any attached handler.
        /// </param>
        /// <param name="e">
        /// The event context for the event details.
        /// </param>
        public void OnSelectedTimeChanged(object timeline, TimelineTimeSelectionEventArgs e)
        {
            this.SelectedTimeChanged?.Invoke(timeline, e);
        }

        /// <summary>
        /// A pluggable event dispatcher, used to raise the TimelineEventsChanged event.
        /// </summary>
        /// <param name="timeline">
        /// The object that is supplying the event to any attached handler.
        /// </param>
        /// <param name="e">
        /// The event context for the event details.
        /// </param>
        public void OnTimelineEventsChanged(object timeline, EventArgs e)
        {
            this.TimelineEventsChanged?.Invoke(timeline, e);
        }

        /// <summary>
        /// Used with the SelectedTimeChangedEventHandler event.  Exposes the
        /// selected time to any event handlers.
        /// </summary>
        public class TimelineTimeSelectionEventArgs
        {
            public DateTime SelectedTime { get; private set; }

            public TimelineTimeSelectionEventArgs(DateTime selectedTime)
            {
                this.SelectedTime = selectedTime;
            }
        }

        public delegate void TimelineMouseEventHandler(Timeline timeline, TimelineMouseEventArgs e);

        public delegate void SelectedTimeChangedEventHandler(object timeline, TimelineTimeSelectionEventArgs e);

        /// <summary>
        /// This event is raised when the user selects a new time in the timeline.  The args provide
        /// the newly selected time.
        /// </summary>
        public event SelectedTimeChangedEventHandler SelectedTimeChanged;

        #region Key input support ==============================================

        /// <summary>
        /// Passes the arrow keys to <see cref="OnKeyDown"/>.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys k)
        {
            // Arrow keys are raised as KeyDown and still passed to the base handler.
            if (k == Keys.Right || k == Keys.Left || k == Keys.Up || k == Keys.Down)
            {
                this.OnKeyDown(new KeyEventArgs(k));
            }
            return base.ProcessCmdKey(ref msg, k);
        }

        /// <summary>
        /// Enables the Control's class to receive input as input to be passed to
        /// <see cref="OnKeyDown"/>.
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool IsInputKey(Keys keyData)
        {
            // Arrows, Back and Delete are treated as input keys so they reach OnKeyDown instead of
            // moving focus.
            switch (keyData)
            {
                case Keys.Right:
                case Keys.Back:
                case Keys.Left:
                case Keys.Down:
                case Keys.Up:
                    return true;
                case Keys.Delete:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Sets the active timeline event.
        /// </summary>
        /// <param name="evt"></param>
        private void SetActiveEvent(TimelineEvent evt)
        {
            ActiveEvent = evt;
        }
        #endregion ===================================================================================================
    }
}
