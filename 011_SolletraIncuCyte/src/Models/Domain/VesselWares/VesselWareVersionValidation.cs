using System;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	/// <summary>
	/// A vessel-ware catalogue version is a dotted number such as "1.2.3".
	/// </summary>
	public class VesselWareVersionValidation
	{
		public VesselWareVersionValidation(string version)
		{
			Version parsed;
			IsValid = Version.TryParse(version, out parsed);
		}

		public bool IsValid { get; private set; }
	}
}
