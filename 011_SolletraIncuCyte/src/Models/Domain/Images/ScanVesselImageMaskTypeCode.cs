namespace Solletra.IncuCyte.Models.Domain.Images {

    /// <summary>
    /// These values only label mask images and are not stored as image type codes.
    /// </summary>
    public enum ScanVesselImageMaskTypeCode {
        // not part of actual code, but part of mask images
        ChemoPhaseTopStrengthImage = 11,
        ChemoPhaseBottomStrengthImage = 12,
    }
}
