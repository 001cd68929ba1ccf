/*
 * Wizard step where the user picks the scan times and the wells or sectors of one vessel to
 * analyze. LoadContext must run first: it stores the vessel, job type and scan pattern set, fills
 * the date-time picker, restores any earlier choices and subscribes to selection events. Each
 * change of scan selection, whether from the picker or from the select-all and deselect-all
 * buttons, recomputes the scan pattern. UpdateSwellSelectorControl then rebuilds the selectable
 * sectors and drops selected swells that are no longer available. GetSelections packages the
 * current scans, the open-ended flag, the swells and a computed task count, and
 * IsOkToProceedMessaged requires at least one scan and one swell.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Activities.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using DevExpress.Mvvm;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    public partial class SelectTimeSpaceScopeWizardStepControl : UserControl, IAnalysisCreationWizardStepControl
    {
        /// <summary>
        /// Adds tooltips, binds each flyout image manager to its button, and overrides the
        /// designer's vessel colors with the shared constants.
        /// </summary>
        public SelectTimeSpaceScopeWizardStepControl()
        {
            InitializeComponent();

            _tt.SetToolTip(_deSelectAllBtn, "Deselect all scans");
            _tt.SetToolTip(_selectAllBtn, "Select all scans");
            _tt.SetToolTip(_openEndedCheckEdit, "Select this to automatically run the analysis on future scans of this vessel");

            _sel.LoadContext(_selectAllBtn);
            _dSel.LoadContext(_deSelectAllBtn);

            _vesselSwellSelectionControl.ScanPatternColor = IncuCyteWinConstants.VesselColors.ScanPattern;
            _vesselSwellSelectionControl.SelectedSectorColor = IncuCyteWinConstants.VesselColors.SelectedSector;
            _vesselSwellSelectionControl.VesselColor = IncuCyteWinConstants.VesselColors.Vessel;
            _vesselSwellSelectionControl.VesselLabelColor = IncuCyteWinConstants.VesselColors.VesselLabel;
            _vesselSwellSelectionControl.VesselOutlineColor = IncuCyteWinConstants.VesselColors.VesselOutline;
        }

        /// <summary>
        /// Set only by LoadContext; the scan pattern, task count and validation methods dereference
        /// them, so they need LoadContext to have run.
        /// </summary>
        private Solletra.IncuCyte.Models.Domain.Scans.ScanVessel Vessel;
        private Solletra.IncuCyte.Models.Domain.Jobs.JobType JobType;
        private Solletra.IncuCyte.Models.Domain.VesselWares.TimeRangeScanPatternSet ScanPatternsByScan;

        /// <summary>
        /// Asserts that v, jt, allScans and scanPatterns are not null; previousSelections may be
        /// null, in which case the step starts with nothing selected.
        /// </summary>
        public void LoadContext(Solletra.IncuCyte.Models.Domain.Scans.ScanVessel v, Solletra.IncuCyte.Models.Domain.Jobs.JobType jt, System.Collections.Generic.IEnumerable<Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime> allScans, Solletra.IncuCyte.Models.Domain.VesselWares.TimeRangeScanPatternSet scanPatterns, Solletra.IncuCyte.Win.Analysis.Creation.Contexts.TimeSpaceScopeSelections previousSelections, bool showOpenEnded)
        {
            Solletra.SnAssert.NotNull(v, jt, allScans, scanPatterns);

            this.Vessel = v;
            this.JobType = jt;
            this.ScanPatternsByScan = scanPatterns;

            // Inserts the vessel's swell type description into the control's existing Text.
            this.Text = this.Text.FormatSafe(((Solletra.IncuCyte.Models.Domain.Vessels.Vessel)Vessel).VesselType().SwellType.GetDescription());

            ScanDateTime earliestScan = allScans.Min();

            _DateTimePicker.LoadContext(allScans, earliestScan , null);
            
            _openEndedCheckEdit.Visible = showOpenEnded;
            
            _vesselSwellSelectionControl.Vessel = v;
            // Clears the picker selection before the optional restore, so a reused control does
            // not keep the scans from an earlier load.
            _DateTimePicker.SelectedScanDateTimes = null;
            _DateTimePicker.ScrollToTop();

            if (previousSelections != null)
            {
                _DateTimePicker.SelectedScanDateTimes = previousSelections.SelectedScans;
                _openEndedCheckEdit.Checked = previousSelections.IsOpenEnded;
                // Swells are restored before UpdateScanPattern runs, so any restored swell outside
                // the recomputed pattern is removed again.
                _vesselSwellSelectionControl.SelectSwells(previousSelections.SelectedSwells);
            }

            // Called directly because the picker handler is only subscribed below.
            UpdateScanPattern();

            _DateTimePicker.SelectionChanged += new Action(_DateTimePicker_SelectionChanged);
            _vesselSwellSelectionControl.SelectedSwellsChanged += new EventHandler(_vesselSwellSelectionControl_SelectedSwellsChanged);

            UpdateSelectionArea();

            // Builds a title such as "Scan Times and {0}", with the vessel's plural imageable area
            // name filled in according to its all-well acquisition setting.
            string title = "Scan Times and {0}".FormatSafe(((Solletra.IncuCyte.Models.Domain.Vessels.Vessel)v).VesselType().Terminology.GetImagableAreaName(true, ((Solletra.IncuCyte.Models.Domain.Vessels.Vessel)v).AcquisitionType().AllWell));
            this.StepTitle = title;

            _vesselSwellSelectionControl.ShowRightClickContextMenu = true;
        }

        /// <summary>
        /// The label depends only on the vessel type, not on the current selection.
        /// </summary>
        private void UpdateSelectionArea()
        {
            if (((Solletra.IncuCyte.Models.Domain.Vessels.Vessel)Vessel).VesselType().IsWellVesselType)
                _selectionLabel.Text = "Select Wells";
            else
                _selectionLabel.Text = "Select Sectors";
        }

        public System.Collections.Generic.IEnumerable<ScanDateTime> SelectedScans
        {
            get { return _DateTimePicker.SelectedScanDateTimes; }
        }

        public bool IsOpenEnded
        {
            get
            {
                return _openEndedCheckEdit.Checked;
            }
        }

        public System.Collections.Generic.IEnumerable<Swell> SelectedSwells
        {
            get { return _vesselSwellSelectionControl.SelectedSwells; }
        }

        public string StepTitle
        {
            get;
            private set;
        }

        public string StepDescription
        {
            get { return "Select the scan times and images to analyze along with the option to analyze future scans."; }
        }

        /// <summary>
        /// A new calculator is built on each call from the stored pattern set, the current scans
        /// and the current swells, so the count always reflects the live selection.
        /// </summary>
        public int GetTaskCount()
        {
            int count = new Solletra.IncuCyte.Activities.Analysis.Jobs.Tasks.AlysJobTaskCountCalculator(ScanPatternsByScan).CalculateCount(SelectedScans, SelectedSwells);
            return count;
        }

        /// <summary>
        /// Computes the task count at call time and stores it with the selections, so the result is
        /// a snapshot of the current state.
        /// </summary>
        public Solletra.IncuCyte.Win.Analysis.Creation.Contexts.TimeSpaceScopeSelections GetSelections()
        {
            var count = this.GetTaskCount();
            return new Solletra.IncuCyte.Win.Analysis.Creation.Contexts.TimeSpaceScopeSelections(this.SelectedScans, this.IsOpenEnded, this.SelectedSwells, count);
        }

        private void _DateTimePicker_SelectionChanged()
        {
            UpdateScanPattern();

            UpdateSelectionArea();
        }

        /// <summary>
        /// Works on a copy of the selected scans sorted ascending by CompareTo, so the job type
        /// receives them in order. For example, a selection of [t3, t1] is passed as [t1, t3].
        /// </summary>
        private void UpdateScanPattern()
        {
            var scans = _DateTimePicker.SelectedScanDateTimes.ToList();
            scans.Sort((x, y) => { return x.CompareTo(y); });

            if (scans.Any())
            {
                var scanPattern = this.JobType.GetNewJobScanPatternOptions(this.ScanPatternsByScan, scans);
                UpdateSwellSelectorControl(scanPattern);
                return;
            }

            // With no scans selected, it falls back to the maximum pattern from DateTime.MinValue
            // onward, so the vessel still shows selectable sectors.
            var scanPattern2 = this.ScanPatternsByScan.MaximumScanPattern(new ScanDateTime(DateTime.MinValue));
            UpdateSwellSelectorControl(scanPattern2);
        }

        /// <summary>
        /// A null pattern empties both the available and the selected swells. Otherwise the
        /// available sectors are replaced, not appended, and the selected swells are cut down to
        /// them. For example, selected {A1, B2} with pattern swells {A1, A2} leaves {A1}.
        /// </summary>
        private void UpdateSwellSelectorControl(ScanPattern scanPattern)
        {
            if (scanPattern != null)
            {
                this._vesselSwellSelectionControl.AvailableSectors.Clear();

                this._vesselSwellSelectionControl.ScanPatternOverride = scanPattern;
                // Image sites are derived from the pattern's images-per-swell count using the
                // vessel's current rules.
                this._vesselSwellSelectionControl.ScanPatternOverrideImageSites = this.Vessel.GetImageSitesForForImagesPerWellUsingCurrentRules(scanPattern.ImagesPerSwell);

                this._vesselSwellSelectionControl.AvailableSectors.AddRange(scanPattern.Swells);

                this._vesselSwellSelectionControl.SelectedSwells.RemoveAll(s => !this._vesselSwellSelectionControl.AvailableSectors.Contains(s));
            }
            else
            {
                this._vesselSwellSelectionControl.AvailableSectors.Clear();
                this._vesselSwellSelectionControl.SelectedSwells.Clear();
            }

            // Repaints in both branches so the new pattern and selection are drawn.
            this._vesselSwellSelectionControl.Invalidate();
        }

        void _vesselSwellSelectionControl_SelectedSwellsChanged(object sender, EventArgs e)
        {
            this._vesselSwellSelectionControl.Invalidate();
        }

        /// <summary>
        /// If the picker's SelectedDateTimes or the swell selection is empty, the message service
        /// reports which of the two is missing, using the swell type description and the verb
        /// "analyze", and the step is blocked.
        /// </summary>
        public bool IsOkToProceedMessaged()
        {
            bool isAtLeast1TimeSelected = this._DateTimePicker.SelectedDateTimes.Any();
            bool isAtLeast1SwellSelected = this._vesselSwellSelectionControl.SelectedSwells.Any();
            if (!(isAtLeast1TimeSelected && isAtLeast1SwellSelected))
            {
                var service = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>();
                string type = ((Solletra.IncuCyte.Models.Domain.Vessels.Vessel)Vessel).VesselType().SwellType.GetDescription();
                service.Atleast1ScanAnd1SwellIsRequired(this, isAtLeast1TimeSelected, isAtLeast1SwellSelected, type, "analyze");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Performs the same refresh as the picker's selection handler after selecting every scan.
        /// </summary>
        private void _selectAllBtn_Click(object sender, EventArgs e)
        {
            _DateTimePicker.SelectAll();
            UpdateScanPattern();
            UpdateSelectionArea();
        }

        private void _deSelectAllBtn_Click(object sender, EventArgs e)
        {
            _DateTimePicker.DeSelectAll();
            UpdateScanPattern();
            UpdateSelectionArea();
        }

        /// <summary>
        /// Going back and closing are never blocked by this step.
        /// </summary>
        public bool IsOkToGoBackMessaged()
        {
            return true;
        }

        public bool IsOkToCloseMessaged()
        {
            return true;
        }


    }
}
