
/*
 * Names the device's security settings Web API routes; each request class only fixes a route
 * suffix, and WebApiRequest.Do posts it to api/SecuritySettings/{suffix}.
 */
namespace Solletra.IncuCyte.Client.WebServices.Requests.SecuritySettings {
	/// <summary>
	/// Base for the security settings requests; each subclass adds one suffix under the
	/// "SecuritySettings" prefix.
	/// </summary>
	public abstract class SecuritySettingsReq : WebApiRequest {
		/// <summary>
		/// Because this prefix is non-empty, Route joins it to the suffix with a slash, so
		/// GetAutoLogOffTimerReq resolves to api/SecuritySettings/GetAutoLogOffTimer.
		/// </summary>
		public override string RoutePrefix => "SecuritySettings";
	}


	public class GetInactivityTimerReq : SecuritySettingsReq {
		public override string RouteSuffix => "GetInactivityTimer";
	}


	public class GetAutoLogOffTimerReq : SecuritySettingsReq {
		public override string RouteSuffix => "GetAutoLogOffTimer";
	}


	public class GetAllowWinAuthReq : SecuritySettingsReq {
		public override string RouteSuffix => "GetAllowWinAuth";
	}


	public class GetRequireWinAuthReq : SecuritySettingsReq {
		public override string RouteSuffix => "GetRequireWinAuth";
	}


	public class SaveSettingsReq : SecuritySettingsReq {
		public override string RouteSuffix => "SaveSettings";
	}

}
