namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    using System;

    using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
    using Solletra.IncuCyte.Win.Models.Graphs.KineticEc50;
    using Solletra.Mvvm.Services;
    using DevExpress.Mvvm;

    using global::System.Linq;


    /// <summary>
    ///     Dose Response: Additional graph constraints option
    /// </summary>
    public class DoseResponseConstraints: DoseResponseGraphBase
    {
        #region Public Methods and Operators


        /// <summary>
        ///     Shows the specified owner.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="parentViewModel">The parent view model.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public void Show(object owner, DoseResponseGraphViewModel parentViewModel)
        {
            if (owner == null)
            {
                throw new ArgumentNullException();
            }

            if (parentViewModel == null)
            {
                throw new ArgumentNullException();
            }

            // Create the editor form
            this.Create(owner, parentViewModel);
            this.SetText(parentViewModel);
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Creates the specified owner.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="parentViewModel">The parent view model.</param>
        private void Create(object owner, DoseResponseGraphViewModel parentViewModel)
        {
            // Create the editor form
            var windowingService = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IWindowingService>();

            // Get the need to activate
            var activate = false;
            // A view model left from an earlier call may belong to a window that is already
            // closed; activation then fails and a new window is shown.
            if (parentViewModel.ConstraintsViewModel != null)
            {
                // Activate
                activate = windowingService.Activate(parentViewModel.ConstraintsViewModel.UniqueId);
            }

            // Check, because user may have closed
            if (!activate || parentViewModel.ConstraintsViewModel == null)
            {
                // Create show dialog configuration
                parentViewModel.ConstraintsViewModel = windowingService
                    .Show<DoseResponseConstraintsViewModel>(owner, "GraphingExporting.DoseResponseConstraintsId"
                        , "Constraints", parentViewModel);
            }
        }

        /// <summary>
        ///     Sets the text.
        /// </summary>
        /// <param name="parentViewModel">The parent view model.</param>
        private void SetText(DoseResponseGraphViewModel parentViewModel)
        {
            // Handle dose response
            if (parentViewModel.IsDoseResponse())
            {
                // Apply
                parentViewModel.ConstraintsViewModel.ConstraintText = new DoseResponseConstraintText().Retrieve(parentViewModel.DataSourceList);
            }
            else
            {
                // Only the first concentration entry of each kinetic data source is used; an empty
                // ConcentrationData list makes First throw.
                var dataSourceList = parentViewModel.KineticEcDataSourceList.Select(f => f.ConcentrationData.First())
                    .ToList();

                // Apply
                parentViewModel.ConstraintsViewModel.ConstraintText = new KineticEc50ConstraintText().Retrieve(dataSourceList);
            }

        }

        #endregion
    }
}
