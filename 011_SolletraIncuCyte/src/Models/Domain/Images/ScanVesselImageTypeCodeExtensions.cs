/*
 * Resolves a code to its ScanVesselImageType through TypeHelper, matching on each type's TypeCode,
 * and casts a code to the color code enum, keeping its number.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{

    public static class ScanVesselImageTypeCodeExtensions
    {
        public static ScanVesselImageType ToScanVesselImageType(this ScanVesselImageTypeCode code)
        {
            return TypeHelper.ToTypeFromTypeCode_Cached<ScanVesselImageType, ScanVesselImageTypeCode>(code, t => t.TypeCode);
        }

        public static ScanVesselColorImageTypeCode ToColorImageTypeCode(this ScanVesselImageTypeCode code)
        {
            return (ScanVesselColorImageTypeCode)code;  // no error checking!
        }
    }
}
