/*
 * Collects details about the client machine, its hardware, its software and its current memory and
 * disk state, plus per-object usage actions, and hands them to an IUsageLoggerApi for storage.
 * Each Log method first asks the api whether its session type offers utilities sets and sends
 * nothing when it does not. Each entry field is filled inside its own try/catch, so a failing
 * probe only leaves that one field unset and is traced. An outer try/catch keeps any other
 * failure, including the final api call, away from the caller. Usage actions are collected one at
 * a time into a UsageEntries batch through AddUsageEntry and sent together by LogUsageEntries, and
 * a lazily created per-process client GUID ties every entry from one run together.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Data.UtilityDbLayer;
using Solletra.OSes;
using Solletra.OSes.IO;
using Solletra.Reflections;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Solletra.IncuCyte.Utils.UsageLogging
{
    public static class UsageLogger
    {
        /// <summary>
        /// Backing field for ClientGuid; null until ClientGuid is first read, then holds that GUID
        /// for the rest of the process, so a restarted process gets a new one.
        /// </summary>
        private static string _clientGuid;

        /// <summary>
        /// Upper-cased so one machine is always recorded the same way, e.g. "lab-pc01" becomes
        /// "LAB-PC01".
        /// </summary>
        private static string ClientMachineName
        {
            get
            {
                return Environment.MachineName.ToUpper();
            }
        }

        public static string ClientGuid
        {
            get
            {
                // Creates and stores the GUID on the first read only; later reads return the same
                // string, so every entry from this process carries the same client GUID.
                return _clientGuid ?? (_clientGuid = CreateNewObjectGuid());
            }
        }

        /// <summary>
        /// Unlike the other client entries, this one needs the current user, whose ID is stored in
        /// the entry. Any exception from the asserts, the api calls or the final send is caught by
        /// the outer handler and traced, and then no entry is sent.
        /// </summary>
        public static void LogClientConnectEntry(IUsageLoggerApi api, bool connectDisconnect)
        {
            try
            {
                SnAssert.NotNull(api);
                var user = api.CurrentUser();
                SnAssert.NotNull(user);

                // CurrentUser has already been fetched and checked at this point, so a user
                // problem is traced even in sessions where nothing would be logged.
                if (!api.SessionType().OffersUtilitiesSets)
                    return;

                // The entry is built field by field below. Each probe has its own catch, so for
                // example a failing version lookup still lets the entry be sent with the other
                // fields filled.
                var entry = new ClientConnectEntry();

                try
                {
                    entry.ClientMachineName = ClientMachineName;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientGuid = ClientGuid;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    // A null executable path is stored as "unknown" rather than left null.
                    entry.ClientPath = SnAssembly.GetCurrentExecutablePath() ?? "unknown";
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    // The product version is read twice, once for the null check and once for the
                    // text; null gives "unknown".
                    entry.ClientVersion = SnAssembly.GetCurrentProductVersion() != null ? SnAssembly.GetCurrentProductVersion().ToString() : "unknown";
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientType = SystemInfo.ProcessType;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientRunAsAdministrator = SystemInfo.ProcessRunAsAdministrator;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    // If the CLR version probe returns null, ToString throws
                    // NullReferenceException, which the catch traces, and ClientNetClrVersions
                    // stays unset.
                    entry.ClientNetClrVersions = SystemInfo.ProcessMicrosoftDotNetClrVersion.ToString();
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.UserID = user.ID;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsUserName = SystemInfo.UserName;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsDomain = SystemInfo.UserDomain;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsUserIsAdministrator = SystemInfo.UserIsMemberOfAdministrators;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    // The caller's flag is copied into the entry unchanged; this method gives it
                    // no meaning of its own.
                    entry.ConnectDisconnect = connectDisconnect;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                // Sent only after every field has been attempted; if this call throws, the outer
                // catch traces it and the entry is lost.
                api.AddClientConnectEntry(entry);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Screen source handed to GetGraphicsMonitorResolutions. Whatever delegate is assigned
        /// when LogClientHardwareEntry runs is the one passed, so it must be set beforehand to take
        /// effect.
        /// </summary>
        public static Func<IEnumerable<IScreen>> GetAllScreens { get; set; }

        /// <summary>
        /// Needs no current user, so this entry has no UserID; the machine name and client GUID
        /// link it to the other entries.
        /// </summary>
        public static void LogClientHardwareEntry(IUsageLoggerApi api)
        {
            try
            {
                SnAssert.NotNull(api);

                if (!api.SessionType().OffersUtilitiesSets)
                    return;

                var entry = new ClientHardwareEntry();

                try
                {
                    entry.ClientMachineName = ClientMachineName;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientGuid = ClientGuid;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.Manufacturer = SystemInfo.HardwareManufacturer;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.Model = SystemInfo.HardwareModel;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.MainboardManufacturer = SystemInfo.HardwareMainboardManufacturer;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.MainboardModel = SystemInfo.HardwareMainboardModel;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    // The processor counts and speed are cast to nullable int to fit the entry
                    // fields.
                    entry.ProcessorNumber = (int?)SystemInfo.HardwareProcessorCount;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ProcessorModel = SystemInfo.HardwareProcessorModel;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ProcessorType = SystemInfo.HardwareProcessorType;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ProcessorSpeed = (int?)SystemInfo.HardwareProcessorClockSpeed;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ProcessorCores = (int?)SystemInfo.HardwareProcessorCoresCount;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ProcessorTotalLogicalCores = (int?)SystemInfo.HardwareProcessorTotalLogicalCoresCount;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ProcessorHyperThreading = SystemInfo.HardwareProcessorHyperThreadingEnabled;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    // Convert.ToInt64 throws for a value it cannot convert, such as one above
                    // long.MaxValue; the catch traces it and Memory stays unset.
                    entry.Memory = Convert.ToInt64(SystemInfo.HardwareInstalledMemory);
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.DisplayAdapterModel = SystemInfo.GraphicsDisplayAdapterModel;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    // The monitor resolutions come from the GetAllScreens delegate, so what is
                    // recorded depends on what the caller assigned to it.
                    entry.MonitorResolutions = SystemInfo.GetGraphicsMonitorResolutions(GetAllScreens);
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                api.AddClientHardwareEntry(entry);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Records the operating system edition, version, platform and installed .NET versions in
        /// the same field-by-field manner as the other client entries.
        /// </summary>
        public static void LogClientSoftwareEntry(IUsageLoggerApi api)
        {
            try
            {
                SnAssert.NotNull(api);

                if (!api.SessionType().OffersUtilitiesSets)
                    return;

                var entry = new ClientSoftwareEntry();

                try
                {
                    entry.ClientMachineName = ClientMachineName;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientGuid = ClientGuid;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsEdition = SystemInfo.WindowsEdition;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsServicePack = SystemInfo.WindowsServicePack;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    // Version and platform are stored as their ToString text; a null value throws
                    // here and leaves the field unset.
                    entry.WindowsVersion = SystemInfo.WindowsVersion.ToString();
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsPlatform = SystemInfo.WindowsPlatformID.ToString();
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsSystemType = SystemInfo.WindowsSystemType;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsNetVersions = SystemInfo.WindowsMicrosoftDotNetVersions;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                api.AddClientSoftwareEntry(entry);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Records a snapshot of system-wide memory, this process's memory and disk partition
        /// sizes.
        /// </summary>
        public static void LogClientStatusEntry(IUsageLoggerApi api)
        {
            try
            {
                SnAssert.NotNull(api);

                if (!api.SessionType().OffersUtilitiesSets)
                    return;

                var entry = new ClientStatusEntry();

                // Fetched outside the per-field try blocks, so if it throws, the outer catch drops
                // the whole status entry. Process caches its memory counters from the first read
                // until Refresh is called, so the process values below come from one snapshot.
                var currentProcess = Process.GetCurrentProcess();

                try
                {
                    entry.ClientMachineName = ClientMachineName;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientGuid = ClientGuid;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsMemoryPhysicalTotal = SystemInfo.WindowsTotalPhysicalMemory;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsMemoryPhysicalFree = SystemInfo.WindowsFreePhysicalMemory;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsMemoryPagedTotal = SystemInfo.WindowsTotalPagedMemory;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsMemoryPagedFree = SystemInfo.WindowsFreePagedMemory;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsMemoryVirtualTotal = SystemInfo.WindowsTotalVirtualMemory;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.WindowsMemoryVirtualFree = SystemInfo.WindowsFreeVirtualMemory;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    // The process's nonpaged system memory is stored in the field named
                    // ClientMemoryPhysicalSystem.
                    entry.ClientMemoryPhysicalSystem = currentProcess.NonpagedSystemMemorySize64;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientMemoryPhysicalWorkingSet = currentProcess.WorkingSet64;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientMemoryPhysicalWorkingSetPeak = currentProcess.PeakWorkingSet64;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientMemoryPagedSystem = currentProcess.PagedSystemMemorySize64;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientMemoryPaged = currentProcess.PagedMemorySize64;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientMemoryPagedPeak = currentProcess.PeakPagedMemorySize64;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientMemoryVirtual = currentProcess.VirtualMemorySize64;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                try
                {
                    entry.ClientMemoryVirtualPeak = currentProcess.PeakVirtualMemorySize64;
                }
                catch (Exception ex1)
                {
                    SnTrace.WriteLine(ex1);
                }

                // Handles its own errors, so a disk probe failure never stops the entry from being
                // sent.
                LoadDiskPartitionsSize(entry);

                api.AddClientStatusEntry(entry);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Builds two parallel texts, one of total and one of free space per partition, each in the
        /// form "{drive} {size}; {drive} {size}", with sizes formatted by
        /// SnConvert.ToFileSizeString.
        /// </summary>
        private static void LoadDiskPartitionsSize(ClientStatusEntry entry)
        {
            try
            {
                // Starting from empty strings means the first partition gets no leading separator,
                // and a machine with no partitions ends with two empty strings.
                entry.WindowsDiskPartitionsTotal = string.Empty;
                entry.WindowsDiskPartitionsFree = string.Empty;
                foreach (DiskUsage diskUsage in SystemInfo.StorageDiskPartitions)
                {
                    // A separator is added only once the text already holds a partition, so two
                    // drives give exactly one "; " between them.
                    if (!string.IsNullOrEmpty(entry.WindowsDiskPartitionsTotal))
                        entry.WindowsDiskPartitionsTotal += "; ";
                    entry.WindowsDiskPartitionsTotal += StringExtensions.FormatSafe("{0} {1}", diskUsage.Drive, SnConvert.ToFileSizeString(diskUsage.TotalBytes));

                    if (!string.IsNullOrEmpty(entry.WindowsDiskPartitionsFree))
                        entry.WindowsDiskPartitionsFree += "; ";
                    entry.WindowsDiskPartitionsFree += StringExtensions.FormatSafe("{0} {1}", diskUsage.Drive, SnConvert.ToFileSizeString(diskUsage.FreeBytes));
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                // On any failure both texts become null and any partial list is discarded, so null
                // marks a failed probe while an empty string marks no partitions.
                entry.WindowsDiskPartitionsTotal = null;
                entry.WindowsDiskPartitionsFree = null;
            }
        }

        /// <summary>
        /// Has no try/catch and no session check; assertion or api exceptions reach AddUsageEntry,
        /// which traces them. The optional duration, vessel and job values are stored as given,
        /// null when omitted.
        /// </summary>
        private static UsageEntry CreateUsageEntry(IUsageLoggerApi api, string objectType, string objectGuid, DateTime? objectCreatedAt, string action, double? actionDuration = null, int? vesselId = null, int? jobId = null)
        {
            SnAssert.NotNull(api);

            var user = api.CurrentUser();
            SnAssert.NotNull(user);

            var entry = new UsageEntry()
            {
                ClientMachineName = UsageLogger.ClientMachineName,
                ClientGuid = UsageLogger.ClientGuid,
                UserID = user.ID,
                ObjectType = objectType,
                ObjectGuid = objectGuid,
                ObjectCreatedAt = objectCreatedAt,
                Action = action,
                ActionDuration = actionDuration,
                VesselID = vesselId,
                JobID = jobId
            };

            return entry;
        }

        /// <summary>
        /// Only appends to the in-memory batch; nothing reaches the api until LogUsageEntries is
        /// called with the same batch. On any failure the entry is traced and dropped, and the
        /// batch is left as it was.
        /// </summary>
        public static void AddUsageEntry(IUsageLoggerApi api, UsageEntries entries, string objectType, string objectGuid, DateTime? objectCreatedAt, string action, double? actionDuration = null, int? vesselId = null, int? jobId = null)
        {
            try
            {
                SnAssert.NotNull(entries);

                var entry = CreateUsageEntry(api, objectType, objectGuid, objectCreatedAt, action, actionDuration, vesselId, jobId);

                entries.AddEntry(entry);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        public static string CreateNewObjectGuid()
        {
            var guid = Guid.NewGuid().ToString();
            // Retries in the case that Guid.NewGuid returns Guid.Empty, so the result never equals
            // the empty GUID's text.
            while (guid == Guid.Empty.ToString())
                guid = Guid.NewGuid().ToString();

            return guid;
        }

        /// <summary>
        /// Sends the whole batch in one call, and only when the session offers utilities sets;
        /// otherwise the batch is not sent. A failure in the send is traced and not passed on.
        /// </summary>
        public static void LogUsageEntries(IUsageLoggerApi api, UsageEntries entries)
        {
            try
            {
                SnAssert.NotNull(api, entries);

                if (api.SessionType().OffersUtilitiesSets)
                {
                    api.AddUsageEntries(entries);
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The assertion and the session check sit outside the try, so their exceptions reach the
        /// caller. The method returns null when the session offers no utilities sets. If the api
        /// call fails, it returns an error message instead of throwing, so callers get a string
        /// either way. numberOfRows and xmlIndent are passed to the api unchanged.
        /// </summary>
        public static string GetUsageReport(IUsageLoggerApi api, string clientGuid, int numberOfRows = 0, int xmlIndent = 0)
        {
            SnAssert.NotNull(api, clientGuid);

            if (!api.SessionType().OffersUtilitiesSets)
                return null;

            try
            {
                return api.GetUsageReport(clientGuid, numberOfRows, xmlIndent);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                return StringExtensions.FormatSafe("Error getting usage report: {0}", ex.Message);
            }
        }

        public static string GetUsageReport(IUsageLoggerApi api, int numberOfRows = 0, int xmlIndent = 0)
        {
            // Uses this process's client GUID, creating it here if no entry has been logged yet,
            // so the report covers only entries from this run.
            return GetUsageReport(api, UsageLogger.ClientGuid, numberOfRows, xmlIndent);
        }
    }
}
