/*
 * Holds the fixed set of columns the vessels grid is built from and exposes each one as a
 * read-only property. The constructor stores every column passed in, along with the owning grid.
 * ManagedGridColumns yields those same columns in a fixed order. ValidateColumns walks the grid's
 * actual column collection and throws an IcValidationException for any column that is not among
 * them. As a result, a column added to the grid without a matching parameter, property and yield
 * entry here is reported instead of being left unmanaged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Solletra.IncuCyte.Win.Vessels.VesselGrids.Columns
{
    public class VesselGridColumnManager
    {
        /// <summary>
        /// The grid whose live column collection ValidateColumns checks against the managed set; it
        /// is assigned once in the constructor.
        /// </summary>
        private VesselGrid _grid;

        /// <summary>
        /// Takes one argument per managed column, in the same order as ManagedGridColumns. No
        /// argument is checked for null, so a null argument becomes a null property and a null
        /// entry in the managed sequence.
        /// </summary>
        public VesselGridColumnManager(VesselGrid grid,
                                        GridColumn selectColumn,
                                        GridColumn firstScanDateTimeColumn,
                                        GridColumn lastScanDateTimeColumn,
                                        GridColumn vesselLabelColumn,
                                        GridColumn scanTypeColumn,
                                        GridColumn cellTypeColumn,
                                        GridColumn passageColumn,
                                        GridColumn color1OnColumn,
                                        GridColumn color2OnColumn,
                                        GridColumn color3OnColumn,
                                        GridColumn phaseOnColumn,
                                        GridColumn magnificationColumn,
                                        GridColumn cubeColumn,
                                        GridColumn wideModeColumn,
                                        GridColumn color1NameColumn,
                                        GridColumn color2NameColumn,
                                        GridColumn color3NameColumn,
                                        GridColumn vesselTypeNameColumn,
                                        GridColumn vesselIDColumn,
                                        GridColumn ownerColumn,
                                        GridColumn archiveNameColumn,
                                        GridColumn archiveCreatedAtColumn,
                                        GridColumn sourceMachineNameColumn,
                                        GridColumn sourceDeviceSerialNumberColumn,
                                        GridColumn mapLocalArchiveUriColumn,
                                        GridColumn mapLocalArchiveDriveColumn,
                                        GridColumn archiverNameColumn,
                                        GridColumn hasErrorsColumn,
                                        GridColumn archivedColumn)
        {
            SelectColumn = selectColumn;
            FirstScanDateTimeColumn = firstScanDateTimeColumn;
            LastScanDateTimeColumn = lastScanDateTimeColumn;
            VesselLabelColumn = vesselLabelColumn;
            ScanTypeColumn = scanTypeColumn;
            CellTypeColumn = cellTypeColumn;
            PassageColumn = passageColumn;
            Color1OnColumn = color1OnColumn;
            Color2OnColumn = color2OnColumn;
            Color3OnColumn = color3OnColumn;
            PhaseOnColumn = phaseOnColumn;
            MagnificationColumn = magnificationColumn;
            CubeColumn = cubeColumn;
            WideModeColumn = wideModeColumn;
            Color1NameColumn = color1NameColumn;
            Color2NameColumn = color2NameColumn;
            Color3NameColumn = color3NameColumn;
            VesselTypeNameColumn = vesselTypeNameColumn;
            VesselIDColumn = vesselIDColumn;
            OwnerColumn = ownerColumn;
            ArchiveNameColumn = archiveNameColumn;
            ArchiveCreatedAtColumn = archiveCreatedAtColumn;
            SourceMachineNameColumn = sourceMachineNameColumn;
            SourceDeviceSerialNumberColumn = sourceDeviceSerialNumberColumn;
            MapLocalArchiveUriColumn = mapLocalArchiveUriColumn;
            MapLocalArchiveDriveColumn = mapLocalArchiveDriveColumn;
            ArchiverNameColumn = archiverNameColumn;
            HasErrorsColumn = hasErrorsColumn;
            ArchivedColumn = archivedColumn;

            _grid = grid;
        }

        /// <summary>
        /// Checks only one direction: every column on the grid must be managed, but a managed
        /// column that is absent from the grid passes without error.
        /// </summary>
        private void ValidateColumns()
        {
            GridColumnCollection cols = this._grid.GridColumns();

            // A grid that returns no column collection leaves nothing to check, so validation ends
            // quietly.
            if (cols == null)
            {
                return;
            }

            // Uses an index loop over the grid's collection and stops at the first unmanaged
            // column, so only that column is named in the error.
            for (int i = 0; i < cols.Count; i++)
            {
                GridColumn c = cols[i];

                // Contains re-runs the yield sequence for each grid column and compares with
                // GridColumn's default equality, so a grid of 30 columns costs up to 30 × 29 = 870
                // comparisons.
                if (!ManagedGridColumns.Contains(c))
                {
                    // The message names the column by FieldName. To add a grid column, add a
                    // constructor parameter, a property and a yield line here, or this check will
                    // reject it.
                    throw new IcValidationException("You have added a column ({0}) to the vessels grid, but have not accounted for it in the vessels grid manager".FormatSafe(c.FieldName));
                }
            }
        }

        /// <summary>
        /// Yields the 29 managed properties in constructor order. The sequence is rebuilt on each
        /// enumeration, so it always reflects the current property values.
        /// </summary>
        private IEnumerable<GridColumn> ManagedGridColumns
        {
            get
            {
                yield return SelectColumn;
                yield return FirstScanDateTimeColumn;
                yield return LastScanDateTimeColumn;
                yield return VesselLabelColumn;
                yield return ScanTypeColumn;
                yield return CellTypeColumn;
                yield return PassageColumn;
                yield return Color1OnColumn;
                yield return Color2OnColumn;
                yield return Color3OnColumn;
                yield return PhaseOnColumn;
                yield return MagnificationColumn;
                yield return CubeColumn;
                yield return WideModeColumn;
                yield return Color1NameColumn;
                yield return Color2NameColumn;
                yield return Color3NameColumn;
                yield return VesselTypeNameColumn;
                yield return VesselIDColumn;
                yield return OwnerColumn;
                yield return ArchiveNameColumn;
                yield return ArchiveCreatedAtColumn;
                yield return SourceMachineNameColumn;
                yield return SourceDeviceSerialNumberColumn;
                yield return MapLocalArchiveUriColumn;
                yield return MapLocalArchiveDriveColumn;
                yield return ArchiverNameColumn;
                yield return HasErrorsColumn;
                yield return ArchivedColumn;
            }
        }

        /// <summary>
        /// Public read access to each managed column. The private setters are assigned only by the
        /// constructor, so the set cannot change after construction.
        /// </summary>
        public GridColumn SelectColumn { get; private set; }
        public GridColumn FirstScanDateTimeColumn { get; private set; }
        public GridColumn LastScanDateTimeColumn { get; private set; }
        public GridColumn VesselLabelColumn { get; private set; }
        public GridColumn ScanTypeColumn { get; private set; }
        public GridColumn CellTypeColumn { get; private set; }
        public GridColumn PassageColumn { get; private set; }
        public GridColumn Color1OnColumn { get; private set; }
        public GridColumn Color2OnColumn { get; private set; }
        public GridColumn Color3OnColumn { get; private set; }
        public GridColumn PhaseOnColumn { get; private set; }
        public GridColumn MagnificationColumn { get; private set; }
        public GridColumn CubeColumn { get; private set; }
        public GridColumn WideModeColumn { get; private set; }
        public GridColumn Color1NameColumn { get; private set; }
        public GridColumn Color2NameColumn { get; private set; }
        public GridColumn Color3NameColumn { get; private set; }
        public GridColumn VesselTypeNameColumn { get; private set; }
        public GridColumn VesselIDColumn { get; private set; }
        public GridColumn OwnerColumn { get; private set; }
        public GridColumn ArchiveNameColumn { get; private set; }
        public GridColumn ArchiveCreatedAtColumn { get; private set; }
        public GridColumn SourceMachineNameColumn { get; private set; }
        public GridColumn SourceDeviceSerialNumberColumn { get; private set; }
        public GridColumn MapLocalArchiveUriColumn { get; private set; }
        public GridColumn MapLocalArchiveDriveColumn { get; private set; }
        public GridColumn ArchiverNameColumn { get; private set; }
        public GridColumn HasErrorsColumn { get; private set; }
        public GridColumn ArchivedColumn { get; private set; }

    }
}
