/*
 * Creates an IncuCyte database archive by handing a source connection string and sets of IDs and
 * scan times to ArchiveDbCreator, keeping only an optional list of selected swells here. The
 * second and third constructors unpack their argument objects and chain to the first. In the
 * OnArchived override, archived layout vessels are repointed to scan pattern copies holding only
 * the selected swells, and then the archive is set up as a demo when asked. EstimateSize forwards
 * to the base estimate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using System.Data;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Creation;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Swell = Solletra.IncuCyte.Models.Domain.Vessels.Swell;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs
{
    public class IncuCyteDbArchiveDbCreator : ArchiveDbCreator
    {
        #region Members 

        /// <summary>
        /// Null or empty means OnArchived leaves scan patterns untouched; otherwise each swell's
        /// zero-based row and column pick the scan pattern swells to keep.
        /// </summary>
        private IEnumerable<Swell> _selectedSwells;

        #endregion

        #region Initializer Methods 

        /// <summary>
        /// Every ID set and the scan times go to the base constructor unchanged; only
        /// selectedSwells is stored by this class.
        /// </summary>
        public IncuCyteDbArchiveDbCreator(string aSourceIncuCyteDbConnectionString, 
            IEnumerable<int> customPlotGroupIDs, IEnumerable<int> vesselTypeIDs,
            IEnumerable<int> layoutIDs, IEnumerable<int> metricIDs,
            IEnumerable<int> aVesselIDs, IEnumerable<int> scanOpticsConfigIDs,
            IEnumerable<int> vesselDocumentationIDs, IEnumerable<int> scanPatternIDs,
            IEnumerable<int> plateMapInfoIDs,
            IEnumerable<int> jobIDs,
            IEnumerable<DateTime> scanDateTimes, 
            IEnumerable<Swell> selectedSwells = null) 
            : base(aSourceIncuCyteDbConnectionString, customPlotGroupIDs, vesselTypeIDs,
            layoutIDs, metricIDs, aVesselIDs, scanOpticsConfigIDs,
            vesselDocumentationIDs, scanPatternIDs, plateMapInfoIDs,
            jobIDs,
            scanDateTimes) 
        {
            _selectedSwells = selectedSwells;
        }

        /// <summary>
        /// Takes vessel, scan optics, scan pattern and job IDs and scan times directly, and the
        /// custom plot group, vessel type, layout, metric, vessel documentation and plate map IDs
        /// from the Values of b's properties.
        /// </summary>
        public IncuCyteDbArchiveDbCreator(string aSourceIncuCyteDbConnectionString,
            IEnumerable<int> aVesselIDs, IEnumerable<int> scanOpticsConfigIDs,
            IEnumerable<int> scanPatternIDs,
            IEnumerable<int> jobIDs, 
            IEnumerable<DateTime> scanDateTimes,
            CreateIncuCyteDbTaskSpecificIDs b, 
            IEnumerable<Swell> selectedSwells = null)  :this(aSourceIncuCyteDbConnectionString, 
            b.CustomPlotGroupIDs.Values, b.VesselTypeIDs.Values, b.LayoutIDs.Values, 
            b.MetricIDs.Values, aVesselIDs, scanOpticsConfigIDs, 
            b.VesselDocumentationIDs.Values, scanPatternIDs, 
            b.PlateMapIDs.Values,
            jobIDs,
            scanDateTimes,
            selectedSwells)
        {
        }

        /// <summary>
        /// Same as the constructor above, except that vessel, scan optics, scan pattern and job IDs
        /// and scan times come from a.
        /// </summary>
        public IncuCyteDbArchiveDbCreator(string aSourceIncuCyteDbConnectionString, CreateArchiveJobVesselSet a,
            CreateIncuCyteDbTaskSpecificIDs b, IEnumerable<Swell> selectedSwells = null) 
            : this(aSourceIncuCyteDbConnectionString, 
            b.CustomPlotGroupIDs.Values, b.VesselTypeIDs.Values, b.LayoutIDs.Values, 
            b.MetricIDs.Values, a.VesselIDs, a.ScanOpticsConfigIDs, 
            b.VesselDocumentationIDs.Values, a.ScanPatternIDs, 
            b.PlateMapIDs.Values,
            a.JobIDs,
            a.ScanDateTimes,
            selectedSwells)
        {
        }

        #endregion 

        #region Overrides 

        protected override Type TableType
        {
            get { return IncuCyteConstants.DB.IncuCyteDB.ArchiveTableType; }
        }

        protected override void OnArchived(ref string archiveStageDescription, 
            string sdfPath, string sdfPwd, bool isDemo)
        {
            // Reduction runs before demo setup; each step that runs overwrites
            // archiveStageDescription, so the caller sees the last step's text, or its own if
            // neither runs.
            ReduceScanPatternsToSelectedSwells(ref archiveStageDescription, sdfPath);
            InitDemo(ref archiveStageDescription, sdfPath, sdfPwd, isDemo);
        }

        private void ReduceScanPatternsToSelectedSwells(ref string archiveStageDescription,
            string sdfPath)
        {
            if (_selectedSwells != null && _selectedSwells.Any())
            {
                archiveStageDescription = "Reducing scan pattern swells to match those selected.";
                using (var repSet = new ArchiveRepositorySet(
                    IncuCyteArchive.GetArchDirFromSdfInArchive(sdfPath))) 
                {
                    var db = repSet.DbContext.MainDbContext.DB;

                    // Loaded once into an array so the second loop updates the same layout vessel
                    // objects the first loop read.
                    var allLvs = db.LayoutVessels.Select(l => l).ToArray();
                    // Maps each original ScanPatternID to its reduced copy, so layout vessels
                    // sharing a pattern share one copy.
                    var siteReducedXrefs = new Dictionary<int, ScanPattern>();
                    foreach (var lv in allLvs)
                    {
                        if (siteReducedXrefs.ContainsKey(lv.ScanPatternID)) continue;
                        var original = repSet.ReferenceData.GetScanPatternEntity(lv.ScanPatternID);
                        SnAssert.NotNull(original);
                        // The copy is marked unavailable and takes its fields from the original,
                        // but gets only the swells added below.
                        var copy = new ScanPattern()
                        {
                            Available = false,
                            ImagesPerSwell = original.ImagesPerSwell,
                            IsSample = original.IsSample,
                            Name = original.Name,
                            ObjectiveMagnificationTypeID = original.ObjectiveMagnificationTypeID,
                        };
                        foreach (var dbsw in original.ScanPatternSwells)
                        {
                            // Keeps a pattern swell when any selected swell has the same
                            // zero-based row and column; a selected swell at row 1, column 2 keeps
                            // the swell with SwellRow 1 and SwellColumn 2. Convert.ToByte throws
                            // for values outside 0 to 255. If nothing matches, the copy is still
                            // added with no swells.
                            if (_selectedSwells.Where(selected => 
                                dbsw.SwellRow == Convert.ToByte(selected.RowZeroBased) && 
                                dbsw.SwellColumn == Convert.ToByte(selected.ColumnZeroBased)).FirstOrDefault() != null)
                            {
                                copy.ScanPatternSwells.Add(new ScanPatternSwell()
                                {
                                    SwellColumn = dbsw.SwellColumn,
                                    SwellRow = dbsw.SwellRow,
                                });
                            }
                        }
                        copy.UserID = 2;
                        copy.VesselTypeID = original.VesselTypeID;
                        siteReducedXrefs.Add(lv.ScanPatternID, copy);
                    }
                    // The copies are saved before the remap below reads their ScanPatternID
                    // values; the original patterns are not removed.
                    db.ScanPatterns.InsertAllOnSubmit(siteReducedXrefs.Values);
                    db.SubmitChanges();
                    foreach (var lv in allLvs)
                    {
                        // Every lookup finds a key, since the first loop added one for each layout
                        // vessel's ScanPatternID.
                        lv.ScanPatternID = siteReducedXrefs[lv.ScanPatternID].ScanPatternID;
                    }
                    repSet.Commit();
                }
            }
        }

        private void InitDemo(ref string archiveStageDescription, 
            string sdfPath, string sdfPwd, bool isDemo)
        {
            if (isDemo)
            {
                archiveStageDescription = "Initialize archive as a Demo.";
                // Opens a SQL CE connection to the archive's sdf file with its password; the four
                // initializer steps run on it in this order before it is disposed.
                using (var p = new SqlCeConnection(IcConnectionString.SqlCe.IncuCyteDB(sdfPath, sdfPwd)))
                {
                    var initializer = new DemoArchiveInitializer(p);
                    initializer.SetIdleDeviceActivity();
                    initializer.SetSecurityBit();
                    initializer.EstablishUsers();
                    initializer.ApplySdfOnlyIndexes();
                }
                var dir = IncuCyteArchive.GetArchDirFromSdfInArchive(sdfPath);
                using (var rs = new ArchiveRepositorySet(dir))
                {
                    // The model's DemoCubeID becomes the detected cube, committed in its own
                    // repository set.
                    IcModel m = rs.DeviceStatuses.GetIcModel().ToIcModel();
                    rs.Schedules.UpdateDetectedCube(m.DemoCubeID);
                    rs.Commit();
                }
                // This set is opened only after the cube update above was committed and its set
                // disposed.
                using (var rs = new ArchiveRepositorySet(dir))
                {
                    rs.Schedules.AcceptCubeAndResetSchedule(2);
                    rs.Commit();
                }
            }
        }

        public CreateIncuCyteDbSdfSizeEstimate EstimateSize(bool includeUnfiltered) 
        {
            // Passes includeUnfiltered through with an estimation built over
            // IncuCyteDbArchivedTable.
            return base.EstimateSize(includeUnfiltered, new ArchiveTableEstimation(typeof(IncuCyteDbArchivedTable)));
        }

        #endregion 
    }
}
