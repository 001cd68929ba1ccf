using System;
using System.Diagnostics;
using System.Reflection;
using System.Web.Services;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Client.WebServices;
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
    /// the instrument: through its Service and Standard services, with a timeout in seconds, mostly
    /// 120; diagnostics and wizard summaries over the Web API as BSON.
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

        /// <summary>
        /// The device's Service service, at its address on this store's device.
        /// </summary>
        private ServiceWebServices.Service Services(int timeoutSeconds = 120)
        {
            var services = new ServiceWebServices.Service { Credentials = System.Net.CredentialCache.DefaultCredentials, Timeout = timeoutSeconds * 1000 };
            services.Url = IncuCyte.Models.Devices.IncuCyteDeviceUri.CorrectServiceUrl(services.Url, StoreSet.DeviceDescriptor);
            return services;
        }

        #region ----- IGeneralStore -----

        /// <summary>
        /// This method returns the application event logs from the device. 
        /// This has a timeout of 120 seconds.
        /// </summary>
        /// <returns></returns>
        public byte[] GetApplicationEventLogsBin()
        {
            using (var services = Services())
                return services.GetApplicationEventLogsBin();
        }

        /// <summary>
        /// This method returns the system event logs from the device. 
        /// This has a timeout of 120 seconds.
        /// </summary>
        /// <returns></returns>
        public byte[] GetSystemEventLogsBin()
        {
            using (var services = Services())
                return services.GetSystemEventLogsBin();
        }
        
        /// <summary>
        /// This method returns the setup files from the device. 
        /// </summary>
        /// <returns></returns>
        public byte[] GetSetupFiles()
        {
            using (var services = Services())
                return services.GetSetupFiles();
        }

        /// <summary>
        /// This loads the diagnostics on scan pass with given datetime
        /// </summary>
        /// <returns></returns>
        public byte[] GetDiagnostics(DateTime scanDateTime, RetrySpec retrySpec)
        {
            var reqParams = new GetDiagnosticsReqParams(scanDateTime, retrySpec);
            return MakeWebApiRequest<GetDiagnosticsReq, byte[]>(reqParams, WebApiRequestHandler.WebApiFormat.Bson, 120);
        }

        /// <summary>
        /// This gets next scan date time
        /// </summary>
        /// <returns></returns>
        public DateTime GetNextScanDateTime(DateTime scanDateTime)
        {
            using (var services = Services())
                return services.GetNextScanDateTime(scanDateTime);
        }

        public int GetScansCountBetween(DateTime scanDateTime1, DateTime scanDateTime2)
        {
            using (var services = Services())
                return services.GetScansCountBetween(scanDateTime1, scanDateTime2);
        }

        public void BackupDatabases(string targetFileName)
        {
            // The device backs up its three databases into one zip and answers where to download
            // it; the zip is removed from the device once it is here. Backups get 420 seconds.
            using (var services = Services(420))
            using (var client = new System.Net.WebClient())
            {
                var backupUrl = services.PrepareDatabaseBackup(StoreSet.DeviceDescriptor);
                client.DownloadFile(backupUrl, targetFileName);
                services.CleanupDatabaseBackup(backupUrl);
            }
        }

        /// <summary>
        /// This method returns the device tests summary from the device. 
        /// This has a timeout of 120 seconds.
        /// </summary>
        /// <returns></returns>
        public byte[] GetDeviceTests()
        {
            using (var services = Services())
            {
                var resp = services.GetDeviceTests();
                new IcWebServicesResponseSuccessAsserter().AssertSuccess(resp);
                return resp.DeviceTestsZipBytes;
            }
        }


        /// <summary>
        /// This method returns the device local datetimesummarypair. 
        /// </summary>
        /// <returns></returns>
        public DeviceLocalDateTimeSummaryPair GetDeviceLocalDateTimeSummaryPair()
        {
            var devDateTimeSumm = new WebServices.Requests.GetDateTimeSummaryReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do().Value;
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
            return MakeWebApiRequest<GetJobWizardSummariesReq, byte[]>(count, WebApiRequestHandler.WebApiFormat.Bson, 120);
        }

        public byte[] GetScheduleWizardSummaries(int count)
        {
            return MakeWebApiRequest<GetScheduleWizardSummariesReq, byte[]>(count, WebApiRequestHandler.WebApiFormat.Bson, 120);
        }
        #endregion ----- IGeneralStore -----
    }
}
