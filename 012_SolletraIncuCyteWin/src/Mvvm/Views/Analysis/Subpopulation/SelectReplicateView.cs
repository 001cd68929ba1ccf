/*
 * Shows a plate map in a picture box and lets the user pick replicate wells through a right-click
 * menu, with the current picks held in a PlateMapGrid. The constructor creates the selection
 * helper and starts a background repaint loop, then gets the view model from the MVVMContext,
 * registers the view as a service and sets up triggers and command bindings. The PlateMap trigger
 * builds the grid, and the ImageSelectionWizardPage trigger fills it. That second step reads
 * _plateMap and _plateMapGrid, so it depends on AddPlateMap having run first. When the hosting
 * form closes, the selection is either saved or checked for unsaved changes, and the repaint loop
 * is stopped by clearing March.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Win.Models.GraphingView;
using Solletra.IncuCyte.Win.PlateMaps;
using Solletra.IncuCyte.Client.Models.PlateMaps;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    [ViewType("Analysis.Subpopulation.SelectReplicate")]
    public partial class SelectReplicateView : SelectReplicateViewBase
    {
        #region Constructor
        /// <summary>
        /// Keeps the repaint loop in InitializeProperties running. It is cleared only in
        /// OnFormClosing when the close goes ahead, not when it is cancelled.
        /// </summary>
        private bool March = true;
        public SelectReplicateView()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            // The view model comes from the context whose ViewModelType is set in
            // InitializeComponent. OnFormClosing and SelectionsHaveChanged read it later.
            ViewModel = _mvvmContext.GetViewModel<SelectReplicateViewModel>();
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<SelectReplicateViewModel>();

            // This runs after InitializeProperties so that _gridSelection already exists when
            // BindCommands binds its PopupMenuCell.
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        private void InitializeStyles()
        {
            _okSimpleButton.ApplyStandardLookAndFeel(_OkLayoutControlItem, true);
        }

        private void InitializeProperties()
        {
            // The helper is created before any binding targets it, but it is wired to the picture
            // box, menu and grid only later, in AddPlateMap.
            _gridSelection = new PlateMapGridSelection();
            // Polls about every millisecond and invalidates the picture box once more than 33.3 ms
            // have passed. For example, at 34 ms it repaints and the stopwatch restarts at 0,
            // which gives roughly 30 repaints per second until March becomes false.
            var t = new Task(() =>
            {
                Stopwatch sw = Stopwatch.StartNew();

                while (March)
                {
                    // 30 Fps
                    if (sw.Elapsed.TotalMilliseconds > 33.3)
                    {
                        _plateMapPictureBox.Invalidate();
                        sw.Restart();
                    }
                    Task.Delay(1).Wait();
                }
            });
            t.Start();
        }

        private void InitializeEventing()
        {
            Load += OnControlLoaded;
        }
        
        private void InitializeBindings(MVVMContextFluentAPI<SelectReplicateViewModel> fluentApi)
        {
            fluentApi.SetTrigger(vm => vm.Context.PlateMap, AddPlateMap);
            fluentApi.SetTrigger(vm => vm.Context.SelectedCells, SelectWellsFromContextMenu);
            fluentApi.SetTrigger(vm => vm.Context.UnselectedCells, DeselectWellsFromContextMenu);
        }

        private void BindCommands(MVVMContextFluentAPI<SelectReplicateViewModel> fluentApi)
        {
            // Passes the cell the menu was opened on to the view model's PopupMenuCell, which is
            // available to the well commands bound below.
            fluentApi.SetBinding(_gridSelection, o => o.PopupMenuCell, vm => vm.PopupMenuCell);

            fluentApi.BindCommand(_selectWellBarButtonItem, vm => vm.SelectWell());
            fluentApi.BindCommand(_selectAllBarButtonItem, vm => vm.SelectAll());
            fluentApi.BindCommand(_unselectWellBarButtonItem, vm => vm.DeselectWell());
            fluentApi.BindCommand(_unselectAllBarButtonItem, vm => vm.UnselectAll());

            fluentApi.BindCommand(_okSimpleButton, vm => vm.Save());
            
            // Fires InitializePlatemapGrid, which uses the plate map and grid created by the
            // PlateMap trigger.
            fluentApi.SetTrigger(vm => vm.ImageSelectionWizardPage,InitializePlatemapGrid);
        }
        #endregion

        #region Event Handlers
        
        /// <summary>
        /// Hooks the parent form after the control is fully loaded.
        /// </summary>
        private void OnControlLoaded(object sender, EventArgs e)
        {
            // FindForm returns null while the control is not hosted in a form, and in that case no
            // closing hook is attached and no resize is done.
            var bestSize = FindForm();
            if (bestSize != null)
            {
                bestSize.FormClosing += OnFormClosing;
                bestSize.IcSizeToWorkingArea();
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // When the view model holds a result, the grid's selected wells are saved and the form
            // closes without a confirmation prompt.
            if (ViewModel.Result != MessageResult.None)
            {
                ViewModel.SaveSelections(_plateMapGrid.SelectedWells);
                March = false;
                return;
            }

            // If the user declines to lose changed selections, the close is cancelled and March
            // stays true, so repainting continues.
            if (SelectionsHaveChanged() && ViewModel.ImageSelectionWizardPage.Manager.SubPopWizardMessageService.ConfirmLoseReplicateSelections(this) == false)
            {
                e.Cancel = true;
                return;
            }

            March = false;
        }

        /// <summary>
        /// Compares the grid's wells with the wizard page's selected swells. Both empty gives
        /// false, and exactly one empty gives true. Counts of 3 and 2 give true without comparing
        /// contents. With equal counts, the result is true as soon as one grid well is missing from
        /// the swells.
        /// </summary>
        private bool SelectionsHaveChanged()
        {
            var selectedWells = _plateMapGrid.SelectedWells;
            var selectedSwells = ViewModel.ImageSelectionWizardPage.SelectedSwells;
            var anySelectedWells = selectedWells.Any();
            var anySelectedSwells = selectedSwells.Any();

            //false if selectedwells and selected swells are both empty
            if (!anySelectedWells && !anySelectedSwells)
            {
                return false;
            }

            // true if only 1 is empty
            if (!(anySelectedWells && anySelectedSwells))
            {
                return true;
            }

            // true if lists differ by size
            if (selectedWells.Count != selectedSwells.Count)
            {
                return true;
            }

            // true if selectedWells contains any of the wells not contained in selectedSwells
            foreach (var well in _plateMapGrid.SelectedWells)
            {
                // Point holds the column in X and the row in Y, as built in
                // SetInitialWellSelectionsFromDeepView, so the arguments are passed as (Y, X).
                var swell = new Swell(well.Y, well.X);
                if (!ViewModel.ImageSelectionWizardPage.SelectedSwells.Contains(swell))
                {
                    return true;
                }
            }

            return false;
        }
        
        #endregion

        #region View Actions
        /// <summary>
        /// Adds a new PlateMap from business data
        /// </summary>
        /// <param name="plateMap">Business List od Plate map items</param>
        private void AddPlateMap(PlateMap plateMap)
        {
            _plateMap = plateMap;
            // Selection stays off while the grid is replaced and is switched back on once the new
            // grid is attached at the end.
            _gridSelection.DisableSelection();

            _plateMapGrid = new PlateMapGrid(_plateMap.Size.Width, _plateMap.Size.Height)
            {
                ShowHeaders = true,
                HeaderSelectionEnabled = false,
                HideAllSelector = true,
                Font = RegistryPreferences.One.PlateMapEditorFont
            };

            _gridSelection.PictureBox(_plateMapPictureBox)
                .PopupMenu(_popupMenu)
                .PlateMapGrid(_plateMapGrid)
                .EnableSelection();

        }

        /// <summary>
        /// Initialize the Platemap Grid
        /// </summary>
        /// <param name="imageSelectionWizardPage">Image Selection Wizard Page</param>
        private void InitializePlatemapGrid(SelectImageSiteViewModel imageSelectionWizardPage)
        {
            // Applies well descriptions using the page's available swells, then preselects the
            // swells that the page already has selected.
            WellDescriptionGenerator.ApplyPlateMapToGrid(_plateMap, _plateMapGrid, imageSelectionWizardPage.AvailableSwells);
            SetInitialWellSelectionsFromDeepView(imageSelectionWizardPage.SelectedSwells);
        }

        private void SetInitialWellSelectionsFromDeepView(List<Swell> selectedSwells)
        {
            if (!selectedSwells.Any())
            {
                return;
            }

            foreach (var swell in selectedSwells)
            {
                // Builds the point as (column, row), zero-based, which is the layout the grid's
                // SelectedWells uses.
                var point = new Point(swell.ColumnZeroBased, swell.RowZeroBased);
                _plateMapGrid.SelectedWells.Add(point);
            }
        }
        #endregion
        
        #region Context Menu
        private void SelectWellsFromContextMenu(List<Point> selectedCells)
        {
            if (selectedCells == null)
            {
                return;
            }

            // Adds every cell first and then calls SelectionChanged once for the whole batch. A
            // null list does nothing.
            selectedCells.ForEach(well => _plateMapGrid.SelectedWells.Add(well));
            _plateMapGrid.SelectionChanged();
        }

        private void DeselectWellsFromContextMenu(List<Point> selectedCells)
        {
            if (selectedCells == null)
            {
                return;
            }

            // Mirrors SelectWellsFromContextMenu: it removes each cell and then calls
            // SelectionChanged once.
            selectedCells.ForEach(well => _plateMapGrid.SelectedWells.Remove(well));
            _plateMapGrid.SelectionChanged();
        }
        #endregion
    }
}
