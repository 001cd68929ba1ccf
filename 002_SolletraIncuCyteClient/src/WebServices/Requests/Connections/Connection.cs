
/*
 * Declares the connection requests. ConnectionReq adds the "Connections" prefix for its two
 * subclasses, while the backwards-compatible login derives straight from WebApiRequest, uses its
 * own lower-case route and passes a fixed local base address to the base constructor.
 */
namespace Solletra.IncuCyte.Client.WebServices.Requests.Connections {
	public class ConnectAndLoginBackwardsCompatibleReq : WebApiRequest {
		public ConnectAndLoginBackwardsCompatibleReq() : base( @"http://localhost/IncuCyteWS/" ) { }

		public override string RoutePrefix => "utils";
		public override string RouteSuffix => "connect";
	}


	public abstract class ConnectionReq : WebApiRequest {
		public override string RoutePrefix => "Connections";
	}


	public class ConnectAndLoginReq : ConnectionReq  {
		public override string RouteSuffix => "ConnectAndLogin";
	}


	public class GetDeviceLoginModesReq : ConnectionReq  {
		public override string RouteSuffix => "GetDeviceLoginModes";
	}

}
