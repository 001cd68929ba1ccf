/*
 * Builds the tools panel, then hooks the change handlers of its two check editors and gives each a
 * tooltip.
 */
using Solletra.FlowControl;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Tools
{
    public partial class DvToolsControl : System.Windows.Forms.UserControl
    {
        #region Constructor
        public DvToolsControl()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent, so the designer's initial value
            // of true is not written into the UI state.
            _labelsCheck.CheckedChanged += _labelsCheck_CheckedChanged;
            _packedCheck.CheckedChanged += _packedCheck_CheckedChanged;
            _labelsCheck.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.Labels);
            _packedCheck.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.PackedMode);
        }
        #endregion

        #region Fields
        /// <summary>
        /// GetBestHeight reports this fixed value rather than the designer height of 166.
        /// </summary>
        private const int HEIGHT = 214;
        /// <summary>
        /// While this is muted, check changes are not written back to the UI state.
        /// </summary>
        private Muteable _bindingMute = new Muteable();
        #endregion
    }
}
