/*
 * Delegate carrying a SearchProcDef for procedure-definition events.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Win.Jobs.ProcDefs
{
    public delegate void ProcDefEvent( SearchProcDef procDef );
}
