/*
 * Parses archive job processor arguments into an ArchiveJobProcessorArgs. It adds the
 * --archivejobid switch to the switches the base parser already handles.
 */
using Solletra.IncuCyte.Win.JobCommons;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Win.Archives.Jobs.Processing
{
    public class ArchiveJobProcessorArgsParser : JobProcessorArgsParserBase
    {
        public ArchiveJobProcessorArgsParser(IEnumerable<string> args) : base(args, new ArchiveJobProcessorArgs())
        {
        }

        public ArchiveJobProcessorArgs Results => (ArchiveJobProcessorArgs)base.Results;

        protected override bool PopSubclassArgsHook()
        {
            // Matching is case-insensitive, so "--ArchiveJobID 42" sets ArchiveJobID to 42.
            // Returning false reports that the leading argument is not a switch this subclass
            // knows.
            switch (WorkingArgs.First().ToLower())
            {
                case "--archivejobid":
                    PopExplicitInt32To(WorkingArgs, a => Results.ArchiveJobID = a, "ArchiveJobID");
                    return true;
                default:
                    return false;
            }
        }
    }
}
