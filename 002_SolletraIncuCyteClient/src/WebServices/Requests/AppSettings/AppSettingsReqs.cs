
/*
 * Declares the application-settings endpoints as request types. AppSettingsReq fixes the
 * "AppSettings" route prefix, and each subclass supplies only a suffix that equals its class name
 * without the trailing "Req".
 */
namespace Solletra.IncuCyte.Client.WebServices.Requests.AppSettings {
	/// <summary>
	/// Abstract, so only the suffix-bearing subclasses below can be created; a new settings
	/// endpoint needs just another subclass with its suffix.
	/// </summary>
	public abstract class AppSettingsReq : WebApiRequest {
		public override string RoutePrefix => "AppSettings";
	}


	public class GetArchiveHardSizeLimitReq : AppSettingsReq {
		public override string RouteSuffix => "GetArchiveHardSizeLimit";
	}


	public class GetArchiveSoftSizeLimitReq : AppSettingsReq {
		public override string RouteSuffix => "GetArchiveSoftSizeLimit";
	}


	public class GetControllerMachineNameReq : AppSettingsReq {
		public override string RouteSuffix => "GetControllerMachineName";
	}


	public class GetControllerSerialNumberReq : AppSettingsReq {
		public override string RouteSuffix => "GetControllerSerialNumber";
	}


	public class GetIsSolletraOwnedDeviceReq : AppSettingsReq {
		public override string RouteSuffix => "GetIsSolletraOwnedDevice";
	}


	public class GetJobProcessorAppSettingsReq : AppSettingsReq {
		public override string RouteSuffix => "GetJobProcessorAppSettings";
	}


	public class GetSystemIdentifierReq : AppSettingsReq {
		public override string RouteSuffix => "GetSystemIdentifier";
	}

}
