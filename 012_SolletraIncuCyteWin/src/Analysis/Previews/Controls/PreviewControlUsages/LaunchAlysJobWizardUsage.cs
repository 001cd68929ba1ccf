/*
 * Usage variant whose action text is "continue" and whose primary vessel ID is an ordinary
 * settable value, null until a caller assigns one.
 */
using DevExpress.Mvvm;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;

namespace Solletra.IncuCyte.Win.Analysis.Previews.Controls.PreviewControlUsages
{
    public class LaunchAlysJobWizardUsage : PreviewControlUsage
    {
        public override string SaveOrContinue { get { return "continue"; } }

        public override int? PrimaryVesselID { get; set; }
    }
}
