/*
 * A date tree control that marks a start and an end time by recoloring the matching nodes and
 * raises events when a boundary or the mode changes. RangeMode decides how the boundaries behave:
 * SingleTime reads only the start, Range uses both, and OpenEnded moves the end to the last node
 * when entered. Changes go through the Start, End and SetStartEnd setters, which clear the old
 * node colors before storing the new value and recoloring. OnBeforeSelect cancels native selection
 * and turns mouse clicks into boundary changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win
{
    public class RangeDateTree : DateTree
    {
        public const RangeMode RangeModeDefault = RangeMode.Range;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private SelectedBoundry _selectedBoundry;
        /// <summary>
        /// Null until first assigned, so the getter falls back to RangeModeDefault, and the first
        /// assignment of any value, even Range, still runs the setter's adjustments.
        /// </summary>
        private RangeMode? _rangeMode;
        private readonly Color SelectedForeColor = SystemColors.HighlightText;
        /// <summary>
        /// MinValue and MaxValue mean no boundary has been chosen; RangeMode and GetDatesInRange
        /// test for these values.
        /// </summary>
        private DateTime _start = DateTime.MinValue;
        private DateTime _end = DateTime.MaxValue;

        public RangeDateTree() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            _selectedBoundry = SelectedBoundry.None;
            StartBackColor = Color.FromArgb(134, 175, 222); //MutedSteelBlue (pg 137, SpringMuted);
            EndBackColor = System.Drawing.Color.Red;
        }

        public Color StartBackColor { get; set; }
        public Color EndBackColor { get; set; }

        public event EventHandler StartChanged;
        public event EventHandler EndChanged;
        public event EventHandler RangeChanged;
        public event EventHandler RangeModeChanged;

        public SelectedBoundry SelectedBoundry
        {
            get { return _selectedBoundry; }
            set
            {
                // Modes with a single movable boundary force Start whatever value is given. The
                // check reads the current RangeMode, so the mode must be set first.
                if (RangeMode == RangeMode.SingleTime || RangeMode == RangeMode.OpenEnded)
                    _selectedBoundry = SelectedBoundry.Start;
                else
                    _selectedBoundry = value;
            }
        }


        [Browsable(true)]
        [DefaultValue(RangeModeDefault)]
        [Category("Behavior")]
        [Description("Gets or sets whether the user is allowed to select only one date.")]
        public RangeMode RangeMode
        {
            get { return _rangeMode ?? RangeModeDefault; }
            set
            {
                if (_rangeMode.HasValue && _rangeMode.Value == value)
                    return;

                var originalValue = _rangeMode;
                _rangeMode = value;

                switch (RangeMode)
                {
                    case RangeMode.SingleTime:
                        // With no nodes the setter returns here: the new mode is already stored,
                        // but no boundary moves and RangeModeChanged is not raised.
                        if (!dateTimeTreeNodes.Any())
                            return;
                        SelectedBoundry = SelectedBoundry.Start;
                        // A chosen start is kept and the end collapses onto it; otherwise both
                        // land on the first node.
                        if (Start != DateTime.MinValue && Start != DateTime.MaxValue)
                            SetStartEnd(Start, Start);
                        else
                        {
                            var first = dateTimeTreeNodes.First();
                            SetStartEnd(first.Key, first.Key);
                        }
                        break;
                    case RangeMode.Range:
                        if (!dateTimeTreeNodes.Any())
                            return;

                        // For a chosen start the branches run in order: a start on the last node
                        // steps back one; a start equal to the end, or a switch from SingleTime,
                        // stretches the end to the last node; any other range is kept and only its
                        // end node is recolored. An unchosen start spans the first to the last
                        // node.
                        if (Start != DateTime.MinValue && Start != DateTime.MaxValue)
                        {
                            if (Start == dateTimeTreeNodes.Last().Key)
                            {
                                // Takes the second-to-last key: with keys 1, 2, 3 and Start 3, the
                                // range becomes 2 to 3.
                                var secondToLast = dateTimeTreeNodes.Reverse().ElementAt(1);
                                var last = dateTimeTreeNodes.Last();
                                SetStartEnd(secondToLast.Key, last.Key);
                            }
                            else if (Start == End)
                                SetStartEnd(Start, dateTimeTreeNodes.Last().Key);
                            else if (originalValue.HasValue && originalValue.Value == RangeMode.SingleTime)
                                SetStartEnd(Start, dateTimeTreeNodes.Last().Key);
                            else
                                SetEndNodeColor();
                        }
                        else
                            SetStartEnd(dateTimeTreeNodes.First().Key, dateTimeTreeNodes.Last().Key);
                        break;
                    case RangeMode.OpenEnded:
                        if (!dateTimeTreeNodes.Any())
                            return;
                        // The end always moves to the last node; the start is kept if chosen, else
                        // placed on the first node.
                        if (Start != DateTime.MinValue && Start != DateTime.MaxValue)
                            SetStartEnd(Start, dateTimeTreeNodes.Last().Key);
                        else
                            SetStartEnd(dateTimeTreeNodes.First().Key, dateTimeTreeNodes.Last().Key);
                        break;
                }

                if (RangeModeChanged != null)
                    RangeModeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Rebuilds the tree and shows the first time as a single point. First throws on an empty
        /// sequence, so times needs at least one value, and it is enumerated twice. Start is set
        /// before the mode so the SingleTime branch sees a chosen start and collapses End onto it,
        /// unless the mode is already SingleTime, in which case the setter returns without moving
        /// End.
        /// </summary>
        public void LoadTimes(IEnumerable<DateTime> times)
        {
            this.SuspendLayout();
            Clear();
            BeginUpdate();
            times.ToList().ForEach(t => Add(t));

            Start = times.First();
            RangeMode = RangeMode.SingleTime;
            SelectedBoundry = SelectedBoundry.Start;
            EndUpdate();
            this.ResumeLayout();
        }

        /// <summary>
        /// Hides the base Add so that nodes added after the boundaries were set still get the
        /// boundary colors. A date equal to both Start and End gets the end back color, because
        /// that color is applied second.
        /// </summary>
        public new DateTimeDateTreeNode Add(DateTime dt)
        {
            var node = base.Add(dt);
            if (dt == Start)
                node.BackColor = StartBackColor;
            if (dt == End)
                node.BackColor = EndBackColor;

            if (dt == Start || dt == End)
                node.ForeColor = SelectedForeColor;

            return node;
        }

        /// <summary>
        /// Sets both boundaries in one layout pass. The end is stored and colored before the start,
        /// so when start equals end the start color wins. EndChanged fires, then StartChanged, then
        /// RangeChanged.
        /// </summary>
        public void SetStartEnd(DateTime start, DateTime end)
        {
            try
            {
                this.SuspendLayout();

                // Both clears read the old Start and End, so they must run before the fields are
                // overwritten.
                ClearEndNodeColor();
                ClearStartNodeColor();
                _end = end;
                AfterEndSet(raiseEndChanged: false);
                OnEndChanged();
                _start = start;
                AfterStartSet(raiseStartChanged: false, setEndNodeColor: false);
                OnStartChanged();

                OnRangeChanged();
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime Start
        {
            get { return _start; }
            set
            {
                ClearStartNodeColor();

                // Recolors the end node only in OpenEnded mode, when the old start equals LastDate
                // and the new one does not, because clearing the start above may have wiped colors
                // on a node shared with the end.
                var setEndNodeColor = RangeMode.AllowsLastTimeStart() && _start == LastDate && value != LastDate;

                _start = value;
                AfterStartSet(raiseStartChanged: true, setEndNodeColor: setEndNodeColor);
                OnRangeChanged();
            }
        }

        /// <summary>
        /// Colors the new start node and scrolls to it only if the date is in the tree; a date such
        /// as MinValue gets no color and no scroll.
        /// </summary>
        private void AfterStartSet(bool raiseStartChanged, bool setEndNodeColor)
        {
            var node = SetStartNodeColor();
            if (node != null)
                EnsureVisible(node);
            if (setEndNodeColor)
                SetEndNodeColor();
            if (raiseStartChanged)
                OnStartChanged();
        }

        private void OnStartChanged()
        {
            if (StartChanged != null)
                StartChanged(this, new EventArgs());
        }

        private TreeNode SetStartNodeColor()
        {
            return SetNodeColor(Start, StartBackColor, SelectedForeColor);
        }

        private void ClearStartNodeColor()
        {
            ClearNodeColor(Start);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime End
        {
            get { return _end; }
            set
            {
                // Setting End never recolors the start node, so an end placed on the start's node
                // replaces its colors, and moving the end off a shared node clears that node.
                ClearEndNodeColor();
                _end = value;
                AfterEndSet();
                OnRangeChanged();
            }
        }

        private void AfterEndSet(bool raiseEndChanged = true)
        {
            var node = SetEndNodeColor();

            if (node != null)
                EnsureVisible(node);

            if (raiseEndChanged)
                OnEndChanged();
        }

        private void OnEndChanged()
        {
            if (EndChanged != null)
                EndChanged(this, new EventArgs());
        }

        private TreeNode SetEndNodeColor()
        {
            return SetNodeColor(End, EndBackColor, SelectedForeColor);
        }

        private void ClearEndNodeColor()
        {
            ClearNodeColor(End);
        }

        /// <summary>
        /// If you want a collection of dates that includes everything in the control (not just
        /// those that are in view).
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DateTime> GetAllDatesInTree()
        {
            return dateTimeTreeNodes.Keys.AsEnumerable();
        }

        private void OnRangeChanged()
        {
            if (RangeChanged != null)
                RangeChanged(this, new EventArgs());
        }

        /// <summary>
        /// Hides whether we are in SingleTime mode or Range Mode.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DateTime> GetDatesInRange()
        {
            // Boundaries are inclusive. SingleTime returns Start even while it is MinValue. Range
            // returns nothing until both boundaries are chosen and differ: with keys 1, 2, 3,
            // Start 1 and End 3 give all three, while Start 2 and End 2 give none. OpenEnded
            // allows equal boundaries.
            switch (RangeMode)
            {
                case RangeMode.SingleTime:
                    return Enumerable.Repeat(Start, 1);

                case RangeMode.Range:
                    if (Start == DateTime.MinValue || End == DateTime.MaxValue || Start == End)
                        return new List<DateTime>();
                    return dateTimeTreeNodes.Keys.Where(dt => dt >= Start && dt <= End);

                case RangeMode.OpenEnded:
                    if (Start == DateTime.MinValue || End == DateTime.MaxValue)
                        return new List<DateTime>();
                    return dateTimeTreeNodes.Keys.Where(dt => dt >= Start && dt <= End);

                default:
                    throw new InvalidOperationException("RangeDateTree using unknown RangeMode.");
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // Native selection is always cancelled, so the selected node never changes; only the
            // boundary colors show the choice.
            e.Cancel = true;

            //Only selections made with the mouse change the range.
            if (e.Action != TreeViewAction.ByMouse)
                return;

            if (SelectedBoundry == SelectedBoundry.None)
                return;

            //only real timepoints set up by LoadTimes
            var node = e.Node as DateTimeDateTreeNode;
            if (node == null)
                return;

            // In Range mode a click moves the chosen boundary only if it stays strictly on its
            // side of the other, so clicks never make start and end cross or meet. With Start 2
            // and End 5, clicking 5 as the start does nothing.
            switch (RangeMode)
            {
                case RangeMode.SingleTime:
                    Start = node.DateTime;
                    return;
                case RangeMode.Range:
                    if (SelectedBoundry == SelectedBoundry.Start && node.DateTime < End)
                        Start = node.DateTime;
                    if (SelectedBoundry == SelectedBoundry.End && node.DateTime > Start)
                        End = node.DateTime;
                    break;
                case RangeMode.OpenEnded:
                    Start = node.DateTime;
                    break;
            }
        }

        private void ClearNodeColor(DateTime key)
        {
            SetNodeColor(key, BackColor, ForeColor);
        }

        private TreeNode SetNodeColor(DateTime aKey, Color aBackColor, Color aForeColor)
        {
            // Returns null when the key has no node, which callers treat as nothing to color or
            // scroll to.
            var node = GetNode(aKey);
            if (node == null)
                return null;

            node.BackColor = aBackColor;
            node.ForeColor = aForeColor;
            return node;
        }

        private TreeNode GetNode(DateTime key)
        {
            DateTimeDateTreeNode node;
            dateTimeTreeNodes.TryGetValue(key, out node);
            return node;
        }
    }
}
