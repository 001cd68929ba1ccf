using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.Vessels
{
    /// <summary>
    /// One row of a scanned-vessel grid: the search result with its notebook, channel and archival
    /// values as flat columns.
    /// </summary>
    public class GridSearchVessel : SearchVessel
    {
        public GridSearchVessel(ISearchVessel sv)
            : base(sv)
        {
        }

        public string VesselLabel => VesselDocumentation?.Label;

        public string Owner => VesselDocumentation?.UserName;

        public string CellType => VesselDocumentation?.CellType;

        public int? Passage => VesselDocumentation?.Passage;

        public string Notes => VesselDocumentation?.Notes;

        public string ScanType => ScanTypeDisplayText;

        public bool PhaseOn => Channels?.Phase?.On ?? false;

        public bool Color1On => Channels?.Colors != null && IsColor1On;

        public bool Color2On => Channels?.Colors != null && IsColor2On;

        public bool Color3On => Channels?.Colors != null && IsColor3On;

        /// <summary>
        /// Archival status, filled in only by the delete and archive views.
        /// </summary>
        public string Archived { get; set; }

        public SearchVessel ToSearchVessel() => new SearchVessel(this);
    }
}
