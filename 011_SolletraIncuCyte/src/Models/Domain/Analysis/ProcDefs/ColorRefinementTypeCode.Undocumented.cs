/*
 * Lists the colour refinement choices, numbered from 1, so the default value 0 names no member.
 */
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public enum ColorRefinementTypeCode
    {
        EdgeSplit = 1,
        None = 2,
    }
}
