/*
 * A plain-field copy of a CubeAcquisitionTypeColorExclusions. Create returns null for null input,
 * so converted lists keep their null entries.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
	public class CubeAcquisitionTypeColorExclusionState
	{
		public int AcquisitionTypeID;
		public bool IsInternalOnly;

		public static CubeAcquisitionTypeColorExclusionState Create(CubeAcquisitionTypeColorExclusions c)
		{
			if (c != null)
                return new CubeAcquisitionTypeColorExclusionState { AcquisitionTypeID = c.AcquisitionTypeID, IsInternalOnly = c.IsInternalOnly };
            return null;
		}
	}
}
