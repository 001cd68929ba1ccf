namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to update the device database. </summary>
    public class UpdateDatabaseReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="vesselWareSql"> The SQL script. </param>
        /// <param name="userID"> ID of the user requesting the operation. </param>
        /// <returns> The response. </returns>
        public UpdateDatabaseResp Do(byte[] vesselWareSql, int userID)
        {
            // The script bytes are not copied, so every run sends the same array instance. The
            // userID is captured by value.
            return this.RetryableDo(() => this.Services.UpdateDatabase(vesselWareSql, userID));
        }
    }
}
