/*
 * A cutout in a reference tray; a null Vessel marks an empty slot, which ReferenceLayout.Vessels
 * skips.
 */
namespace Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts
{
    public class ReferenceCutout
    {
        public ReferenceVessel Vessel;
    }
}
