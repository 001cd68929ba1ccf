/*
 * Acquisition types with fixed codes from 1 to 15. No member uses 0 or 4, so stored values map by
 * number, not by position.
 */
namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
    public enum AcquisitionTypeCode
    {
        Standard = 1,
        ImageLock = 2,
        ScratchWound = 3,
        Chemotaxis = 5,
        WholeWell = 6,
        DilutionCloning = 7,
        Spheroid = 8,
        SpontaneousSynapticActivity = 9,
        MultiSpheroid = 10,
        Atp = 11,
        ImageLockQC = 12,
        FLRCalibrationSlideQC = 13,
        OrganoidQC = 14,
        FocusCalibration = 15
    }
}
