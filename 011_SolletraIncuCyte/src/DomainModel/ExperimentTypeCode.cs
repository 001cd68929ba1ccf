/*
 * Numbers the experiment types with explicit values from 0 to 12, so reordering members keeps each
 * number; default(ExperimentTypeCode) is Standard because it is 0.
 */
using Solletra.IncuCyte.DomainModel;

namespace Solletra.IncuCyte.DomainModel
{
	public enum ExperimentTypeCode
	{
		Standard = 0
		, ScratchWound = 1
		, ImageLock = 2
		, CellTracking = 3
		, ImageLockQC = 4
		, StandardPlate = 5
		, MeniscusAdjusted = 6
		, Standard_Fluor = 7
		, LayoutQC = 8
		, FluorescenceImageLock = 9
		, FluorescenceCalibrationSlideQC = 10
		, StandardSuperScan = 11
		, FluorescenceSuperScan = 12
	}
}
