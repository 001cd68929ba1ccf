/*
 * Field-only record tying a job task ID to its type ID and scan time.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks
{
    public class IncompleteJobTaskSummary
    {
        public byte AlysJobTaskTypeID;
        public DateTime ScanDateTime;
        public int JobTaskID;
    }
}
