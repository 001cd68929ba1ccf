/*
 * An immutable model of an acquisition-type exclusion for a cube color, converted to and from its
 * state form.
 */
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
	public class CubeAcquisitionTypeColorExclusions
	{
		/// <summary>
		/// This private parameterless constructor is marked for Newtonsoft.Json to use when it
		/// deserializes.
		/// </summary>
		[JsonConstructor]
		private CubeAcquisitionTypeColorExclusions()
		{
		}

		public CubeAcquisitionTypeColorExclusions(int acqTypeID, bool isInternalOnly)
		{
			AcquisitionTypeID = acqTypeID;
			IsInternalOnly = isInternalOnly;
		}

		public static CubeAcquisitionTypeColorExclusions Create(CubeAcquisitionTypeColorExclusionState s)
		{
			// A null state maps to null, which matches the reverse conversion in the state class.
			if (s != null)
                return new CubeAcquisitionTypeColorExclusions(s.AcquisitionTypeID, s.IsInternalOnly);
            return null;
		}

		public int AcquisitionTypeID { get; private set; }
		public bool IsInternalOnly { get; private set; }
	}
}
