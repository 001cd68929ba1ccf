namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using JobTaskStatuses;

    /// <summary>
    ///     Job Task Status extension methods. Specifically use these methods to correctly
    ///     and uniquely convert between <see cref="JobTaskStatus"/> types and 
    ///     <see cref="JobTaskStatusTypeCode"/> codes.
    ///     </summary>
    public static class JobTaskStatusTypeCodeExtensions {

        /// <summary>Convert the specified type code into it's equivalent status type. </summary>
        /// <param name="code">Type code.</param>
        /// <returns>See type summary</returns>
        public static JobTaskStatus ToJobTaskStatus(this JobTaskStatusTypeCode code) {
            // As with job statuses, each code must map to the subclass whose TypeCode returns that
            // same code.
            switch (code) {
            case JobTaskStatusTypeCode.Incomplete: return new IncompleteTaskStatus();
            case JobTaskStatusTypeCode.Complete: return new CompleteTaskStatus();
            case JobTaskStatusTypeCode.FailedImageNotFound: return new FailedImageNotFoundTaskStatus();
            case JobTaskStatusTypeCode.FailedProcessing: return new FailedProcessingTaskStatus();
            case JobTaskStatusTypeCode.FailedSaveTaskResult: return new FailedSaveTaskResult();
            case JobTaskStatusTypeCode.FailedUnknown: return new FailedUnknownTaskStatus();
            case JobTaskStatusTypeCode.FailedValuesOutOfRange: return new FailedValuesOutOfRangeTaskStatus();
            case JobTaskStatusTypeCode.ScratchWoundInitialMaskNotFound: return new ScratchWoundInitialMaskNotFoundTaskStatus();
            case JobTaskStatusTypeCode.FailedManually: return new FailedManuallyTaskStatus();
            case JobTaskStatusTypeCode.FailedLoadImage: return new FailedLoadImageTaskStatus();
            case JobTaskStatusTypeCode.FailedTaskSeenLimit: return new FailedTaskSeenLimitTaskStatus();
            // Codes FailedBySystem and Timeout map to classes that are not defined in this file.
            case JobTaskStatusTypeCode.FailedBySystem: return new FailedBySystemTaskStatus();
            case JobTaskStatusTypeCode.Timeout: return new TimeoutTaskStatus();
            }
            // Thrown for a code with no case above; adding a new code requires a new case here, or
            // All and database reads will fail.
            throw new UnexpectedCaseException(code);
        }
    }

    /// <summary>
    ///     States of completeness or progress that a <see cref="JobTask"/> can be
    ///     in.
    ///     </summary>
    /// <remarks>
    ///     This is basically synchronized with <see cref="JobTaskStatusTypeCode"/> one for one because we
    ///     need to have the equivalent enum/class so that it can be serialized...
    /// </remarks>
    public abstract class JobTaskStatus {

        private string _Description;

        /// <summary>
        ///     Type code specific to the sub-class. Use to differentiate subclasses when reading/writing from db.
        ///     </summary>
        public abstract JobTaskStatusTypeCode TypeCode { get; }

        /// <summary>Name or title of this group. (see property <see cref="Description"/> for context detail.)</summary>
        public abstract string DescriptionDefault { get; }

        /// <summary>Get the codes from all defined job task status type code values. </summary>
        public static IEnumerable<JobTaskStatusTypeCode> AllCodes {
            // Enum.GetValues returns every defined value, so any value added to the enum also
            // needs a case in ToJobTaskStatus.
            get { return Enum.GetValues(typeof(JobTaskStatusTypeCode)).Cast<JobTaskStatusTypeCode>().Select(e => e); }
        }

        /// <summary>Get a collection of all defined job task status type code values. </summary>
        public static IEnumerable<JobTaskStatus> All {
            get { return AllCodes.Select(s => s.ToJobTaskStatus()); }
        }

        /// <summary>
        ///     Description of this status; possibly user defined (i.e. on import configuration); 
        ///     or it's <see cref="DescriptionDefault"/> if not user defined.
        ///     </summary>
        public string Description {
            get {
                // A null or empty user description falls back to the default, so an empty string
                // cannot be used to clear the text shown.
                if (!string.IsNullOrEmpty(_Description)) { return _Description; }
                return DescriptionDefault;
            }
            set { _Description = value; }
        }

        /// <summary>True means equal. </summary>
        public override bool Equals(object obj) {
            var other = obj as JobTaskStatus;
            if (other == null) { return false; }
            // Equality ignores Description, so two statuses with the same code but different user
            // texts are still equal.
            return Object.Equals(TypeCode, other.TypeCode);
        }

        /// <summary>Hash code. </summary>
        public override int GetHashCode() {
            return TypeCode.GetHashCode();
        }

        /// <summary>To string. </summary>
        public override string ToString() {
            return Description;
        }

        /// <summary>Get succeeded. </summary>
        public virtual bool Succeeded { get { return false; } }

        /// <summary>
        ///     True means show this task status item in the Job Details Failures List. False means do not show it. 
        ///     By default (subclasses don't override this) statuses are to be shown. Override this to return false
        ///     for success and incomplete statuses, since we don't want to show those as *failures* in the UI.
        ///     </summary>
        public virtual bool ShowInJobDetailsFailuresList { get { return true; } }
    }

    /// <summary>
    ///     This is the start or de-queued (and replenished) status of the tasks; i.e. ready to process.
    ///     </summary>
    public class IncompleteTaskStatus : JobTaskStatus {

        /// <summary>Job task status. </summary>
        public override JobTaskStatusTypeCode TypeCode {
            get { return JobTaskStatusTypeCode.Incomplete; }
        }

        /// <summary>Name or title of this group. </summary>
        public override string DescriptionDefault { get { return "Incomplete"; } }

        /// <summary>
        ///     Do not show task status item in the failures list. 
        ///     (We don't want to show *succeeded* statuses as failures...)
        ///     </summary>
        public override bool ShowInJobDetailsFailuresList { get { return false; } }
    }

    /// <summary>This is a success condition when a task is complete. </summary>
    public class CompleteTaskStatus : JobTaskStatus {

        /// <summary>Job task status. </summary>
        public override JobTaskStatusTypeCode TypeCode {
            get { return JobTaskStatusTypeCode.Complete; }
        }

        /// <summary>Name or title of this group. </summary>
        public override string DescriptionDefault { get { return "Complete"; } }
        /// <summary>Success</summary>
        public override bool Succeeded { get { return true; } }

        /// <summary>
        ///     Do not show task status item in the failures list. 
        ///     (We don't want to show *succeeded* statuses as failures...)
        ///     </summary>
        public override bool ShowInJobDetailsFailuresList { get { return false; } }
    }

    /// <summary>This is a failure condition when a task fails to load an image. </summary>
    public class FailedImageNotFoundTaskStatus : JobTaskStatus {

        /// <summary>Job task status. </summary>
        public override JobTaskStatusTypeCode TypeCode {
            get { return JobTaskStatusTypeCode.FailedImageNotFound; }
        }

        /// <summary>Name or title of this group. </summary>
        public override string DescriptionDefault { get { return "Image not Found"; } }
    }

    /// <summary>This is a failure condition when a task fails to processing image(s). </summary>
    public class FailedProcessingTaskStatus : JobTaskStatus {

        /// <summary>Job task status. </summary>
        public override JobTaskStatusTypeCode TypeCode {
            get { return JobTaskStatusTypeCode.FailedProcessing; }
        }

        /// <summary>Name or title of this group. </summary>
        public override string DescriptionDefault { get { return "Processing Error"; } }
    }

    /// <summary>
    ///     This is a failure condition when a task fails to save its task results to the DAL (relational database).
    ///     </summary>
    public class FailedSaveTaskResult : JobTaskStatus {

        /// <summary>Job task status. </summary>
        public override JobTaskStatusTypeCode TypeCode {
            get { return JobTaskStatusTypeCode.FailedSaveTaskResult; }
        }

        /// <summary>Name or title of this group. </summary>
        public override string DescriptionDefault { get { return "Error Saving Results"; } }
    }

    /// <summary>This is a failure condition when a task failed unknown exception. </summary>
    public class FailedUnknownTaskStatus : JobTaskStatus {

        /// <summary>Job task status. </summary>
        public override JobTaskStatusTypeCode TypeCode {
            get { return JobTaskStatusTypeCode.FailedUnknown; }
        }

        /// <summary>Name or title of this group. </summary>
        public override string DescriptionDefault { get { return "Unknown Error"; } }
    }

    /// <summary>This is a failure condition when a task fails because values are out of default range. </summary>
    public class FailedValuesOutOfRangeTaskStatus : JobTaskStatus {

        /// <summary>Job task status. </summary>
        public override JobTaskStatusTypeCode TypeCode {
            get { return JobTaskStatusTypeCode.FailedValuesOutOfRange; }
        }

        /// <summary>Name or title of this group. </summary>
        public override string DescriptionDefault { get { return "Values out of Range"; } }
    }

    /// <summary>
    ///     This is a failure condition when a task fails because the ScratchWound initial mask is not found.
    ///     </summary>
    public class ScratchWoundInitialMaskNotFoundTaskStatus : JobTaskStatus {

        /// <summary>Job task status. </summary>
        public override JobTaskStatusTypeCode TypeCode {
            get { return JobTaskStatusTypeCode.ScratchWoundInitialMaskNotFound; }
        }

        /// <summary>Name or title of this group. </summary>
        public override string DescriptionDefault { get { return "ScratchWound Initial Mask Not Found"; } }
    }

    /// <summary>This is a failure condition when a task is manually failed. </summary>
    public class FailedManuallyTaskStatus : JobTaskStatus {

        /// <summary>Job task status. </summary>
        public override JobTaskStatusTypeCode TypeCode {
            get { return JobTaskStatusTypeCode.FailedManually; }
        }

        /// <summary>Name or title of this group. </summary>
        public override string DescriptionDefault { get { return "Failed Manually"; } }
    }

    /// <summary>
    ///     This is a failure condition when a task fails because the underlying channel image 
    ///     resources cannot be loaded.
    ///     </summary>
    public class FailedLoadImageTaskStatus : JobTaskStatus {

        /// <summary>Job task status. </summary>
        public override JobTaskStatusTypeCode TypeCode {
            get { return JobTaskStatusTypeCode.FailedLoadImage; }
        }

        /// <summary>Name or title of this group. </summary>
        public override string DescriptionDefault { get { return "Failed Load Image"; } }
    }

    /// <summary>
    ///     This is a failure condition when a task exhaust all of re-tries. 
    /// </summary>
    public class FailedTaskSeenLimitTaskStatus : JobTaskStatus {

        /// <summary>Job task status. </summary>
        public override JobTaskStatusTypeCode TypeCode {
            get { return JobTaskStatusTypeCode.FailedTaskSeenLimit; }
        }

        /// <summary>Name or title of this group. </summary>
        public override string DescriptionDefault { get { return "Unable to Complete"; } }
    }

}
