/*
 * One cutout of an override tray; Vessel is null when the cutout is empty.
 */
namespace Solletra.IncuCyte.Models.Domain.Scans.NewScans
{
    public class LayoutOverrideCutout
    {
        public LayoutOverrideVessel Vessel;
    }
}
