namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using System;
    using System.Linq;
    using System.Collections.Generic;

    /// <summary>
    ///     Job Status extension methods. Specifically use these methods to correctly
    ///     and uniquely convert between <see cref="JobStatus"/> types and 
    ///     <see cref="JobStatusTypeCode"/> codes.
    ///     </summary>
    public static class JobStatusTypeCodeExtensions {

        /// <summary>Convert the specified type code into it's equivalent status type. </summary>
        /// <param name="code">Type code.</param>
        /// <returns>See type summary</returns>
        public static JobStatus ToJobStatus(this JobStatusTypeCode code) {
            // Each code must map to exactly one subclass, and that subclass's TypeCode must return
            // the same code, or a db round trip changes the status.
            switch (code) {
            case JobStatusTypeCode.Incomplete: return new IncompleteJobStatus();
            case JobStatusTypeCode.Complete: return new CompleteJobStatus();
            case JobStatusTypeCode.CompleteWithErrors: return new CompleteWithErrorsJobStatus();
            case JobStatusTypeCode.Continuing: return new ContinuingJobStatus();
            case JobStatusTypeCode.CompleteCantDo: return new CompleteCantDoJobStatus();
            case JobStatusTypeCode.LicenseExpired: return new LicenseExpiredJobStatus();
            }
            // Reached for any code without a case above, including a value newly added to
            // JobStatusTypeCode; All fails the same way until a case is added here.
            throw new UnexpectedCaseException(code);
        }
    }

    /// <summary>
    ///     States of completeness or progress that a Job can be in.
    ///     </summary>
    public abstract class JobStatus {

        /// <summary>
        ///     Type code specific to the sub-class. Use to differentiate subclasses when reading/writing from db.
        ///     </summary>
        public abstract JobStatusTypeCode TypeCode { get; }

        /// <summary>Description</summary>
        public abstract string Description { get; }

        /// <summary>Is some or all sub-tasks completed? Not necessarily successfully.</summary>
        public abstract bool IsSomeCompleteForNow { get; }

        /// <summary>
        ///     True means has at least one sub-task with error. <c>false</c> means no errors. 
        ///     If <c>null</c> it's all complete (for now) status and hasn't been updated with a task error status since.
        ///     </summary>
        public abstract bool? HasErrors { get; }

        /// <summary>
        ///     True means the error is job-wide; otherwise it's task scoped or job scoped 
        ///     (in use cases where there are no sub-tasks).
        ///     </summary>
        public abstract bool IsJobWideError { get; }

        /// <summary>Get a collection of all defined job status type code values. </summary>
        public static IEnumerable<JobStatus> All {
            // A new status is built for each code, so this list does not depend on the order of
            // the subclasses but does throw if any code lacks a case in ToJobStatus.
            get { return Enum.GetValues(typeof(JobStatusTypeCode)).Cast<JobStatusTypeCode>().Select(c => c.ToJobStatus()); }
        }

        /// <summary>True means equal. </summary>
        public override bool Equals(object obj) {
            // Equality depends only on TypeCode, so two separately built instances of the same
            // status are equal; this is what makes comparisons with freshly built statuses work.
            var other = obj as JobStatus;
            if (other == null) {
                return false;
            }
            return Object.Equals(TypeCode, other.TypeCode);
        }

        /// <summary>Hash code. </summary>
        public override int GetHashCode() {
            // Hashes the same key that Equals compares, so equal statuses land in the same
            // dictionary or set bucket.
            return TypeCode.GetHashCode();
        }

        /// <summary>To string. </summary>
        public override string ToString() {
            return Description;
        }
    }

    /// <summary>
    ///     Job that has not yet completed as fas as we know. Note, unless there is a pending task it 
    ///     could be that the Job will never complete (i.e. the job processor was closed, or closed before n 
    ///     days so that the ODBC source stopped responding, etc). This is essentially the "default" status.
    ///     </summary>
    public class IncompleteJobStatus : JobStatus {

        /// <summary>Type code. </summary>
        public override JobStatusTypeCode TypeCode { get { return JobStatusTypeCode.Incomplete; } }

        /// <summary>Description. </summary>
        public override string Description { get { return "Incomplete"; } }

        /// <summary>Is some complete for now. </summary>
        public override bool IsSomeCompleteForNow { get { return false; } }

        /// <summary>Has errors (no errors since incomplete presumes no work done yet).</summary>
        public override bool? HasErrors { get { return false; } }

        /// <summary>Is job wide error.</summary>
        public override bool IsJobWideError { get { return false; } }
    }

    /// <summary>
    ///     Job has finished with all sub-tasks finished without errors.
    ///     </summary>
    public class CompleteJobStatus : JobStatus {

        /// <summary>Type code. </summary>
        public override JobStatusTypeCode TypeCode {
            get { return JobStatusTypeCode.Complete; }
        }

        /// <summary>Description. </summary>
        public override string Description { get { return "Complete"; } }

        /// <summary>Is some complete for now. </summary>
        public override bool IsSomeCompleteForNow { get { return true; } }

        /// <summary>Has errors. </summary>
        public override bool? HasErrors { get { return false; } }

        /// <summary>Is job wide error. </summary>
        public override bool IsJobWideError { get { return false; } }
    }

    /// <summary>
    ///     Job has finished with at least one sub-task error.
    ///     </summary>
    public class CompleteWithErrorsJobStatus : JobStatus {

        /// <summary>Type code. </summary>
        public override JobStatusTypeCode TypeCode {
            get { return JobStatusTypeCode.CompleteWithErrors; }
        }

        /// <summary>Description. </summary>
        public override string Description { get { return "Complete with Errors"; } }

        /// <summary>Is some complete for now. </summary>
        public override bool IsSomeCompleteForNow { get { return true; } }

        /// <summary>Has errors.</summary>
        public override bool? HasErrors { get { return true; } }

        /// <summary>Is job wide error. </summary>
        public override bool IsJobWideError { get { return false; } }
    }

    /// <summary>
    ///     Job is continuing for another continuous job (i.e. open-ended) segment.
    ///     </summary>
    /// <remarks>Open ended jobs are complete after each segment until a non-window scan is found.</remarks>
    public class ContinuingJobStatus : JobStatus {

        /// <summary>Type code. </summary>
        public override JobStatusTypeCode TypeCode {
            get { return JobStatusTypeCode.Continuing; }
        }

        /// <summary>Description. </summary>
        public override string Description { get { return "Continuing..."; } }

        /// <summary>Is some complete for now. </summary>
        public override bool IsSomeCompleteForNow { get { return true; } }

        /// <summary>Has errors. </summary>
        public override bool? HasErrors { get { return null; } }

        /// <summary>Is job wide error. </summary>
        public override bool IsJobWideError { get { return false; } }
    }

    /// <summary>
    ///     Something catastrophic happened and the job really couldn't complete, like if the
    ///     page group or site group isn't found (indicating the parent job table and child result
    ///     tables are out of sync), or the results are null which indicates an ODBC source error,
    ///     or the experiment is missing or otherwise isn't found (this should be a Foreign key constraint),
    ///     or the result upload ooor db table doesn't already exist (this should never happen because this
    ///     operation automatically creates the results databaser if required, or the data source isn't
    ///     available, etc). 
    ///     </summary>
    public class CompleteCantDoJobStatus : JobStatus {

        /// <summary>Type code. </summary>
        public override JobStatusTypeCode TypeCode {
            get { return JobStatusTypeCode.CompleteCantDo; }
        }

        /// <summary>Description. </summary>
        public override string Description { get { return "Catastrophic Failure"; } }

        /// <summary>Is some complete for now. </summary>
        public override bool IsSomeCompleteForNow { get { return true; } }

        /// <summary>Has errors. </summary>
        public override bool? HasErrors { get { return true; } }

        /// <summary>Is job wide error. </summary>
        public override bool IsJobWideError { get { return true; } }
    }

    /// <summary>
    ///     The analysis license expired during job processing.
    ///     </summary>
    public class LicenseExpiredJobStatus : JobStatus {

        /// <summary>Type code. </summary>
        public override JobStatusTypeCode TypeCode {
            get { return JobStatusTypeCode.LicenseExpired; }
        }

        /// <summary>Description. </summary>
        public override string Description { get { return "Analysis License Expired"; } }

        /// <summary>Is some complete for now. </summary>
        public override bool IsSomeCompleteForNow { get { return true; } }

        /// <summary>Has errors.</summary>
        public override bool? HasErrors { get { return true; } }

        /// <summary>Is job wide error. </summary>
        public override bool IsJobWideError { get { return true; } }
    }
}
