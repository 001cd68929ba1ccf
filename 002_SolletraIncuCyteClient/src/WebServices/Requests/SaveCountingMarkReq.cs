using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.SaveCountingMark
    /// </summary>
    public class SaveCountingMarkReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.SaveCountingMark web service
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="mark">mark</param>
        /// <returns>Returns the SaveCountingMarkResp</returns>
        public SaveCountingMarkResp Do(ScanVesselImageStackIdentifierState id, VesselImageMarkState mark)
        {
            // Under RetryableDo, a save whose reply was lost can be sent again and may store the
            // same counting mark twice.
            return RetryableDo<SaveCountingMarkResp>(() => this.Services.SaveCountingMark(id, mark));
        }
    }
}
