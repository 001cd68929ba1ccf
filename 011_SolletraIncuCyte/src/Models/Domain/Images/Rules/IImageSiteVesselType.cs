/*
 * Read-only facts about a vessel type that image-site rules use: its ID, name and category, how
 * many swells it has, their size and whether they are circular, and its growth area.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Images.Rules
{
    public interface IImageSiteVesselType
    {
        int VesselTypeID { get; }
        int SwellCount { get; }
        SizeF SwellSize { get; }
        bool SwellCircular { get; }
        string VesselTypeName { get; }
        VesselTypeCategoryCode TypeCode { get; }
        float GrowthArea { get; }
    }
}
