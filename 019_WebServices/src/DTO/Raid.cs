/*
 * RaidStatus is nullable, so details can arrive without any status.
 */
namespace WebServices.DTO
{
	public enum RaidStatus
	{
		Optimal = 0,
		SubOptimal = 1,
		Fail = 2,
	}

	public class RaidStatusDto
	{
		public string ResultDetails { get; set; }

		public RaidStatus? RaidStatus { get; set; }
	}
}
