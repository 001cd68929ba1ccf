/*
 * Every call finds the device client of the session that the main form holds, checks that it is
 * the device named by the descriptor, wraps it in a new store and forwards the request to that
 * store, so nothing is cached between calls. The database backup takes two steps:
 * PrepareDatabaseBackup writes a zip to the temporary folder and returns its path, and
 * CleanupDatabaseBackup later deletes that file.
 */
using System;
using System.IO;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Stores.RemoteDeviceClients;
using Solletra.IncuCyte.DomainModel;
using Solletra.IO;

namespace Solletra.IncuCyte.Client.DeviceServices
{
    /// <summary>
    /// The device's support services (event logs, setup files, tests, diagnostics, scan counts,
    /// database backup) by device descriptor, through the open session's token.
    /// </summary>
    public static class DeviceService
    {
        /// <summary>
        /// Throws InvalidOperationException in three cases: no main form service is registered, the
        /// session is not a device client, or the session's descriptor differs from the one asked
        /// for. The descriptors are compared ignoring case, and every public method here works only
        /// against the currently open device.
        /// </summary>
        private static GeneralStore Store(string deviceDescriptor)
        {
            var device = ServiceContainer.Default.GetService<IMainFormService>()?.GetSession() as IncuCyteDeviceClient;
            if (device == null || !string.Equals(device.DeviceDescriptor, deviceDescriptor, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("No open session to the device '" + deviceDescriptor + "'.");
            // The lambda reads device.AuthInfo each time it runs, so the store can pick up a token
            // that changes after this point.
            return new GeneralStore(new RemoteDeviceClientStoreSet(device.DeviceDescriptor, device.AuthInfo, () => device.AuthInfo));
        }

        public static DeviceLocalDateTimeSummaryPair GetDeviceLocalDateTimeSummaryPair(string deviceDescriptor) => Store(deviceDescriptor).GetDeviceLocalDateTimeSummaryPair();

        public static byte[] GetSystemEventLogsBin(string deviceDescriptor) => Store(deviceDescriptor).GetSystemEventLogsBin();

        public static byte[] GetApplicationEventLogsBin(string deviceDescriptor) => Store(deviceDescriptor).GetApplicationEventLogsBin();

        public static byte[] GetSetupFiles(string deviceDescriptor) => Store(deviceDescriptor).GetSetupFiles();

        public static byte[] GetDeviceTests(string deviceDescriptor) => Store(deviceDescriptor).GetDeviceTests();

        public static DateTime GetNextScanDateTime(string deviceDescriptor, DateTime scanDateTime) => Store(deviceDescriptor).GetNextScanDateTime(scanDateTime);

        public static byte[] GetDiagnostics(string deviceDescriptor, DateTime scanDateTime, IReadOnlyRetrySpec retrySpec) => Store(deviceDescriptor).GetDiagnostics(scanDateTime, RetrySpec.From(retrySpec));

        public static int GetScansCountBetween(string deviceDescriptor, DateTime scanDateTime1, DateTime scanDateTime2) => Store(deviceDescriptor).GetScansCountBetween(scanDateTime1, scanDateTime2);

        /// <summary>
        /// Fetches the device's database backups into a zip file on this computer and returns its
        /// path; CleanupDatabaseBackup removes it once it has been copied.
        /// </summary>
        public static string PrepareDatabaseBackup(string deviceDescriptor)
        {
            // A fresh GUID in the N format gives 32 hex digits without hyphens, so two backups
            // prepared at the same time do not share a file name.
            var path = Path.Combine(Path.GetTempPath(), "DatabaseBackup_" + Guid.NewGuid().ToString("N") + ".zip");
            Store(deviceDescriptor).BackupDatabases(path);
            return path;
        }

        public static void CleanupDatabaseBackup(string deviceDescriptor, string backupPath)
        {
            if (File.Exists(backupPath))
                File.Delete(backupPath);
        }
    }
}
