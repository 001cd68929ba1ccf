/*
 * Removes from a list the preview results that belong to the stacks of a processing-definition
 * stack set, and disposes each one it removes.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public static class PreviewResultExtensions
    {
        /// <summary>
        /// A null stackSet or null Stacks leaves the list untouched. Matching uses the identifier
        /// plus chip info, and each stack removes at most the first match. The result leaves the
        /// list before Dispose, so the list never holds a disposed entry.
        /// </summary>
        public static void CleanUpResults(this List<PreviewResult> results, ProcDefImageStackSet stackSet)
        {
            if (stackSet != null && stackSet.Stacks != null)
            {
                foreach (var stack in stackSet.Stacks)
                {
                    var existingPR = results.Where(r => ScanVesselImageStackIdentifier.EqualsIdentifierExtended(r.Stack.Identifier, r.Stack.ChipInfo, stack.Identifier, stack.ChipInfo)).FirstOrDefault();
                    if (existingPR != null)
                    {
                        results.Remove(existingPR);
                        existingPR.Dispose();
                    }
                }
            }
        }
    }
}
