/*
 * Turns a search grid row and the scan vessel loaded for it into fixed, read-only values for the
 * vessel properties panel. Every value is set once in the constructor and never changes, so a new
 * selection builds a new instance. The plate map flags come from the loaded vessel, not from the
 * row, so they stay false whenever that vessel is missing.
 */
using System.Globalization;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Search
{
    /// <summary>
    /// The search page's vessel properties panel: the selected row's notebook and channels, and the
    /// vessel loaded at its last scan (null when nothing is selected or it failed to load).
    /// </summary>
    public class SearchVesselProperties
    {
        public SearchVesselProperties(GridSearchVessel sv, ScanVessel vessel)
        {
            Vessel = vessel;
            // A null row leaves every string null and every flag false, with only Vessel kept; the
            // view model builds this empty panel before anything is selected.
            if (sv == null)
                return;
            // The invariant culture keeps the ID text the same whatever the user's regional
            // settings are.
            ID = sv.VesselID.ToString(CultureInfo.InvariantCulture);
            Name = sv.VesselLabel;
            VesselType = sv.VesselTypeName;
            ScanType = sv.ScanType;
            CellType = sv.CellType;
            Magnification = sv.Magnification;
            Notes = sv.Notes;
            IsPhaseOn = sv.PhaseOn;
            PhaseName = "Phase";
            IsColor1On = sv.Color1On;
            IsColor2On = sv.Color2On;
            IsColor3On = sv.Color3On;
            Color1Name = sv.Color1Name;
            Color2Name = sv.Color2Name;
            Color3Name = sv.Color3Name;
            // A vessel that failed to load gives false for both plate map flags, which in turn
            // disables the read-only plate map command.
            SupportsPlateMap = vessel?.VesselType()?.SupportsPlateMaps ?? false;
            PlateMapExists = vessel?.Documentation()?.MapExists ?? false;
        }

        public ScanVessel Vessel { get; }
        public string ID { get; }
        public string Name { get; }
        public string VesselType { get; }
        public string ScanType { get; }
        public string CellType { get; }
        public string Magnification { get; }
        public string Notes { get; }
        public bool SupportsPlateMap { get; }
        public bool PlateMapExists { get; }
        public bool IsPhaseOn { get; }
        public string PhaseName { get; }
        public bool IsColor1On { get; }
        public bool IsColor2On { get; }
        public bool IsColor3On { get; }
        public string Color1Name { get; }
        public string Color2Name { get; }
        public string Color3Name { get; }
    }
}
