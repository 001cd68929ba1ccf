/*
 * Drives a scan-date tree and its first, previous, next and last buttons. LoadTree clears and
 * disables them, shows the loading label, and fetches the vessel's scan times on a background
 * thread. The completion callback waits until the tree's handle exists, then moves back to the UI
 * thread, where the fetched list replaces _allTimes. The tree shows only the times that pass the
 * whitelist, and it is updated by diffing rather than by rebuilding. On each AfterSelect the
 * button states are recomputed from whether an earlier or later time exists, and
 * SelectedScanDateTimeChanged is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Win {
    /// <summary>
    ///     Houses all the default behavior of a <see cref="NavigationDateTree" />
    /// </summary>
    public class NavigationDateTreeHelper {
        /// <summary>
        /// Holds the tree, the buttons and the loading label; every control this helper touches is
        /// reached through it.
        /// </summary>
        private NavigationDateTreeContext _context;
        /// <summary>
        /// Null means no filter, because IsWhitelistMatch then accepts every time. It is set only
        /// through the Whitelist setter.
        /// </summary>
        private List<DateTime> _timeWhitelist;
        /// <summary>
        /// Every scan time known for the vessel, whitelisted or not. Each finished load replaces
        /// it, HandleScanCompleted appends to it, and MinScanDateTime and MaxScanDateTime read it.
        /// </summary>
        private List<DateTime> _allTimes = new List<DateTime>();

        /// <summary>
        /// Starts with an empty handler, so FinishLoadScanTree can invoke it without a null check.
        /// </summary>
        public event Action TreeLoadFinished = () => { };

        private delegate void FinishLoadScanTreeHelperDelegate(List<DateTime> vesselScanDateTimes, DateTime desiredSelection);

        private delegate List<DateTime> GetVesselScanDateTimesTreeHelperDelegate(Func<int, IEnumerable<DateTime>> getVesselScanDateTimesLoader, int vesselID, DateTime dt);

        /// <summary>
        /// Passed as the AsyncState of the background call; it carries the delegate needed for
        /// EndInvoke and the selection to restore once the times arrive.
        /// </summary>
        private class GetVesselScanDateTimesTreeHelperDelegateContext {
            public GetVesselScanDateTimesTreeHelperDelegate TheDelegate;
            public DateTime DesiredSelection;

            public GetVesselScanDateTimesTreeHelperDelegateContext(GetVesselScanDateTimesTreeHelperDelegate theDelegate, DateTime desiredSelection) {
                TheDelegate = theDelegate;
                DesiredSelection = desiredSelection;
            }
        }

        public NavigationDateTreeHelper(NavigationDateTree tree, SimpleButton gotoFirstButton, SimpleButton gotoPreviousButton,
            SimpleButton gotoNextButton, SimpleButton gotoLastButton, LabelControl loadingLabel)
            : this(new NavigationDateTreeContext(tree, gotoFirstButton, gotoPreviousButton, gotoNextButton, gotoLastButton, loadingLabel)) { }

        public NavigationDateTreeHelper(NavigationDateTreeContext treeContext) {
            SnAssert.NotNull(treeContext);
            EnableTreeAfterLoad = true;
            _context = treeContext;
            // Subscribing here makes the helper react to tree and button events as soon as it is
            // constructed.
            StartObserving();
        }

        public event EventHandler SelectedScanDateTimeChanged;

        private NavigationDateTreeContext Context {
            get { return _context; }
        }

        private NavigationDateTree Tree {
            get { return Context.Tree; }
        }

        private void StartObserving() {
            Tree.AfterSelect += Tree_AfterSelect;
            GotoFirstButton.Click += GotoFirstButton_Click;
            GotoPreviousButton.Click += GotoPreviousButton_Click;
            GotoNextButton.Click += GotoNextButton_Click;
            GotoLastButton.Click += GotoLastButton_Click;
        }

        public void StopObserving() {
            GotoLastButton.Click -= GotoLastButton_Click;
            GotoNextButton.Click -= GotoNextButton_Click;
            GotoPreviousButton.Click -= GotoPreviousButton_Click;
            GotoFirstButton.Click -= GotoFirstButton_Click;
            Tree.AfterSelect -= Tree_AfterSelect;
        }

        /// <summary>
        /// FinishLoadScanTree also calls this directly with null event args, so it must not read e.
        /// </summary>
        private void Tree_AfterSelect(object sender, TreeViewEventArgs e) {
            UpdateNavigationButtons();
            OnSelectedScanDateTimeChanged();
        }

        private void GotoLastButton_Click(object sender, EventArgs e) {
            var stopWatch = new StopWatch();
            Tree.SelectLast();
            UpdateNavigationButtons();
        }

        private void GotoNextButton_Click(object sender, EventArgs e) {
            var stopWatch = new StopWatch();
            Tree.SelectNext();
            UpdateNavigationButtons();
        }

        private void GotoPreviousButton_Click(object sender, EventArgs e) {
            var stopWatch = new StopWatch();
            Tree.SelectPrevious();
            UpdateNavigationButtons();
        }

        private void GotoFirstButton_Click(object sender, EventArgs e) {
            var stopWatch = new StopWatch();
            Tree.SelectFirst();
            UpdateNavigationButtons();
        }

        private SimpleButton GotoFirstButton {
            get { return Context.GotoFirstScanButton; }
        }

        private SimpleButton GotoPreviousButton {
            get { return Context.GotoPreviousScanButton; }
        }

        private SimpleButton GotoNextButton {
            get { return Context.GotoNextScanButton; }
        }

        private SimpleButton GotoLastButton {
            get { return Context.GotoLastScanButton; }
        }

        public bool SelectScanDateTime(ScanDateTime sdt) {
            SnAssert.NotNull(sdt);
            return SelectScanDateTime(sdt.ToDateTime());
        }

        /// <summary>
        /// Returns whatever Tree.SelectDateTime reports; the selected node is still scrolled into
        /// view and the buttons refreshed when that result is false.
        /// </summary>
        public bool SelectScanDateTime(DateTime dt) {
            bool returnFn = Tree.SelectDateTime(dt);
            Tree.EnsureVisible(Tree.SelectedNode);
            UpdateNavigationButtons();
            return returnFn;
        }

        /// <summary>
        /// Touches controls directly, so it must run on the UI thread. The tree and all buttons
        /// stay disabled until FinishLoadScanTree runs; the loader runs on a background thread and
        /// must not touch controls.
        /// </summary>
        public void LoadTree(SessionType sessionType, Func<int, IEnumerable<DateTime>> vesselScanDateTimesLoader, int vesselID, DateTime desiredSelection) {
            Tree.Clear();
            Tree.Enabled = false;
            Context.LoadingLabel.BringToFront();
            Context.GotoPreviousScanButton.Enabled = false;
            Context.GotoNextScanButton.Enabled = false;
            Context.GotoLastScanButton.Enabled = false;
            Context.GotoFirstScanButton.Enabled = false;
            Context.LoadingLabel.Show();
            var d = new GetVesselScanDateTimesTreeHelperDelegate(GetVesselScanDateTimes);
            var ac = new AsyncCallback(FinishLoadScanTree);
            var context = new GetVesselScanDateTimesTreeHelperDelegateContext(d, desiredSelection);
            // Delegate BeginInvoke runs GetVesselScanDateTimes on a thread-pool thread and calls
            // FinishLoadScanTree(IAsyncResult) on that thread when it returns.
            d.BeginInvoke(vesselScanDateTimesLoader, vesselID, desiredSelection, ac, context);
        }

        public bool EnableTreeAfterLoad { get; set; }

        public void RefreshTree() {
            // Passing the loaded times rebuilds the tree from them without reloading.
            FinishLoadScanTree(_allTimes, Tree.SelectedDateTime);
        }

        /// <summary>
        /// Runs on the background thread. Returns an empty list, never null, for an invalid vessel
        /// ID, for a dt earlier than Scan.ZoomMin, or when the loader throws (the exception is
        /// traced).
        /// </summary>
        protected virtual List<DateTime> GetVesselScanDateTimes(Func<int, IEnumerable<DateTime>> getVesselScanDateTimes, int vesselID, DateTime dt) {
            try {
                if (!Vessel.IsValid(vesselID) || dt < IncuCyte.Models.Domain.Scans.Scan.ZoomMin) {
                    return new List<DateTime>();
                }
                return getVesselScanDateTimes(vesselID).ToList();
            } catch (Exception ex) {
                SnTrace.WriteLine(ex);
            }
            return new List<DateTime>();
        }

        private void FinishLoadScanTree(IAsyncResult ar) {
            try {
                var context = (GetVesselScanDateTimesTreeHelperDelegateContext) ar.AsyncState;
                // EndInvoke must be called on the same delegate instance that began the call,
                // which is why the context carries it.
                var dts = context.TheDelegate.EndInvoke(ar);
                if (Tree.IsDisposed) {
                    return;
                }
                // Marshalling to the UI thread needs the tree's handle, so this background thread
                // polls once a second until the tree is created or disposed.
                if (!Tree.Created) {
                    while (!Tree.Created && !Tree.IsDisposed) {
                        Thread.Sleep(1000);
                    }
                }
                FinishLoadScanTree(dts, context.DesiredSelection);
            } catch (Exception ex) {
                SnTrace.WriteLine(ex);
            }
        }

        private void FinishLoadScanTree(List<DateTime> vesselScanDateTimes, DateTime desiredSelection) {
            // When called from the background callback, it re-enters itself on the tree's UI
            // thread and returns.
            if (Tree.InvokeRequired) {
                var d = new FinishLoadScanTreeHelperDelegate(FinishLoadScanTree);
                Tree.BeginInvoke(d, vesselScanDateTimes, desiredSelection);
                return;
            }
            if (Tree.IsDisposed) {
                return;
            }
            // AfterSelect is detached during the diff, so selections made there reach no handler
            // here. The single direct Tree_AfterSelect call below then refreshes the buttons and
            // raises SelectedScanDateTimeChanged once.
            Tree.AfterSelect -= Tree_AfterSelect;
            _allTimes = vesselScanDateTimes;
            UpdateDateTimes(desiredSelection);
            Tree.AfterSelect += Tree_AfterSelect;
            Tree_AfterSelect(this, null);
            Context.LoadingLabel.Hide();
            UpdateNavigationButtons();
            // Runs after UpdateNavigationButtons, so it can only turn buttons off. With
            // EnableTreeAfterLoad false, the tree and all four buttons end up disabled.
            ManageDisable();
            TreeLoadFinished();
        }

        private void ManageDisable() {
            Tree.Enabled = EnableTreeAfterLoad;
            GotoFirstButton.Enabled = GotoFirstButton.Enabled && EnableTreeAfterLoad;
            GotoLastButton.Enabled = GotoLastButton.Enabled && EnableTreeAfterLoad;
            GotoNextButton.Enabled = GotoNextButton.Enabled && EnableTreeAfterLoad;
            GotoPreviousButton.Enabled = GotoPreviousButton.Enabled && EnableTreeAfterLoad;
        }

        /// <summary>
        /// Diffs the tree against the whitelisted _allTimes. Example: the tree holds {a, b} and the
        /// whitelisted times are {b, c}; a is removed, c is added and b is untouched. An empty
        /// result clears the tree and selects nothing.
        /// </summary>
        private void UpdateDateTimes(DateTime? initialSelection) {
            var currentTimes = Tree.IEnumerableDateTimes.ToList();
            var newTimes =
                _allTimes.Where(dt => IsWhitelistMatch(dt)).ToList();
            if (newTimes.Count == 0) {
                Tree.Clear();
                return;
            }
            var toRemove = currentTimes.Where(dt => !newTimes.Contains(dt)).ToList();
            var toAdd = newTimes.Where(dt => !currentTimes.Contains(dt)).ToList();
            foreach (var dt in toRemove) {
                Tree.Remove(dt);
            }
            foreach (var dt in toAdd) {
                Tree.Add(dt);
            }
            // A selection is made only when the tree has none, which MinValue signals.
            // initialSelection is used if the tree still contains it; otherwise the first date is
            // selected.
            if (Tree.SelectedDateTime == DateTime.MinValue) {
                if (initialSelection.HasValue && Tree.ContainsDateTime(initialSelection.Value)) {
                    Tree.SelectDateTime(initialSelection.Value);
                } else {
                    Tree.SelectDateTime(Tree.FirstDate);
                }
            }
        }

        /// <summary>
        /// Setting the list filters the tree at once, and null shows all times. Because null is
        /// passed as initialSelection, a lost selection falls back to the first date.
        /// </summary>
        public List<DateTime> Whitelist {
            set {
                _timeWhitelist = value;
                UpdateDateTimes(null);
                UpdateNavigationButtons();
            }
        }

        public DateTime MinScanDateTime {
            get {
                if (_allTimes != null && _allTimes.Any()) {
                    return _allTimes.Min();
                }
                // An empty or null list yields MinValue here and MaxValue in MaxScanDateTime.
                return DateTime.MinValue;
            }
        }

        public DateTime MaxScanDateTime {
            get {
                if (_allTimes != null && _allTimes.Any()) {
                    return _allTimes.Max();
                }
                return DateTime.MaxValue;
            }
        }

        private void UpdateNavigationButtons() {
            // Availability is read from the tree's sentinels: MinValue means there is no earlier
            // time and MaxValue means there is no later one. First follows Previous, and Last
            // follows Next.
            bool hasFirst = GotoPreviousButton.Enabled = (Tree.SelectedDateTimePrevious != DateTime.MinValue);
            bool hasLast = GotoNextButton.Enabled = (Tree.SelectedDateTimeNext != DateTime.MaxValue);
            GotoFirstButton.Enabled = hasFirst;
            GotoLastButton.Enabled = hasLast;
        }

        protected virtual void OnSelectedScanDateTimeChanged() {
            if (SelectedScanDateTimeChanged != null) {
                SelectedScanDateTimeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// The time is added to _allTimes even when it is filtered out, so a later Whitelist change
        /// can reveal it. The tree gains it only if it matches now.
        /// </summary>
        public void HandleScanCompleted(DateTime sdt) {
            _allTimes.Add(sdt);
            if (IsWhitelistMatch(sdt)) {
                Tree.Add(sdt);
            }
            UpdateNavigationButtons();
        }

        private bool IsWhitelistMatch(DateTime dt) {
            return _timeWhitelist == null || _timeWhitelist.Contains(dt);
        }
    }
}
