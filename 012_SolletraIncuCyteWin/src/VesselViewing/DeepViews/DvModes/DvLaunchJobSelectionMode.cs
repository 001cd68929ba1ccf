/*
 * A selection mode whose type alone makes the inherited SupportChipping return true.
 */
namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes
{
    public class DvLaunchJobSelectionMode : DvSelectionMode
    {
    }
}
