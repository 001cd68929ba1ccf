/*
 * Exception that reports an image stack set still referenced by search analysis definitions,
 * carrying the set ID, those definitions and a job type. Only the detailed constructor sets all
 * three and fixes the message.
 */
using System;

using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    [Serializable]
    public class InUseImageStackSetException : IncuCyteException
    {
        public int ImageStackSetID { get; private set; }

        public SearchProcDef[] OffendingProcDefs { get; private set; }

        public JobTypeCode JobType { get; private set; }

        /// <summary>
        /// The general constructors default OffendingProcDefs to an empty array and JobType to
        /// BasicAnalyzer and leave ImageStackSetID at 0.
        /// </summary>
        public InUseImageStackSetException()
        {
            OffendingProcDefs = new SearchProcDef[0];
            JobType = JobTypeCode.BasicAnalyzer;
        }

        public InUseImageStackSetException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
            OffendingProcDefs = new SearchProcDef[0];
            JobType = JobTypeCode.BasicAnalyzer;
        }

        public InUseImageStackSetException(Exception innerException)
            : base(innerException)
        {
            OffendingProcDefs = new SearchProcDef[0];
            JobType = JobTypeCode.BasicAnalyzer;
        }

        /// <summary>
        /// The message is fixed here. Any arguments to format are ignored, and the three arguments
        /// are stored as given.
        /// </summary>
        public InUseImageStackSetException(int imageStackSetID, SearchProcDef[] offendingProcDefs, JobTypeCode jobType)
            : base("Image set cannot be deleted because it's in use by analysis definition.")
        {
            ImageStackSetID = imageStackSetID;
            OffendingProcDefs = offendingProcDefs;
            JobType = jobType;
        }
    }
}
