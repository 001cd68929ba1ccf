/*
 * Power-down request: the requesting user, shut down or restart, a delay in milliseconds, and
 * availability codes.
 */
namespace WebServices.DTO
{
	public enum PowerDownAvailabilityCode
	{
		ConfirmIdleLike = 1,
		ConfirmNotIdleLike = 2,
		Prohibited = 3,
	}

	public class PowerDownRequest
	{
		public string UserName { get; set; }

		public PowerDownModeCode Mode { get; set; }

		public int Delay_MS { get; set; }
	}

	public enum PowerDownModeCode
	{
		ShutDown = 1,
		Restart = 2,
	}
}
