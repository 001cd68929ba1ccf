/*
 * Response types for app-setting queries. Each one extends WebServicesResponse, so it starts with
 * Succeeded status. It carries the setting in Value or, for job processor settings, in two named
 * fields. The field initializers (0, null, false) are what a caller receives if the handler never
 * assigns a value.
 */
using Solletra.IncuCyte.Server.WebServices.Responses;

namespace Solletra.IncuCyte.Server.WebServices.Responses
{
	public class GetIntAppSettingResp : WebServicesResponse
	{
		public int Value = 0;
	}

	public class GetStringAppSettingResp : WebServicesResponse
	{
		public string Value = null;
	}

	public class GetJobProcessorAppSettingsResp : WebServicesResponse
	{
		public int TaskProcessorSleepAfterLoadException_ms = 0;
		public int JobProcessorTaskSeenCountLimit = 0;
	}

	/// <summary>
	/// Adds nothing to the int Value it inherits. It only gives this endpoint its own response
	/// type.
	/// </summary>
	public class GetAppWindowsServicePortAppSettingResp : GetIntAppSettingResp
	{
	}

	/// <summary>
	/// Both archive size limits are carried as strings and not as numbers.
	/// </summary>
	public class GetArchiveHardSizeLimitAppSettingResp : GetStringAppSettingResp
	{
	}

	public class GetArchiveSoftSizeLimitAppSettingResp : GetStringAppSettingResp
	{
	}

	public class GetSystemIdentifierAppSettingResp : GetStringAppSettingResp
	{
	}
	
	public class GetControllerMachineNameAppSettingResp : GetStringAppSettingResp
	{
	}

	public class GetControllerSerialNumberAppSettingResp : GetStringAppSettingResp
	{
	}

	public class GetIsSolletraOwnedDeviceAppSettingResp : WebServicesResponse
	{
		public bool Value = false;
	}
}
