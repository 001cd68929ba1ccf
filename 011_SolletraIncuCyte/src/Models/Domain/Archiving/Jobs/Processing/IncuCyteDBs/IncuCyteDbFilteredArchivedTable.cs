/*
 * Base for filtered IncuCyte database tables whose query is a union of parts contributed by job
 * types. Both helpers walk JobType.All, skipping job types that do not contribute, and ask each
 * remaining type for its unions. The caller's function then turns those unions and the predicate
 * into SQL, and the parts are joined with UNION.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs
{
    [DbTableDefSkip]
    public abstract class IncuCyteDbFilteredArchivedTable: IncuCyteDbArchivedTable
    {
        public override bool IsFiltered => true;

        protected string GetBaseCmdStringFromMultipleUnions(IArchivePredicate predicate, Func<ArchivingTableDefUnions, IArchivePredicate, IEnumerable<string>> f)
        {
            var innerRootItems = new List<string>();
            foreach (var jobType in JobType.All)
            {
                if (jobType.ContributesArchivingTableDefUnions)
                {
                    var unions = jobType.GetArchivingTableDefUnions();
                    // Every string the function returns is kept, blank ones included.
                    innerRootItems.AddRange(f(unions, predicate));
                }
            }

            // If no job type contributes, the list is empty and the result is an empty string.
            return  string.Join(" UNION ", innerRootItems);
        }

        protected string GetBaseCmdStringFromSingleUnions(IArchivePredicate predicate, Func<ArchivingTableDefUnions, IArchivePredicate, string> f)
        {
            var innerRootItems = new List<string>();
            foreach (var jobType in JobType.All)
            {
                if (jobType.ContributesArchivingTableDefUnions)
                {
                    var unions = jobType.GetArchivingTableDefUnions();
                    var innerRoot = f(unions, predicate);
                    // Blank parts are dropped so no empty operand sits between two UNION keywords;
                    // for example, parts SELECT A, an empty string and SELECT B give SELECT A
                    // UNION SELECT B.
                    if (!string.IsNullOrWhiteSpace(innerRoot))
                    {
                        innerRootItems.Add(innerRoot);
                    }
                }
            }

            return  string.Join(" UNION ", innerRootItems);
        }
    }
}
