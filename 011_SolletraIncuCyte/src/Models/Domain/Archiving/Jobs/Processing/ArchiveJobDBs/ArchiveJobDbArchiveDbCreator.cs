/*
 * Specializes the shared archive database creator for the archive-job database. The connection
 * string and archive job ids pass unchanged to the base class, and TableType picks the archive-job
 * table set from the constants. Size estimation is not available here and throws if called.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs
{
    public class ArchiveJobDbArchiveDbCreator : ArchiveDbCreator
    {
        public ArchiveJobDbArchiveDbCreator(string aSourceCArchiveJobDbConnectionString,
            IEnumerable<int> archiveJobIds) : base(
            aSourceCArchiveJobDbConnectionString, archiveJobIds)
        {
        }

        protected override Type TableType => IncuCyteConstants.DB.ArchiveJobDB.ArchiveTableType;

        private CreateIncuCyteDbSdfSizeEstimate EstimateSize(bool includeUnfiltered)
        {
            throw new IcNotExpectedFunctionalityException();
        }
    }
}
