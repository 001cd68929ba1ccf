/*
 * Provides diagnostic and maintenance calls for the device: binary dumps of the Windows
 * application and system event logs, zipped setup files and device test logs, scan-time lookups
 * used for archiving progress, a date and time summary, and creation and cleanup of a database
 * backup. Unlike the other services, most methods here return plain values, trace any error and
 * rethrow it, so failures reach the client as SOAP faults. GetDeviceTests does not rethrow; it
 * returns a response object that carries the error. The backup calls go in order:
 * PrepareDatabaseBackup first, then CleanupDatabaseBackup once the client has downloaded the file.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Server;
using Solletra.IncuCyte.Server.BLL;
using Solletra.IncuCyte.Server.WebServices.Responses;
using Solletra.IncuCyte.Server.MyIncuCyte;
using Solletra.IncuCyte.Data.SqlServers;

namespace Solletra.IncuCyte.Web
{
    [WebService(Namespace = "http://labdevice.example/IncuCyteWS/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Service : WebService
    {

        [WebMethod(Description = "Returns all the windows application event logs such as My Computer->Manage->Event Viewer->Application")]
        public byte[] GetApplicationEventLogsBin()
        {
            try
            {
                return EventLogEntryCollection.GetApplicationLogsBin();
            }
            catch (Exception x)
            {
                System.Diagnostics.Trace.WriteLine("GetApplicationEventLogs: ERROR: " + x.ToString());
                // A bare throw rethrows the original exception with its stack trace intact, and
                // ASP.NET then returns it to the client as a SOAP fault.
                throw;
            }
        }

        [WebMethod(Description = "Returns all the windows application event logs such as My Computer->Manage->Event Viewer->Application")]
        public byte[] GetSystemEventLogsBin()
        {
            try
            {
                return EventLogEntryCollection.GetSystemLogsBin();
            }
            catch (Exception x)
            {
                System.Diagnostics.Trace.WriteLine("GetApplicationEventLogs: ERROR: " + x.ToString());
                throw;
            }
        }

        [System.Web.Services.WebMethod(Description ="Returns a set of files related to the setup of the device inside of a zip file.")]
        public byte[] GetSetupFiles() 
        {
            try
            {
                // A new SetupFiles is made for each call, and the whole zip comes back as one byte
                // array, so the entire archive is held in memory for the response.
                var s = new SetupFiles();
                return s.GetSetupFilesZip();
            }
            catch(Exception x)
            {
                System.Diagnostics.Trace.WriteLine("GetSetupFiles: ERROR: " + x.ToString());
                throw;
            }
        }

        [WebMethod(Description = "Gets the next scan date time for a given scan time. This is used by the archiving, deleting restoring now that the trees are dynamic.")]
        public DateTime GetNextScanDateTime(DateTime scanDateTime)
        {
            try
            {
                // All of the work is done by Scans; the trace-and-rethrow wrapper adds a log entry
                // without changing what the caller receives.
                return Scans.GetNextScanDateTime(scanDateTime);
            }
            catch (Exception x)
            {
                System.Diagnostics.Trace.WriteLine("GetNextScanDateTime: ERROR: " + x.ToString());
                throw;
            }
        }

        [WebMethod(Description = "Gets the amount of scans between two scan date times. This is used to help with progress bars in archiving, deleting and restoring.")]
        public int GetScansCountBetween(DateTime scanDateTime1, DateTime scanDateTime2)
        {
            try
            {
                // Both times go to Scans as given, so which bound counts and what happens when the
                // first time is later than the second are decided there.
                return Scans.GetScansCountBetween(scanDateTime1, scanDateTime2); 
            }
            catch (Exception x)
            {
                System.Diagnostics.Trace.WriteLine("GetScansCountBetween: ERROR: " + x.ToString());
                throw;
            }
        }

        [WebMethod(Description = "Provides a summary of the servers date and time values (ie, Time Zone Names, Daylight Savings info, current time).")]
        public Solletra.DateTimeManagement.DateTimeSummary GetDateTimeSummary()
        {
                try
                {
                    // The device server is disposed when the using block ends, after the summary
                    // has been produced.
                    using (var f = new IncuCyteDeviceServer())
                    {
                        return f.DeviceStatuses.DateTimeSummary();
                    }
                }
                catch (Exception x)
                {
                    // This method traces through SnTrace, where the earlier methods call
                    // System.Diagnostics.Trace directly.
                    SnTrace.WriteLine("GetDateTimeSummary: ERROR: " + x.ToString());
                    throw;
                }
        }

        /// <summary>
        /// Create backup of IncuCyteDB, add it to a zip file for compression, and answer a URI for downloading
        /// the zipped backup using WebClient.
        /// </summary>
        [WebMethod(Description = "Create backup of IncuCyteDB, add it to a zip file for compression, and answer a URI for downloading the zipped backup using WebClient.")]
        public string PrepareDatabaseBackup(string connectionServerName)
        {
            // There is no try block, so any failure while backing up or zipping reaches the client
            // unchanged as a SOAP fault. The server name goes straight to the backuper.
            var w = new IncuCyteSqlServerDbSetBackuper();
            return w.PrepareBackup(connectionServerName);
        }

        /// <summary>
        /// Delete the database backup at backupUrl which should be the url obtained from the PrepareBackup method.
        /// </summary>
        [WebMethod(Description = "Delete the database backup at backupUrl which should be the url obtained from the PrepareBackup method.")]
        public void CleanupDatabaseBackup(string fileName)
        {
            var w = new IncuCyteSqlServerDbSetBackuper();
            // Nothing is returned, so a call that ends without a SOAP fault is the client's only
            // confirmation that cleanup finished.
            w.CleanupBackup(fileName);
        }



        /// <summary>
        /// Returns a set of device test logs inside of a zip file.
        /// </summary>
        /// <remarks>
        /// DeviceTestsZipBytes will be length zero if no device test logs are available.
        /// </remarks>
        [System.Web.Services.WebMethod(Description = "Returns a set of device test logs inside of a zip file.  DeviceTestsZipBytes will be length zero if no device test logs are available.")]
        public DeviceTestsResponse GetDeviceTests()
        {
            DeviceTestsResponse resp = new DeviceTestsResponse();
            try
            {
                var dt = new DeviceTests();
                // If building the zip throws, the error is both traced and recorded on the
                // response, so this method does not fault on that path and DeviceTestsZipBytes is
                // left as the new response held it.
                resp.DeviceTestsZipBytes = dt.GetDeviceTestsZip();
            }
            catch (Exception x)
            {
                SnTrace.WriteLine(x);
                resp.Exception(x);
            }
            return resp;
        }
    }
}
