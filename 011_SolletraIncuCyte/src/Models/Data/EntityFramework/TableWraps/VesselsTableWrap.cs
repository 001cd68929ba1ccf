/*
 * Runs vessel queries against a LINQ to SQL table. Vessels are found by ID with or without deleted
 * rows, or listed as all, deleted or scanned, where scanned means FirstScanDateTime is set.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public class VesselsTableWrap
    {
        private Table<Vessel> Table { get; }

        public VesselsTableWrap(Table<Vessel> aTable)
        {
            SnAssert.NotNull(aTable);
            Table = aTable;
        }

        /// <summary>
        /// Every row is returned, deleted vessels included.
        /// </summary>
        public IEnumerable<Vessel> GetAllVessels()
        {
            return Table.Select(v => v);
        }

        public Vessel GetVesselNotDeleted(int vesselID)
        {
            return (Table.Where(v => v.VesselID == vesselID && !v.DeletedAt.HasValue)).FirstOrDefault();
        }

        /// <summary>
        /// This includes deleted vessels; GetVesselNotDeleted skips them.
        /// </summary>
        public Vessel GetVessel(int vesselID)
        {
            return (Table.Where(v => v.VesselID == vesselID)).FirstOrDefault();
        }

        public IEnumerable<Vessel> GetAllScannedVesselNotDeleted()
        {
            return Table.Where(v => v.FirstScanDateTime.HasValue && !v.DeletedAt.HasValue);
        }

        public Vessel GetScannedVesselNotDeleted(int vesselID)
        {
            return (Table.Where(v => v.VesselID == vesselID && v.FirstScanDateTime.HasValue && !v.DeletedAt.HasValue)).FirstOrDefault();
        }

        public IEnumerable<Vessel> GetAllDeletedVessels()
        {
            return Table.Where(v => v.DeletedAt != null);
        }

        /// <summary>
        /// Because this goes through GetVessel, a deleted vessel still yields its config. An
        /// unknown ID yields null rather than throwing.
        /// </summary>
        public ScanOpticsConfig GetScanOpticsConfig(int vesselID)
        {
            var v = GetVessel(vesselID);
            return v == null ? null : v.ScanOpticsConfig;
        }
        
    }
}
