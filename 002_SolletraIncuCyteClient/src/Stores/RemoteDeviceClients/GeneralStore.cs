using System;
using System.Diagnostics;
using System.Reflection;
using System.Web.Services;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.DomainModel;
using Solletra.IncuCyte.Stores;
using Solletra.IO;
using Solletra.SystemNamespaceExtensions;
using Ionic.Utils.Zip;
using DateTm = Solletra.DateTimeManagement;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// Requests logs, setup files, diagnostics, scan data, database backups and time-zone data from
    /// the instrument. Every call goes over the Web API as BSON with a timeout in seconds, mostly
    /// 120.
    /// </summary>
    public class GeneralStore
        : RemoteDeviceClientStore
        , IGeneralStore
    {
        #region ----- CONSTRUCTORS -----

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralStore" /> class.
        /// </summary>
        /// <param name="aStoreSet">The store set.</param>
        public GeneralStore(RemoteDeviceClientStoreSet aStoreSet)
            : base(aStoreSet)
        {
        }

        #endregion ----- CONSTRUCTORS -----

        #region ----- PRIVATE STATIC METHODS -----

        /// <summary>
        /// Puts the server name before the formatted message, traces the message and then the
        /// original exception, and wraps both. For example, server "Dev1" and message "timeout"
        /// give "Dev1: timeout".
        /// </summary>
        private static Exception GetException(string serverName, Exception ex,
            string format, params object[] args)
        {
            var text = StringHelper.One.FormatSafely(format, args);
            text = serverName + ": " + text;
            SnTrace.WriteLine(text);
            SnTrace.WriteLine(ex);
            return new SolletraApplicationException(ex, text);
        }

        private static Exception GetException(string serverName, Exception ex)
        {
            // Frame 1 is the method that called this overload, and its name goes into the message.
            // Calling this through another helper would report that helper's name instead.
            StackTrace st = new StackTrace();
            StackFrame sf = st.GetFrame(1);
            MethodBase mb = sf.GetMethod();
            var methodName = mb.Name;
            string text = StringHelper.One.FormatSafely("Server communication to {0} failed for {1}", serverName, methodName);
            SnTrace.WriteLine(text);
            SnTrace.WriteLine(ex);
            return new SolletraApplicationException(ex, text);
        }
        #endregion ----- PRIVATE STATIC METHODS -----

        #region ----- IGeneralStore -----

        /// <summary>
        /// This method returns the application event logs from the device. 
        /// This has a timeout of 120 seconds.
        /// </summary>
        /// <returns></returns>
        public byte[] GetApplicationEventLogsBin()
        {
            var ret = MakeWebApiRequest<GetApplicationEventLogsBinReq, byte[]>(null, WebApiRequestHandler.WebApiFormat.Bson, 120);
            return ret;
        }

        /// <summary>
        /// This method returns the system event logs from the device. 
        /// This has a timeout of 120 seconds.
        /// </summary>
        /// <returns></returns>
        public byte[] GetSystemEventLogsBin()
        {
            var ret = MakeWebApiRequest<GetSystemEventLogsBinReq, byte[]>(null, WebApiRequestHandler.WebApiFormat.Bson, 120);
            return ret;
        }
        
        /// <summary>
        /// This method returns the setup files from the device. 
        /// </summary>
        /// <returns></returns>
        public byte[] GetSetupFiles()
        {
            var ret = MakeWebApiRequest<GetSetupFilesReq, byte[]>(null, WebApiRequestHandler.WebApiFormat.Bson, 120);
            return ret;
        }

        /// <summary>
        /// This loads the diagnostics on scan pass with given datetime
        /// </summary>
        /// <returns></returns>
        public byte[] GetDiagnostics(DateTime scanDateTime, RetrySpec retrySpec)
        {
            var reqParams = new GetDiagnosticsReqParams(scanDateTime, retrySpec);
            var ret = MakeWebApiRequest<GetDiagnosticsReq, byte[]>(reqParams, WebApiRequestHandler.WebApiFormat.Bson, 120);
            return ret;
        }

        /// <summary>
        /// This gets next scan date time
        /// </summary>
        /// <returns></returns>
        public DateTime GetNextScanDateTime(DateTime scanDateTime)
        {
            // The scan time itself is the request parameter, with no wrapper object.
            var ret = MakeWebApiRequest<GetNextScanDateTimeReq, DateTime>(scanDateTime, WebApiRequestHandler.WebApiFormat.Bson, 120);
            return ret;
        }

        public int GetScansCountBetween(DateTime scanDateTime1, DateTime scanDateTime2)
        {
            var reqParams = new GetScansCountBetweenReqParams(scanDateTime1, scanDateTime2);
            var ret = MakeWebApiRequest<GetScansCountBetweenReq, int>(reqParams, WebApiRequestHandler.WebApiFormat.Bson, 120);
            return ret;
        }

        public void BackupDatabases(string targetFileName)
        {
            // Database backups get 420 seconds instead of 120. Each backup is fetched and written
            // before the next request starts, so if a later step fails, the earlier entries are
            // already in the archive.
            var incuCyteDbBackup = MakeWebApiRequest<GetIncuCyteDbBackupReq, GetDatabaseBackupReqResp>(null, WebApiRequestHandler.WebApiFormat.Bson, 420);
            SaveBytesToZip(targetFileName, incuCyteDbBackup);

            var archiveJobDbBackup = MakeWebApiRequest<GetArchiveJobDbBackupReq, GetDatabaseBackupReqResp>(null, WebApiRequestHandler.WebApiFormat.Bson, 420);
            SaveBytesToZip(targetFileName, archiveJobDbBackup);

            var utilityDbBackup = MakeWebApiRequest<GetUtilityDbBackupReq, GetDatabaseBackupReqResp>(null, WebApiRequestHandler.WebApiFormat.Bson, 420);
            SaveBytesToZip(targetFileName, utilityDbBackup);
        }

        private void SaveBytesToZip(string zipPath, GetDatabaseBackupReqResp resp)
        {
            // Each call opens the archive at the same path and adds one entry named after the
            // response. The three backups therefore end up together in one file.
            using (var memoryStream = new System.IO.MemoryStream(resp.Bytes))
            {
                using (var zip = new ZipFile(zipPath))
                {
                    zip.AddFileStream(resp.Name, String.Empty, memoryStream);
                    zip.Save();
                }
            }
        }

        /// <summary>
        /// This method returns the device tests summary from the device. 
        /// This has a timeout of 120 seconds.
        /// </summary>
        /// <returns></returns>
        public byte[] GetDeviceTests()
        {
            var ret = MakeWebApiRequest<GetDeviceTestsReq, byte[]>(null, WebApiRequestHandler.WebApiFormat.Bson, 120);
            return ret;
        }


        /// <summary>
        /// This method returns the device local datetimesummarypair. 
        /// </summary>
        /// <returns></returns>
        public DeviceLocalDateTimeSummaryPair GetDeviceLocalDateTimeSummaryPair()
        {
            var devDateTimeSumm = MakeWebApiRequest<GetDateTimeSummaryReq, DateTm.DateTimeSummary>(null, WebApiRequestHandler.WebApiFormat.Bson, 120);
            // The device sends its UTC offset as raw ticks, and it is rebuilt here as a TimeSpan.
            // For example, 36,000,000,000 ticks is 10,000,000 ticks per second times 3,600
            // seconds, which is one hour.
            var devDts = new DateTm.DateTimeSummary(devDateTimeSumm.StandardTimeZoneName, devDateTimeSumm.DaylightSavingsTimeZoneName, devDateTimeSumm.UsesDaylightSavings, devDateTimeSumm.DaylightSavingsStart, devDateTimeSumm.DaylightSavingsStop, new TimeSpan(devDateTimeSumm.UtcOffset_TimeSpanTicks), devDateTimeSumm.CreationDateTime);
            // The local summary is taken after the device call returns, and it is paired with the
            // device summary.
            var localDateTimeSummary = DateTm.DateTimeManager.One.GetSummary();
            return new DeviceLocalDateTimeSummaryPair(devDts, localDateTimeSummary);
        }

        public byte[] GetJobWizardSummaries(int count)
        {
            // The count is sent directly as the request parameter.
            var ret = MakeWebApiRequest<GetJobWizardSummariesReq, byte[]>(count, WebApiRequestHandler.WebApiFormat.Bson, 120);
            return ret;
        }

        public byte[] GetScheduleWizardSummaries(int count)
        {
            var ret = MakeWebApiRequest<GetScheduleWizardSummariesReq, byte[]>(count, WebApiRequestHandler.WebApiFormat.Bson, 120);
            return ret;
        }
        #endregion ----- IGeneralStore -----
    }
}
