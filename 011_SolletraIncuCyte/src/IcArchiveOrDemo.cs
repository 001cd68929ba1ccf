/*
 * Defines the archive and demo session: a session backed by an ArchiveStoreSet instead of a live
 * device, plus the session types that describe what these two modes allow. The constructor first
 * checks that the store can be read, then takes a use guard keyed by the archive Uri, and turns
 * sharing failures into IcArchiveAlreadyInUseException. Device-only operations such as shutdown,
 * time setting and software update throw the session type's not-expected exception.
 * EnsureAnalysisTemplateDBs copies the caller's analysis template databases into the archive's own
 * template paths and updates two of them. ReleaseSingletonUseGuard is the matching end-of-life
 * call: it stops the job processor and disposes the guard.
 */
using System;
using System.IO;
using Solletra.IO;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Currentifiables;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.Stores.Archives;

namespace Solletra.IncuCyte
{
    public abstract class IncuCyteArchiveDemo : IncuCyteSession
    {
        /// <summary>
        /// Stays null until the constructor acquires it, is held for the whole session, and is set
        /// back to null by ReleaseSingletonUseGuard.
        /// </summary>
        protected ArchiveDemoActivitySingletonGuard SingletonUseGuard = null;

        protected IncuCyteArchiveDemo(ArchiveStoreSet aStoreSet, IncuCyteUserPreferences aUserPrefs)
            : base(aUserPrefs)
        {
            SnAssert.NotNull(aStoreSet);
            // MyStores must be assigned before the try block, because EnsureSessionAccessibility
            // reaches the store through Stores().
            MyStores = aStoreSet;
            try //Accessing the database could throw, ex: if a sole reader with NTFS permissions is used.
            {
                //For this type of session, the SingletonUseGuard must remain open throughout its existence.
                EnsureSessionAccessibility();
                // The guard is requested only after the store probe succeeds. If either step
                // throws, the field stays null and the session is never constructed.
                SingletonUseGuard = ArchiveDemoActivitySingletonGuard.AcquireUseRights(aStoreSet.Uri);
            }
            catch (Solletra.Threading.SingletonProcesses.SingletonProcessException xSPE)
            {
                // A SingletonProcessException from the guard means another user holds the archive,
                // so it is reported as "already in use" with the original as the inner exception.
                throw new IcArchiveAlreadyInUseException(xSPE);
            }
            catch (Exception ex) when (ex.IsSqlCeSharingViolation())
            {
                // The filter sends only exceptions that IsSqlCeSharingViolation matches to this
                // branch. Any other exception propagates unchanged.
                throw new IcArchiveAlreadyInUseException(ex);
            }
        }
        protected ArchiveStoreSet MyStores { get; private set; }
        /// <summary>
        /// Exposes the archive store set through the base session's IStoreSet contract.
        /// </summary>
        public override IStoreSet Stores()
        {
            return MyStores;
        }
        public IncuCyteArchiveUri Uri { get { return MyStores.Uri; } }
        public string Name { get { return Uri.Name; } }
        public override string Description { get { return Name; } }
        /// <summary>
        /// All three identifiers come from the archive header names on the Uri, so two sessions
        /// over the same archive report the same identifier.
        /// </summary>
        public override string SessionIdentifier { get { return Uri.ArchiveHeaderFullName; } }
        public override string SessionIdentifierShort { get { return Uri.ArchiveHeaderShortName; } }
        public override string SessionDescriptor { get { return Uri.ArchiveHeaderFullName; } }

        /// <summary>
        /// Read from the archive's app settings on every access, not cached.
        /// </summary>
        public WebServiceVersion ArchiveWebServiceVersion
        {
            get
            {
                string fullWebServiceVersion = MyStores.ArchiveAppSettings().ArchiveLatestDbUpdateOrWebServiceVersion;
                // A null or empty value is treated as an impossible state and throws, instead of
                // being passed to the WebServiceVersion constructor.
                if (String.IsNullOrEmpty(fullWebServiceVersion))
                {
                    throw new UnexpectedCaseException(
                      "IncuCyte should always find ArchiveAppSettings().ArchiveLatestDbUpdateOrWebServiceVersion in archive|demos.");
                }
                return new WebServiceVersion(fullWebServiceVersion);
            }
        }

        public override string HostMachineName
        {
            // Reports the machine running this process, because no separate controller is
            // involved.
            get { return Environment.MachineName; }
        }

        /// <summary>
        /// The result of ScansExist is discarded. The call only has to touch the scan store so that
        /// access errors surface, as the constructor relies on.
        /// </summary>
        public void EnsureSessionAccessibility()
        {
            Stores().Scans().ScansExist();
        }

        public override void Shutdown(string userName, int delay_ms)
        {
            // Every device-only override below throws the exception built by
            // GetNotExpectedFunctionalityException; that method only creates it.
            throw this.GetNotExpectedFunctionalityException();
        }
        public override void Restart(string userName, int delay_ms)
        {
            throw this.GetNotExpectedFunctionalityException();
        }
        public override void SetDynamicTimeZone(string userName, Win32.DateTimeManagement.DynamicTimeZoneInformation tzi)
        {
            throw this.GetNotExpectedFunctionalityException();
        }

        public override void SetTime(string userName, DateTime dt)
        {
            throw this.GetNotExpectedFunctionalityException();
        }

        public override bool IsClientRunningOnController()
        {
            throw this.GetNotExpectedFunctionalityException();
        }

