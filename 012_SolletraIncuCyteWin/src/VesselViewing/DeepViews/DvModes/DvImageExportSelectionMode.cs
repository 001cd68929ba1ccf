/*
 * A selection mode that keeps every DvSelectionMode answer, including SupportChipping false.
 */
namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes
{
    public class DvImageExportSelectionMode : DvSelectionMode
    {
    }
}
