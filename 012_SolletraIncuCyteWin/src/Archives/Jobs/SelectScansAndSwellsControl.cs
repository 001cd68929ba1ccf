/*
 * Lets the user pick scan times in a list picker and swells on a vessel map, then turns those
 * picks into a TimeSpaceScopeSelections with a task count. LoadContext must run first: it stores
 * the vessel and the per-scan pattern set, restores any earlier picks, and only then hooks the
 * picker and swell events. Each change to the time selection reruns UpdateScanPattern. That
 * narrows the sectors offered on the map to the pattern chosen for the picked scans and drops
 * picked swells that are no longer offered. GetSelections reads both pickers and the open-ended
 * box, and counts tasks from the same pattern set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Activities.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.Win.Controls;
using ScanPattern = Solletra.IncuCyte.Models.Domain.VesselWares.ScanPattern;

namespace Solletra.IncuCyte.Win.Archives.Jobs {
    public partial class SelectScansAndSwellsControl : UserControl {
        /// <summary>
        /// Vessel and ScanPatternsByScan stay null until LoadContext runs, and SelectAll,
        /// UpdateSelectionArea and UpdateScanPattern all dereference them.
        /// </summary>
        private ScanVessel Vessel;
        private TimeRangeScanPatternSet ScanPatternsByScan;
        private readonly ToolTip _tt = new ToolTip();
        private IEnumerable<ScanDateTime> _allScans;
        private readonly DvFlyoutButtonImageManager _sel = new DvFlyoutButtonImageManager();
        private readonly DvFlyoutButtonImageManager _dSel = new DvFlyoutButtonImageManager();

        public SelectScansAndSwellsControl() {
            InitializeComponent();

            _tt.SetToolTip(_deSelectAllBtn, "Deselect all scans");
            _tt.SetToolTip(_selectAllBtn, "Select all scans");
            _tt.SetToolTip(_openEndedCheckEdit, "Select this to automatically run the analysis on future scans of this vessel");
            _sel.LoadContext(_selectAllBtn);
            _dSel.LoadContext(_deSelectAllBtn);
        }

        public void LoadContext(
            ScanVessel v,
            IEnumerable<ScanDateTime> allScans,
            TimeRangeScanPatternSet scanPatterns,
            bool enableSelectFutureScans = true,
            TimeSpaceScopeSelections previousSelections = null) {
            SnAssert.NotNull(v, allScans, scanPatterns);

            _allScans = allScans;
            Vessel = v;
            ScanPatternsByScan = scanPatterns;
            Text = Text.FormatSafe(v.VesselType().SwellType.GetDescription());
            // The earliest scan is passed to the picker as its starting scan.
            var firstScan = allScans.Min();


            _DateTimePicker.LoadContext(allScans, firstScan, null);
            _vesselSwellSelectionControl.Vessel = v;
            // The selection is reset before the restore, so only previousSelections, when given,
            // set the starting scans.
            _DateTimePicker.SelectedScanDateTimes = null;

            if (previousSelections != null) {
                _DateTimePicker.SelectedScanDateTimes = previousSelections.SelectedScans;
                _openEndedCheckEdit.Checked = previousSelections.IsOpenEnded;
                _vesselSwellSelectionControl.SelectSwells(previousSelections.SelectedSwells);
            }

            // This runs after the restore so the map offers sectors for the restored scans and
            // removes any restored swell the chosen pattern does not contain.
            UpdateScanPattern();
            // Handlers are attached only after the restore above, so restoring the saved picks
            // does not run them.
            _DateTimePicker.SelectionChanged += _DateTimePicker_SelectionChanged;
            _vesselSwellSelectionControl.SelectedSwellsChanged += _vesselSwellSelectionControl_SelectedSwellsChanged;

            UpdateSelectionArea();
            // The imagable-area name is plural when the acquisition images all wells. It fills
            // Title, which the form copies into its caption.
            var imgFreq = v.VesselType().Terminology.GetImagableAreaName(plural: v.AcquisitionType().AllWell);

            var title = "Scan Times and {0}".FormatSafe(imgFreq);
            Title = title;

            _vesselSwellSelectionControl.ShowRightClickContextMenu = true;

            _openEndedCheckEdit.Visible = enableSelectFutureScans;
            Invalidate();
        }

        /// <summary>
        /// The swells come from the vessel's own scan pattern, not from the pattern
        /// UpdateScanPattern chose for the picked scans.
        /// </summary>
        public void SelectAll() {
            _DateTimePicker.SelectAll();
            UpdateSelectionArea();
            _vesselSwellSelectionControl.SelectSwells(Vessel.ScanPattern().Swells);
        }

        private void UpdateSelectionArea() {
            _selectionLabel.Text = Vessel.VesselType().IsWellVesselType ? "Select Wells" : "Select Sectors";
        }

        /// <summary>
        /// A null pattern empties both the offered sectors and the picked swells. Otherwise the
        /// offered sectors are replaced by the pattern's swells, and image sites follow its
        /// images-per-swell. Picked swells outside the new set are removed: picks A1 and B2 against
        /// a pattern holding only A1 leave A1.
        /// </summary>
        private void UpdateSwellSelectorControl(ScanPattern scanPattern) {
            if (scanPattern != null) {
                _vesselSwellSelectionControl.AvailableSectors.Clear();
                _vesselSwellSelectionControl.ScanPatternOverride = scanPattern;
                _vesselSwellSelectionControl.ScanPatternOverrideImageSites = Vessel.GetImageSitesForForImagesPerWellUsingCurrentRules(scanPattern.ImagesPerSwell);
                _vesselSwellSelectionControl.AvailableSectors.AddRange(scanPattern.Swells);
                _vesselSwellSelectionControl.SelectedSwells.RemoveAll(s => !_vesselSwellSelectionControl.AvailableSectors.Contains(s));
            }
            else {
                _vesselSwellSelectionControl.AvailableSectors.Clear();
                _vesselSwellSelectionControl.SelectedSwells.Clear();
            }
            _vesselSwellSelectionControl.Invalidate();
        }

        /// <summary>
        /// Sorts the picked scans oldest first before asking for the maximum pattern. With nothing
        /// picked, it asks for the pattern at DateTime.MinValue instead, and the map shows whatever
        /// that lookup returns, null included.
        /// </summary>
        private void UpdateScanPattern() {
            var scans = _DateTimePicker.SelectedScanDateTimes.ToList();
            scans.Sort((x, y) => x.CompareTo(y));

            if (scans.Any()) {
                var fastestScanPattern = ScanPatternsByScan.MaximumScanPattern(scans);
                UpdateSwellSelectorControl(fastestScanPattern);
            }
            else {
                var fastestScanPattern = ScanPatternsByScan.MaximumScanPattern(new ScanDateTime(DateTime.MinValue));
                UpdateSwellSelectorControl(fastestScanPattern);
            }
        }

        private void _DateTimePicker_SelectionChanged() {
            UpdateScanPattern();
            UpdateSelectionArea();
        }

        private void _vesselSwellSelectionControl_SelectedSwellsChanged(object sender, EventArgs e) {
            _vesselSwellSelectionControl.Invalidate();
        }

        private void _selectAllBtn_Click(object sender, EventArgs e) {
            _DateTimePicker.SelectAll();
            UpdateSelectionArea();
        }

        /// <summary>
        /// After the clear, UpdateScanPattern takes its no-scans branch, so the offered sectors
        /// come from the DateTime.MinValue lookup.
        /// </summary>
        private void _deSelectAllBtn_Click(object sender, EventArgs e) {
            _DateTimePicker.DeSelectAll();
            UpdateScanPattern();
            UpdateSelectionArea();
        }

        /// <summary>
        /// The count uses the same pattern set as the map, applied to the current scans and swells
        /// at the time of the call.
        /// </summary>
        public int GetTaskCount() {
            var calc = new AlysJobTaskCountCalculator(ScanPatternsByScan);
            return calc.CalculateCount(SelectedScans, SelectedSwells);
        }

        /// <summary>
        /// The result is a snapshot taken when this is called. Later picker changes do not alter
        /// it.
        /// </summary>
        public TimeSpaceScopeSelections GetSelections() {
            var count = GetTaskCount();
            return new TimeSpaceScopeSelections(SelectedScans, IsOpenEnded, SelectedSwells, count);
        }

        /// <summary>
        /// HasTimeSelected and HasSwellSelected back the form's OK check.
        /// </summary>
        public bool HasTimeSelected => _DateTimePicker.SelectedDateTimes.Any();

        public bool HasSwellSelected => _vesselSwellSelectionControl.SelectedSwells.Any();

        public IEnumerable<ScanDateTime> SelectedScans => _DateTimePicker.SelectedScanDateTimes;

        /// <summary>
        /// This is false whenever the box is hidden, even if previousSelections checked it, so
        /// enableSelectFutureScans = false always yields a closed-ended selection.
        /// </summary>
        public bool IsOpenEnded => _openEndedCheckEdit.Visible && _openEndedCheckEdit.Checked;

        public IEnumerable<Swell> SelectedSwells => _vesselSwellSelectionControl.SelectedSwells;

        public string Title { get; set; }
    }
}
