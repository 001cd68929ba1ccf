/*
 * Carries the expected and detected filter cubes with a mismatch flag, plus a device's MAC and IP
 * addresses.
 */
namespace WebServices.DTO
{
	public class DetectFilterModuleDto
	{
		public string ExpectedCube { get; set; }

		public string DetectedCube { get; set; }

		public bool LampHouseMismatch { get; set; }
	}

	public class DeviceInformationDto
	{
		public string MacAddress { get; set; }

		public string IpAddress { get; set; }

		public string ResultDetails { get; set; }
	}
}
