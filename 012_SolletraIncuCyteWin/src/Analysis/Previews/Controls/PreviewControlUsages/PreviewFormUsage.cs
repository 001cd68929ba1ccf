/*
 * Action text is "save"; the primary vessel ID always reads null and any assigned value is
 * discarded.
 */
namespace Solletra.IncuCyte.Win.Analysis.Previews.Controls.PreviewControlUsages
{
    public class PreviewFormUsage : PreviewControlUsage
    {
        public override string SaveOrContinue { get { return "save"; } }

        public override int? PrimaryVesselID { get { return null; } set { } }
    }
}
