/*
 * Builds a device tag by hashing the mainboard manufacturer, product and serial number and the
 * system identifier, in that order.
 */
using Solletra.OSes;

namespace Solletra.IncuCyte.Models.Devices.Security
{
	public class DeviceTagProvider
	{
		public string	GetTag(string systemIdentifier)
		{
			// Reads the three mainboard values from SystemInfo. The other overload takes them
			// directly, for example so they can be supplied by a caller.
			return GetTag(systemIdentifier, 
				SystemInfo.HardwareMainboardManufacturer,
				SystemInfo.HardwareMainboardProduct,
				SystemInfo.HardwareMainboardSerialNumber);
		}

		public string	GetTag(string systemIdentifier, string hardwareMainboardManufacturer, string hardwareMainboardProduct, string hardwareMainboardSerialNumber)
		{
			string    myHWMfg = hardwareMainboardManufacturer;
			string    myHWModel = hardwareMainboardProduct;
			string    myHWSerial = hardwareMainboardSerialNumber;

			IncuCyteHasher hasher = new IncuCyteHasher();
			// The order in which values are added is part of the tag, so reordering these calls
			// changes every tag produced.
			hasher.Add(myHWMfg);
			hasher.Add(myHWModel);
			hasher.Add(myHWSerial);
			hasher.Add(systemIdentifier);
			return hasher.GetBase64EncodedHash();
		}
	}
}
