/*
 * Shows scan times in a WinForms tree with year, month, day and time levels, each kept in
 * ascending order. Levels are filled lazily: a new year, month or day node gets a single loading
 * placeholder child, and when that node is expanded, searched or walked by navigation, the
 * placeholder is replaced with children fetched from the ScanTimeInfoProvider of
 * ScanTimeProviderSource. Alongside the visible nodes the control keeps one index list per level
 * and a sorted map from exact DateTime to leaf. Every add and remove updates both, so lookups use
 * the indexes instead of searching the tree. Removing a leaf also removes any ancestor it leaves
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Solletra.Win;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Win
{
    /// <summary>
    /// Top-level nodes must all be YearDateTreeNode objects, because AddYear casts existing
    /// top-level nodes to that type when it picks an insert position.
    /// </summary>
    public class DateTree : TreeView
    {
        /// <summary>
        /// Base for every node in this tree; it adds the placeholder handling that marks a node
        /// whose children have not been fetched yet.
        /// </summary>
        public abstract class DateTreeNode : TreeNode
        {
            internal DateTreeNode(string text)
                : base(text)
            {
            }
            internal DateTreeNode()
            {
            }

            /// <summary>
            /// True only while the sole child is the placeholder; as soon as a real child sits
            /// beside it or replaces it, this turns false and the node is not loaded again.
            /// </summary>
            public bool IsAwaitingLoadChildren
            {
                get
                {
                    return HasLoadingNode;
                }
            }

            public bool HasLoadingNode
            {
                get
                {
                    return Nodes.Count == 1 && Nodes[0] is LoadingDateTreeNode;
                }
            }

            /// <summary>
            /// Clears only when the placeholder is the only child, so real children are never
            /// dropped here.
            /// </summary>
            public void RemoveLoadingNodes()
            {
                if (HasLoadingNode)
                    Nodes.Clear();
            }

            /// <summary>
            /// Adds a placeholder only to a childless node; the child lets the TreeView offer to
            /// expand it, which reaches OnBeforeExpand and loads the real children.
            /// </summary>
            public void AddLoadingNode()
            {
                if (Nodes.Count == 0)
                {
                    LoadingDateTreeNode node = new LoadingDateTreeNode();
                    Nodes.Add(node);
                }
            }

            /// <summary>
            /// Gives false for any TreeNode that is not a DateTreeNode, null included, so event
            /// handlers can pass their node unchecked.
            /// </summary>
            public static bool GetIsAwaitingLoadChildren(TreeNode node)
            {
                DateTreeNode dateTreeNode = (node as DateTreeNode);
                return dateTreeNode != null && dateTreeNode.IsAwaitingLoadChildren;
            }
        }
        /// <summary>
        /// Leaf for one scan time; its label is the short time string of the current culture.
        /// </summary>
        public class DateTimeDateTreeNode : DateTreeNode
        {
            private DateTime dateTime;
            public DateTimeDateTreeNode(DateTime dateTime)
                : base(dateTime.ToShortTimeString())
            {
                this.dateTime = dateTime;
            }
            public DateTime DateTime
            {
                get
                {
                    return this.dateTime;
                }
            }
        }
        /// <summary>
        /// Day level, labelled with the two-digit day and the abbreviated weekday in parentheses,
        /// using the invariant culture; building the DateTime throws for a day that does not exist
        /// in that month.
        /// </summary>
        public class DayDateTreeNode : DateTreeNode
        {
            private int day;
            private int month;
            private int year;

            public DayDateTreeNode(int year, int month, int day)
                : base(new DateTime(year, month, day).ToString("dd (ddd)", CultureInfo.InvariantCulture))
            {
                this.year = year;
                this.month = month;
                this.day = day;
            }

            public int Day
            {
                get
                {
                    return this.day;
                }
            }

            public int Month
            {
                get
                {
                    return this.month;
                }
            }

            public int Year
            {
                get
                {
                    return this.year;
                }
            }

            /// <summary>
            /// Matches to the minute: seconds and smaller parts are ignored, so 10:15:05 and
            /// 10:15:40 count as equal. Only direct children are checked, and a placeholder fails
            /// the type test.
            /// </summary>
            public bool Contains(DateTime dt)
            {
                foreach (TreeNode node in this.Nodes)
                {
                    DateTimeDateTreeNode dateTimeTreeNode = node as DateTimeDateTreeNode;

                    if (dateTimeTreeNode != null
                        && dateTimeTreeNode.DateTime.Year == dt.Year
                        && dateTimeTreeNode.DateTime.Month == dt.Month
                        && dateTimeTreeNode.DateTime.Day == dt.Day
                        && dateTimeTreeNode.DateTime.Hour == dt.Hour
                        && dateTimeTreeNode.DateTime.Minute == dt.Minute)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Month level, labelled with the full month name in the invariant culture; its children
        /// are day nodes.
        /// </summary>
        public class MonthDateTreeNode : DateTreeNode
        {
            private int month;
            private int year;

            public MonthDateTreeNode(int year, int month)
                : base(new DateTime(year, month, 1).ToString("MMMM", CultureInfo.InvariantCulture))
            {
                this.year = year;
                this.month = month;
            }

            public int Month
            {
                get
                {
                    return this.month;
                }
            }

            public int Year
            {
                get
                {
                    return this.year;
                }
            }
        }
        /// <summary>
        /// Top level, labelled with the year number as text; its children are month nodes.
        /// </summary>
        public class YearDateTreeNode : DateTreeNode
        {
            private int year;

            public YearDateTreeNode(int year)
                : base(year.ToString())
            {
                this.year = year;
            }

            public int Year
            {
                get
                {
                    return this.year;
                }
            }
        }
        /// <summary>
        /// Placeholder child; the rest of the code recognises it by its type, not by its text or
        /// tag.
        /// </summary>
        protected class LoadingDateTreeNode : DateTreeNode
        {
            private const string LOADING_TEXT = "Loading...";
            private const int LOADING_TAG = -1;

            public LoadingDateTreeNode()
                : base(LOADING_TEXT)
            {
                this.Tag = LOADING_TAG;
            }
        }


        private System.ComponentModel.Container components = null;
        public string DebugTreeName;
        /// <summary>
        /// Loaded leaves keyed by exact DateTime, kept sorted so IEnumerableDateTimes yields
        /// ascending times; Add and RemoveNode keep it in step with the visible leaves.
        /// </summary>
        protected SortedList<DateTime, DateTimeDateTreeNode> dateTimeTreeNodes = new SortedList<DateTime, DateTimeDateTreeNode>();
        /// <summary>
        /// This list and the two below mirror the nodes of each level and are searched linearly
        /// with Find; a node is added here when created and removed in RemoveNode.
        /// </summary>
        private List<YearDateTreeNode> yearTreeNodes = new List<YearDateTreeNode>();
        private List<MonthDateTreeNode> monthTreeNodes = new List<MonthDateTreeNode>();
        private List<DayDateTreeNode> dayTreeNodes = new List<DayDateTreeNode>();

        /// <summary>
        /// The source may be null; then every LoadChildren returns at once and the tree shows only
        /// what is added explicitly.
        /// </summary>
        public DateTree(IScanTimeInfoProviderSource aScanTimeProviderSource)
            : base()
        {
            InitializeComponent();
            Font = SolletraWinConstants.StandardFont;

            this.ScanTimeProviderSource = aScanTimeProviderSource;
        }
        public DateTree()
            : this(null)
        {
        }

        public IScanTimeInfoProviderSource ScanTimeProviderSource
        {
            get;
            set;
        }

        /// <summary>
        /// Visible nodes and all indexes are emptied together; if only Nodes were cleared, AddYear
        /// would find the old year in yearTreeNodes and return a node no longer in the tree.
        /// </summary>
        public void Clear()
        {
            Nodes.Clear();
            dateTimeTreeNodes.Clear();
            yearTreeNodes.Clear();
            monthTreeNodes.Clear();
            dayTreeNodes.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Selects the requested node
        /// </summary>
        /// <param name="dt">The associated DateTime for the node to select</param>
        /// <returns>True if a node exists corresponding to the passed datetime</returns>
        public bool SelectDateTime(DateTime dt)
        {
            // ContainsDateTime loads the year, month and day on the path, so the leaf is in the
            // index before the lookup below.
            if (ContainsDateTime(dt))
            {
                SelectedNode = (TreeNode) dateTimeTreeNodes[dt];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Public entry: reuses an existing leaf with the exact DateTime and lets the path be
        /// loaded from the provider.
        /// </summary>
        public DateTimeDateTreeNode Add(DateTime dt)
        {
            return Add(dt, false, false);
        }

        /// <summary>
        /// suppressLazyLoad skips fetching from the provider, and suppressNodeExistenceCheck skips
        /// ContainsDateTime; LoadChildren for a day sets both because it is already loading that
        /// day.
        /// </summary>
        private DateTimeDateTreeNode Add(DateTime dt, bool suppressLazyLoad, bool suppressNodeExistenceCheck)
        {
            if (!suppressNodeExistenceCheck)
            {
                // An existing leaf is returned only for an exact key; a time in the same minute
                // with different seconds passes ContainsDateTime, falls through and gets its own
                // leaf below.
                if (ContainsDateTime(dt) && dateTimeTreeNodes.ContainsKey(dt))
                    return dateTimeTreeNodes[dt];
            }

            // AddDay creates any missing year, month and day in sorted position. The day's
            // placeholder is then dropped so the ordering check below only casts real leaves.
            DayDateTreeNode dayNode = AddDay(dt.Year, dt.Month, dt.Day);
            dayNode.RemoveLoadingNodes();

            // Each LoadChildren call acts only if that node still holds its placeholder; AddMonth
            // and AddDay already remove the placeholder of the year and month they add under.
            if (!suppressLazyLoad && ScanTimeProviderSource != null && ScanTimeProviderSource.ScanTimeInfoProvider != null)
            {
                YearDateTreeNode yearNode = FindYearNode(dt.Year);
                LoadChildren(yearNode);

                MonthDateTreeNode monthNode = FindMonthNode(dt.Year, dt.Month);
                LoadChildren(monthNode);

                LoadChildren(dayNode);
            }


            DateTimeDateTreeNode dateTimeNode;
            // Looked up again because the loads above may already have added this exact time.
            if (!dateTimeTreeNodes.TryGetValue(dt, out dateTimeNode))
            {
                dateTimeNode = new DateTimeDateTreeNode(dt);

                // An empty day, or a time later than the last leaf, is appended. Otherwise the
                // loop scans backwards for the first earlier leaf and inserts after it, or at
                // index 0 if none is earlier. Example: leaves 09:00, 12:00, 15:00 and dt 10:30:
                // 10:30 is not after 15:00; at i=1 it is not after 12:00; at i=0 it is after
                // 09:00, so it goes to index 1.
                if (dayNode.Nodes.Count == 0 || dt > ((DateTimeDateTreeNode)dayNode.Nodes[dayNode.Nodes.Count - 1]).DateTime)
                {
                    dayNode.Nodes.Add(dateTimeNode);
                }
                else
                {
                    bool inserted = false;
                    for (int i = dayNode.Nodes.Count - 2; i > -1; i--)
                    {
                        if (dt > ((DateTimeDateTreeNode)dayNode.Nodes[i]).DateTime)
                        {
                            dayNode.Nodes.Insert(i + 1, dateTimeNode);
                            inserted = true;
                            break;
                        }
                    }

                    if (!inserted)
                    {
                        dayNode.Nodes.Insert(0, dateTimeNode);
                    }
                }

                // Index entry is added only for a new leaf, so the map never holds two leaves for
                // one key.
                dateTimeTreeNodes.Add(dt, dateTimeNode);
            }

            return dateTimeNode;
        }

        /// <summary>
        /// An existing year is returned unchanged, so repeated calls add nothing; a new one is
        /// placed by the same backward scan as in Add.
        /// </summary>
        public YearDateTreeNode AddYear(int year)
        {
            YearDateTreeNode node = yearTreeNodes.Find(FindByYearPredicate(year));
            if (node != null)
                return node;

            node = new YearDateTreeNode(year);
            if (Nodes.Count == 0 || year > ((YearDateTreeNode)Nodes[Nodes.Count - 1]).Year)
            {
                Nodes.Add(node);
            }
            else
            {
                bool inserted = false;
                for (int i = Nodes.Count - 2; i > -1; i--)
                {
                    if (year > ((YearDateTreeNode)Nodes[i]).Year)
                    {
                        Nodes.Insert(i + 1, node);
                        inserted = true;
                        break;
                    }
                }

                if (!inserted)
                {
                    Nodes.Insert(0, node);
                }
            }

            yearTreeNodes.Add(node);

            // New years start with a placeholder so their months are fetched only when needed.
            node.AddLoadingNode();

            return node;
        }

        /// <summary>
        /// AddYear runs first so the parent exists; it returns the current year node when there is
        /// one.
        /// </summary>
        public MonthDateTreeNode AddMonth(int year, int month)
        {
            YearDateTreeNode yearNode = AddYear(year);

            MonthDateTreeNode monthNode = monthTreeNodes.Find(FindByMonthPredicate(year, month));

            if (monthNode != null)
                return monthNode;

            monthNode = new MonthDateTreeNode(year, month);

            // Must come before the cast below, which would throw on the placeholder. Once a real
            // month is added, the year no longer counts as awaiting its children.
            yearNode.RemoveLoadingNodes();

            // Example: months 3, 7, 11 with 5 added: 5 is not after 11, at i=1 not after 7, at i=0
            // after 3, so it is inserted at index 1, giving 3, 5, 7, 11; a 1 finds no smaller
            // month and goes to index 0.
            if (yearNode.Nodes.Count == 0 || month > ((MonthDateTreeNode)yearNode.Nodes[yearNode.Nodes.Count - 1]).Month)
            {
                yearNode.Nodes.Add(monthNode);
            }
            else
            {
                bool inserted = false;
                for (int i = yearNode.Nodes.Count - 2; i > -1; i--)
                {
                    if (month > ((MonthDateTreeNode)yearNode.Nodes[i]).Month)
                    {
                        yearNode.Nodes.Insert(i + 1, monthNode);
                        inserted = true;
                        break;
                    }
                }

                if (!inserted)
                {
                    yearNode.Nodes.Insert(0, monthNode);
                }
            }

            monthTreeNodes.Add(monthNode);

            monthNode.AddLoadingNode();

            return monthNode;
        }

        /// <summary>
        /// Same pattern one level down: the month is ensured first, then the day is found or
        /// inserted in order.
        /// </summary>
        public DayDateTreeNode AddDay(int year, int month, int day)
        {
            MonthDateTreeNode monthNode = AddMonth(year, month);

            DayDateTreeNode dayNode = dayTreeNodes.Find(FindByDayPredicate(year, month, day));

            if (dayNode != null)
                return dayNode;

            dayNode = new DayDateTreeNode(year, month, day);

            // Removed before the cast below for the same reason as in AddMonth.
            monthNode.RemoveLoadingNodes();

            if (monthNode.Nodes.Count == 0 || day > ((DayDateTreeNode)monthNode.Nodes[monthNode.Nodes.Count - 1]).Day)
            {
                monthNode.Nodes.Add(dayNode);
            }
            else
            {
                bool inserted = false;
                for (int i = monthNode.Nodes.Count - 2; i > -1; i--)
                {
                    if (day > ((DayDateTreeNode)monthNode.Nodes[i]).Day)
                    {
                        monthNode.Nodes.Insert(i + 1, dayNode);
                        inserted = true;
                        break;
                    }
                }

                if (!inserted)
                {
                    monthNode.Nodes.Insert(0, dayNode);
                }
            }

            dayTreeNodes.Add(dayNode);

            // New days start with a placeholder so their times are fetched only when needed.
            dayNode.AddLoadingNode();

            return dayNode;
        }

        /// <summary>
        /// Returns the removed leaf, or null when ContainsDateTime finds no match.
        /// </summary>
        public TreeNode Remove(DateTime dt)
        {
            if (ContainsDateTime(dt))
            {
                return RemoveDateTime(dt);
            }
            return null;
        }

        public void RemoveDay(int year, int month, int day)
        {
            DayDateTreeNode node = null;

            // The loop keeps the last match; AddDay checks for an existing day first, so there is
            // normally only one.
            foreach (DayDateTreeNode n in dayTreeNodes)
            {
                if (n.Year == year && n.Month == month && n.Day == day)
                {
                    node = n;
                }
            }

            if (node != null)
            {
                RemoveDay(node);
            }
        }

        /// <summary>
        /// A day still holding its placeholder is removed directly. Otherwise each leaf is removed,
        /// and removing the last one also removes the day and any ancestor left empty. ToList
        /// copies the children first because RemoveNode changes the collection being walked.
        /// </summary>
        private void RemoveDay(DayDateTreeNode node)
        {
            if (node.Nodes.Count > 0 && node.Nodes[0] is LoadingDateTreeNode)
            {
                RemoveNode(node);
            }
            else
            {
                foreach (DateTreeNode dtNode in node.Nodes.Cast<DateTreeNode>().ToList())
                {
                    if (dtNode is DateTimeDateTreeNode)
                    {
                        RemoveNode(dtNode);
                    }
                }
            }
        }

        public void RemoveMonth(int year, int month)
        {
            MonthDateTreeNode node = null;

            foreach (MonthDateTreeNode n in this.monthTreeNodes)
            {
                if (n.Year == year && n.Month == month)
                {
                    node = n;
                }
            }

            if (node != null)
            {
                RemoveMonth(node);
            }
        }

        /// <summary>
        /// Same scheme as RemoveDay one level up: a month still awaiting its children is removed
        /// directly, otherwise each of its days is removed.
        /// </summary>
        private void RemoveMonth(MonthDateTreeNode node)
        {
            if (node.Nodes.Count > 0 && node.Nodes[0] is LoadingDateTreeNode)
            {
                RemoveNode(node);
            }
            else
            {
                foreach (DateTreeNode dtNode in node.Nodes.Cast<DateTreeNode>().ToList())
                {
                    if (dtNode is DayDateTreeNode)
                    {
                        RemoveDay((DayDateTreeNode)dtNode);
                    }
                }
            }
        }

        public void RemoveYear(int year)
        {
            YearDateTreeNode node = null;

            foreach (YearDateTreeNode n in yearTreeNodes)
            {
                if (n.Year == year)
                {
                    node = n;
                }
            }
        }

        /// <summary>
        /// Loads each level from the provider on the way down, so a time can be found before the
        /// user has expanded its branch. Returns false as soon as a level is missing, including
        /// when a load found nothing and removed that level.
        /// </summary>
        public bool ContainsDateTime(DateTime dt)
        {
            YearDateTreeNode yearNode = FindYearNode(dt.Year);
            if (yearNode == null)
                return false;

            if (yearNode.IsAwaitingLoadChildren)
                LoadChildren(yearNode);

            MonthDateTreeNode monthNode = FindMonthNode(dt.Year, dt.Month);
            if (monthNode == null)
                return false;

            if (monthNode.IsAwaitingLoadChildren)
                LoadChildren(monthNode);

            DayDateTreeNode dayNode = FindDayNode(dt.Year, dt.Month, dt.Day);
            if (dayNode == null)
                return false;

            if (dayNode.IsAwaitingLoadChildren)
                LoadChildren(dayNode);

            return dayNode.Contains(dt);
        }

        /// <summary>
        /// Counts only loaded leaves; times under branches not loaded yet are not included.
        /// </summary>
        public int Count
        {
            get
            {
                return dateTimeTreeNodes.Count;
            }
        }

        public IEnumerable<DateTime> IEnumerableDateTimes
        {
            get
            {
                return dateTimeTreeNodes.Keys;
            }
        }

        /// <summary>
        /// Descends through the first child at each level, loading each node first so a placeholder
        /// is replaced by real children. Returns MinValue for an empty tree, or when the descent
        /// ends on a non-leaf, such as a placeholder kept because no provider is set.
        /// </summary>
        public DateTime FirstDate
        {
            get
            {
                if (Nodes.Count == 0)
                    return DateTime.MinValue;

                TreeNode node = Nodes[0];
                while (node.Nodes.Count > 0)
                {
                    LoadChildren(node);
                    node = node.Nodes[0];
                }

                if (node is DateTimeDateTreeNode)
                    return ((DateTimeDateTreeNode)node).DateTime;
                else
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Mirror of FirstDate along the last child at each level; an empty tree gives MaxValue.
        /// </summary>
        public DateTime LastDate
        {
            get
            {
                if (Nodes.Count == 0)
                    return DateTime.MaxValue;

                TreeNode node = Nodes[Nodes.Count - 1];
                while (node.Nodes.Count > 0)
                {
                    LoadChildren(node);
                    node = node.Nodes[node.Nodes.Count - 1];
                }

                if (node is DateTimeDateTreeNode)
                    return ((DateTimeDateTreeNode)node).DateTime;
                else
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Climbs from the leaf through its parents until a node has a previous sibling, then
        /// follows that sibling's last children down, loading each level, to the nearest earlier
        /// leaf. Example: for the first time of a day the climb stops at the day node, and the
        /// previous day's last time is returned. When the climb passes the first year, the stack
        /// empties and MinValue is returned.
        /// </summary>
        public DateTime Previous(DateTime dt)
        {
            if (!ContainsDateTime(dt))
                return DateTime.MinValue;

            Stack<TreeNode> nodeStack = new Stack<TreeNode>();

            nodeStack.Push(dateTimeTreeNodes[dt]);
            while (nodeStack.Count > 0 && nodeStack.Peek() != null && nodeStack.Peek().PrevNode == null)
            {
                TreeNode node = nodeStack.Pop();
                if (node.Parent != null)
                    nodeStack.Push(node.Parent);
            }

            if (nodeStack.Count == 0 || nodeStack.Peek() == null)
                return DateTime.MinValue;

            TreeNode prevNode = nodeStack.Peek().PrevNode;
            while (!(prevNode is DateTimeDateTreeNode))
            {
                LoadChildren(prevNode);
                prevNode = prevNode.Nodes[prevNode.Nodes.Count - 1];
            }

            return ((DateTimeDateTreeNode)prevNode).DateTime;
        }

        /// <summary>
        /// Same walk with next siblings and first children; MaxValue when there is no later leaf or
        /// dt is not found.
        /// </summary>
        public DateTime Next(DateTime dt)
        {

            if (!ContainsDateTime(dt))
                return DateTime.MaxValue;

            Stack<TreeNode> nodeStack = new Stack<TreeNode>();

            nodeStack.Push(dateTimeTreeNodes[dt]);
            while (nodeStack.Count > 0 && nodeStack.Peek().NextNode == null)
            {
                TreeNode node = nodeStack.Pop();
                if (node.Parent != null)
                    nodeStack.Push(node.Parent);
            }

            if (nodeStack.Count == 0)
                return DateTime.MaxValue;

            TreeNode nextNode = nodeStack.Peek().NextNode;
            while (!(nextNode is DateTimeDateTreeNode))
            {
                LoadChildren(nextNode);
                nextNode = nextNode.Nodes[0];
            }

            return ((DateTimeDateTreeNode)nextNode).DateTime;
        }

        /// <summary>
        /// The first time the user opens a node, its children are fetched here.
        /// </summary>
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            LoadChildren(e.Node);
        }

        /// <summary>
        /// Dispatches by node type; leaves, placeholders and nodes already loaded are left alone.
        /// </summary>
        private void LoadChildren(TreeNode node)
        {
            if (DateTreeNode.GetIsAwaitingLoadChildren(node))
            {
                if (node is YearDateTreeNode)
                    LoadChildren((YearDateTreeNode)node);
                else if (node is MonthDateTreeNode)
                    LoadChildren((MonthDateTreeNode)node);
                else if (node is DayDateTreeNode)
                    LoadChildren((DayDateTreeNode)node);
            }
        }

        /// <summary>
        /// Adds each month the provider reports; the first AddMonth drops the placeholder. An
        /// exception is traced and not rethrown, leaving the months added before it.
        /// </summary>
        private void LoadChildren(YearDateTreeNode node)
        {
            if (ScanTimeProviderSource == null || ScanTimeProviderSource.ScanTimeInfoProvider == null)
                return;

            try
            {
                IEnumerable<int> list = ScanTimeProviderSource.ScanTimeInfoProvider.AllScanMonths(node.Year);
                if (!list.Any()) RemoveYear(node.Year);
                foreach (int month in list)
                {
                    AddMonth(node.Year, month);
                }
            }
            catch (Exception ex)
            {
                TraceWriteLine(ex, "DateTree.LoadChildren(YearDateTreeNode)");
            }
        }

        private void LoadChildren(MonthDateTreeNode node)
        {
            if (ScanTimeProviderSource == null || ScanTimeProviderSource.ScanTimeInfoProvider == null)
                return;

            int year = node.Year;
            int month = node.Month;

            try
            {
                IEnumerable<int> list = ScanTimeProviderSource.ScanTimeInfoProvider.AllScanDays(year, month);
                // For an empty month the only child is still the placeholder, so RemoveMonth
                // removes the month node itself, and the year too if that leaves it empty.
                if (!list.Any()) RemoveMonth(year, month);
                foreach (int day in list)
                {
                    AddDay(year, month, day);
                }
            }
            catch (Exception ex)
            {
                TraceWriteLine(ex, "DateTree.LoadChildren(MonthDateTreeNode)");
            }
        }

        private void LoadChildren(DayDateTreeNode node)
        {
            if (ScanTimeProviderSource == null || ScanTimeProviderSource.ScanTimeInfoProvider == null)
                return;

            int year = node.Year;
            int month = node.Month;
            int day = node.Day;
            try
            {
                IEnumerable<DateTime> list = ScanTimeProviderSource.ScanTimeInfoProvider.AllScanTimes(year, month, day);
                // An empty day is removed the same way. Add gets both flags so it skips loading
                // and ContainsDateTime; on the first time the day still holds its placeholder, and
                // ContainsDateTime would call this method again.
                if (!list.Any()) RemoveDay(year, month, day);
                foreach (DateTime time in list)
                {
                    Add(time, true, true);
                }
            }
            catch (Exception ex)
            {
                TraceWriteLine(ex, "DateTree.LoadChildren(DayDateTreeNode)");
            }
        }

        /// <summary>
        /// The indexer throws for an unknown key; Remove checks ContainsDateTime before calling
        /// this.
        /// </summary>
        protected TreeNode RemoveDateTime(DateTime dt)
        {
            TreeNode node = dateTimeTreeNodes[dt];
            RemoveNode(node);
            return node;
        }

        /// <summary>
        /// Removes the node, then each ancestor it leaves empty, updating the matching index at
        /// every step and stopping at the first parent that still has children. Example: removing
        /// the only time of the only day in a month removes the time, day and month, then the year
        /// after the loop.
        /// </summary>
        private void RemoveNode(TreeNode node)
        {
            TreeNode parent = node.Parent;
            TreeNode currNode = node;

            while (parent != null)
            {
                // Cleared so the control does not keep a removed node selected.
                if (currNode == this.SelectedNode)
                {
                    this.SelectedNode = null;
                }
                parent.Nodes.Remove(currNode);

                if (currNode is DateTimeDateTreeNode)
                {
                    dateTimeTreeNodes.Remove(((DateTimeDateTreeNode)currNode).DateTime);
                }
                else if (currNode is DayDateTreeNode)
                {
                    dayTreeNodes.Remove((DayDateTreeNode)currNode);
                }
                else if (currNode is MonthDateTreeNode)
                {
                    monthTreeNodes.Remove((MonthDateTreeNode)currNode);
                }

                if (parent.Nodes.Count != 0)
                {
                    break;
                }

                currNode = parent;
                parent = parent.Parent;
            }

            // Top-level years have a null Parent, so the loop never removes them; an emptied year
            // is removed here along with its index entry.
            if (currNode is YearDateTreeNode && currNode.Nodes.Count == 0)
            {
                if (Nodes.Contains(currNode))
                {
                    Nodes.Remove(currNode);
                    yearTreeNodes.Remove((YearDateTreeNode)currNode);
                }
            }
        }

        /// <summary>
        /// Scrolls only when the node is out of view, has no next sibling, or its next sibling is
        /// out of view.
        /// </summary>
        public void EnsureVisible(TreeNode node)
        {
            if (node == null)
                return;
            if (!node.IsVisible || node.NextNode == null || !node.NextNode.IsVisible)
                node.EnsureVisible();
        }

        /// <summary>
        /// This and the next two lookups return null when no node matches.
        /// </summary>
        private YearDateTreeNode FindYearNode(int year)
        {
            return yearTreeNodes.Find(FindByYearPredicate(year));
        }

        private MonthDateTreeNode FindMonthNode(int year, int month)
        {
            return monthTreeNodes.Find(FindByMonthPredicate(year, month));
        }

        private DayDateTreeNode FindDayNode(int year, int month, int day)
        {
            return dayTreeNodes.Find(FindByDayPredicate(year, month, day));
        }

        private Predicate<YearDateTreeNode> FindByYearPredicate(int year)
        {
            return delegate(YearDateTreeNode n)
            {
                return n.Year == year;
            };
        }

        private Predicate<MonthDateTreeNode> FindByMonthPredicate(int year, int month)
        {
            return delegate(MonthDateTreeNode n)
            {
                return n.Year == year && n.Month == month;
            };
        }


        private Predicate<DayDateTreeNode> FindByDayPredicate(int year, int month, int day)
        {
            return delegate(DayDateTreeNode n)
            {
                return n.Year == year && n.Month == month && n.Day == day;
            };
        }

        /// <summary>
        /// Passes the exception and the prefixed member name to ExceptionTracer.One.WriteLine.
        /// </summary>
        private void TraceWriteLine(Exception ex, string memberName)
        {
            ExceptionTracer.One.WriteLine(ex, "DateTree." + memberName);
        }
    }
}
