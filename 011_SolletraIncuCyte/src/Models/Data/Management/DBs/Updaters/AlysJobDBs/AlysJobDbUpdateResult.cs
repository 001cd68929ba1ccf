using System;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs
{
    /// <summary>
    /// Holds the outcome of updating one job's file; the status starts as Unknown and may be set
    /// only once.
    /// </summary>
    public class AlysJobDbUpdateResult
    {
        public AlysJobDbUpdateResult(int aAlysJobID, UpdateFileName aFileName)
        {
            AlysJobID = aAlysJobID;
            FileName = aFileName;
            Status = AlysJobDbUpdateResultStatusCode.Unknown;
        }


        public int                        AlysJobID            { get; }

        public UpdateFileName            FileName            { get; }

        public AlysJobDbUpdateResultStatusCode    Status        { get; private set; }
        public AlysJobDbUpdateNoFail            NoFail        { get; set; }
        public Exception                     Ex            { get; private set; }



        /// <summary>
        /// Any second call to a Set method throws, so a result cannot move from skipped or failed
        /// to success or back.
        /// </summary>
        void ThrowIfStatusAlreadySet()
        {
            if(Status != AlysJobDbUpdateResultStatusCode.Unknown)
                throw new InvalidIncuCyteOperationException($"You cannot change the {nameof(AlysJobDbUpdateResult)} status more than once");
        }

        public void SetSuccess(AlysJobDbUpdateNoFail noFail)
        {
            ThrowIfStatusAlreadySet();

            NoFail = noFail;
            Status = AlysJobDbUpdateResultStatusCode.Success;
        }

        public void SetFailed(Exception ex)
        {
            ThrowIfStatusAlreadySet();

            Ex = ex;
            Status = AlysJobDbUpdateResultStatusCode.Failed;
        }

        public void SetSkippedBecauseFileMissing()
        {
            ThrowIfStatusAlreadySet();

            Status = AlysJobDbUpdateResultStatusCode.SkippedBecauseFileMissing;
        }


        /// <summary>
        /// Success with failuresOnly set gives an empty string; failed and skipped reports are
        /// always returned whatever the flag.
        /// </summary>
        public string GetReport(bool failuresOnly)
        {
            if(Status == AlysJobDbUpdateResultStatusCode.Failed)
                return
                    $"The update of Analysis Job ID {AlysJobID} @ '{FileName.SourceFileName.FullName}' FAILED with the following reason(s): {Environment.NewLine}{Ex.GetFullReport()}.";

            if(Status == AlysJobDbUpdateResultStatusCode.SkippedBecauseFileMissing)
                return
                    $"The update of Analysis Job ID {AlysJobID} @ '{FileName.SourceFileName.FullName}' was SKIPPED because the file is missing.";

            if(Status == AlysJobDbUpdateResultStatusCode.Success)
                if(!failuresOnly)
                {
                    // NoFail is only set together with the Success status, so it is non-null on
                    // this path.
                    var    skipDescription = NoFail.DoSkips.GetDescription();

                    return $"The update of Analysis Job ID {AlysJobID} @ '{FileName.SourceFileName.FullName}' completed successfully. {skipDescription}";
                }
                else
                    return "";

            // Reached when the status is still Unknown, that is, no Set method was called.
            throw new UnexpectedCaseException(Status);
        }
    }

    /// <summary>
    /// Pairs a job with its database file path and an optional exception, for describing one update
    /// outcome.
    /// </summary>
    public class UpdateAlysJobDbExceptionPair
    {
        public UpdateAlysJobDbExceptionPair(int aJobID, string aSdfFullFileName)
        {
            JobID = aJobID;
            SdfFullFileName = aSdfFullFileName;
        }

        public int JobID { get; private set; }
        public String SdfFullFileName { get; private set; }
        public string JobName;
        public JobType JobType;
        public Exception Ex;

        public String JobDescription
        {
            get
            {
                var jobTypeName = JobType != null ? JobType.DisplayName + " " : "";

                // A blank or null name falls back to the ID, for example "ID = 42".
                var jobName = String.IsNullOrWhiteSpace(JobName) ? "ID = " + JobID : JobName;

                return "{0}Analysis '{1}'".FormatSafe(jobTypeName, jobName);
            }
        }

        public String Description
        {
            get
            {
                // A null Ex means success. In the failure format, argument 0 is the line break, so
                // the text runs "reason(s): ", then a new line, then the report.
                return Ex == null
                           ? "The update of {0} file '{1}' succeeded."
                                 .FormatSafe(JobDescription, SdfFullFileName)
                           : "The update of {1} file '{2}' failed with the following reason(s): {0}{3}."
                                 .FormatSafe(Environment.NewLine, JobDescription, SdfFullFileName, Ex.GetFullReport());
            }
        }
    }
}
