/*
 * A selection mode that differs from its base only by showing the plate-map selection control.
 */
namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes
{
    public class DvSubPopGatingSelectionMode : DvSelectionMode
    {
        public override bool ShowsPlateMapSelectionControl
        {
            get { return true; }
        }
    }
}
