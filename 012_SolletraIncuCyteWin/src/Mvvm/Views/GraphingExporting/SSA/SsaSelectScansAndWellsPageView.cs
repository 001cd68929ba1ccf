/*
 * Keeps a scan-time picker and a vessel well selector in step with
 * SelectScansAndWellsPageViewModel. A trigger reloads the picker whenever the view model's
 * available scan times change, and user edits in either control are written straight to
 * ViewModel.Manager. The first activation seeds the selector from the manager's wells, and leaving
 * the page is refused until at least one time and one well are chosen.
 */
namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.SSA
{
    using DevExpress.Utils.MVVM;
    using DevExpress.Utils.MVVM.UI;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList.Nodes;
    using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
    using Solletra.IncuCyte.Models.Domain.Scans;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon;
    using Solletra.IncuCyte.Win.Controls;
    using DevExpress.Mvvm;

    [ViewType("SsaDataExport.SelectScansAndWells")]
    public partial class SsaSelectScansAndWellsPageView : SsaSelectScansAndWellsPageViewBase
    {
        public SsaSelectScansAndWellsPageView()
        {
            // ViewModel is assigned before the wiring below because the trigger and every event
            // handler read it.
            ViewModel = _mvvmContext.GetViewModel<SelectScansAndWellsPageViewModel>();
            _mvvmContext.RegisterService(this);

            var mvvmContext = _mvvmContext.OfType<SelectScansAndWellsPageViewModel>();
            
            InitializeBindings(mvvmContext);
            BindCommands(mvvmContext);
            InitializeStyles();
            InitializeEvents();
            SetToolTips();
        }

        /// <summary>
        /// Limits the seeding in OnActivateView to the first activation, so later activations keep
        /// whatever the user left selected.
        /// </summary>
        private bool _firstLoad = true;

        private void InitializeBindings(
            MVVMContextFluentAPI<SelectScansAndWellsPageViewModel> fluentApi)
        {
        }

        private void BindCommands(MVVMContextFluentAPI<SelectScansAndWellsPageViewModel> fluentApi)
        {
            // Binds the selector's Vessel and ScanPatternOverride to the matching view-model
            // properties.
            fluentApi.SetBinding(_vesselSwellSelectionControl, vc => vc.Vessel, vm => vm.Vessel);
            fluentApi.SetBinding(_vesselSwellSelectionControl, vc => vc.ScanPatternOverride, vm => vm.ScanPatternOverride);

            // Each change of AvailableScanTimes calls OnAvailableScanTimesChanged with the new
            // sequence.
            fluentApi.SetTrigger(vm => vm.AvailableScanTimes, OnAvailableScanTimesChanged);
        }

        ///
        /// Style up the image like you would have in DevEx Designer
        ///
        private void InitializeStyles()
        {
            // These runtime colors replace the designer values, such as Khaki for selected sectors
            // and PapayaWhip for the vessel.
            _vesselSwellSelectionControl.ScanPatternColor = IncuCyteWinConstants.VesselColors.ScanPattern;
            _vesselSwellSelectionControl.SelectedSectorColor = IncuCyteWinConstants.VesselColors.SelectedSector;
            _vesselSwellSelectionControl.VesselColor = IncuCyteWinConstants.VesselColors.Vessel;
            _vesselSwellSelectionControl.VesselLabelColor = IncuCyteWinConstants.VesselColors.VesselLabel;
            _vesselSwellSelectionControl.VesselOutlineColor = IncuCyteWinConstants.VesselColors.VesselOutline;
        }

        private void InitializeEvents()
        {
            _selectAllBtn.Click += this._selectAllBtn_Click;
            _deselectAllBtn.Click += this._deSelectAllBtn_Click;
            
            // Both controls report user edits back into ViewModel.Manager through the handlers
            // below.
            _dateTimePicker.SelectionChanged += this.OnSelectedTimesChanged;
            _vesselSwellSelectionControl.SelectedSwellsChanged += this.OnSelectedSwellsChanged;
        }

        private void SetToolTips()
        {
            var toolTipController = new ToolTip();

            toolTipController.SetToolTip(this._selectAllBtn, "Select all scans");
            toolTipController.SetToolTip(this._deselectAllBtn, "Deselect all scans");
        }

        protected override void OnActivateView()
        {
            base.OnActivateView();
            if (this._firstLoad)
            {
                _firstLoad = false;

                //Setup our swells
                _vesselSwellSelectionControl.ClearSelections();
                // Clearing first makes the selection equal exactly the manager's SelectedSwells.
                _vesselSwellSelectionControl.SelectSwells(ViewModel.Manager.SelectedSwells);

                // With an override present, the override's swells replace the selectable sectors;
                // the casts require AvailableSectors to be a List<Swell> at runtime, or an
                // InvalidCastException is thrown.
                if (ViewModel.ScanPatternOverride != null)
                {
                    ((List<Swell>)this._vesselSwellSelectionControl.AvailableSectors).Clear();
                    ((List<Swell>)this._vesselSwellSelectionControl.AvailableSectors).AddRange(this.ViewModel.ScanPatternOverride.Swells);
                }
            }
        }

        /// <summary>
        /// Times are checked before wells, so with both empty only the missing-times message is
        /// shown; on either failure the method returns without calling base.OnDeactivateView.
        /// </summary>
        protected override void OnDeactivateView()
        {
            //Ensure we select at least one time
            if (!this._dateTimePicker.SelectedScanDateTimes.Any())
            {
                ServiceContainer.Default.GetRequiredService<IObjectExportMessageService>().NoTimesSelected(this);
                return;
            }

            if (!((IEnumerable<Swell>)this._vesselSwellSelectionControl.SelectedSwells).Any())
            {
                ServiceContainer.Default.GetRequiredService<IObjectExportMessageService>().NoSwellsSelected(this);
                return;
            }

            base.OnDeactivateView();
        }

        private void _selectAllBtn_Click(Object sender, EventArgs e)
        {
            this._dateTimePicker.SelectAll();
        }

        private void _deSelectAllBtn_Click(object sender, EventArgs e)
        {
            this._dateTimePicker.DeSelectAll();
        }

        private void OnSelectedTimesChanged()
        {
            ViewModel.Manager.SelectedScanTimes = this._dateTimePicker.SelectedScanDateTimes;
        }
        
        private void OnAvailableScanTimesChanged(IEnumerable<ScanDateTime> scanTimes)
        {
            var firstScan = ViewModel.FirstScan;
            // A null or empty sequence leaves the picker unchanged; otherwise it is reloaded
            // around FirstScan, given the view model's SelectedScanTimes (not the manager's) and
            // scrolled to the top.
            if (scanTimes != null && scanTimes.Count() > 0)
            {
                this._dateTimePicker.LoadContext(scanTimes, firstScan);
                this._dateTimePicker.SelectedScanDateTimes = ViewModel.SelectedScanTimes;
                this._dateTimePicker.ScrollToTop();
            }
        }


        private void OnSelectedSwellsChanged(object sender, EventArgs e)
        {
            // The cast requires the selector's SelectedSwells to be a List<Swell>; any other
            // collection type throws InvalidCastException.
            ViewModel.Manager.SelectedSwells = (List<Swell>)this._vesselSwellSelectionControl.SelectedSwells;
        }
    }
}
