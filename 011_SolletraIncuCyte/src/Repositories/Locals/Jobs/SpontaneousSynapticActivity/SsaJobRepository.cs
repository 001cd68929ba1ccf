/*
 * Saves and reads back the results of spontaneous synaptic activity analysis tasks for one job
 * type. On save, each override casts the generic task result to SsaTaskResultState and takes its
 * color channel. It writes the label image, queues the metrics row, inserts object and per-object
 * intensity rows through a caller-supplied command, and stores the mean intensity trace in a
 * per-scan database. On read, it opens the per-site object database, can first load every
 * intensity row into a dictionary keyed by object index, and then streams objects lazily from the
 * object table. Each method that opens its own connection disposes it only when
 * UsesCachedSqlCeConnections is false. Column ordinals are resolved once per result set by column
 * name.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;
using System.Data.Common;

using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SpontaneousSynapticActivity.Ordinals;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.SpontaneousSynapticActivity
{
    /// <summary>
    /// Each save override casts taskResultState to SsaTaskResultState, so passing any other result
    /// type throws InvalidCastException before anything is written.
    /// </summary>
    public class SsaJobRepository : JobTypeRepository
    {
        /// <summary>
        /// These names are shared by the insert code, the readers and the constraint commands. The
        /// object table's Index0 is the key that the intensities table's foreign key refers to.
        /// </summary>
        private const string SsaObjectTableIndex0ColName = "Index0";
        private const string SsaObjectIntensitiesTableIndex0ColName = "Index0";
        private const string SsaObjectIntensitiesTableObjectIndex0ColName = "ObjectIndex0";

        /// <summary>
        /// Maps the Ssa job type code to its JobType, which identifies this repository as the SSA
        /// handler.
        /// </summary>
        public override Models.Domain.Jobs.JobType JobType
        {
            get { return Models.Domain.Jobs.JobTypeCode.Ssa.ToJobType(); }
        }

        #region low level data management

        /// <summary>
        /// Points the base class at the SSA-specific processing definitions table.
        /// </summary>
        public override Models.Data.EntityFramework.TableWraps.IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap
        {
            get { return IcDbTableWraps.SsaProcDefs; }
        }

        /// <summary>
        /// Points the base class at the SSA-specific versions table.
        /// </summary>
        public override Models.Data.EntityFramework.TableWraps.IJobTypeVersionsTableWrap VersionsTableWrap
        {
            get { return IcDbTableWraps.SsaVersions; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// All state lives in the base class; the repository set and lock set are passed through
        /// unchanged.
        /// </summary>
        public SsaJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks)
            : base(aRepository, aLocks)
        {
        }

        #endregion


        #region CreateJobTaskIndependencies / SaveTaskResult
        #region SaveTaskResultBytes

        /// <summary>
        /// Only the color channel's label image is stored, as a 32-bit labeled TIFF under
        /// SsaColor1Mask. When the color result is null, nothing is written. The same background
        /// image type instance is passed in both background argument positions.
        /// </summary>
        protected override void SaveTaskResultBytes(int jobID, JobTaskResultState taskResultState,
            int jobTaskId,
            ScanDateTime sdt, Swell sw, SwellSite sws, Cube cube)
        {
            var ssaResult = (SsaTaskResultState)taskResultState;
            bool go = ssaResult.ChannelTaskResults.Color != null;
            if (go)
            {
                var color = ssaResult.ChannelTaskResults.Color;
                var c1img = new Color1SinglePlaneImageType();
                var c1backImg = new C1BackgroundSinglePlaneImageType();
                if (go)
                    Save_AlysImage_Background_Histogram(jobID, sdt, sw, sws,
                        JobImageTypeCode.SsaColor1Mask, color.Labels, jobTaskId, c1img, c1backImg, null,
                        c1backImg, null, ImageFileTypeCode.TiffLabeled32);
            }
        }

        #endregion

        #region SaveTaskResultMetrics

        /// <summary>
        /// Converts the color metrics together with jobTaskId into an SsaColor1Metrics row.
        /// InsertOnSubmit only queues that row on JobEntityDB; the row is not written inside this
        /// method.
        /// </summary>
        protected override void SaveTaskResultMetrics(JobTaskResultState taskResultState, int jobTaskId)
        {
            var ssaResult = (SsaTaskResultState)taskResultState;
            SsaColor1Metrics Color1Metrics = JDbTypeConverter.ConvertSsaColor1Metrics(ssaResult.ChannelTaskResults.Color.Metrics, jobTaskId);
            JobEntityDB.SsaColor1Metrics.InsertOnSubmit(Color1Metrics);
        }

        #endregion

        #region SaveTaskResultObjects

        /// <summary>
        /// Object rows must be inserted before intensity rows. InsertSsaObjects adds the primary
        /// key on SsaObjects.Index0, and the foreign key added by InsertSsaObjectIntensities refers
        /// to that key, so the key has to exist first. The database written is the one cmd's
        /// connection is open on.
        /// </summary>
        protected override void SaveTaskResultObjects(SqlCeCommand cmd, int jobID, JobTaskResultState taskResultState,
            ScanDateTime sdt, Swell sw, SwellSite sws)
        {
            var ssaResult = (SsaTaskResultState)taskResultState;
            List<ISsaObject> ssaObjects = ssaResult.ChannelTaskResults.Color.Objects;
            InsertSsaObjects(cmd, "SsaObjects", ssaObjects);
            InsertSsaObjectIntensities(cmd, "SsaObjectIntensities", ssaObjects);
        }

        #endregion

        #region SaveTaskResultAdditionalActions

        /// <summary>
        /// Writes the color channel's mean intensity trace into the scan-level database for this
        /// job and scan time.
        /// </summary>
        protected override void SaveTaskResultAdditionalActions(int jobID, JobTaskResultState taskResultState,
            int jobTaskId,
            ScanDateTime sdt, Swell sw, SwellSite sws)
        {
            var ssaResult = (SsaTaskResultState)taskResultState;

            // The scan database is created first because the connection opened just below expects
            // it to exist.
            RepositorySet.SpecialIO.CreateAlysJobScanDBIfNotExists(jobID, sdt);

            string jsDbStr = RepositorySet.SpecialIO.GetAlysJobScanDbConnectionString(jobID, sdt);

            SqlCeConnection sqlceConn = null;

            try
            {
                sqlceConn = GetOpenSqlCeConnection(jsDbStr);

                using (var cmd = sqlceConn.CreateCommand())
                {
                    InsertMeanIntensityTrace(cmd, sw, sws, ssaResult.ChannelTaskResults.Color.MeanIntensityTrace);
                }
            }
            finally
            {
                // A cached connection stays open for reuse; only an uncached connection is
                // disposed here.
                if (sqlceConn != null && !UsesCachedSqlCeConnections) sqlceConn.Dispose();
            }
        }

        #endregion
        #endregion

        #region GetTaskResult

        #region SSA Objects

        /// <summary>
        /// Holds the column positions of the SSA object table, resolved from one result set, so
        /// each row is read or written by index instead of by name.
        /// </summary>
        private class SsaObjectColumnOridinal0
        {
            public int Index0;
            public int Area_um2;
            public int Eccentricity;
            public int MeanIntensity_au;
            public int BurstRate_min;
            public int BurstDuration_sec;
            public int BurstStrength_au;
            public int MaxBurstIntensity_au;
        }

        /// <summary>
        /// Looks up every column by name once per result set. The Area_um2 field maps to the column
        /// named Area_umSq, so the field name and the column name differ.
        /// </summary>
        private SsaObjectColumnOridinal0 GetSsaObjectTableOrdinals(SqlCeResultSet resultSet)
        {
            #region DummySsaObjects
            SsaObjects helpObject = new SsaObjects()
            {
                Area_um2 = 0,
                BurstDuration_sec = 0,
                BurstRate_min = 0,
                BurstStrength_au = 0,
                Eccentricity = 0,
                Index0 = 0,
                MeanIntensity_au = 0,
                MaxBurstIntensity_au = 0,
            };
            #endregion

            SsaObjectColumnOridinal0 returnObject = new SsaObjectColumnOridinal0()
            {
                Area_um2 = resultSet.GetOrdinal("Area_umSq"),
                Eccentricity = resultSet.GetOrdinal("Eccentricity"),
                MeanIntensity_au = resultSet.GetOrdinal("MeanIntensity_au"),
                BurstRate_min = resultSet.GetOrdinal("BurstRate_min"),
                BurstDuration_sec = resultSet.GetOrdinal("BurstDuration_sec"),
                BurstStrength_au = resultSet.GetOrdinal("BurstStrength_au"),
                MaxBurstIntensity_au = resultSet.GetOrdinal("MaxBurstIntensity_au"),
                Index0 = resultSet.GetOrdinal("Index0")
            };

            return returnObject;
        }

        /// <summary>
        /// Opens the table directly (TableDirect with an updatable result set), so rows are
        /// inserted without any SQL text. After all rows are in, it runs a key-constraint command
        /// on Index0 built by FormatAddObjectTablePkConstraintCmdText.
        /// </summary>
        protected void InsertSsaObjects(SqlCeCommand cmd, string tableName, IEnumerable<ISsaObject> ssaObjects)
        {
            // cmd is shared with the other insert steps, so leftover parameters and command
            // settings are reset before reuse.
            cmd.Parameters.Clear();
            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.CommandText = tableName;

            using (SqlCeResultSet dataConn = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // A single record is reused for every object. All eight fields are overwritten
                // before each Insert, so no value carries over from the previous object.
                SqlCeUpdatableRecord rec = dataConn.CreateRecord();
                SsaObjectColumnOridinal0 columnOrdinals = GetSsaObjectTableOrdinals(dataConn);

                foreach (var obj in ssaObjects)
                {
                    rec.SetFloat(columnOrdinals.Area_um2, obj.Area);
                    rec.SetFloat(columnOrdinals.BurstDuration_sec, obj.BurstDuration);
                    rec.SetFloat(columnOrdinals.BurstRate_min, obj.BurstRate);
                    rec.SetFloat(columnOrdinals.BurstStrength_au, obj.BurstStrength);
                    rec.SetFloat(columnOrdinals.Eccentricity, obj.Eccentricity);
                    rec.SetFloat(columnOrdinals.MeanIntensity_au, obj.MeanIntensity);
                    rec.SetFloat(columnOrdinals.MaxBurstIntensity_au, obj.MaxBurstIntensity);
                    rec.SetInt32(columnOrdinals.Index0, obj.Index);

                    dataConn.Insert(rec);
                }
            }

            // The result set has been disposed by this point, so the same command can switch back
            // to SQL text for the constraint statement.
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = FormatAddObjectTablePkConstraintCmdText(tableName, SsaObjectTableIndex0ColName);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// A null or empty trace returns before the table is touched. Each value gets its position
        /// in enumeration order as Index0. Example: row 1, column 2, site 0 with trace [1.5, 2.0]
        /// yields the rows (1,2,0,0,1.5) and (1,2,0,1,2.0).
        /// </summary>
        protected void InsertMeanIntensityTrace(SqlCeCommand cmd, Swell sw, SwellSite sws, IEnumerable<float> values)
        {
            // values is enumerated twice, once by Any here and once by the loop below.
            if (values == null || values.Any() == false) return;

            string tableName = "SsaMeanIntensityTraceValues";

            cmd.Parameters.Clear();
            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.CommandText = tableName;

            using (SqlCeResultSet dataConn = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                var rec = dataConn.CreateRecord();
                var cOrds = new SsaMeanIntensityTraceValuesOridinal0(dataConn);

                int frame = 0;
                foreach (var value in values)
                {
                    // Row, column and site are stored as bytes; Convert.ToByte throws
                    // OverflowException for any value above 255 or below 0.
                    rec.SetByte(cOrds.Row0, Convert.ToByte(sw.RowZeroBased));
                    rec.SetByte(cOrds.Col0, Convert.ToByte(sw.ColumnZeroBased));
                    rec.SetByte(cOrds.Site0, Convert.ToByte(sws.ValueZeroBased));
                    rec.SetInt32(cOrds.Index0, frame);
                    rec.SetFloat(cOrds.Value_au, value);
                    frame++;

                    dataConn.Insert(rec);
                }
            }
        }

        /// <summary>
        /// Reads every row of the trace table in the scan database and groups the values by (row,
        /// column, site). Index0 is not read, so each list follows the order in which the table
        /// returns its rows. This method does not create the database.
        /// </summary>
        private Dictionary<SwellSitePair, List<float>> GetMeanIntensities(int jobID, ScanDateTime sdt)
        {
            var intensitiesBySwellSite = new Dictionary<SwellSitePair, List<float>>();
            string jsDbStr = RepositorySet.SpecialIO.GetAlysJobScanDbConnectionString(jobID, sdt);

            SqlCeConnection sqlceConn = null;

            try
            {
                sqlceConn = GetOpenSqlCeConnection(jsDbStr);

                using (var cmd = sqlceConn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.TableDirect;
                    cmd.CommandText = "SsaMeanIntensityTraceValues";

                    int row, col, site;
                    float value = 0;
                    SwellSitePair ssp;
                    List<float> intensities;

                    using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                    {
                        var cOrds = new SsaMeanIntensityTraceValuesOridinal0(resultSet);
                        while (resultSet.Read())
                        {
                            row = resultSet.GetByte(cOrds.Row0);
                            col = resultSet.GetByte(cOrds.Col0);
                            site = resultSet.GetByte(cOrds.Site0);
                            value = resultSet.GetFloat(cOrds.Value_au);

                            ssp = new SwellSitePair(row, col, site);

                            // The first value for a site creates its list, and later values are
                            // appended to it. Example: rows for site (0,0,1) with values 3.0 then
                            // 4.0 give the key (0,0,1) mapped to [3.0, 4.0].
                            if (intensitiesBySwellSite.TryGetValue(ssp, out intensities) == true)
                            {
                                intensities.Add(value);
                            }
                            else
                            {
                                intensitiesBySwellSite.Add(ssp, new List<float>() { value });
                            }
                        }
                    }
                }
            }
            finally
            {
                if (sqlceConn != null && !UsesCachedSqlCeConnections) sqlceConn.Dispose();
            }

            return intensitiesBySwellSite;
        }

        /// <summary>
        /// Loads one object's intensity values by putting objectIndex into the WHERE clause of a
        /// SQL statement. The values are kept in the order the rows are returned, and Index0 is not
        /// used for ordering. An object with no rows yields an empty list.
        /// </summary>
        private List<float> GetSsaObjectIntensities(SqlCeConnection conn, int objectIndex)
        {
            var intensities = new List<float>();

            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = string.Format("select * from {0} where {1} = {2}", "SsaObjectIntensities", SsaObjectIntensitiesTableObjectIndex0ColName, objectIndex);

                float value = 0;

                using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                {
                    SsaObjectIntensitiesColumnOridinal0 help = GetSsaObjectIntensitiesTableOrdinals(resultSet);
                    while (resultSet.Read())
                    {
                        value = resultSet.GetFloat(help.Value);
                        intensities.Add(value);
                    }
                }
            }

            return intensities;
        }

        /// <summary>
        /// Reads the whole intensities table in one pass and groups the values by ObjectIndex0.
        /// This avoids running one query per object when many objects need their intensities.
        /// </summary>
        private Dictionary<int, List<float>> GetSsaObjectIntensities(SqlCeConnection conn)
        {
            var intensitiesByObject = new Dictionary<int, List<float>>();

            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "SsaObjectIntensities";

                int objectIndex = 0;
                float value = 0;
                List<float> intensities;

                using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                {
                    var help = GetSsaObjectIntensitiesTableOrdinals(resultSet);
                    while (resultSet.Read())
                    {
                        objectIndex = resultSet.GetInt32(help.ObjectIndex0);
                        value = resultSet.GetFloat(help.Value);

                        if (intensitiesByObject.TryGetValue(objectIndex, out intensities) == true)
                        {
                            intensities.Add(value);
                        }
                        else
                        {
                            intensitiesByObject.Add(objectIndex, new List<float>() { value });
                        }
                    }
                }
            }

            return intensitiesByObject;
        }

        /// <summary>
        /// This is an iterator, so nothing runs until the sequence is enumerated. The existence
        /// check, the connection and the intensity preload all happen on the first MoveNext. The
        /// finally block runs when enumeration ends or the enumerator is disposed.
        /// </summary>
        protected IEnumerable<ISsaObject> GetSsaObjects(int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string tableName, bool includeBackground, bool includeObjectIntensities)
        {
            ScanDateTime sdt = new ScanDateTime(scanDateTime);
            Swell sw = new Swell(swell);
            SwellSite sws = new SwellSite(swellSite);

            // A site with no object database yields an empty sequence instead of failing.
            if (RepositorySet.SpecialIO.AlysJobjectDbExists(jobID, sdt, sw, sws, true) == false) yield break;

            string jsDbStr = RepositorySet.SpecialIO.GetAlysJobjectDbConnectionString(jobID, sdt, sw, sws, true);

            SqlCeConnection conn = null;

            try
            {
                conn = GetOpenSqlCeConnection(jsDbStr);

                Dictionary<int, List<float>> intensitiesByObject = null;

                if (includeObjectIntensities)
                {
                    // All intensities are loaded into memory before the object table is opened, so
                    // each object is matched by a dictionary lookup.
                    intensitiesByObject = GetSsaObjectIntensities(conn);
                }

                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.TableDirect;
                    cmd.CommandText = tableName;

                    int objId = 0;
                    bool background = false;

                    using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                    {
                        SsaObjectColumnOridinal0 ords = GetSsaObjectTableOrdinals(resultSet);
                        while (resultSet.Read())
                        {
                            objId = resultSet.GetInt32(ords.Index0);
                            // Index 0 marks the background object. It is skipped unless
                            // includeBackground is set, and when it is kept, its Passed flag is
                            // false.
                            background = (objId == 0);

                            if (includeBackground == false && background) continue;

                            var ssaObject = new SsaObject();
                            ssaObject.Area = resultSet.GetFloat(ords.Area_um2);
                            ssaObject.BurstDuration = resultSet.GetFloat(ords.BurstDuration_sec);
                            ssaObject.BurstRate = resultSet.GetFloat(ords.BurstRate_min);
                            ssaObject.BurstStrength = resultSet.GetFloat(ords.BurstStrength_au);
                            ssaObject.Eccentricity = resultSet.GetFloat(ords.Eccentricity);
                            ssaObject.MeanIntensity = resultSet.GetFloat(ords.MeanIntensity_au);
                            ssaObject.MaxBurstIntensity = resultSet.GetFloat(ords.MaxBurstIntensity_au);
                            ssaObject.Passed = (background == false);
                            ssaObject.Index = objId;

                            if (includeObjectIntensities)
                            {
                                // An object with no intensity rows gets an empty list.
                                // InsertSsaObjectIntensities writes no rows for an object whose
                                // Intensity sequence is empty.
                                List<float> objIntensities;
                                ssaObject.Intensity = intensitiesByObject.TryGetValue(objId, out objIntensities) ? objIntensities : new List<float>();
                            }

                            yield return ssaObject;
                        }
                    }
                }
            }
            finally
            {
                if (conn != null && !UsesCachedSqlCeConnections) conn.Dispose();
            }
        }

        /// <summary>
        /// Returns null without any database access for objectIndex 0, so the background object
        /// cannot be fetched through this method. It also returns null when the site database is
        /// missing or no row matches. Otherwise it returns the first matching row, with its
        /// intensities loaded.
        /// </summary>
        protected SsaObject GetSsaObject(int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string tableName, int objectIndex)
        {
            if (objectIndex == 0) return null;

            ScanDateTime sdt = new ScanDateTime(scanDateTime);
            Swell sw = new Swell(swell);
            SwellSite sws = new SwellSite(swellSite);

            if (RepositorySet.SpecialIO.AlysJobjectDbExists(jobID, sdt, sw, sws, true) == false) return null;

            string jsDbStr = RepositorySet.SpecialIO.GetAlysJobjectDbConnectionString(jobID, sdt, sw, sws, true);

            SqlCeConnection conn = null;

            try
            {
                conn = GetOpenSqlCeConnection(jsDbStr);

                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.Text;
                    // The object index is put directly into the SQL text, and the table name comes
                    // from the caller.
                    cmd.CommandText = string.Format("select * from {0} where {1} = {2}", tableName, SsaObjectTableIndex0ColName, objectIndex);

                    int objId = 0;
                    bool background = false;

                    using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                    {
                        SsaObjectColumnOridinal0 ords = GetSsaObjectTableOrdinals(resultSet);
                        while (resultSet.Read())
                        {
                            objId = resultSet.GetInt32(ords.Index0);

                            var ssaObject = new SsaObject();
                            ssaObject.Area = resultSet.GetFloat(ords.Area_um2);
                            ssaObject.BurstDuration = resultSet.GetFloat(ords.BurstDuration_sec);
                            ssaObject.BurstRate = resultSet.GetFloat(ords.BurstRate_min);
                            ssaObject.BurstStrength = resultSet.GetFloat(ords.BurstStrength_au);
                            ssaObject.Eccentricity = resultSet.GetFloat(ords.Eccentricity);
                            ssaObject.MeanIntensity = resultSet.GetFloat(ords.MeanIntensity_au);
                            ssaObject.MaxBurstIntensity = resultSet.GetFloat(ords.MaxBurstIntensity_au);
                            // background is not changed in this method, so a returned object
                            // always has Passed set to true.
                            ssaObject.Passed = (background == false);
                            ssaObject.Index = objId;
                            // Runs a second query on the same connection while this result set is
                            // still open.
                            ssaObject.Intensity = GetSsaObjectIntensities(conn, objId);

                            // Returning from inside the using blocks still disposes the result set
                            // and command and runs the finally block below.
                            return ssaObject;
                        }
                    }
                }
            }
            finally
            {
                if (conn != null && !UsesCachedSqlCeConnections) conn.Dispose();
            }

            return null;
        }

        #endregion

        #region SSA Object Intensities
        /// <summary>
        /// Holds the column positions of the intensities table for one result set.
        /// </summary>
        private class SsaObjectIntensitiesColumnOridinal0
        {
            public int Index0;
            public int ObjectIndex0;
            public int Value;
        }

        /// <summary>
        /// Resolves Index0, ObjectIndex0 and Value by name. The first two are the composite key
        /// used by the constraint command in InsertSsaObjectIntensities.
        /// </summary>
        private SsaObjectIntensitiesColumnOridinal0 GetSsaObjectIntensitiesTableOrdinals(SqlCeResultSet resultSet)
        {
            #region DummySsaObjects
            SsaObjectIntensities helpObject = new SsaObjectIntensities()
            {
                Index0 = 0,
                ObjectIndex0 = 0,
                Value = 0,
            };
            #endregion

            SsaObjectIntensitiesColumnOridinal0 returnObject = new SsaObjectIntensitiesColumnOridinal0()
            {
                Index0 = resultSet.GetOrdinal("Index0"),
                ObjectIndex0 = resultSet.GetOrdinal(SsaObjectIntensitiesTableObjectIndex0ColName),
                Value = resultSet.GetOrdinal("Value"),
            };

            return returnObject;
        }

        /// <summary>
        /// Writes one row per intensity value. Index0 restarts at 0 for each object, so a pair
        /// (Index0, ObjectIndex0) is unique as long as the object indices are unique. Example:
        /// object 3 with [0.2, 0.4] writes (0,3,0.2) and (1,3,0.4). The constraint statements name
        /// SsaObjectIntensities and SsaObjects directly rather than using tableName.
        /// </summary>
        protected void InsertSsaObjectIntensities(SqlCeCommand cmd, string tableName, IEnumerable<ISsaObject> ssaObjects)
        {
            cmd.Parameters.Clear();
            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.CommandText = tableName;

            using (SqlCeResultSet dataConn = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                SqlCeUpdatableRecord rec = dataConn.CreateRecord();
                SsaObjectIntensitiesColumnOridinal0 columnOrdinals = GetSsaObjectIntensitiesTableOrdinals(dataConn);

                foreach (var obj in ssaObjects)
                {
                    // The counter is reset for each object, which gives every object its own
                    // Index0 sequence starting at zero.
                    int index0 = 0;

                    foreach (var item in obj.Intensity)
                    {
                        rec.SetInt32(columnOrdinals.Index0, index0);
                        rec.SetInt32(columnOrdinals.ObjectIndex0, obj.Index);
                        rec.SetFloat(columnOrdinals.Value, item);

                        dataConn.Insert(rec);

                        index0++;
                    }
                }
            }

            // The composite primary key is added after the rows are inserted, so rows are inserted
            // before the key exists.
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "ALTER TABLE SsaObjectIntensities ADD CONSTRAINT PK_SsaObjectIntensities PRIMARY KEY (" + SsaObjectIntensitiesTableIndex0ColName + ", " + SsaObjectIntensitiesTableObjectIndex0ColName + ");";
            cmd.ExecuteNonQuery();

            cmd.CommandType = System.Data.CommandType.Text;
            // This foreign key needs the primary key on SsaObjects.Index0 to exist already, which
            // is why SaveTaskResultObjects inserts objects before intensities.
            cmd.CommandText = "ALTER TABLE SsaObjectIntensities ADD CONSTRAINT FK_SsaObjectIntensities_SsaObjects FOREIGN KEY (" + SsaObjectIntensitiesTableObjectIndex0ColName + ") REFERENCES SsaObjects (" + SsaObjectTableIndex0ColName + ");";
            cmd.ExecuteNonQuery();
        }
        #endregion

        #region SSA Object

        /// <summary>
        /// Reads a single object, with its intensity values, from the standard SsaObjects table.
        /// </summary>
        public SsaObject GetCompleteObjectData(ImageStackIdentifierState id, int objectId)
        {
            return GetCompleteObjectData(id, objectId, "SsaObjects");
        }

        /// <summary>
        /// Unpacks the image stack identifier into the job, scan time, well and site that
        /// GetSsaObject needs.
        /// </summary>
        private SsaObject GetCompleteObjectData(ImageStackIdentifierState id, int objectId, string tablename)
        {
            var sw = id.ScanVesselIdentifier;
            return GetSsaObject(id.JobID, sw.ScanDateTime, sw.Swell, sw.SwellSite, tablename, objectId);
        }

        #endregion

        #region Color Overloads

        /// <summary>
        /// act is not used here. The result always comes from the color channel, without object
        /// intensities.
        /// </summary>
        public override ObjectTransport GetObjects(ImageStackIdentifierState id, bool includeBackground,
            AlysChannelType act)
        {
            return GetColorObjects(id, includeBackground, false);
        }

        /// <summary>
        /// The object sequence is still lazy when it is handed to GetObjects. The database is read
        /// only when that sequence is enumerated.
        /// </summary>
        public ObjectTransport<ISsaObject> GetColorObjects(ImageStackIdentifierState id, bool includeBackground,
            bool includeObjectIntensities)
        {
            int jobID = id.JobID;
            ScanVesselImageStackIdentifierState sw = id.ScanVesselIdentifier;
            IEnumerable<ISsaObject> objs = this.GetSsaObjects(id.JobID, sw.ScanDateTime, sw.Swell, sw.SwellSite,
                "SsaObjects", includeBackground, includeObjectIntensities);
            return GetObjects(jobID, sw, objs);
        }

        /// <summary>
        /// act is not used here. ToList runs the color metrics query at once and returns a
        /// materialised list.
        /// </summary>
        public override List<MetricSetState> GetMetrics(int jobID, DateTime scanDateTime,
            AlysChannelType act)
        {
            return GetColorMetrics(jobID, scanDateTime).ToList();
        }

        /// <summary>
        /// The lambda picks the SsaColor1Metrics row of each task, and JDbTypeConverter.Convert
        /// turns each row into ISsaMetrics.
        /// </summary>
        public IEnumerable<MetricSetState> GetColorMetrics(int jobID, DateTime scanDateTime)
        {
            return GetMetrics<ISsaMetrics, SsaColor1Metrics>(jobID, scanDateTime, t => t.SsaColor1Metrics, JDbTypeConverter.Convert);
        }

        /// <summary>
        /// Lazily pairs each analysis task's color metrics with that site's mean intensity trace,
        /// keeping only sites whose well is in swells. The trace table is read in full before the
        /// first task is examined. A site with stored metrics but no stored trace gets an empty
        /// trace.
        /// </summary>
        public IEnumerable<MetricSetState<ISsaMetrics>> GetSsaColorMetricsWithMeanIntensities(int jobID, DateTime scanDateTime, SwellList swells)
        {
            var meanIntensitiesBySwellSite = GetMeanIntensities(jobID, new ScanDateTime(scanDateTime));

            var jobTasks = JDbTableWraps.JobTasks.GetImageAnalysisTasks(jobID, scanDateTime);
            SwellSitePair swellSitePair;
            List<float> values;

            foreach (var jobTask in jobTasks)
            {
                var metrics = jobTask.SsaColor1Metrics;

                if (metrics != null)
                {
                    SwellSitePairState ids = this.GetImageAnalysisTaskImageSite(jobTask);
                    swellSitePair = new SwellSitePair(ids);

                    // The match compares wells only, so every site of a listed well passes this
                    // filter.
                    if (swells.Any(s => s.Equals(swellSitePair.Swell)))
                    {
                        if (!meanIntensitiesBySwellSite.TryGetValue(swellSitePair, out values)) values = new List<float>();
                        ISsaMetrics ssaMetrics = JDbTypeConverter.Convert(metrics, values);
                        yield return new MetricSetState<ISsaMetrics>(ids, ssaMetrics);
                    }
                }
            }
        }

        /// <summary>
        /// The lambda defers the object read until GetTaskResult invokes it. When it runs, it
        /// excludes the background object and includes each object's intensity values.
        /// </summary>
        public override AlysChannelTaskResultState GetColorTaskResult(JobTaskIdentifierState id, JobImageInfoState info, ColorAlysChannelType act)
        {
            ScanVesselImageStackIdentifierState ident = id.ImageStackIdentifier;

            return this.GetTaskResult<SsaColorChannelTaskResultState, ISsaObject, ISsaMetrics>(id, info,
                act.Code, () => GetSsaObjects(id.JobID, ident.ScanDateTime, ident.Swell, ident.SwellSite,
                    "SsaObjects", false, true));
        }
        #endregion
        #endregion
    }
}
