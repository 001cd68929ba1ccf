/*
 * Shows a single button that opens a "Select Wells by Replicate" window for the assigned plate
 * map, or brings forward one already open for it. A click first tries the remembered window id,
 * then searches open SelectReplicateViewModel windows for one whose context holds this same
 * PlateMap instance, and only then shows a new window loaded with PlateMap and ParentVm. Both
 * properties are read at click time.
 */
using System;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public partial class DvPlateMapControls : UserControl
    {
        #region CONSTRUCTORS / INITIALIZATION

        public DvPlateMapControls()
        {
            InitializeComponent();

            InitializeEventing();
            SetToolTips();
        }

        private void InitializeEventing()
        {
            _launchPlateMapSelection.Click += LaunchPlateMapSelection;
        }

        private void SetToolTips()
        {
            _launchPlateMapSelection.SetSuperTip("Select Wells by Plate Map");
        }

        #endregion CONSTRUCTORS / INITIALIZATION

        #region EVENT HANDLERS

        /// <summary>
        /// Starts empty and is set only when the search matches an open window, so a newly shown
        /// window is remembered on a later click.
        /// </summary>
        private Guid _launchPlateMapSelectionViewID = Guid.Empty;

        private void LaunchPlateMapSelection(object sender, EventArgs e)
        {
            var service = ServiceContainer.Default.GetRequiredService<IWindowingService>();
            // Activate reports whether a window came forward; an empty or stale id falls through
            // to the search.
            if (service.Activate(_launchPlateMapSelectionViewID)) return;
            if (service.Activate<SelectReplicateViewModel>(MatchExistingPlateMapSelectionWindow)) return;

            var context = new SelectReplicateContext
            {
                PlateMap = PlateMap
            };

            service.Show<SelectReplicateViewModel>(
               this,
               "Analysis.Subpopulation.SelectReplicate",
               "Select Wells by Replicate",
               setParent: null,
               viewModel: null,
               initializeViewModel: vm => vm.LoadContext(context, ParentVm));
        }

        private bool MatchExistingPlateMapSelectionWindow(SelectReplicateViewModel vm)
        {
            // Compares by reference, so an equal but distinct PlateMap gets its own window.
            if (!ReferenceEquals(vm.Context.PlateMap, PlateMap))
                return false;

            _launchPlateMapSelectionViewID = vm.UniqueId;
            return true;
        }

        #endregion EVENT HANDLERS

        public PlateMap PlateMap { get; set; }

        public ViewModelBase ParentVm { get; set; }

        public IPlateMapServices PlateMapService { get; set; } 
    }
}
