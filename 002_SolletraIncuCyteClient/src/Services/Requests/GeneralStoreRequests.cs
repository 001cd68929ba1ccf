namespace Solletra.IncuCyte.Client.Services.Requests
{
    using System;

    using Newtonsoft.Json;

    using Solletra.IncuCyte.Client.WebServices.Requests;
    using Solletra.IO;

    /// <summary>Base of the general store's requests, each one suffix under "General".</summary>
    public abstract class GeneralReq : WebApiRequest
    {
        public override string RoutePrefix => "General";
    }

    public class GetApplicationEventLogsBinReq : GeneralReq
    {
        public override string RouteSuffix => "GetApplicationEventLogsBin";
    }

    public class GetSystemEventLogsBinReq : GeneralReq
    {
        public override string RouteSuffix => "GetSystemEventLogsBin";
    }

    public class GetSetupFilesReq : GeneralReq
    {
        public override string RouteSuffix => "GetSetupFiles";
    }

    public class GetDiagnosticsReq : GeneralReq
    {
        public override string RouteSuffix => "GetDiagnostics";
    }

    public class GetNextScanDateTimeReq : GeneralReq
    {
        public override string RouteSuffix => "GetNextScanDateTime";
    }

    public class GetScansCountBetweenReq : GeneralReq
    {
        public override string RouteSuffix => "GetScansCountBetween";
    }

    public class GetIncuCyteDbBackupReq : GeneralReq
    {
        public override string RouteSuffix => "GetIncuCyteDbBackup";
    }

    public class GetArchiveJobDbBackupReq : GeneralReq
    {
        public override string RouteSuffix => "GetArchiveJobDbBackup";
    }

    public class GetUtilityDbBackupReq : GeneralReq
    {
        public override string RouteSuffix => "GetUtilityDbBackup";
    }

    public class GetDeviceTestsReq : GeneralReq
    {
        public override string RouteSuffix => "GetDeviceTests";
    }

    /// <summary>The device's time-zone summary over the Web API (the SOAP form is WebServices.Requests.GetDateTimeSummaryReq).</summary>
    public class GetDateTimeSummaryReq : GeneralReq
    {
        public override string RouteSuffix => "GetDateTimeSummary";
    }

    public class GetJobWizardSummariesReq : GeneralReq
    {
        public override string RouteSuffix => "GetJobWizardSummaries";
    }

    public class GetScheduleWizardSummariesReq : GeneralReq
    {
        public override string RouteSuffix => "GetScheduleWizardSummaries";
    }

    /// <summary>The scan pass whose diagnostics are wanted, and how the device retries reading them.</summary>
    [JsonObject]
    public class GetDiagnosticsReqParams
    {
        [JsonConstructor]
        private GetDiagnosticsReqParams()
        {
        }

        public GetDiagnosticsReqParams(DateTime scanDateTime, RetrySpec retrySpec)
        {
            ScanDateTime = scanDateTime;
            RetrySpec = retrySpec;
        }

        [JsonProperty]
        public DateTime ScanDateTime { get; private set; }

        [JsonProperty]
        public RetrySpec RetrySpec { get; private set; }
    }

    /// <summary>The two scan times the scans are counted between.</summary>
    [JsonObject]
    public class GetScansCountBetweenReqParams
    {
        [JsonConstructor]
        private GetScansCountBetweenReqParams()
        {
        }

        public GetScansCountBetweenReqParams(DateTime scanDateTime1, DateTime scanDateTime2)
        {
            ScanDateTime1 = scanDateTime1;
            ScanDateTime2 = scanDateTime2;
        }

        [JsonProperty]
        public DateTime ScanDateTime1 { get; private set; }

        [JsonProperty]
        public DateTime ScanDateTime2 { get; private set; }
    }

    /// <summary>One database backup: the entry name it gets in the archive and its bytes.</summary>
    [JsonObject]
    public class GetDatabaseBackupReqResp
    {
        [JsonConstructor]
        private GetDatabaseBackupReqResp()
        {
        }

        public GetDatabaseBackupReqResp(string name, byte[] bytes)
        {
            Name = name;
            Bytes = bytes;
        }

        [JsonProperty]
        public string Name { get; private set; }

        [JsonProperty]
        public byte[] Bytes { get; private set; }
    }
}
