/*
 * Finds the image info row for one vessel, scan time, well, site and image type by turning the
 * domain identifier into the byte and integer keys stored in the table.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using System;
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps {
    public class ScanVesselImageInfosTableWrap {
        private Table<ScanVesselImageInfo> Table;

        public ScanVesselImageInfosTableWrap(Table<ScanVesselImageInfo> aTable) {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }

        /// <summary>
        /// Key parts are computed into locals first, so the query compares against ready values
        /// instead of calling Convert inside the expression that LINQ to SQL translates.
        /// </summary>
        public ScanVesselImageInfo GetScanVesselImageInfo(ScanVesselImageStackIdentifierState identifier, ScanVesselImageTypeCode imageType) {
            int vid = identifier.VesselID;
            DateTime sdt = identifier.ScanDateTime;
            Domain.Vessels.SwellState swellState = identifier.Swell;
            Domain.Vessels.SwellSiteState swellSiteState = identifier.SwellSite;
            byte imageTypeID = DbEnumTypeConverter.ToScanVesselImageTypeCodeValue(imageType);

            // Convert.ToByte throws OverflowException for values outside 0 to 255, so the
            // zero-based row, column and site index must fit in a byte.
            byte row0 = Convert.ToByte(swellState.RowZeroBased);
            byte col0 = Convert.ToByte(swellState.ColumnZeroBased);

            byte index0 = Convert.ToByte(swellSiteState.ValueZeroBased);

            // All six key parts must match; null comes back when no row does.
            ScanVesselImageInfo result = this.Table.Where(ii => ii.VesselID == vid && ii.ScanDateTime == sdt && ii.SwellRow == row0 && ii.SwellColumn == col0 && ii.ImageIndex == index0 && ii.ImageTypeID == imageTypeID).FirstOrDefault();

            if (result != null) {
                return result;
            }

            return null;
        }
    }
}
