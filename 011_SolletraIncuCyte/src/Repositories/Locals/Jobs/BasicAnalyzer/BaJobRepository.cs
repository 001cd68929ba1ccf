/*
 * Stores and reads back the per-site results of a basic analyzer job: label masks, background
 * images and histograms, metric rows, and per-object rows for the phase channel, the color
 * channels and the overlap channels. Each Save override casts the generic task result to
 * BaTaskResultState and hands each channel's data to a base-repository helper. The public Get
 * methods let the channel type object call back into the typed method it needs. Overlap objects
 * live in a per-site SQL CE table that is written through an updatable TableDirect result set and
 * then keyed on Index0. They are read back lazily, and the FLR intensity columns are read only for
 * job versions that carry updated overlap metrics.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Linq;

using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using JEb = Solletra.IncuCyte.Models.Data.JobEntityFramework;


namespace Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer
{
    /// <summary>
    /// Flags for which overlap-object value columns a caller wants: Area plus the three FLR
    /// integrated intensity columns.
    /// </summary>
    public class OverlapObjectColumnOrdinal0RequestSpec
    {
        public bool Area; 
        public bool FLR1IntegratedIntensity;
        public bool FLR2IntegratedIntensity;
        public bool FLR3IntegratedIntensity;

        /// <summary>
        /// Sets all four flags, so Area and every FLR intensity column are requested.
        /// </summary>
        public static OverlapObjectColumnOrdinal0RequestSpec RequestAll()
        {
            return new OverlapObjectColumnOrdinal0RequestSpec()
            {
                Area = true,
                FLR1IntegratedIntensity = true,
                FLR2IntegratedIntensity = true,
                FLR3IntegratedIntensity = true
            };
        }
        /// <summary>
        /// Requests Area only, the same value column GetOverlapObjectTableOrdinals resolves,
        /// besides Index0, when hasFLROrdinals is false.
        /// </summary>
        public static OverlapObjectColumnOrdinal0RequestSpec RequestOriginalOverlap()
        {
            return new OverlapObjectColumnOrdinal0RequestSpec()
            {
                Area = true,
                FLR1IntegratedIntensity = false,
                FLR2IntegratedIntensity = false,
                FLR3IntegratedIntensity = false
            };
        }
    }


    /// <summary>
    /// Basic analyzer version of JobTypeRepository. Each protected Save override here casts its
    /// JobTaskResultState to BaTaskResultState, so a result from any other job type throws
    /// InvalidCastException before anything is written.
    /// </summary>
    public class BaJobRepository : JobTypeRepository
    {

        // ===========================================
        // Reference Name Constants
        // ===========================================
        

        private const string OverlapObjectTableIndex0ColName = "Index0";


        // ===========================================
        // JobType native properties
        // ===========================================

        public override JobType JobType { get { return JobTypeCode.BasicAnalyzer.ToJobType(); } }
        /// <summary>
        /// Table wraps for the basic analyzer processing definitions and versions, exposed to the
        /// base class through these overrides.
        /// </summary>
        public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap { get { return IcDbTableWraps.BaProcDefs; } }
        public override IJobTypeVersionsTableWrap VersionsTableWrap { get { return IcDbTableWraps.BaVersions; } }


        // ===========================================
        // Constructor
        // ===========================================

        public BaJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks) : base(aRepository, aLocks) { }


        // ===========================================
        // Job Save Region Methods
        // ===========================================


        #region Task Result SAVE methods

        protected override void SaveTaskResultBytes(
            int jobID
            , JobTaskResultState taskResultState
            , int jobTaskId
            , ScanDateTime sdt
            , Swell sw
            , SwellSite sws
            , Cube cube
            )
        {
            // Explicit cast; any result that is not a BaTaskResultState fails here with
            // InvalidCastException.
            BaTaskResultState btrs = (BaTaskResultState)taskResultState;

            AlysChannelTaskResultState<IPhaseObject, IPhaseMetrics> taskResultPhase = btrs.ChannelTaskResults.Phase;
            // Phase is null when the task produced no phase channel, and then no phase mask is
            // saved; the metrics and objects saves skip phase the same way.
            if (taskResultPhase != null)
            {
                SaveLabelsImage(
                    jobID
                    , sdt
                    , sw
                    , sws
                    , JobImageTypeCode.BaPhaseMask
                    , taskResultPhase.Labels
                    );
            }

            // Save Color taskResults
            foreach (AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics> actr in btrs.ChannelTaskResults.AllCoreColors)
            {
                // For each core color channel, the channel type supplies the mask image type code,
                // the background image bytes, the source and background image types, and the
                // background sub-histogram. All of these go to Save_AlysImage_Background_Histogram
                // together with the channel's labels and the task id.
                CoreColorAlysChannelType cca = actr.ChannelType.ToCoreColorAlysChannelType();
                BaCoreColorMaskImageType ccmit = cca.GetBaColorMaskImageType();
                JobImageTypeCode jitc = ccmit.TypeCode;
                byte[] colorMaskByteArray = cca.GetBackgroundImageBytesAndFileTypeState(btrs);
                ColorImageType cit = ccmit.GetSourceImageType(null);
                ColorBackgroundImageType cbit = cca.GetBackgroundImageType();
                List<uint> csh = cca.GetBackgroundSubHistogram(btrs);
                Save_AlysImage_Background_Histogram(
                    jobID
                    , sdt
                    , sw
                    , sws
                    , jitc
                    , actr.Labels
                    , jobTaskId
                    , cit
                    , cbit
                    , colorMaskByteArray
                    , cbit
                    , csh
                    );
            }
                
            // Save Overlap TaskResults
            foreach (AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics> cother in btrs.ChannelTaskResults.AllOverlaps)
            {
                // Overlap channels carry no source or background image here, so only their labels
                // are written, as a 32-bit labeled TIFF through the sourceless save.
                JobImageTypeCode jitc = cother.ChannelType.ToOverlapChannelType().GetBaOverlapMaskImageType().TypeCode;
                SaveAlysImageSourceless(
                    jobID
                    , sdt
                    , sw
                    , sws
                    , jitc
                    , ImageFileTypeCode.TiffLabeled32
                    , cother.Labels
                    );
            }
                    
                    
        }

        /// <summary>
        /// Rows are only queued on JobEntityDB with InsertOnSubmit; this method never submits, so
        /// nothing reaches the database until the caller submits the context.
        /// </summary>
        protected override void SaveTaskResultMetrics(JobTaskResultState taskResultState, int jobTaskID)
        {
            BaTaskResultState btrs = (BaTaskResultState)taskResultState;

            AlysChannelTaskResultState<IPhaseObject, IPhaseMetrics> taskResultPhase = btrs.ChannelTaskResults.Phase;
            if (taskResultPhase != null)
            {
                // Converts the phase metrics into an entity row tied to jobTaskID.
                JEb.BaPhaseMetrics phaseMetrics = JDbTypeConverter.ConvertBaPhaseMetrics(taskResultPhase.Metrics, jobTaskID);
                JobEntityDB.BaPhaseMetrics.InsertOnSubmit(phaseMetrics);
            }


            foreach (AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics> actr in btrs.ChannelTaskResults.AllCoreColors)
            {
                // Each color channel type creates its own empty metrics entity, so each color
                // lands in its own table; ApplyColorMetrics then fills that entity in place with
                // the values and jobTaskID.
                JEb.IColorChannelMetrics oCM = actr.ChannelType.ToCoreColorAlysChannelType().CreateEmptyBaColorChannelMetrics();
                JDbTypeConverter.ApplyColorMetrics(actr.Metrics, jobTaskID, oCM);
                oCM.InsertOnSubmit(this.JobEntityDB);
            }
                
            foreach (AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics> actr in btrs.ChannelTaskResults.AllOverlaps)
            {
                // Overlap metrics follow the same pattern: the channel type creates an empty
                // entity, which is filled in place and then queued.
                JEb.IOverlapMetricsEditable oCM = actr.ChannelType.ToOverlapChannelType().CreateEmptyBaOverlapMetrics();
                JDbTypeConverter.ApplyBaOverlapMetrics(actr.Metrics, jobTaskID, oCM);
                oCM.InsertOnSubmit(this.JobEntityDB);
            }
        }
        
        /// <summary>
        /// All inserts share the caller's command. Each helper reconfigures it;
        /// InsertOverlapObjects, for example, clears parameters and switches CommandType. The
        /// command's earlier settings are therefore not kept across calls.
        /// </summary>
        protected override void SaveTaskResultObjects(
            SqlCeCommand cmd
            , int jobID
            , JobTaskResultState taskResultState
            , ScanDateTime sdt
            , Swell sw
            , SwellSite sws
            )
        {
            BaTaskResultState btrs = (BaTaskResultState)taskResultState;

            AlysChannelTaskResultState<IPhaseObject, IPhaseMetrics> taskResultPhase = btrs.ChannelTaskResults.Phase;
            if (taskResultPhase != null)
            {
                // Phase objects always go to the fixed BaPhaseObjects table.
                InsertPhaseObjects(
                    cmd: cmd
                    , jobID: jobID
                    , sdt: sdt
                    , sw: sw
                    , sws: sws
                    , tableName: "BaPhaseObjects"
                    , phaseObjects: taskResultPhase.Objects
                );
            }

            // Color results are picked from All by their runtime generic type rather than from
            // AllCoreColors. Any color channel result of this shape is written to the table named
            // by its ColorAlysChannelType.
            foreach (AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics> actr in btrs.ChannelTaskResults.All.OfType<AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics>>())
            {
                ColorAlysChannelType act = actr.ChannelType.ToColorAlysChannelType();
                InsertBasicColorObjects(cmd, jobID, sdt, sw, sws, act.BaObjectsTableName, actr.Objects);
            }

            // Overlap results are picked from All by runtime type; the target table name comes
            // from BaObjectsTableName of the converted channel type.
            foreach (AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics> actr in btrs.ChannelTaskResults.All.OfType<AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics>>())
            {
                ColorAlysChannelType act = actr.ChannelType.ToColorAlysChannelType();
                InsertOverlapObjects(cmd, jobID, sdt, sw, sws, act.BaObjectsTableName, actr.Objects);
            }
        }

        #endregion

        #region Retrieve Task Result Methods

        // =========================
        // Getting objects
        // =========================
        
        public override ObjectTransport GetObjects(ImageStackIdentifierState id, bool includeBackground, AlysChannelType act)
        {
            // The channel type chooses the matching typed method below and calls it with this
            // repository.
            return act.GetObjects(this, id, includeBackground);
        }

        public ObjectTransport<IPhaseObject> GetPhaseObjects(ImageStackIdentifierState id, bool includeBackground)
        {
            // Phase objects are always read from the BaPhaseObjects table.
            return GetPhaseObjects(id, includeBackground, "BaPhaseObjects");
        }

        public ObjectTransport<IBasicColorObject> GetColorObjects(ImageStackIdentifierState id, bool includeBackground, ColorAlysChannelType act)
        {
            return GetColorObjects(id, includeBackground, act.BaObjectsTableName);
        }

        public ObjectTransport<IOverlapObject> GetOverlapObjects(ImageStackIdentifierState id, bool includeBackground, OverlapChannelType act)
        {
            // The overlap sequence is lazy; the per-site database is not opened until something
            // enumerates it.
            ScanVesselImageStackIdentifierState xtmvsisid = id.ScanVesselIdentifier;
            IEnumerable<IOverlapObject> data = GetOverlapObjects(id.JobID, xtmvsisid.ScanDateTime, xtmvsisid.Swell, xtmvsisid.SwellSite, act.BaObjectsTableName, includeBackground);
            return GetObjects<IOverlapObject>(id.JobID, xtmvsisid, data);
        }


        // =========================
        // Getting Metric
        // =========================

        public override List<MetricSetState> GetMetrics(int jobID, DateTime scanDateTime, AlysChannelType act)
        {
            // Materializes the sequence the channel type returns into a list.
            return act.GetMetrics(this, jobID, scanDateTime).ToList();
        }

        public IEnumerable<MetricSetState<IPhaseMetrics>> GetPhaseMetrics(int jobID, DateTime scanDateTime)
        {
            // The selector picks the phase metrics table from the entity context.
            return GetPhaseMetrics(jobID, scanDateTime, t => t.BaPhaseMetrics);
        }

        public IEnumerable<MetricSetState<IBasicColorMetrics>> GetColorMetrics(int jobID, DateTime scanDateTime, CoreColorAlysChannelType act)
        {
            // The channel type's own GetBaMetrics is passed as the selector, so each color reads
            // its own metrics table.
            return GetColorMetrics(jobID, scanDateTime, act.GetBaMetrics);
        }

        public IEnumerable<MetricSetState> GetOverlapMetrics(int jobID, DateTime scanDateTime, OverlapChannelType act)
        {
            // The overlap channel type supplies the selector for its own metrics table.
            return GetOverlapMetrics(jobID, scanDateTime, act.GetBaOverlapMetrics);
        }




        // =========================
        // Ad-Hoc Methods
        // =========================

        public override AlysChannelTaskResultState GetColorTaskResult(JobTaskIdentifierState id, JobImageInfoState info, ColorAlysChannelType act)
        {
            // Objects are supplied through a lambda, so loading is left to GetTaskResult. They are
            // read with includeBackground true, so the background row is included.
            return GetTaskResult<IBasicColorObject, IBasicColorMetrics>(
                id
                , info
                , act.Code
                , () => GetBasicColorObjects(id, act.BaObjectsTableName, true)
                );
        }

        public AlysChannelTaskResultState GetOverlapTaskResult(JobTaskIdentifierState id, JobImageInfoState info, OverlapChannelType act)
        {
            // Same shape as the color variant; overlap rows are read with includeBackground true,
            // so Index0 0 comes back with Passed false.
            return GetTaskResult<IOverlapObject, IOverlapMetrics>(
                id
                , info
                , act.Code
                , () => GetOverlapObjects(id, act.BaObjectsTableName, true)
                );
        }

        public override AlysChannelTaskResultState GetPhaseTaskResult(JobTaskIdentifierState id, JobImageInfoState info, JobImageTypeCode jitc)
        {
            // Phase task results always use the Phase channel code and the fixed BaPhaseObjects
            // table, with background included.
            return GetTaskResult<IPhaseObject, IPhaseMetrics>(
                id
                , info
                , AlysChannelTypeCode.Phase
                , () => GetPhaseObjects(id, "BaPhaseObjects", true, false)
                );
        }
        #endregion


        // ===========================================
        // Unpacked Objects and Objects
        // ===========================================

        #region Unpacked Objects and Objects

        private OverlapObjectColumnOridinal0 GetOverlapObjectTableOrdinals(SqlCeResultSet resultSet, bool hasFLROrdinals)
        {
            // Resolves column positions once per result set so the row loop reads by ordinal.
            // GetOrdinal throws when a column is absent, so hasFLROrdinals must be false for
            // tables without FLR columns; in that case the FLR ordinals stay null.
            OverlapObjectColumnOridinal0 result = new OverlapObjectColumnOridinal0();
            result.Area = resultSet.GetOrdinal("Area");
            result.Index0 = resultSet.GetOrdinal(OverlapObjectTableIndex0ColName);
            if (hasFLROrdinals)
            {
                result.FLR1IntegratedIntensity = resultSet.GetOrdinal("FLR1IntegratedIntensity");
                result.FLR2IntegratedIntensity = resultSet.GetOrdinal("FLR2IntegratedIntensity");
                result.FLR3IntegratedIntensity = resultSet.GetOrdinal("FLR3IntegratedIntensity");
            }

            return result;
        }

        protected IEnumerable<IOverlapObject> GetOverlapObjects(JobTaskIdentifierState id, string tableName, bool includeBackground)
        {
            // Unpacks the task identifier's image stack into the scan time, well and site the full
            // overload needs.
            ScanVesselImageStackIdentifierState xtmvsisid = id.ImageStackIdentifier;
            return GetOverlapObjects(id.JobID, xtmvsisid.ScanDateTime, xtmvsisid.Swell, xtmvsisid.SwellSite, tableName, includeBackground);
        }

        protected IEnumerable<IOverlapObject> GetOverlapObjects(int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string tableName, bool includeBackground)
        {
            // Wraps the state values into the domain types that the special IO lookups take.
            ScanDateTime sdt = new ScanDateTime(scanDateTime);
            Swell sw = new Swell(swell);
            SwellSite sws = new SwellSite(swellSite);
            // When the per-site object database does not exist, the sequence is simply empty
            // rather than an error.
            if (!RepositorySet.SpecialIO.AlysJobjectDbExists(jobID, sdt, sw, sws, true))
            {
                yield break;
            }

            // Are we asking for updatedMetrics?
            bool needsUpdatedMetrics = BaJob.GetHasUpdatedOverlapObjectsMetrics(this.RepositorySet.Jobs.TableWrap.GetJob(jobID).AlysJobVersionID);
            string csConn = this.RepositorySet.SpecialIO.GetAlysJobjectDbConnectionString(jobID, sdt, sw, sws, true);
            
            // This is an iterator, so the body runs only during enumeration. The finally block
            // runs when enumeration ends or the enumerator is disposed early, so a caller that
            // breaks out of a foreach still releases the connection.
            SqlCeConnection conn = null;
            try
            {
                conn = GetOpenSqlCeConnection(csConn);
                using (SqlCeCommand cmd = conn.CreateCommand())
                {
                    // TableDirect opens the named table without SQL, so every row is read and
                    // background filtering is done in the loop below.
                    cmd.CommandType = System.Data.CommandType.TableDirect;
                    cmd.CommandText = tableName;
                    OverlapObjectColumnOridinal0 ords;
                    int index = 0;
                    bool isBkgnd = false;
                    using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.None))
                    {
                        // The FLR columns are resolved only when the job's version has updated
                        // overlap metrics; otherwise the FLR ordinals are null and objects keep
                        // their default FLR values.
                        ords = GetOverlapObjectTableOrdinals(resultSet, needsUpdatedMetrics);
                        while (resultSet.Read())
                        {
                            index = resultSet.GetInt32(ords.Index0);
                            // Index0 of 0 marks the background row. A row with Index0 0 is skipped
                            // when includeBackground is false, and otherwise returned with Passed
                            // false; a row with Index0 5 is returned with Passed true.
                            isBkgnd = (index == 0);
                            if (!includeBackground && isBkgnd)
                            {
                                continue;
                            }
                            OverlapObject obj = new OverlapObject();
                            obj.Area = resultSet.GetFloat(ords.Area);
                            if (ords.FLR1IntegratedIntensity.HasValue)
                            {
                                obj.FLR1IntegratedIntensity = resultSet.GetFloat(ords.FLR1IntegratedIntensity.Value);
                            }

                            if (ords.FLR2IntegratedIntensity.HasValue)
                            {
                                obj.FLR2IntegratedIntensity = resultSet.GetFloat(ords.FLR2IntegratedIntensity.Value);
                            }

                            if (ords.FLR3IntegratedIntensity.HasValue)
                            {
                                obj.FLR3IntegratedIntensity = resultSet.GetFloat(ords.FLR3IntegratedIntensity.Value);
                            }

                            obj.Index = index;
                            obj.Passed = !isBkgnd;
                            yield return obj;
                        }


                    }
                }
            }
            finally
            {
                // With cached connections the connection is left open for reuse; otherwise it is
                // disposed here.
                if ((conn != null) && (!UsesCachedSqlCeConnections))
                {
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Bulk-inserts overlap objects into the named per-site table through an updatable
        /// TableDirect result set. A single record is reused for every row, and each value column
        /// is overwritten before every Insert.
        /// </summary>
        protected void InsertOverlapObjects(SqlCeCommand cmd, int jobID, ScanDateTime sdt, Swell sw, SwellSite sws, string tableName, IEnumerable<IOverlapObject> colorObjects)
        {
            cmd.Parameters.Clear();
            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.CommandText = tableName;
            using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                SqlCeUpdatableRecord rec = resultSet.CreateRecord();
                // hasFLROrdinals is true, so the target table must have all three FLR columns;
                // that is what makes the .Value reads below non-null.
                OverlapObjectColumnOridinal0 ords = GetOverlapObjectTableOrdinals(resultSet, hasFLROrdinals: true);


                foreach (IOverlapObject obj in colorObjects)
                {
                    rec.SetFloat(ords.Area, obj.Area);
                    rec.SetFloat(ords.FLR1IntegratedIntensity.Value, obj.FLR1IntegratedIntensity);
                    rec.SetFloat(ords.FLR2IntegratedIntensity.Value, obj.FLR2IntegratedIntensity);
                    rec.SetFloat(ords.FLR3IntegratedIntensity.Value, obj.FLR3IntegratedIntensity);
                    rec.SetInt32(ords.Index0, obj.Index);

                    // Each object becomes one row; an empty sequence inserts nothing, but the key
                    // constraint below is still added.
                    resultSet.Insert(rec);
                }
            }

            // After all rows are in, a text command adds the primary key on Index0. Duplicate
            // Index0 values among the inserted objects make this statement fail.
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = FormatAddObjectTablePkConstraintCmdText(tableName, OverlapObjectTableIndex0ColName);
            cmd.ExecuteNonQuery();
        }

        #endregion



        /// <summary>
        /// Column positions for an overlap object table; a null FLR ordinal means that column was
        /// not resolved and must not be read.
        /// </summary>
        private class OverlapObjectColumnOridinal0
        {
            public int Index0;
            public int Area;
            public int? FLR1IntegratedIntensity;
            public int? FLR2IntegratedIntensity;
            public int? FLR3IntegratedIntensity;
        }
    }
}
