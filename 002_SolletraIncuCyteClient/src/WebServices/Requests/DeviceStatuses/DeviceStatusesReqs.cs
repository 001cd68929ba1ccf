
namespace Solletra.IncuCyte.Client.WebServices.Requests.DeviceStatuses {
	/// <summary>
	/// Base for the device's DeviceStatuses routes.
	/// </summary>
	public abstract class DeviceStatusesReq : WebApiRequest {
		public override string RoutePrefix => "DeviceStatuses";
	}


	public class GetIcModelReq : DeviceStatusesReq {
		public override string RouteSuffix => "GetIcModel";
	}
}
