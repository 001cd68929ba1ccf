/*
 * Stores and reads back organoid QC analysis results, all taken from the bright-field channel of
 * an OqcTaskResultState. The three SaveTaskResult overrides write label and mask images, queue one
 * metrics entity, and insert one row per object into the SphBrightFieldObjects table of a per-scan
 * object database. After the rows are inserted, a composite constraint on Index0 and
 * BrightFieldType is added. Reads go the other way: GetObjects and GetBfTaskResult use a lazy
 * iterator over that same table, and the metrics methods load one SphBrightFieldMetrics row per
 * task. Every channel type argument is ignored, so each call resolves to bright-field data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.OrganoidQC
{
    using Spheroid;
    using Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis;

    public class OqcJobRepository : JobTypeRepository, IBrightFieldJobRepository
    {
        #region Properties
        public override JobType JobType { get { return JobTypeCode.OrganoidQC.ToJobType(); } }
        public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap { get { return IcDbTableWraps.OqcProcDefs; } }
        public override IJobTypeVersionsTableWrap VersionsTableWrap { get { return IcDbTableWraps.OqcVersions; } }
        #endregion // Properties

        #region Constructors
        public OqcJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks)
            : base(aRepository, aLocks) { }
        #endregion // Constructors

        #region Methods: Task Result
        protected override void SaveTaskResultBytes(
            int jobID, JobTaskResultState taskResultState, int jobTaskId,
            ScanDateTime sdt, Swell sw, SwellSite sws, Cube cube)
        {
            // The cast throws InvalidCastException unless the caller passes an OqcTaskResultState.
            // The same precondition holds for the other two save overrides.
            var bfResult = ((OqcTaskResultState)taskResultState).ChannelTaskResults.BrightField;

            var labelsIt = JobImageTypeCode.OqcBrightFieldMask;
            // The labels image is saved under OqcBrightFieldMask, the same code that tags the
            // metrics and object rows below.
            SaveLabelsImage(jobID, sdt, sw, sws, labelsIt, bfResult.Labels);

            var maskIt = JobImageTypeCode.CorrectedBrightFieldImage;
            SaveMaskImage(jobID, sdt, sw, sws, maskIt, bfResult.Mask);
        }

        protected override void SaveTaskResultMetrics(JobTaskResultState taskResult, int jobTaskID)
        {
            var otr = (OqcTaskResultState)taskResult;
            // The task id and image type code are folded into the entity here, which ties the
            // metrics row to the labels image saved for the same task.
            var spbfm = JDbTypeConverter.ConvertSphBrightFieldMetrics(
                otr.ChannelTaskResults.BrightField.Metrics, jobTaskID, JobImageTypeCode.OqcBrightFieldMask);

            // InsertOnSubmit only queues the entity. The row reaches the database when the data
            // context submits its changes, and this method does not do that itself.
            JobEntityDB.SphBrightFieldMetrics.InsertOnSubmit(spbfm);
        }



        protected override void SaveTaskResultObjects(
            SqlCeCommand cmd, int jobID, JobTaskResultState taskResultState,
            ScanDateTime sdt, Swell sw, SwellSite sws)
        {
            var objects = ((OqcTaskResultState)taskResultState).ChannelTaskResults.BrightField.Objects;
            InsertBrightFieldObjects(cmd, jobID, sdt, sw, sws, objects, JobImageTypeCode.OqcBrightFieldMask);

            // InsertBrightFieldObjects left the command in TableDirect mode with the table name as
            // its text, so both properties must be reset before SQL text can run.
            cmd.CommandType = CommandType.Text;
            // The constraint is added after the rows exist. If two inserted objects share an
            // Index0 under the same BrightFieldType, ExecuteNonQuery throws here.
            cmd.CommandText =
                FormatAddObjectTablePkCompositeConstraintCmdText(
                    "SphBrightFieldObjects",
                    new string[] { "Index0", "BrightFieldType" });
            cmd.ExecuteNonQuery();
        }
        #endregion // Methods: Task Result

        #region Methods: Spheroid First Iteration

        #region Methods
        /// <summary>
        /// Each column name is resolved to an ordinal once per result set, so the read and insert
        /// loops can use positional access for every row.
        /// </summary>
        SphBrightFieldObjectsTableColumnOrdinals0 GetBrightFieldObjectsTableColumnOrdinals0(SqlCeResultSet resultSet)
        {
            var ords = new SphBrightFieldObjectsTableColumnOrdinals0
            {
                Area = resultSet.GetOrdinal("Area"),
                Eccentricity = resultSet.GetOrdinal("Eccentricity"),
                Color1IntegratedIntensity = resultSet.GetOrdinal("Color1IntegratedIntensity"),
                Color2IntegratedIntensity = resultSet.GetOrdinal("Color2IntegratedIntensity"),
                Color3IntegratedIntensity = resultSet.GetOrdinal("Color3IntegratedIntensity"),
                Index0 = resultSet.GetOrdinal("Index0"),
                BrightFieldType = resultSet.GetOrdinal("BrightFieldType")
            };
            return ords;
        }

        /// <summary>
        /// This is an iterator, so the existence check and opening the connection only run once
        /// enumeration starts. If the per-scan database is missing, the sequence is empty. The row
        /// with Index0 0 is the background: it is skipped unless includeBackground is true, and
        /// when returned it has Passed false. For example, rows with Index0 0, 1 and 2 with
        /// includeBackground false yield objects 1 and 2, both with Passed true.
        /// </summary>
        protected IEnumerable<ISphBfObject> GetBrightFieldObjects(int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, bool includeBackground)
        {
            var tableName = "SphBrightFieldObjects";
            var sdt = new ScanDateTime(scanDateTime);
            var swel = new Swell(swell);
            var swst = new SwellSite(swellSite);

            if (!RepositorySet.SpecialIO.AlysJobjectDbExists(jobID, sdt, swel, swst, true))
                yield break;

            var connectionString = RepositorySet.SpecialIO.GetAlysJobjectDbConnectionString(jobID, sdt, swel, swst, true);

            // The connection is declared outside the try so the finally block can reach it. The
            // finally block runs when enumeration completes or the enumerator is disposed early.
            SqlCeConnection conn = null;
            try
            {
                conn = this.GetOpenSqlCeConnection(connectionString);
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandType = CommandType.TableDirect;
                    cmd.CommandText = tableName;
                    int objectIndex = 0;
                    var isBackground = false;
                    using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.None))
                    {
                        var ords = GetBrightFieldObjectsTableColumnOrdinals0(resultSet);
                        while (resultSet.Read())
                        {
                            objectIndex = resultSet.GetInt32(ords.Index0);
                            isBackground = (objectIndex == 0);
                            // A background row is skipped here before any column is read.
                            if (!includeBackground && isBackground)
                                continue;

                            var o = new SphBfObject();
                            o.Area = resultSet.GetFloat(ords.Area);
                            o.Color1IntegratedIntensity = resultSet.GetFloat(ords.Color1IntegratedIntensity);
                            o.Color2IntegratedIntensity = resultSet.GetFloat(ords.Color2IntegratedIntensity);
                            o.Color3IntegratedIntensity = resultSet.GetFloat(ords.Color3IntegratedIntensity.Value);
                            o.Eccentricity = resultSet.GetFloat(ords.Eccentricity);
                            o.Index = objectIndex;
                            o.Passed = !isBackground;
                            yield return o;
                        }
                    }
                }
            }
            finally
            {
                // When cached connections are in use, the connection is left open for reuse.
                // Otherwise it is disposed.
                if (conn != null && (!this.UsesCachedSqlCeConnections))
                    conn.Dispose();
            }
        }
        #region InsertBrightFieldObjects
        /// <summary>
        /// The caller owns cmd, which is left in TableDirect mode afterwards. Clearing the
        /// parameters keeps earlier bindings from leaking into this call. The result set must be
        /// Updatable for Insert to work.
        /// </summary>
        protected void InsertBrightFieldObjects(SqlCeCommand cmd, int jobID, ScanDateTime sdt, Swell sw, SwellSite sws, IEnumerable<ISphBfObject> bfObjects, JobImageTypeCode jitc)
        {
            var tableName = "SphBrightFieldObjects";
            cmd.Parameters.Clear();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = tableName;
            using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // A single record buffer is reused for every object. Each field is overwritten
                // before each Insert, so values from one object never carry over to the next. An
                // empty bfObjects inserts nothing.
                var record = resultSet.CreateRecord();
                var ords = this.GetBrightFieldObjectsTableColumnOrdinals0(resultSet);
                foreach (var o in bfObjects)
                {
                    record.SetFloat(ords.Area, o.Area);
                    record.SetFloat(ords.Color1IntegratedIntensity, o.Color1IntegratedIntensity);
                    record.SetFloat(ords.Color2IntegratedIntensity, o.Color2IntegratedIntensity);
                    record.SetFloat(ords.Color3IntegratedIntensity.Value, o.Color3IntegratedIntensity);
                    record.SetFloat(ords.Eccentricity, o.Eccentricity);
                    // Every row in this batch gets the same image type code, which forms the
                    // second part of the composite key.
                    record.SetInt32(ords.BrightFieldType, (int)jitc);
                    record.SetInt32(ords.Index0, o.Index);
                    resultSet.Insert(record);
                }
            }
        }

        #endregion // InsertBrightFieldObjects
        #endregion // Methods


        /// <summary>
        /// The channel type is ignored, and any channel returns the bright-field objects.
        /// </summary>
        public override ObjectTransport GetObjects(ImageStackIdentifierState id, bool includeBackground, AlysChannelType act)
        {
            return GetBrightFieldObjects(id, includeBackground);
        }

        public ObjectTransport<ISphBfObject> GetBrightFieldObjects(ImageStackIdentifierState id, bool includeBackground)
        {
            var jobID = id.JobID;
            var sisd = id.ScanVesselIdentifier;
            // The sequence is still unevaluated at this point. The database is only read when
            // GetObjects enumerates it.
            var objects = GetBrightFieldObjects(id.JobID, sisd.ScanDateTime, sisd.Swell, sisd.SwellSite, includeBackground);
            return GetObjects<ISphBfObject>(jobID, sisd, objects);
        }

        #region Methods: Metrics
        /// <summary>
        /// The channel type is ignored. ToList forces the whole query so the caller receives a
        /// materialised list.
        /// </summary>
        public override List<MetricSetState> GetMetrics(int jobID, DateTime scanDateTime, AlysChannelType act)
        {
            return GetBrightFieldMetrics(jobID, scanDateTime).Cast<MetricSetState>().ToList();
        }

        /// <summary>
        /// Retrieves the metrics for this image.
        /// </summary>
        public IEnumerable<MetricSetState<ISphBfMetrics>> GetBrightFieldMetrics(int jobID, DateTime scanDateTime)
        {
            // The selector takes the task's single SphBrightFieldMetrics row. SingleOrDefault
            // yields null when there is none and throws when there is more than one.
            return GetMetrics<ISphBfMetrics, SphBrightFieldMetrics>(jobID, scanDateTime,
                t => t.SphBrightFieldMetrics.SingleOrDefault(),
                JDbTypeConverter.Convert);
        }
        #endregion // Methods: Metrics

        #region Method: Analysis Task Result
        /// <summary>
        /// Background is always included, so the task result sees every row, including Index0 0.
        /// The lambda defers the database read until GetTaskResult invokes it.
        /// </summary>
        public AlysChannelTaskResultState GetBfTaskResult(JobTaskIdentifierState id, JobImageInfoState info, BrightFieldAlysChannelType act)
        {
            var sisd = id.ImageStackIdentifier;
            return GetTaskResult<ISphBfObject, ISphBfMetrics>(id, info, act.Code,
                () => { return GetBrightFieldObjects(id.JobID, sisd.ScanDateTime, sisd.Swell, sisd.SwellSite, true); });
        }
        #endregion // Method: Analysis Task Result

        #endregion // Methods: Spheroid First Iteration
    } // OqcJobRepository
} // namespace Solletra.IncuCyte.Repositories.Locals.Jobs.OrganoidQC
