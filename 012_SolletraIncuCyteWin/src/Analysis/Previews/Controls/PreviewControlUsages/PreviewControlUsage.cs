/*
 * Abstract base for the ways a preview control is used: each subclass supplies action text and may
 * hold a primary vessel ID.
 */
using DevExpress.Mvvm;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis;

namespace Solletra.IncuCyte.Win.Analysis.Previews.Controls.PreviewControlUsages
{
    public abstract class PreviewControlUsage
    {
        abstract public string SaveOrContinue { get; }
        abstract public int? PrimaryVesselID { get; set; }
    }
}
