using System;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.Vessels
{
    /// <summary>
    /// One row of the archive view's vessel grid: the archived vessel under the column names that
    /// 012's ArchiveView binds (owner, first and last scan, objective, optical module, vessel type)
    /// and its archive's error flag.
    /// </summary>
    public class ArchiveGridVessel : GridSearchVessel
    {
        public ArchiveGridVessel(ISearchVessel sv, bool archiveHasErrors)
            : base(sv)
        {
            HasErrors = archiveHasErrors;
        }

        public string User => Owner;

        public DateTime? VesselStartTime => FirstScanDateTime;

        public DateTime? VesselEndTime => LastScanDateTime;

        public string Objective => Magnification;

        public string FilterModule => Cube;

        public string VesselType => VesselTypeName;

        public bool HasErrors { get; private set; }
    }
}
