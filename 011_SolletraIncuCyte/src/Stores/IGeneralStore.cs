/*
 * Declares the device store contract: logs, setup files, diagnostics, device tests and wizard
 * summaries come back as raw byte arrays, while scan queries take scan times and return a DateTime
 * or a count.
 */
using System;
using Solletra.IncuCyte.DomainModel;
using Solletra.IO;

namespace Solletra.IncuCyte.Stores
{
    /// <summary>
    /// Logs, setup files, diagnostics, scan counts, database backups and time-zone data of a device.
    /// </summary>
    public interface IGeneralStore
    {
        byte[] GetApplicationEventLogsBin();
        byte[] GetSystemEventLogsBin();
        byte[] GetSetupFiles();
        /// <summary>
        /// The caller supplies the retry policy as a RetrySpec, the same type
        /// MarkJobAsCatastrophicFailure hands to its retrying command executor.
        /// </summary>
        byte[] GetDiagnostics(DateTime scanDateTime, RetrySpec retrySpec);
        DateTime GetNextScanDateTime(DateTime scanDateTime);
        int GetScansCountBetween(DateTime scanDateTime1, DateTime scanDateTime2);
        void BackupDatabases(string targetFileName);
        byte[] GetDeviceTests();
        DeviceLocalDateTimeSummaryPair GetDeviceLocalDateTimeSummaryPair();
        byte[] GetJobWizardSummaries(int count);
        byte[] GetScheduleWizardSummaries(int count);
    }
}
