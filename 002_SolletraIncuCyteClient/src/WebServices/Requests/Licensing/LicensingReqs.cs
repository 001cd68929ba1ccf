
namespace Solletra.IncuCyte.Client.WebServices.Requests.Licensing {
	/// <summary>
	/// Base for the device's licensing routes under the "Licensing" prefix.
	/// </summary>
	public abstract class LicensingReq : WebApiRequest {
		public override string RoutePrefix => "Licensing";
	}


	public class GetIsLicensingValidReq : LicensingReq {
		public override string RouteSuffix => "GetIsLicensingValid";
	}

	public class GetIcEditionReq : LicensingReq {
		public override string RouteSuffix => "GetIcEdition";
	}


	public class IsSnaAnyColorCapableReq : LicensingReq {
		public override string RouteSuffix => "IsSnaAnyColorCapable";
	}
}
