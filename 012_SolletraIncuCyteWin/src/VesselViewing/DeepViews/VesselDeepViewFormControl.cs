/*
 * A user control filled by a scrollable deep-view control, with a flyout panel anchored to its
 * bottom edge. A flyout controller built around that panel receives every Paint of the deep-view
 * control and draws along with it.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    public partial class VesselDeepViewFormControl : UserControl
    {
        #region Fields
        private SnFlyoutController _flyoutController;
        #endregion

        #region Constructor
        public VesselDeepViewFormControl()
        {
            InitializeComponent();
            // The controller needs the panel created by InitializeComponent, so it must be built
            // after that call.
            _flyoutController = new SnFlyoutController(_flyoutPanel);
            // The handler is hooked only after the controller exists, so a Paint never reaches a
            // null controller.
            _scrollableDeepViewControl.Paint += _scrollableDeepViewControl_Paint;
        }
        #endregion

        #region Private Methods
        private void _scrollableDeepViewControl_Paint(object sender, PaintEventArgs e)
        {
            _flyoutController.Paint(e);
        }
        #endregion

        #region Public Methods
        public void LoadContext(ScanVessel sv, IDvEngine engine, DeepViewImageTender tender)
        {

        }
        #endregion
    }
}
