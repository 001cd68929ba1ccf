/*
 * Hashes a non-empty tag with IncuCyteHasher and returns the Base64 hash, disposing the hasher
 * when done.
 */
using Solletra.IncuCyte.LicenseValidation;

namespace Solletra.IncuCyte.Models.Devices.Security
{
	public class DeviceTagHasher : IHasher
	{
		public string Hash(string tag)
		{
			SnAssert.NotNullOrEmpty(tag);

			using (IncuCyteHasher hasher = new IncuCyteHasher())
			{
				hasher.Add(tag);
				return hasher.GetBase64EncodedHash();
			}
		}
	}
}
