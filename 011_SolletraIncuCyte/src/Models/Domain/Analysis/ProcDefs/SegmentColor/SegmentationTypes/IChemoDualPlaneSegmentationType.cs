namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    /// <summary>
    /// A colour segmentation type that a dual-plane (top and bottom) chemotaxis definition can use.
    /// </summary>
    public interface IChemoDualPlaneSegmentationType
    {
    }
}
