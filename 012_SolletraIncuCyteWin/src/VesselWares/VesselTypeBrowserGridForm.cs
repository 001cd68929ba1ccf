using Solletra.IncuCyte.Apis;
using System;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.VesselWares
{
    /// <summary>
    /// GridView for Searching and Filtering for the tray types grid.
    /// </summary>
    public partial class VesselTypeBrowserGridForm : Solletra.IncuCyte.Win.Forms.IcFormBase
    {
        private System.Drawing.Size? _maxSize;

        /// <summary>
        /// Usecase where this form is currently used force us to show this form 
        /// from its parent without parent being localized by this form.
        /// </summary>
        public VesselTypeBrowserGridForm(
            System.Drawing.Size? maxSize = null,
            Form parentForm = null)
        {
            // At least one of maxSize or parentForm must be given.
            SnAssert.NotBothNull(maxSize, parentForm);
            _maxSize = maxSize;
            // CenterToParent in OnLoad centres on this owner.
            Owner = parentForm;
        }

        public void LoadContext(IViewSupportedVesselTypesApi aApi)
        {
            _vesselTypeBrowserGrid.LoadContext(aApi);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (_maxSize.HasValue)
                MaximumSize = _maxSize.Value;

            CenterToParent();
            // Queued so the search box is focused after load handling has finished.
            BeginInvoke(new Action(_vesselTypeBrowserGrid.FindVesselsGridView.FocusFindEdit));
        }
    }
}
