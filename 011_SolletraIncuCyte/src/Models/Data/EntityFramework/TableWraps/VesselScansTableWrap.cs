/*
 * Finds the VesselScan row for one vessel at one scan time.
 */
using System;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public class VesselScansTableWrap
    {
        private System.Data.Linq.Table<VesselScan> Table;

        public VesselScansTableWrap(System.Data.Linq.Table<VesselScan> aTable)
        {
            SnAssert.NotNull(aTable);
            this.Table = aTable;
        }

        public VesselScan GetVesselScan(int vesselID, DateTime sdt)
        {
            // Both the vessel ID and the exact DateTime must match; returns null when no row does.
            return this.Table.Where(vs => vs.VesselID == vesselID && vs.ScanDateTime == sdt).FirstOrDefault();
        }
    }
}
