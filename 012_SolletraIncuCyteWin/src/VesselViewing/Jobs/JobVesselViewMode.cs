/*
 * Job (analysis) view mode: it prefixes the standard label with "Analysis" and the job name,
 * colours the label and collapser yellow-green, collapses and locks the jobs grids, filters
 * navigation, and asks for the job to be nulled on exit.
 */
using System.Drawing;
using System.Text;

using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Win.VesselViewing.Jobs {
    public class JobVesselViewMode : VesselViewMode {
        public override bool IsJobMode => true;

        public override bool IsMainLabelCheckboxExpected => true;

        public override string GetMainLabelText(IVesselViewContext context) => GetMainLabelTextMouseOver(context, true);

        public override string GetMainLabelMouseOver(IVesselViewContext context) => GetMainLabelTextMouseOver(context, false);

        /// <summary>
        /// Both the label and its mouse-over use this method and produce the same string. For job
        /// "Run A" and session "S1" the result is "Analysis  (Run A): S1", with a double space,
        /// because the job part begins with its own space. With no job, or a blank job name, it is
        /// "Analysis : S1".
        /// </summary>
        private string GetMainLabelTextMouseOver(IVesselViewContext context, bool isTextNotMouseOver) {
            StringBuilder s = new StringBuilder();
            string jobName = (context.State.Job != null && !string.IsNullOrWhiteSpace(context.State.Job.Name))
                ? (" (" + context.State.Job.Name + ")") : "";

            s.AppendFormat("Analysis {0}", jobName);

            s.Append(": ");
            s.Append(Standard.GetMainLabelText(context));

            return s.ToString();
        }

        public override bool CollapseJobsGrids => true;

        public override bool LockJobsGrid => true;


        public override Color PanelBackColor => SystemColors.Control;

        public override Color MainLabelBackColor => Color.YellowGreen;

        /// <summary>
        /// Hover uses the standard colour, so the collapser does not change colour under the mouse.
        /// </summary>
        public override Color CollapserHoverColor => CollapserStandardColor;

        public override Color CollapserStandardColor => Color.YellowGreen;

        public override bool IsNavigationFiltered => true;

        public override string ExitButtonText => "Close Analysis";

        public override bool ExitRequiresNullingJob => true;
    }
}
