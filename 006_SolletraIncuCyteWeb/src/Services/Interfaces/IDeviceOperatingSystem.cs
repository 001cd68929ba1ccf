using System.ServiceModel;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Models.Services.Responses;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Devices.DateTimeManagement;

namespace Solletra.IncuCyte.Web.Services.Interfaces
{
    /// <summary>
    /// This services provides GUI-To-Device WCF services to the Silverlight GUI when running remotely.
    /// </summary>
    [ServiceContract(Namespace = IncuCyteServiceConstants.IncuCyteWebServicesNamespace, SessionMode = SessionMode.Required, CallbackContract = typeof(IDeviceOperatingSystemCallback))]
    public interface IDeviceOperatingSystem
    {
        /// <summary>
        /// Two-way operations; the session is required by the contract, and the callback lets the
        /// device call the GUI back.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        WebResponse KeepAlive();


        /// <summary>
        /// The GUID identifies the client that will receive callbacks over this session.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        WebResponse RegisterCallbackClient(System.Guid clientGuid);


        /// <summary>
        /// Asks the service implementing this interface to check if an Application GUI currently exists
        /// </summary>
        /// <returns></returns>
        [OperationContract(IsOneWay = false)]
        ConsoleGuiUserPresentResp ConsoleGuiUserPresent();


        /// <summary>
        /// Shutdown and Restart each return their own response type instead of a plain WebResponse.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ShutdownResp Shutdown(PowerDownRequest powerDownRequest);


        [OperationContract(IsOneWay = false)]
        RestartResp Restart(PowerDownRequest powerDownRequest);


        [OperationContract(IsOneWay = false)]
        SetDynamicTimeZoneResp SetDynamicTimeZone(TimeZoneChangeRequest request);


        [OperationContract(IsOneWay = false)]
        SetTimeResp SetTime(DateTimeChangeRequest request);

    }
}
