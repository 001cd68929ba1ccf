using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Client.Models.Vessels
{
    /// <summary>
    /// One row of the add-vessel wizard's vessel type grid: the vessel type with its maker,
    /// category, wells, area, catalog numbers and the tray that holds it as flat columns.
    /// </summary>
    public class GridSearchVesselType
    {
        public GridSearchVesselType(VesselType vesselType, TrayType tray)
        {
            VesselType = vesselType;
            TrayName = tray?.Name;
        }

        public VesselType VesselType { get; }

        public string Manufacturer => VesselType.Manufacturer?.Name;

        public string VesselTypeCategory => VesselType.TypeCode.ToString();

        public int Wells => VesselType.ValidSwells.Count();

        public float Area => VesselType.GrowthArea;

        public string CatalogNumbers => string.Join(Environment.NewLine, VesselType.CatalogEntries ?? Enumerable.Empty<string>());

        public string VesselTypeName => VesselType.Name;

        public string TrayName { get; }
    }
}
