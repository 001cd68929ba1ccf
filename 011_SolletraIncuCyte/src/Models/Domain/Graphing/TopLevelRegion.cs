using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    /// <summary>
    ///     Composite of the various ways of grouping in an analysis
    /// </summary>
    public class TopLevelRegion
    {
        /// <summary>
        ///     Create by just giving the vessel region
        /// </summary>
        /// <param name="type"></param>
        public TopLevelRegion(VesselRegion type)
        {
            RegionType = type;
        }

        /// <summary>
        ///     Create by giving the custom region
        /// </summary>
        /// <param name="customGroup"></param>
        public TopLevelRegion(CustomPlotGroup customGroup)
        {
            // RegionType is set to match whichever constructor was used, but the public setters
            // can later leave it out of step with CustomGroup or PlateMapRegion.
            RegionType = VesselRegion.Custom;
            CustomGroup = customGroup;
        }

        /// <summary>
        ///     Create by giving the plate map region
        /// </summary>
        /// <param name="region"></param>
        public TopLevelRegion(PlateMapRegion region)
        {
            RegionType = VesselRegion.PlateMapRegion;
            PlateMapRegion = region;
        }

        /// <summary>
        ///     Gets the RegionType.
        /// </summary>
        public VesselRegion RegionType { get; set; }

        /// <summary>
        ///     Gets the CustomGroup.
        /// </summary>
        public CustomPlotGroup CustomGroup { get; set; }

        /// <summary>
        ///     Gets the PlateMapRegion.
        /// </summary>
        public PlateMapRegion PlateMapRegion { get; set; }

        /// <summary>
        ///     Override to string
        /// </summary>
        public override string ToString()
        {
            // The display name prefers the custom group, then the plate map region, and otherwise
            // the enum name.
            if (CustomGroup != null)
            {
                return CustomGroup.Name;
            }
            if (PlateMapRegion != null)
            {
                return PlateMapRegion.Name;
            }
            return RegionType.ToString();
        }
    }
}
