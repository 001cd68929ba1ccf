using System;
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.GetLogEntries
    /// </summary>
    public class GetLogsEntryReq : WebServicesRequest
    {
        /// <summary>
        /// Constructor for GetLogsEntryReq
        /// </summary>
        /// <param name="aDeviceDescriptor">device descriptor</param>
        public GetLogsEntryReq(string aDeviceDescriptor) : base(aDeviceDescriptor)
        {
        }

        /// <summary>
        /// Performs the StandardWebServices.GetLogEntries web service
        /// </summary>
        /// <param name="top">top</param>
        /// <param name="filter">filter</param>
        /// <returns>Returns the GetLogEntriesResp</returns>
        public GetLogEntriesResp Do(int top, Solletra.IncuCyte.Models.Devices.Logs.System.LogEntryFilterTypeCode filter)
        {
            // The enum is cast to short to match the service signature, so its values must fit in
            // the short range and match the codes the service expects.
            return RetryableDo<GetLogEntriesResp>(() => Services.GetLogEntries(top, (short)filter));
        }

        /// <summary>
        /// Performs the StandardWebServices.GetLogEntries web service with source
        /// </summary>
        /// <param name="top">top</param>
        /// <param name="filter">filter</param>
        /// <param name="source">LogEntrySourceTypeCode</param>
        /// <returns>Returns the GetLogEntriesResp</returns>
        public GetLogEntriesResp Do(int top, Solletra.IncuCyte.Models.Devices.Logs.System.LogEntryFilterTypeCode filter, Solletra.IncuCyte.Models.Devices.Logs.System.LogEntrySourceTypeCode source)
        {
            // Both enums are cast to short, so their numeric values must match the codes the
            // service expects; this goes to a separate service method that takes the source.
            return RetryableDo<GetLogEntriesResp>(() => Services.GetLogEntriesWithSourceParam(top, (short)filter, (short)source));
        }

        /// <summary>
        /// Performs the StandardWebServices.GetLogEntries web service
        /// </summary>
        /// <param name="dt">datetime</param>
        /// <returns>Returns the GetLogEntriesResp</returns>
        public GetLogEntriesResp Do(DateTime dt)
        {
            // Calls GetLogEntriesWithDateTime rather than GetLogEntries; dt is sent as given, with
            // no time zone conversion here.
            return RetryableDo<GetLogEntriesResp>(() => Services.GetLogEntriesWithDateTime(dt));
        }
    }
}
