/*
 * Standard view mode, shown when no job is open, together with two panel controllers that add
 * nothing to their base constructor.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls;

namespace Solletra.IncuCyte.Win.VesselViewing {
    public class StandardVesselViewMode : VesselViewMode {
        public override bool IsStandardMode => true;

        /// <summary>
        /// Both the label and its mouse-over are just the session identifier; the job mode's label
        /// builds on this same text.
        /// </summary>
        public override string GetMainLabelText(IVesselViewContext context) => context.SessionIdentifier;

        public override string GetMainLabelMouseOver(IVesselViewContext context) => context.SessionIdentifier;

        public override Color MainLabelBackColor => Color.LightSteelBlue;

        public override bool IsMainLabelCheckboxExpected => false;

        public override Color CollapserStandardColor => Color.LightSteelBlue;
        public override Color CollapserHoverColor => CollapserStandardColor;

        public override Color PanelBackColor => SystemColors.Control;

        /// <summary>
        /// Jobs grids stay expanded and editable here, unlike in job mode.
        /// </summary>
        public override bool CollapseJobsGrids => false;

        public override bool LockJobsGrid => false;
    }

    /// <summary>
    /// Only forwards the panel, collapser and mode provider to the base controller.
    /// </summary>
    public class TasksControlPanelController : IncuCyteCollapsablePanelController {
        public TasksControlPanelController(PanelControl p, PaneCollapser collapser, IReadOnlyVesselViewModeProvider modeProvider)
            : base(p, collapser, modeProvider) { }
    }

    public class AppDetailsPanelController : IncuCyteCollapsablePanelController {
        public AppDetailsPanelController( PanelControl p, PaneCollapser collapser,
            IReadOnlyVesselViewModeProvider modeProvider ) : base( p, collapser, modeProvider ) { }

    }
}