        public override bool IsValidControllerUpdateVersion(Version updaterVersion, string updaterProductVersion)
        {
            throw this.GetNotExpectedFunctionalityException();
        }

        public override void UpdateSoftware(User user, byte[] updater, byte[] signature, byte[] configuration)
        {
            throw this.GetNotExpectedFunctionalityException();
        }
        public override bool ConsoleGuiUserPresent()
        {
            throw this.GetNotExpectedFunctionalityException();
        }

        protected Exception GetNotExpectedFunctionalityException()
        {
            // The exception type is chosen by this session's SessionType. For the archive and demo
            // types in this file it is IcNotExpectedFunctionalityException.
            return this.SessionType.GetFunctionalityNotExpectedException();
        }

        public override void EnsureAnalysisTemplateDBs(FileInfo jobDB, FileInfo jobScanDB, FileInfo jobjectDB)
        {
            //Two ways to access debugtemplate.alysjobdb (here using 'archive'),
            //(Although 'other session subtype' code in the call chain may consider the
            //two IO options above to be synonyms, they're not).
            //(a) Session.SpecialIO.Files.AlysJobDbTemplate (we want this path in order to access the file).
            //(b) acquired via TemplateDBs.AlysJobDB (we don't want this path in order to access the file).

            SpecialIO specialIO = SpecialIO.CreateForArchive(Uri.ArchiveDir);
            // One retry spec is shared by all three copies below.
            var retrySpec = IncuCyteConstants.PatientIORetrySpec;

            FileInfo alysJobDbTemplate = new FileInfo(specialIO.Files.AlysJobDbTemplate);
            // Overwrites any existing template. The copy must come before BeCurrent, because the
            // currentifier works on the destination file, so the caller's source file is never
            // changed.
            SnIO.CopyFile(jobDB, alysJobDbTemplate, true, retrySpec);
            UpdatableCurrentifier.CreateAlysJobDB(alysJobDbTemplate).BeCurrent();

            FileInfo alysJobScanDbTemplate = new FileInfo(specialIO.Files.AlysJobScanDbTemplate);
            // The job-scan template is copied in the same way, but no currentifier is run on it
            // here.
            SnIO.CopyFile(jobScanDB, alysJobScanDbTemplate, true, retrySpec);
            FileInfo alysJobjectDbTemplate = new FileInfo(specialIO.Files.AlysJobjectDbTemplate);
            SnIO.CopyFile(jobjectDB, alysJobjectDbTemplate, true, retrySpec);
            // As with the job DB above, the object template is updated in place after its copy.
            UpdatableCurrentifier.CreateAlysJobjectDB(alysJobjectDbTemplate).BeCurrent();
        }

        public IArchiveDemoAlysJobProcessor AlysJobProcessor
        {
            get
            {
                // Supplied by the store set, so its lifetime follows MyStores and not this
                // property.
                return this.MyStores.AlysJobProcessor;
            }
        }

        public void ReleaseSingletonUseGuard()
        {
            // The processor is stopped before the guard is released.
            AlysJobProcessor.Stop();
             var singletonX = SingletonUseGuard;
            // The field is cleared before Dispose, so a repeated call finds null, and the
            // null-conditional call skips the second dispose. Stop is still called again.
            SingletonUseGuard = null;
            singletonX?.Dispose();
        }
    }

    /// <summary>
    /// Settings shared by archive and demo: the compact-database size limit, no scanning, and no
    /// check of device status before processing.
    /// </summary>
    public abstract class ArchiveDemoSessionType : SessionType
    {
        public override Exception GetFunctionalityNotExpectedException()
        {
            return new IcNotExpectedFunctionalityException();
        }

        public override long IncuCyteDbMaxSize_bytes
        {
            get { return IncuCyteConstants.SqlCeDbMaxSize_bytes; }
        }

        public override bool ConsidersDeviceStatusBeforeProcessing { get { return false; } }

        public override bool CanScan { get { return false; } }
    }

    /// <summary>
    /// Archive mode rejects injected images, enforces licensing and uses the analysis job ID when
    /// deleting analyses.
    /// </summary>
    public class ArchiveSessionType : ArchiveDemoSessionType
    {
        public override SessionTypeCode TypeCode
        {
            get { return SessionTypeCode.Archive; }
        }

        public override bool IsArchive { get { return true; } }

        public override String Description
        {
            get { return "Archive"; }
        }

        public override bool AnalysisRejectsInjectedImages
        {
            get { return true; }
        }

        public override bool EnforcesIsLicensingValid
        {
            get { return true; }
        }

        public override string ConnectDescription
        {
            get { return "Open Archive"; }
        }

        public override bool DeleteAlysConsidersAlysJobID { get { return true; } }
    }

    /// <summary>
    /// Demo mode accepts injected images and does not enforce licensing, but, like archive, uses
    /// the analysis job ID when deleting.
    /// </summary>
    public class DemoSessionType : ArchiveDemoSessionType
    {
        public override SessionTypeCode TypeCode
        {
            get { return SessionTypeCode.Demo; }
        }
        public override bool IsDemo { get { return true; } }
        public override string Description
        {
            get { return "Demo"; }
        }

        public override bool AnalysisRejectsInjectedImages
        {
            get { return false; }
        }

        public override bool EnforcesIsLicensingValid
        {
            get { return false; }
        }

        public override string ConnectDescription
        {
            get { return "Connect to Demo"; }
        }

        public override bool DeleteAlysConsidersAlysJobID { get { return true; } }
    }
}
