/*
 * Defines the typed replies for the archive-job web service calls. For each asynchronous call it
 * also defines a completion delegate and an event-args class that hands the reply to a handler.
 * Each reply class derives from WebServicesResponse and adds at most one Value property holding
 * the call's payload; classes with an empty body carry only what the base provides. Each
 * event-args class stores the raw object array passed to its internal constructor, and passes the
 * error, cancel flag and user state to AsyncCompletedEventArgs. Its Result getter first lets the
 * base throw for a failed or cancelled call, then casts the first array element to the matching
 * reply type. Several calls share one reply type, so a single reply class can reach handlers of
 * different operations.
 */
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting;
using Solletra.IncuCyte.Models.Domain.Images;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solletra.IncuCyte.Client.ArchiveJobWebServices
{
    /// <summary>
    /// Reply that AreThereCurrentViaClientJobsRunningCompletedEventArgs.Result casts results[0] to.
    /// </summary>
    public class AreThereCurrentViaClientJobsRunningResp : WebServicesResponse
    {
        /// <summary>
        /// Starts as false, the bool default, so a reply that never sets it reads as false rather
        /// than failing.
        /// </summary>
        public bool Value { get; set; }
    }

    /// <summary>
    /// Adds no members, so everything it carries comes from WebServicesResponse;
    /// CleanUpStagingDirectoryCompletedEventArgs.Result returns it.
    /// </summary>
    public class CleanUpStagingDirectoryResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty like the other Complete replies, but it is still a distinct type: an instance of
    /// another empty reply would throw InvalidCastException in
    /// CompleteCopyJobDbTaskCompletedEventArgs.Result even though the shapes match.
    /// </summary>
    public class CompleteCopyJobDbTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by CompleteCopyJobScanDirTaskCompletedEventArgs.Result; it carries only
    /// base members.
    /// </summary>
    public class CompleteCopyJobScanDirTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by CompleteCopyPlateMapTaskCompletedEventArgs.Result.
    /// </summary>
    public class CompleteCopyPlateMapTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by CompleteCopySwimDirTaskCompletedEventArgs.Result.
    /// </summary>
    public class CompleteCopySwimDirTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by CompleteCreateCopyCreationLogTaskCompletedEventArgs.Result.
    /// </summary>
    public class CompleteCreateCopyCreationLogTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by CreateProcessorResumedLogCompletedEventArgs.Result; it is a separate
    /// type from the Started variant below even though both have no members.
    /// </summary>
    public class CreateProcessorResumedLogResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by CreateProcessorStartedLogCompletedEventArgs.Result.
    /// </summary>
    public class CreateProcessorStartedLogResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by
    /// DeleteViaClientArchiveJobForClosedProcessorCompletedEventArgs.Result.
    /// </summary>
    public class DeleteViaClientArchiveJobForClosedProcessorResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by DoCreateCopyCreationLogTaskCompletedEventArgs.Result.
    /// </summary>
    public class DoCreateCopyCreationLogTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Reply read by DoesDeviceDirExistCompletedEventArgs.Result.
    /// </summary>
    public class DoesDeviceDirExistResp : WebServicesResponse
    {
        /// <summary>
        /// Defaults to false when the reply does not set it, so a missing value and a real false
        /// look the same here.
        /// </summary>
        public bool Value { get; set; }
    }

    /// <summary>
    /// Empty reply returned by FinalizeArchiveJobCompletedEventArgs.Result.
    /// </summary>
    public class FinalizeArchiveJobResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Reply read by GetArchJobStatusesCompletedEventArgs.Result.
    /// </summary>
    public class GetArchJobStatusesResp : WebServicesResponse
    {
        /// <summary>
        /// An array property with no initializer, so it is null until assigned; a caller should
        /// tell a null array apart from an empty one before iterating.
        /// </summary>
        public StatusArchJob[] Value { get; set; }
    }

    /// <summary>
    /// Reply read by GetArchiveJobReportCompletedEventArgs.Result.
    /// </summary>
    public class GetArchiveJobReportResp : WebServicesResponse
    {
        /// <summary>
        /// Holds the ArchJobReportState payload; it keeps its type's default until the reply sets
        /// it.
        /// </summary>
        public ArchJobReportState Value { get; set; }
    }

    /// <summary>
    /// Reply read by GetArchiveJobTypeCompletedEventArgs.Result.
    /// </summary>
    public class GetArchiveJobTypeResp : WebServicesResponse
    {
        /// <summary>
        /// Holds an ArchiveJobTypeCode and keeps that type's default value when the reply leaves it
        /// unset.
        /// </summary>
        public ArchiveJobTypeCode Value { get; set; }
    }

    /// <summary>
    /// Reply read by GetNextCopyJobDbTaskCompletedEventArgs.Result; it pairs with
    /// CompleteCopyJobDbTaskResp for the matching completion call.
    /// </summary>
    public class GetNextCopyJobDbTaskResp : WebServicesResponse
    {
        /// <summary>
        /// The task handed back by the call; as a reference-typed property without an initializer
        /// it stays null if the reply carries none.
        /// </summary>
        public CopyJobDbTask Value { get; set; }
    }

    /// <summary>
    /// Reply read by GetNextCopyJobScanDirTaskCompletedEventArgs.Result.
    /// </summary>
    public class GetNextCopyJobScanDirTaskResp : WebServicesResponse
    {
        /// <summary>
        /// CopyJobScanDirTask payload, left at its type's default when the reply omits it.
        /// </summary>
        public CopyJobScanDirTask Value { get; set; }
    }

    /// <summary>
    /// Reply read by GetNextCopyPlateMapTaskCompletedEventArgs.Result.
    /// </summary>
    public class GetNextCopyPlateMapTaskResp : WebServicesResponse
    {
        /// <summary>
        /// CopyPlateMapTask payload, left at its type's default when the reply omits it.
        /// </summary>
        public CopyPlateMapTask Value { get; set; }
    }

    /// <summary>
    /// Reply read by GetNextCopySwimDirTaskCompletedEventArgs.Result.
    /// </summary>
    public class GetNextCopySwimDirTaskResp : WebServicesResponse
    {
        /// <summary>
        /// CopySwimDirTask payload, left at its type's default when the reply omits it.
        /// </summary>
        public CopySwimDirTask Value { get; set; }
    }

    /// <summary>
    /// Reply read by GetViaDeviceOrAutoArchiveTargetDriveCandidatesCompletedEventArgs.Result.
    /// </summary>
    public class GetViaDeviceOrAutoArchiveTargetDriveCandidatesResp : WebServicesResponse
    {
        /// <summary>
        /// Array of ArchDriveInfo; it is null until assigned, so zero candidates may arrive either
        /// as null or as an empty array.
        /// </summary>
        public ArchDriveInfo[] Value { get; set; }
    }

    /// <summary>
    /// Empty reply returned by SetStatusArchivingAnalysisJobsCompletedEventArgs.Result.
    /// </summary>
    public class SetStatusArchivingAnalysisJobsResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by SetStatusArchivingVesselsCompletedEventArgs.Result.
    /// </summary>
    public class SetStatusArchivingVesselsResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Reply read by ShouldCleanupAfterArchiveJobCompletedEventArgs.Result.
    /// </summary>
    public class ShouldCleanupAfterArchiveJobResp : WebServicesResponse
    {
        /// <summary>
        /// False unless the reply sets it, so an unset reply gives the same answer as an explicit
        /// false.
        /// </summary>
        public bool Value { get; set; }
    }

    /// <summary>
    /// Empty reply; UserInitiatedDeleteArchiveJobCompletedEventArgs.Result casts to this type, so
    /// that call and this class name do not match.
    /// </summary>
    public class DeleteViaDeviceArchiveJobResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Reply read by VirtualDriveAvailableBytesGreatEnoughCompletedEventArgs.Result.
    /// </summary>
    public class VirtualDriveAvailableBytesGreatEnoughResp : WebServicesResponse
    {
        /// <summary>
        /// Carries only a yes/no answer, not a byte count; it defaults to false.
        /// </summary>
        public bool Value { get; set; }
    }

    /// <summary>
    /// Empty reply returned by CompleteCopyIncuCyteDbTaskCompletedEventArgs.Result.
    /// </summary>
    public class CompleteCopyIncuCyteDbTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by CompleteCopyLicenseFilesTaskCompletedEventArgs.Result.
    /// </summary>
    public class CompleteCopyLicenseFilesTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by CompleteCopyScanDirTaskCompletedEventArgs.Result; it is distinct
    /// from CompleteCopyJobScanDirTaskResp.
    /// </summary>
    public class CompleteCopyScanDirTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by CompleteCopyScanVesselDirTaskCompletedEventArgs.Result.
    /// </summary>
    public class CompleteCopyScanVesselDirTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by DoCopyLicenseFilesTaskCompletedEventArgs.Result.
    /// </summary>
    public class DoCopyLicenseFilesTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Reply read by EstimateAllScanDirArchSizeCompletedEventArgs.Result.
    /// </summary>
    public class EstimateAllScanDirArchSizeResp : WebServicesResponse
    {
        /// <summary>
        /// One ScanDirArchEst per element; it is null until assigned, so check it before summing or
        /// looping.
        /// </summary>
        public ScanDirArchEst[] Value { get; set; }
    }

    /// <summary>
    /// Reply read by EstimateAlysJobArchSizeCompletedEventArgs.Result.
    /// </summary>
    public class EstimateAlysJobArchSizeResp : WebServicesResponse
    {
        /// <summary>
        /// A single AlysJobDirArchEst rather than an array, unlike the scan-dir estimate above.
        /// </summary>
        public AlysJobDirArchEst Value { get; set; }
    }

    /// <summary>
    /// Reply shared by EstimateIncuCyteDbArchSizeCompletedEventArgs and
    /// EstimateIncuCyteDbFilteredArchSizeCompletedEventArgs, so a change here reaches both calls.
    /// </summary>
    public class EstimateIncuCyteDbArchSizeResp : WebServicesResponse
    {
        /// <summary>
        /// IcDbArchEst payload, left at its type's default when the reply omits it.
        /// </summary>
        public IcDbArchEst Value { get; set; }
    }

    /// <summary>
    /// Reply read by EstimateScanVesselArchSizeCompletedEventArgs.Result.
    /// </summary>
    public class EstimateScanVesselArchSizeResp : WebServicesResponse
    {
        /// <summary>
        /// ScanVesselAllDirsArchEst payload, left at its type's default when the reply omits it.
        /// </summary>
        public ScanVesselAllDirsArchEst Value { get; set; }
    }

    /// <summary>
    /// Empty reply returned by FailCreateIncuCyteDbTaskCompletedEventArgs.Result.
    /// </summary>
    public class FailCreateIncuCyteDbTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// General bool reply; in this file only AllowsDemoArchiveCreationCompletedEventArgs.Result
    /// returns it.
    /// </summary>
    public class GenericWebServiceRespOfBoolean : WebServicesResponse
    {
        /// <summary>
        /// False by default, so an unset value cannot be told apart from an explicit false.
        /// </summary>
        public bool Value { get; set; }
    }

    /// <summary>
    /// General int reply, returned by both AddNewArchiveJobCompletedEventArgs and
    /// AddNewArchiveJobFilterableCompletedEventArgs.
    /// </summary>
    public class GenericWebServiceRespOfInt32 : WebServicesResponse
    {
        /// <summary>
        /// Defaults to 0 when the reply leaves it unset, so 0 carries no sure meaning on its own.
        /// </summary>
        public int Value { get; set; }
    }

    /// <summary>
    /// Reply read by GetCreateIncuCyteDbTaskReportCompletedEventArgs.Result.
    /// </summary>
    public class GetCreateIncuCyteDbTaskReportResp : WebServicesResponse
    {
        /// <summary>
        /// CreateIncuCyteDbTaskReportState payload, left at its type's default when the reply omits
        /// it.
        /// </summary>
        public CreateIncuCyteDbTaskReportState Value { get; set; }
    }

    /// <summary>
    /// Reply read by GetArchiveJobWideSpecCompletedEventArgs.Result; the class name drops the word
    /// Archive that the call name has.
    /// </summary>
    public class GetJobWideSpecResp : WebServicesResponse
    {
        /// <summary>
        /// ArchiveJobWideSpec payload, left at its type's default when the reply omits it.
        /// </summary>
        public ArchiveJobWideSpec Value { get; set; }
    }

    /// <summary>
    /// Reply read by GetNextCopyScanDirTaskCompletedEventArgs.Result.
    /// </summary>
    public class GetNextCopyScanDirTaskResp : WebServicesResponse
    {
        /// <summary>
        /// CopyScanDirTask payload, left at its type's default when the reply omits it.
        /// </summary>
        public CopyScanDirTask Value { get; set; }
    }

    /// <summary>
    /// Reply read by GetNextCopyScanVesselDirTaskCompletedEventArgs.Result.
    /// </summary>
    public class GetNextCopyScanVesselDirTaskResp : WebServicesResponse
    {
        /// <summary>
        /// CopyScanVesselDirTask payload, left at its type's default when the reply omits it.
        /// </summary>
        public CopyScanVesselDirTask Value { get; set; }
    }

    /// <summary>
    /// Reply read by IsDirInArchiveCompletedEventArgs.Result.
    /// </summary>
    public class IsDirInArchiveResp : WebServicesResponse
    {
        /// <summary>
        /// False unless the reply sets it.
        /// </summary>
        public bool Value { get; set; }
    }

    /// <summary>
    /// Empty reply returned by MarkCopyIncuCyteDbTaskStartedCompletedEventArgs.Result.
    /// </summary>
    public class MarkCopyIncuCyteDbTaskStartedResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Empty reply returned by StartCreateIncuCyteDbTaskCompletedEventArgs.Result.
    /// </summary>
    public class StartCreateIncuCyteDbTaskResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Handler signature for the GetArchEstPlan completion; e carries the outcome, and every pair
    /// below follows this same delegate-plus-args shape.
    /// </summary>
    public delegate void GetArchEstPlanCompletedEventHandler(object sender, GetArchEstPlanCompletedEventArgs e);

    public partial class GetArchEstPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Raw results of the finished call, stored as given with no copy or check; only element 0
        /// is ever read.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only this assembly can build it; exception, cancelled and userState go to
        /// AsyncCompletedEventArgs, which exposes them as Error, Cancelled and UserState.
        /// </summary>
        internal GetArchEstPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Typed view of results[0]; GetArchEstPlanResp is also the type returned for the filtered
        /// plan below.
        /// </summary>
        public GetArchEstPlanResp Result
        {
            get
            {
                // Throws before touching results when the call did not succeed: a non-null Error
                // comes back wrapped in a TargetInvocationException, and Cancelled raises
                // InvalidOperationException, so handlers must check Error and Cancelled or catch
                // before reading Result.
                this.RaiseExceptionIfNecessary();
                // A plain cast: with results holding one GetArchEstPlanResp and no error, that
                // same object is returned. A null element gives null, an element of another type
                // throws InvalidCastException, and a null or empty array throws
                // NullReferenceException or IndexOutOfRangeException.
                return (GetArchEstPlanResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the filtered plan call.
    /// </summary>
    public delegate void GetFilteredArchEstPlanCompletedEventHandler(object sender, GetFilteredArchEstPlanCompletedEventArgs e);

    public partial class GetFilteredArchEstPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Same storage rule as above: the array is kept as passed and only its first element is
        /// read.
        /// </summary>
        private object[] results;

        internal GetFilteredArchEstPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns GetArchEstPlanResp, the same reply type as the unfiltered plan, so one handler
        /// body can serve both results.
        /// </summary>
        public GetArchEstPlanResp Result
        {
            get
            {
                // Throws for an error or a cancellation before any cast happens.
                this.RaiseExceptionIfNecessary();
                return (GetArchEstPlanResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the database size estimate.
    /// </summary>
    public delegate void EstimateIncuCyteDbArchSizeCompletedEventHandler(object sender, EstimateIncuCyteDbArchSizeCompletedEventArgs e);

    public partial class EstimateIncuCyteDbArchSizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Holds the array given at construction; nothing here guards its length.
        /// </summary>
        private object[] results;

        internal EstimateIncuCyteDbArchSizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the same EstimateIncuCyteDbArchSizeResp as the filtered estimate.
        /// </summary>
        public EstimateIncuCyteDbArchSizeResp Result
        {
            get
            {
                // An error or a cancellation surfaces here as an exception rather than a null
                // Result.
                this.RaiseExceptionIfNecessary();
                return (EstimateIncuCyteDbArchSizeResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the filtered database size estimate.
    /// </summary>
    public delegate void EstimateIncuCyteDbFilteredArchSizeCompletedEventHandler(object sender, EstimateIncuCyteDbFilteredArchSizeCompletedEventArgs e);

    public partial class EstimateIncuCyteDbFilteredArchSizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal EstimateIncuCyteDbFilteredArchSizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Shares EstimateIncuCyteDbArchSizeResp with the unfiltered estimate; there is no separate
        /// filtered reply class.
        /// </summary>
        public EstimateIncuCyteDbArchSizeResp Result
        {
            get
            {
                // Throws first if the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                return (EstimateIncuCyteDbArchSizeResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the all-scan-dir estimate.
    /// </summary>
    public delegate void EstimateAllScanDirArchSizeCompletedEventHandler(object sender, EstimateAllScanDirArchSizeCompletedEventArgs e);

    public partial class EstimateAllScanDirArchSizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal EstimateAllScanDirArchSizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose Value is the ScanDirArchEst array; that array may itself be
        /// null.
        /// </summary>
        public EstimateAllScanDirArchSizeResp Result
        {
            get
            {
                // Throws first if the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                return (EstimateAllScanDirArchSizeResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the scan vessel estimate.
    /// </summary>
    public delegate void EstimateScanVesselArchSizeCompletedEventHandler(object sender, EstimateScanVesselArchSizeCompletedEventArgs e);

    public partial class EstimateScanVesselArchSizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal EstimateScanVesselArchSizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Casts results[0] to EstimateScanVesselArchSizeResp; an element of any other type throws.
        /// </summary>
        public EstimateScanVesselArchSizeResp Result
        {
            get
            {
                // Throws first if the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                return (EstimateScanVesselArchSizeResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the AlysJob estimate.
    /// </summary>
    public delegate void EstimateAlysJobArchSizeCompletedEventHandler(object sender, EstimateAlysJobArchSizeCompletedEventArgs e);

    public partial class EstimateAlysJobArchSizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal EstimateAlysJobArchSizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Casts results[0] to EstimateAlysJobArchSizeResp.
        /// </summary>
        public EstimateAlysJobArchSizeResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (EstimateAlysJobArchSizeResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the archive directory check.
    /// </summary>
    public delegate void IsDirInArchiveCompletedEventHandler(object sender, IsDirInArchiveCompletedEventArgs e);

    public partial class IsDirInArchiveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal IsDirInArchiveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// The reply's bool sits one level down, in Result.Value.
        /// </summary>
        public IsDirInArchiveResp Result
        {
            get
            {
                // Throws first if the call failed or was cancelled, so a failed check never reads
                // as false here.
                this.RaiseExceptionIfNecessary();
                return (IsDirInArchiveResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for adding an archive job.
    /// </summary>
    public delegate void AddNewArchiveJobCompletedEventHandler(object sender, AddNewArchiveJobCompletedEventArgs e);

    public partial class AddNewArchiveJobCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AddNewArchiveJobCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the shared int reply; the number itself is Result.Value, which is 0 when unset.
        /// </summary>
        public GenericWebServiceRespOfInt32 Result
        {
            get
            {
                // Throws first if the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                return (GenericWebServiceRespOfInt32)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the filterable add call.
    /// </summary>
    public delegate void AddNewArchiveJobFilterableCompletedEventHandler(object sender, AddNewArchiveJobFilterableCompletedEventArgs e);

    public partial class AddNewArchiveJobFilterableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AddNewArchiveJobFilterableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Same GenericWebServiceRespOfInt32 as the plain add call, so both replies look the same
        /// to a handler.
        /// </summary>
        public GenericWebServiceRespOfInt32 Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GenericWebServiceRespOfInt32)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for fetching the job-wide spec.
    /// </summary>
    public delegate void GetArchiveJobWideSpecCompletedEventHandler(object sender, GetArchiveJobWideSpecCompletedEventArgs e);

    public partial class GetArchiveJobWideSpecCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetArchiveJobWideSpecCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns GetJobWideSpecResp, whose name differs from this call's name.
        /// </summary>
        public GetJobWideSpecResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetJobWideSpecResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for starting the database creation task.
    /// </summary>
    public delegate void StartCreateIncuCyteDbTaskCompletedEventHandler(object sender, StartCreateIncuCyteDbTaskCompletedEventArgs e);

    public partial class StartCreateIncuCyteDbTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal StartCreateIncuCyteDbTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns an empty reply; a handler mainly learns whether the call failed, which the
        /// getter turns into an exception.
        /// </summary>
        public StartCreateIncuCyteDbTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (StartCreateIncuCyteDbTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the database creation task report.
    /// </summary>
    public delegate void GetCreateIncuCyteDbTaskReportCompletedEventHandler(object sender, GetCreateIncuCyteDbTaskReportCompletedEventArgs e);

    public partial class GetCreateIncuCyteDbTaskReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetCreateIncuCyteDbTaskReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Casts results[0] to GetCreateIncuCyteDbTaskReportResp.
        /// </summary>
        public GetCreateIncuCyteDbTaskReportResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetCreateIncuCyteDbTaskReportResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for marking the database copy task started.
    /// </summary>
    public delegate void MarkCopyIncuCyteDbTaskStartedCompletedEventHandler(object sender, MarkCopyIncuCyteDbTaskStartedCompletedEventArgs e);

    public partial class MarkCopyIncuCyteDbTaskStartedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal MarkCopyIncuCyteDbTaskStartedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns an empty reply type, so reading it succeeding is itself the useful outcome.
        /// </summary>
        public MarkCopyIncuCyteDbTaskStartedResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (MarkCopyIncuCyteDbTaskStartedResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for failing the database creation task.
    /// </summary>
    public delegate void FailCreateIncuCyteDbTaskCompletedEventHandler(object sender, FailCreateIncuCyteDbTaskCompletedEventArgs e);

    public partial class FailCreateIncuCyteDbTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal FailCreateIncuCyteDbTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty FailCreateIncuCyteDbTaskResp.
        /// </summary>
        public FailCreateIncuCyteDbTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (FailCreateIncuCyteDbTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for completing the database copy task.
    /// </summary>
    public delegate void CompleteCopyIncuCyteDbTaskCompletedEventHandler(object sender, CompleteCopyIncuCyteDbTaskCompletedEventArgs e);

    public partial class CompleteCopyIncuCyteDbTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CompleteCopyIncuCyteDbTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CompleteCopyIncuCyteDbTaskResp.
        /// </summary>
        public CompleteCopyIncuCyteDbTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CompleteCopyIncuCyteDbTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the license file copy task.
    /// </summary>
    public delegate void DoCopyLicenseFilesTaskCompletedEventHandler(object sender, DoCopyLicenseFilesTaskCompletedEventArgs e);

    public partial class DoCopyLicenseFilesTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DoCopyLicenseFilesTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty DoCopyLicenseFilesTaskResp.
        /// </summary>
        public DoCopyLicenseFilesTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (DoCopyLicenseFilesTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for completing the license file copy.
    /// </summary>
    public delegate void CompleteCopyLicenseFilesTaskCompletedEventHandler(object sender, CompleteCopyLicenseFilesTaskCompletedEventArgs e);

    public partial class CompleteCopyLicenseFilesTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CompleteCopyLicenseFilesTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CompleteCopyLicenseFilesTaskResp.
        /// </summary>
        public CompleteCopyLicenseFilesTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CompleteCopyLicenseFilesTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for getting the next scan-dir copy task.
    /// </summary>
    public delegate void GetNextCopyScanDirTaskCompletedEventHandler(object sender, GetNextCopyScanDirTaskCompletedEventArgs e);

    public partial class GetNextCopyScanDirTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNextCopyScanDirTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose Value holds the task; Value may be null even when no exception
        /// is thrown.
        /// </summary>
        public GetNextCopyScanDirTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetNextCopyScanDirTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for completing a scan-dir copy task.
    /// </summary>
    public delegate void CompleteCopyScanDirTaskCompletedEventHandler(object sender, CompleteCopyScanDirTaskCompletedEventArgs e);

    public partial class CompleteCopyScanDirTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CompleteCopyScanDirTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CompleteCopyScanDirTaskResp.
        /// </summary>
        public CompleteCopyScanDirTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CompleteCopyScanDirTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for getting the next scan vessel dir copy task.
    /// </summary>
    public delegate void GetNextCopyScanVesselDirTaskCompletedEventHandler(object sender, GetNextCopyScanVesselDirTaskCompletedEventArgs e);

    public partial class GetNextCopyScanVesselDirTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNextCopyScanVesselDirTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose Value is a CopyScanVesselDirTask.
        /// </summary>
        public GetNextCopyScanVesselDirTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetNextCopyScanVesselDirTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for completing a scan vessel dir copy task.
    /// </summary>
    public delegate void CompleteCopyScanVesselDirTaskCompletedEventHandler(object sender, CompleteCopyScanVesselDirTaskCompletedEventArgs e);

    public partial class CompleteCopyScanVesselDirTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CompleteCopyScanVesselDirTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CompleteCopyScanVesselDirTaskResp.
        /// </summary>
        public CompleteCopyScanVesselDirTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CompleteCopyScanVesselDirTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for getting the next plate map copy task.
    /// </summary>
    public delegate void GetNextCopyPlateMapTaskCompletedEventHandler(object sender, GetNextCopyPlateMapTaskCompletedEventArgs e);

    public partial class GetNextCopyPlateMapTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNextCopyPlateMapTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose Value is a CopyPlateMapTask.
        /// </summary>
        public GetNextCopyPlateMapTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetNextCopyPlateMapTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for completing a plate map copy task.
    /// </summary>
    public delegate void CompleteCopyPlateMapTaskCompletedEventHandler(object sender, CompleteCopyPlateMapTaskCompletedEventArgs e);

    public partial class CompleteCopyPlateMapTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CompleteCopyPlateMapTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CompleteCopyPlateMapTaskResp.
        /// </summary>
        public CompleteCopyPlateMapTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CompleteCopyPlateMapTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for getting the next job scan-dir copy task.
    /// </summary>
    public delegate void GetNextCopyJobScanDirTaskCompletedEventHandler(object sender, GetNextCopyJobScanDirTaskCompletedEventArgs e);

    public partial class GetNextCopyJobScanDirTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNextCopyJobScanDirTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose Value is a CopyJobScanDirTask.
        /// </summary>
        public GetNextCopyJobScanDirTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetNextCopyJobScanDirTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for completing a job scan-dir copy task.
    /// </summary>
    public delegate void CompleteCopyJobScanDirTaskCompletedEventHandler(object sender, CompleteCopyJobScanDirTaskCompletedEventArgs e);

    public partial class CompleteCopyJobScanDirTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CompleteCopyJobScanDirTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CompleteCopyJobScanDirTaskResp.
        /// </summary>
        public CompleteCopyJobScanDirTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CompleteCopyJobScanDirTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for getting the next SwimDir copy task.
    /// </summary>
    public delegate void GetNextCopySwimDirTaskCompletedEventHandler(object sender, GetNextCopySwimDirTaskCompletedEventArgs e);

    public partial class GetNextCopySwimDirTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNextCopySwimDirTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose Value is a CopySwimDirTask.
        /// </summary>
        public GetNextCopySwimDirTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetNextCopySwimDirTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for completing a SwimDir copy task.
    /// </summary>
    public delegate void CompleteCopySwimDirTaskCompletedEventHandler(object sender, CompleteCopySwimDirTaskCompletedEventArgs e);

    public partial class CompleteCopySwimDirTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CompleteCopySwimDirTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CompleteCopySwimDirTaskResp.
        /// </summary>
        public CompleteCopySwimDirTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CompleteCopySwimDirTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for getting the next job database copy task.
    /// </summary>
    public delegate void GetNextCopyJobDbTaskCompletedEventHandler(object sender, GetNextCopyJobDbTaskCompletedEventArgs e);

    public partial class GetNextCopyJobDbTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNextCopyJobDbTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose Value is a CopyJobDbTask.
        /// </summary>
        public GetNextCopyJobDbTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetNextCopyJobDbTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for completing a job database copy task.
    /// </summary>
    public delegate void CompleteCopyJobDbTaskCompletedEventHandler(object sender, CompleteCopyJobDbTaskCompletedEventArgs e);

    public partial class CompleteCopyJobDbTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CompleteCopyJobDbTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CompleteCopyJobDbTaskResp.
        /// </summary>
        public CompleteCopyJobDbTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CompleteCopyJobDbTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for setting the archiving status of vessels.
    /// </summary>
    public delegate void SetStatusArchivingVesselsCompletedEventHandler(object sender, SetStatusArchivingVesselsCompletedEventArgs e);

    public partial class SetStatusArchivingVesselsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetStatusArchivingVesselsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty SetStatusArchivingVesselsResp.
        /// </summary>
        public SetStatusArchivingVesselsResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (SetStatusArchivingVesselsResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for setting the archiving status of analysis jobs.
    /// </summary>
    public delegate void SetStatusArchivingAnalysisJobsCompletedEventHandler(object sender, SetStatusArchivingAnalysisJobsCompletedEventArgs e);

    public partial class SetStatusArchivingAnalysisJobsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetStatusArchivingAnalysisJobsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty SetStatusArchivingAnalysisJobsResp.
        /// </summary>
        public SetStatusArchivingAnalysisJobsResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (SetStatusArchivingAnalysisJobsResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for finalizing an archive job.
    /// </summary>
    public delegate void FinalizeArchiveJobCompletedEventHandler(object sender, FinalizeArchiveJobCompletedEventArgs e);

    public partial class FinalizeArchiveJobCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal FinalizeArchiveJobCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty FinalizeArchiveJobResp; a failed finalize shows up only as the
        /// exception from the line below.
        /// </summary>
        public FinalizeArchiveJobResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (FinalizeArchiveJobResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the client-side delete for a closed processor.
    /// </summary>
    public delegate void DeleteViaClientArchiveJobForClosedProcessorCompletedEventHandler(object sender, DeleteViaClientArchiveJobForClosedProcessorCompletedEventArgs e);

    public partial class DeleteViaClientArchiveJobForClosedProcessorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DeleteViaClientArchiveJobForClosedProcessorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty DeleteViaClientArchiveJobForClosedProcessorResp.
        /// </summary>
        public DeleteViaClientArchiveJobForClosedProcessorResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (DeleteViaClientArchiveJobForClosedProcessorResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the archive job report.
    /// </summary>
    public delegate void GetArchiveJobReportCompletedEventHandler(object sender, GetArchiveJobReportCompletedEventArgs e);

    public partial class GetArchiveJobReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetArchiveJobReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose Value is an ArchJobReportState.
        /// </summary>
        public GetArchiveJobReportResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetArchiveJobReportResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the target drive candidate list.
    /// </summary>
    public delegate void GetViaDeviceOrAutoArchiveTargetDriveCandidatesCompletedEventHandler(object sender, GetViaDeviceOrAutoArchiveTargetDriveCandidatesCompletedEventArgs e);

    public partial class GetViaDeviceOrAutoArchiveTargetDriveCandidatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetViaDeviceOrAutoArchiveTargetDriveCandidatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose Value is the ArchDriveInfo array; the array may be null or
        /// empty.
        /// </summary>
        public GetViaDeviceOrAutoArchiveTargetDriveCandidatesResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetViaDeviceOrAutoArchiveTargetDriveCandidatesResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the archive job type lookup.
    /// </summary>
    public delegate void GetArchiveJobTypeCompletedEventHandler(object sender, GetArchiveJobTypeCompletedEventArgs e);

    public partial class GetArchiveJobTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetArchiveJobTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose Value is an ArchiveJobTypeCode.
        /// </summary>
        public GetArchiveJobTypeResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetArchiveJobTypeResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the device directory check.
    /// </summary>
    public delegate void DoesDeviceDirExistCompletedEventHandler(object sender, DoesDeviceDirExistCompletedEventArgs e);

    public partial class DoesDeviceDirExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DoesDeviceDirExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// The bool answer is in Result.Value, which is false when unset.
        /// </summary>
        public DoesDeviceDirExistResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (DoesDeviceDirExistResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the creation log copy task.
    /// </summary>
    public delegate void DoCreateCopyCreationLogTaskCompletedEventHandler(object sender, DoCreateCopyCreationLogTaskCompletedEventArgs e);

    public partial class DoCreateCopyCreationLogTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DoCreateCopyCreationLogTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty DoCreateCopyCreationLogTaskResp.
        /// </summary>
        public DoCreateCopyCreationLogTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (DoCreateCopyCreationLogTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for completing the creation log copy task.
    /// </summary>
    public delegate void CompleteCreateCopyCreationLogTaskCompletedEventHandler(object sender, CompleteCreateCopyCreationLogTaskCompletedEventArgs e);

    public partial class CompleteCreateCopyCreationLogTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CompleteCreateCopyCreationLogTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CompleteCreateCopyCreationLogTaskResp.
        /// </summary>
        public CompleteCreateCopyCreationLogTaskResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CompleteCreateCopyCreationLogTaskResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the job status list.
    /// </summary>
    public delegate void GetArchJobStatusesCompletedEventHandler(object sender, GetArchJobStatusesCompletedEventArgs e);

    public partial class GetArchJobStatusesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetArchJobStatusesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose Value is the StatusArchJob array; check it for null before use.
        /// </summary>
        public GetArchJobStatusesResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetArchJobStatusesResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the user-initiated delete.
    /// </summary>
    public delegate void UserInitiatedDeleteArchiveJobCompletedEventHandler(object sender, UserInitiatedDeleteArchiveJobCompletedEventArgs e);

    public partial class UserInitiatedDeleteArchiveJobCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal UserInitiatedDeleteArchiveJobCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns DeleteViaDeviceArchiveJobResp, not a reply named after this call, so a change to
        /// that class reaches this handler.
        /// </summary>
        public DeleteViaDeviceArchiveJobResp Result
        {
            get
            {
                // Throws first if the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                return (DeleteViaDeviceArchiveJobResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the cleanup question.
    /// </summary>
    public delegate void ShouldCleanupAfterArchiveJobCompletedEventHandler(object sender, ShouldCleanupAfterArchiveJobCompletedEventArgs e);

    public partial class ShouldCleanupAfterArchiveJobCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ShouldCleanupAfterArchiveJobCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// The answer is Result.Value, which defaults to false.
        /// </summary>
        public ShouldCleanupAfterArchiveJobResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (ShouldCleanupAfterArchiveJobResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the check on running ViaClient jobs.
    /// </summary>
    public delegate void AreThereCurrentViaClientJobsRunningCompletedEventHandler(object sender, AreThereCurrentViaClientJobsRunningCompletedEventArgs e);

    public partial class AreThereCurrentViaClientJobsRunningCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AreThereCurrentViaClientJobsRunningCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns AreThereCurrentViaClientJobsRunningResp; its Value is false when unset.
        /// </summary>
        public AreThereCurrentViaClientJobsRunningResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (AreThereCurrentViaClientJobsRunningResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the processor started log.
    /// </summary>
    public delegate void CreateProcessorStartedLogCompletedEventHandler(object sender, CreateProcessorStartedLogCompletedEventArgs e);

    public partial class CreateProcessorStartedLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CreateProcessorStartedLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CreateProcessorStartedLogResp.
        /// </summary>
        public CreateProcessorStartedLogResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CreateProcessorStartedLogResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the processor resumed log.
    /// </summary>
    public delegate void CreateProcessorResumedLogCompletedEventHandler(object sender, CreateProcessorResumedLogCompletedEventArgs e);

    public partial class CreateProcessorResumedLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CreateProcessorResumedLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CreateProcessorResumedLogResp.
        /// </summary>
        public CreateProcessorResumedLogResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CreateProcessorResumedLogResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the virtual drive space check.
    /// </summary>
    public delegate void VirtualDriveAvailableBytesGreatEnoughCompletedEventHandler(object sender, VirtualDriveAvailableBytesGreatEnoughCompletedEventArgs e);

    public partial class VirtualDriveAvailableBytesGreatEnoughCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal VirtualDriveAvailableBytesGreatEnoughCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the reply whose bool Value is the space answer.
        /// </summary>
        public VirtualDriveAvailableBytesGreatEnoughResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (VirtualDriveAvailableBytesGreatEnoughResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the staging directory cleanup.
    /// </summary>
    public delegate void CleanUpStagingDirectoryCompletedEventHandler(object sender, CleanUpStagingDirectoryCompletedEventArgs e);

    public partial class CleanUpStagingDirectoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CleanUpStagingDirectoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the empty CleanUpStagingDirectoryResp.
        /// </summary>
        public CleanUpStagingDirectoryResp Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CleanUpStagingDirectoryResp)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completion handler type for the demo archive permission check.
    /// </summary>
    public delegate void AllowsDemoArchiveCreationCompletedEventHandler(object sender, AllowsDemoArchiveCreationCompletedEventArgs e);

    public partial class AllowsDemoArchiveCreationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AllowsDemoArchiveCreationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Returns the shared GenericWebServiceRespOfBoolean, whose Value defaults to false, so an
        /// unset reply reads as not allowed.
        /// </summary>
        public GenericWebServiceRespOfBoolean Result
        {
            get
            {
                // As in every getter here, an error or a cancellation throws before the cast, so
                // Result never returns a stale or partial reply.
                this.RaiseExceptionIfNecessary();
                return (GenericWebServiceRespOfBoolean)this.results[0];
            }
        }
    }
}
