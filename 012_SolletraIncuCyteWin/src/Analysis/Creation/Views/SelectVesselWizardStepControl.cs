using System;
using System.Windows.Forms;

using DevExpress.Mvvm;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    public partial class SelectVesselWizardStepControl : UserControl, IAnalysisCreationWizardStepControl
    {
        //************************************************************************
        // Constructor
        //************************************************************************

        public SelectVesselWizardStepControl()
        {
            InitializeComponent(); 
        }
        public void LoadContext(ISelectProcDefImageStackDonorVesselApi api, int? currentVesselID = null)
        {
            // Empty when no current vessel is given. Otherwise it holds that one id, which the
            // grid leaves out.
            var preSelectedVessels = new System.Collections.Generic.List<int>();
            if(currentVesselID != null)
            {
                preSelectedVessels.Add(currentVesselID.Value);
            }
            
            _vesselGrid.LoadContext(api, preSelectedVessels);
            _vesselGrid.SearchVesselSelected += _vesselGrid_SearchVesselSelected;
            //Mantis 12896 - show the column chooser in this window
            UpdateColumnChooserVisibility(true);
        }

        /// <summary>
        /// Raised after the grid reports a search vessel selection, and only if a vessel is
        /// actually selected.
        /// </summary>
        public event Action VesselGridDoubleClick;

        private void _vesselGrid_SearchVesselSelected()
        {
            // Runs the same check as Next, so a missing selection shows the same message and the
            // event is not raised.
            if (!IsOkToProceedMessaged()) return; 
            // Raise the event
            var handler = VesselGridDoubleClick;
            if(handler != null)
            {
                handler();
            }
        }

        //************************************************************************
        // Properties
        //************************************************************************
        
        /// <summary>
        /// Gets the selected vessel from the vessel grid.
        /// </summary>
        public SearchVessel SelectedVessel
        {
            get { return _vesselGrid.SelectedVessel; }
        }
        
        //************************************************************************
        // Methods
        //************************************************************************
        
        /// <summary>
        /// Gets the title of the Step.
        /// </summary>
        public string StepTitle
        {
            get { return "Scanned Vessel Search"; }
        }

        /// <summary>
        /// Gets the description of the Step.
        /// </summary>
        public string StepDescription
        {
            get { return "Additions to the Preview Image Set will be made from the selected vessel."; }
        }
        
        /// <summary>
        /// Returns true if the step's validation checks pass.
        /// </summary>
        public bool IsOkToProceedMessaged()
        {
            // No selected vessel shows a message and blocks moving on.
            if (SelectedVessel == null)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().YouMustSelectAVessel(this);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Going back from this step is always allowed.
        /// </summary>
        public bool IsOkToGoBackMessaged()
        {
            return true;
        }

        /// <summary>
        /// Shows or hides the column chooser of the vessel grid.
        /// </summary>
        public void UpdateColumnChooserVisibility(bool visible)
        {
            if (visible)
            {
                //Mantis 12896 - show the column chooser in this window
                _vesselGrid.ReShowColumnChooser();
            }
            else
            { 
                _vesselGrid.HideColumnChooser();
            }
        }
        
        /// <summary>
        /// Closing from this step is always allowed.
        /// </summary>
        public bool IsOkToCloseMessaged()
        {
            return true;
        }
    }
}
