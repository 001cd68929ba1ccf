/*
 * Builds a read-only grid of the vessel and tray combinations the current edition supports, with
 * one check column per installed objective. RefreshVessels runs on load and whenever the view asks
 * for a refresh. It gathers one VesselWare per objective, maps vessel type IDs to objectives, and
 * merges the wares. LoadData then filters the supported VesselTypeTrays, InitializeGrid builds the
 * DataTable schema, FitDataToDataTable fills the rows, and AdjustColumnDesigns styles the columns
 * the view generated. LoadContext must run before the control loads, because every refresh calls
 * Api without a null check.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Solletra.IncuCyte.Win.VesselWares
{
    /// <summary>
    /// Does two things, Finds On/Off for every tray and allows user to be coarser in his/her search. Allows 
    /// user to preview the current vessel tray type to see if it exists. Vessel Browsing Grid
    /// </summary>
    public partial class VesselTypeBrowserGrid : IcControlBase
    {
        public VesselTypeBrowserGrid()
        {
            // Every column given ColumnSortMode.Custom in AdjustColumnDesigns must be handled in
            // this handler, otherwise it throws.
            _findVesselsGridView.CustomColumnSort += _findVesselsGridView_CustomColumnSort;
            _findVesselsGridView.RefreshDataRequested += _findVesselsGridView_RefreshDataRequested;
        }

        /// <summary>
        /// Each individual control consumes its API directly instead of having this control expose 
        /// requirements to its ancestors.
        /// </summary>
        public void LoadContext(IViewSupportedVesselTypesApi aApi)
        {
            SnAssert.NotNull(aApi);
            // Stored only; nothing is queried until OnLoad or a refresh request.
            Api = aApi;
        }

        /// <summary>
        /// The order of steps matters. LoadData needs _vesselWare, FitDataToDataTable needs the
        /// table InitializeGrid creates, and AdjustColumnDesigns looks columns up by name, so it
        /// must follow PopulateColumns.
        /// </summary>
        private void RefreshVessels()
        {
            var objectives = Api.AllObjectives();

            var scanners = new List<VesselWare>();
            var vesselTypeIdToObjective =
                new List<Tuple<int, Solletra.IncuCyte.Models.Devices.Optics.Objective>>();

            foreach (var objective in objectives)
            {
                // The vessel types of each ware are mapped to the objective that produced it, so
                // one vessel type ID can appear in several tuples. For example, ID 7 supported at
                // two magnifications gives two entries.
                scanners.Add(Api.GetVesselWareByMagnification(objective.Magnification));

                //This with int key because VesselType next to every grid line could be stale by this point.
                foreach (var vt in scanners.Last().VesselTypes.All)
                {
                    vesselTypeIdToObjective.Add(new Tuple<int, Solletra.IncuCyte.Models.Devices.Optics.Objective>(vt.ID, objective));
                }
            }

            var allScanners = new VesselWare(scanners);

            _vesselWare = allScanners;
            _vesselTypeIdToObjective = vesselTypeIdToObjective;
            // Reset because AdjustColumnDesigns adds to this total on each refresh.
            _widthOptionalColumns = 0;
            LoadData();

            InitializeGrid();
            // FitDataToDataTable sorts _availableVessels in place.
            _findVesselsGridControl.DataSource = FitDataToDataTable(_availableVessels);

            _findVesselsGridView.PopulateColumns();
            AdjustColumnDesigns();

            foreach (var col in _findVesselsGridView.Columns)
            {
                ((GridColumn)col).OptionsColumn.ReadOnly = true;
            }
        }

        void _findVesselsGridView_RefreshDataRequested()
        {
            RefreshVessels();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshVessels();
        }

        /// <summary>
        /// Every DataTable column here is string-typed, so values are compared as text. Wells and
        /// Area hold either a metric or "N/A".
        /// </summary>
        void _findVesselsGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            var v1 = (e.Value1).ToString();
            var v2 = (e.Value2).ToString();
            if (e.Column.FieldName == WELLS_COLUMN || e.Column.FieldName == AREA_COLUMN)
            {
                e.Result = IncuCyteConstants.Comparers.AlphaNumericCompare(v1, v2);
                e.Handled = true;
                return;
            }
            if (e.Column.FieldName == VesselTypeBrowserGrid.TRAY_NAME_COLUMN)
            {
                e.Result = IncuCyteConstants.Comparers.Trays.ByName.Compare(v1, v2);
                e.Handled = true;
                return;
            }
            // Reached by any Custom-sorted column not matched above.
            throw new UnexpectedCaseException("Custom sort is not set for this column. Please see AdjustColumnDesigns() to see how to set custom column sort mode for a particular column.");
        }

        private void LoadData()
        {
            // The family is built from the merged tray and vessel types of all objectives.
            _currentFamily = new VesselTypeFamily(
                _vesselWare.TrayTypes.All,
                _vesselWare.VesselTypes.All);
            _availableVessels = new List<VesselTypeTray>();

            Solletra.IncuCyte.Models.Devices.Editions.IcEdition edition = this.Api.GetIcEdition();
            foreach (var set in _currentFamily.Sets)
            {
                foreach (var vtt in set.VesselTypeTrays)
                {
                    // The Contains check stops a VesselTypeTray that appears in more than one set
                    // from being listed twice. This also keeps keys unique for _gridDictionary.Add
                    // later.
                    if (edition.SupportsVesselType(vtt.VesselType, vtt.TrayType) &&
                        !_availableVessels.Contains(vtt))
                    {
                        _availableVessels.Add(vtt);
                    }
                }
            }
        }

        //Create the columns of the tray table
        private void InitializeGrid()
        {
            // A new table is created on each refresh, so objective columns follow the objectives
            // currently installed.
            _vesselDataTable = new DataTable();

            // Columns.Add(name) creates string columns. Objects and booleans put into rows are
            // stored as their text, for example "True" and "False".
            _vesselDataTable.Columns.Add(MANUFACTURER_COLUMN);
            _vesselDataTable.Columns.Add(VESSEL_CATEGORY_TYPE_COLUMN);
            _vesselDataTable.Columns.Add(WELLS_COLUMN);
            _vesselDataTable.Columns.Add(AREA_COLUMN);
            _vesselDataTable.Columns.Add(CATALOG_NUMBERS_COLUMN);
            _vesselDataTable.Columns.Add(VESSEL_NAME_COLUMN);
            _vesselDataTable.Columns.Add(TRAY_NAME_COLUMN);
            _vesselDataTable.Columns.Add(SCAN_TYPES_COLUMN);
            if (_vesselTypeIdToObjective != null)
            {
                // This query is repeated in AdjustColumnDesigns and FitDataToDataTable. All three
                // must yield the same objectives in the same MagnificationFactor order, or row
                // values land under the wrong column.
                foreach (var obj in _vesselTypeIdToObjective.Where(vesselTypeIdObjective => vesselTypeIdObjective.Item2.IsInstalled)
                    .Select((vesselTypeIdObjective) => (vesselTypeIdObjective.Item2))
                    .Distinct()
                    .OrderBy((ob) => { return ob.MagnificationFactor; }))
                {
                    _vesselDataTable.Columns.Add(obj.Magnification.Description);
                }
            }
        }

        private void AdjustColumnDesigns()
        {
            var gridView = _findVesselsGridView;
           
            // Works with the memo editor's AutoHeight so that long catalog and scan type lists
            // wrap onto taller rows.
            gridView.OptionsView.RowAutoHeight = true;
            // One memo editor is shared by the Catalog and Scan Types columns.
            var tt = new RepositoryItemMemoEdit();
            tt.ReadOnly = true;
            tt.AutoHeight = true;
            tt.WordWrap = true;
            tt.Appearance.TextOptions.WordWrap = WordWrap.Wrap;

            var cb = new RepositoryItemCheckEdit();
            // These match the "True"/"False" strings the string columns hold for the objective
            // booleans.
            cb.ValueChecked = "True";
            cb.ValueUnchecked = "False";

            gridView.Columns[MANUFACTURER_COLUMN].Width = 135;

            gridView.Columns[VESSEL_CATEGORY_TYPE_COLUMN].Width = 45;

            gridView.Columns[WELLS_COLUMN].Width = 40;
            // Sorting this column goes through _findVesselsGridView_CustomColumnSort.
            gridView.Columns[WELLS_COLUMN].SortMode = ColumnSortMode.Custom;

            gridView.Columns[AREA_COLUMN].Width = 40;
            gridView.Columns[AREA_COLUMN].SortMode = ColumnSortMode.Custom;

            gridView.Columns[CATALOG_NUMBERS_COLUMN].ColumnEdit = tt;
            gridView.Columns[CATALOG_NUMBERS_COLUMN].Width = 380;

            gridView.Columns[VESSEL_NAME_COLUMN].Width = 220;

            gridView.Columns[TRAY_NAME_COLUMN].Width = 60;
            gridView.Columns[TRAY_NAME_COLUMN].SortMode = ColumnSortMode.Custom;

            gridView.Columns[SCAN_TYPES_COLUMN].ColumnEdit = tt;
            gridView.Columns[SCAN_TYPES_COLUMN].Width = 170;
            if (_vesselTypeIdToObjective != null)
            {
                foreach (var obj in _vesselTypeIdToObjective.Where(vesselTypeIdObjective => vesselTypeIdObjective.Item2.IsInstalled)
                    .Select((vesselTypeIdObjective) => (vesselTypeIdObjective.Item2))
                    .Distinct()
                    .OrderBy((ob) => { return ob.MagnificationFactor; }))
                {
                    gridView.Columns[obj.Magnification.Description].ColumnEdit = cb;
                    gridView.Columns[obj.Magnification.Description].Width = 40;

                    // Adds up the objective column widths, for example three installed objectives
                    // give 120.
                    _widthOptionalColumns += gridView.Columns[obj.Magnification.Description].Width;
                }
            }
                

            //Set filters for all columns
            for (int i = 0; i < gridView.Columns.Count; i++)
                gridView.Columns[i].OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
        }

        /// <summary>
        /// InitializeGrid must have created _vesselDataTable first. The rows and the row lookup are
        /// cleared, and the caller's list is sorted in place.
        /// </summary>
        public DataTable FitDataToDataTable(List<VesselTypeTray> filteredVessels)
        {
            _vesselDataTable.Rows.Clear();
            _gridDictionary.Clear();

            //Create sorter object
            var sorter = new VesselTypeTrayComparer();
            //Sort
            filteredVessels.Sort(sorter);

            //Grab a list of the Acq types we have installled
            var validAcquisitionTypeCodes = Api.GetValidAcquisitionTypes().Select(x => x.TypeCode);

            foreach (var vtt in filteredVessels)
            {
                List<object> row = new List<object>();

                // An acquisition type code is kept if it is licensed, or if its type is not hidden
                // when unlicensed. The query is deferred and runs again for Any and for the names.
                var atcs = vtt.VesselType.ValidAcquisitionTypeCodes
                .Where(atc => validAcquisitionTypeCodes.Contains(atc) || !atc.ToAcquisitionType().HideEverywhereIfUnlicensed);

                // A vessel with no kept acquisition types gets no row.
                if (atcs.Any())
                {
                    row.Add(vtt.VesselType.Manufacturer);
                    row.Add(vtt.VesselType.GetType().Name);

                    // The metric goes in Area for sector vessel types and in Wells otherwise, and
                    // the other column gets "N/A". Values must be added in the table's column
                    // order.
                    if (vtt.VesselType.IsSectorVesselType)
                    {
                        row.Add("N/A");
                        row.Add(vtt.Metric);
                    }
                    else
                    {
                        row.Add(vtt.Metric);
                        row.Add("N/A");
                    }

                    var jointCatalogs = string.Empty;
                    foreach (var catalog in vtt.VesselType.CatalogEntries)
                        jointCatalogs += (!string.IsNullOrEmpty(jointCatalogs) ? ", " : string.Empty) + catalog;
                    row.Add(@jointCatalogs);
                    // Vessel Name and Tray Name store the ToString text of these objects, which is
                    // what the tray-name comparer sorts.
                    row.Add(vtt);
                    row.Add(vtt.TrayType);

                    var atcNames = atcs.Select(atc => atc.ToAcquisitionType().FriendlyName);

                    var AcquisitionTypeListString = string.Join(", ", atcNames);
                    row.Add(AcquisitionTypeListString);

                    var isNotEmpty = false;

                    if (_vesselTypeIdToObjective != null)
                    {
                        foreach (var objective in _vesselTypeIdToObjective.Where(vesselTypeIdObjective => vesselTypeIdObjective.Item2.IsInstalled)
                                     .Select((vesselTypeIdObjective) => (vesselTypeIdObjective.Item2))
                                     .Distinct()
                                     .OrderBy((ob) => { return ob.MagnificationFactor; }))
                        {
                            // True when some tuple pairs this vessel type's ID with this
                            // objective.
                            var value = _vesselTypeIdToObjective.Where(vesselTypeIdObjective =>
                                vesselTypeIdObjective.Item1 == vtt.VesselType.ID &&
                                vesselTypeIdObjective.Item2 == objective)
                            .Select((vesselTypeIdObjective) => (vesselTypeIdObjective.Item1))
                            .Any();

                            if (value)
                            {
                                isNotEmpty = true;
                            }

                            // One boolean per objective column, in the same order as the columns.
                            row.Add(value);
                        }
                    }


                    // Rows are kept only when at least one installed objective supports the
                    // vessel. If _vesselTypeIdToObjective is null, no rows are added.
                    if (isNotEmpty)
                    {
                        var newRow = _vesselDataTable.NewRow();
                        newRow.ItemArray = row.ToArray();
                        _gridDictionary.Add(vtt, newRow);
                        _vesselDataTable.Rows.Add(newRow);
                    }
                }
            }

            // Returns the shared field rather than a copy, so the next refresh clears the rows of
            // the table already bound to the grid.
            return _vesselDataTable;
        }
    }
}
