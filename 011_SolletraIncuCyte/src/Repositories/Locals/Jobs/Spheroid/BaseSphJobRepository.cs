namespace Solletra.IncuCyte.Repositories.Locals.Jobs.Spheroid {
    using Solletra.IncuCyte.Models.Data.JobEntityFramework;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
    using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
    using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Linq;

    /// <summary>Represents a base spheroid job repository.</summary>
    public abstract class BaseSphJobRepository : JobTypeRepository, IBrightFieldJobRepository {
        /// <summary>Returns a value indicating whether the brightfield image type specified in the collection of objects matches the brightfield image type of the job.</summary>
        /// <param name="jitc">The brightfield image type of the job.</param>
        /// <param name="getBfType">The callback function that returns the brightfield image type of the objects in the specified collection.</param>
        /// <returns>true if the brightfield image type returned by the callback function matches the brightfield image type of the job; otherwise, false.</returns>
        protected abstract bool DoesBrightFieldTypeMatch(JobImageTypeCode jitc, Func<int> getBfType);

        /// <summary>Initializes a new instance of the BaseSphJobRepository class.</summary>
        /// <param name="aRepository">The specified repository set the repository belongs to.</param>
        /// <param name="aLocks">The specified lock set that encapsulates thread locks to ensure only SQL statement is executed at a time.</param>
        protected BaseSphJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks) : base(aRepository, aLocks) { }

        /// <summary>Saves the specified task result bytes.</summary>
        /// <param name="jobID">The specified job ID.</param>
        /// <param name="taskResultState">The specified task result to save.</param>
        /// <param name="jobTaskId">The specified job task ID.</param>
        /// <param name="sdt">The scan date time of the original images.</param>
        /// <param name="sw">The swell of the original images.</param>
        /// <param name="sws">The swell site of the original images.</param>
        /// <param name="cube">The optical configuration cube the original image depends.</param>
        protected override void SaveTaskResultBytes(int jobID, JobTaskResultState taskResultState, int jobTaskId, ScanDateTime sdt, Swell sw, SwellSite sws, Cube cube) {
            IBaseSphTaskResultState taskResult = (IBaseSphTaskResultState)taskResultState;

            foreach (AlysChannelTaskResultState<IBasicColorObject, ISphColorMetrics> typeResult in taskResult.TaskResults.AllCoreColors) {
                CoreColorAlysChannelType actc = typeResult.ChannelType.ToCoreColorAlysChannelType();
                SphColorMaskType maskType = actc.GetSphColorMaskImageType();

                byte[] imageBytes = actc.GetBackgroundImageBytesAndFileTypeState(taskResult);

                // The null-conditional covers a null channel result; objects are saved only when a
                // label image exists.
                var haveObjects = typeResult?.Labels != null;
                var haveImage = imageBytes != null;
                // A channel with neither labels nor a background image writes nothing, not even
                // its histogram.
                if (haveObjects || haveImage) {
                    // The source image type is requested with a null argument.
                    ColorImageType sourceImageType = maskType.GetSourceImageType(null);
                    ColorBackgroundImageType backgroundImageType = actc.GetBackgroundImageType();

                    List<uint> histogram = actc.GetBackgroundSubHistogram(taskResult);
                    // With labels, the mask, background image and histogram are saved together as
                    // a 32-bit labeled TIFF; otherwise only the background image and histogram are
                    // saved.
                    if (haveObjects) {
                        var maskImageType = maskType.TypeCode;
                        // The background image type is passed twice, once for the image and once
                        // for the histogram.
                        Save_AlysImage_Background_Histogram(jobID, sdt, sw, sws, maskImageType, typeResult.Labels, jobTaskId, sourceImageType, backgroundImageType, imageBytes, backgroundImageType, histogram, Models.Domain.Images.ImageFileTypeCode.TiffLabeled32);
                    } else if (haveImage) {
                        Save_Background_Histogram(jobID, sdt, sw, sws, jobTaskId, sourceImageType, backgroundImageType, imageBytes, backgroundImageType, histogram);
                    }
                }
            }
        }

        /// <summary>Saves the specified task result metrics.</summary>
        /// <param name="taskResult">The specified task result to save.</param>
        /// <param name="jobTaskID">The job task ID of the task result.</param>
        protected override void SaveTaskResultMetrics(JobTaskResultState taskResult, int jobTaskID) {
            foreach (AlysChannelTaskResultState<IBasicColorObject, ISphColorMetrics> allTypesResult in ((IBaseSphTaskResultState)taskResult).TaskResults.AllCoreColors) {
                ISphColorMetrics metrics = allTypesResult.Metrics;
                // Channels without metrics are skipped; each remaining channel adds one metrics
                // row that is queued on the job data context and written only when that context is
                // submitted.
                if (metrics != null) {
                    CoreColorAlysChannelType actc = allTypesResult.ChannelType.ToCoreColorAlysChannelType();
                    // Metrics are converted per channel and tied to the job task ID so they can be
                    // found again by task.
                    ISphColorMetricsEditable core_dbMetrics = actc.ConvertMetrics(JDbTypeConverter, metrics, jobTaskID);
                    core_dbMetrics.InsertOnSubmit(this.JobEntityDB);
                }
            }
        }

        /// <summary>Saves the specified task result objects.</summary>
        /// <param name="cmd">The specified command.</param>
        /// <param name="jobID">The specified job ID.</param>
        /// <param name="taskResultState">The specified task result to save.</param>
        /// <param name="sdt">The scan date time of the original images.</param>
        /// <param name="sw">The swell of the original images.</param>
        /// <param name="sws">The swell site of the original images.</param>
        protected override void SaveTaskResultObjects(SqlCeCommand cmd, int jobID, JobTaskResultState taskResultState, ScanDateTime sdt, Swell sw, SwellSite sws) {
            IBaseSphTaskResultState taskResult = (IBaseSphTaskResultState)taskResultState;

            foreach (AlysChannelTaskResultState<IBasicColorObject, ISphColorMetrics> allTypesResult in taskResult.TaskResults.AllCoreColors) {
                List<IBasicColorObject> bcObjects = allTypesResult.Objects;
                // Channels with a null object list are skipped; an empty list still reaches the
                // insert.
                if (bcObjects != null) {
                    ColorAlysChannelType act = allTypesResult.ChannelType.ToColorAlysChannelType();
                    // Each color channel writes to its own spheroid objects table, named by the
                    // channel type.
                    InsertBasicColorObjects(cmd, jobID, sdt, sw, sws, act.SphObjectsTableName, bcObjects);
                }
            }
        }

        /// <summary>Gets a set of column ordinals for the spheroid brightfield objects table.</summary>
        /// <param name="resultSet">The specified SQL CE result set.</param>
        /// <returns>A set of column ordinals for the spheroid brightfield objects table.</returns>
        private SphBrightFieldObjectsTableColumnOrdinals0 GetBrightFieldObjectsTableColumnOrdinals0(SqlCeResultSet resultSet) {
            SphBrightFieldObjectsTableColumnOrdinals0 ords = new SphBrightFieldObjectsTableColumnOrdinals0();
            ords.Area = resultSet.GetOrdinal("Area");
            ords.Color1IntegratedIntensity = resultSet.GetOrdinal("Color1IntegratedIntensity");
            ords.Color2IntegratedIntensity = resultSet.GetOrdinal("Color2IntegratedIntensity");
            ords.Eccentricity = resultSet.GetOrdinal("Eccentricity");
            ords.Index0 = resultSet.GetOrdinal("Index0");

            // A table without a BrightFieldType column yields ordinal -1, so any read or write
            // through this ordinal on such a table passes -1 to the result set; only
            // DoesBrightFieldTypeMatch decides whether the value is ever read.
            try { ords.BrightFieldType = resultSet.GetOrdinal("BrightFieldType"); } catch (IndexOutOfRangeException) { ords.BrightFieldType = -1; }
            // A null ordinal marks a table with no Color3IntegratedIntensity column; readers must
            // check HasValue before use, as GetBrightFieldObjects does.
            try { ords.Color3IntegratedIntensity = resultSet.GetOrdinal("Color3IntegratedIntensity"); } catch (IndexOutOfRangeException) { ords.Color3IntegratedIntensity = default(int?); }

            return ords;
        }

        /// <summary>Gets an enumerable of spheroid brightfield objects.</summary>
        /// <param name="jobID">The ID of the specified job.</param>
        /// <param name="scanDateTime">The scan date time of the original images.</param>
        /// <param name="swell">The swell of the original images.</param>
        /// <param name="swellSite">The swell site of the original images.</param>
        /// <param name="includeBackground">true if the background object is included; otherwise, false.</param>
        /// <param name="jitc">The task image type of the job.</param>
        /// <returns>An enumerable of spheroid brightfield objects.</returns>
        protected IEnumerable<ISphBfObject> GetBrightFieldObjects(int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, bool includeBackground, JobImageTypeCode jitc) {
            const string tname = "SphBrightFieldObjects";

            ScanDateTime sdt = new ScanDateTime(scanDateTime);
            Swell sw = new Swell(swell);
            SwellSite sws = new SwellSite(swellSite);
            // This is an iterator, so nothing here runs until the caller enumerates; a missing
            // database yields an empty sequence rather than an error.
            if (!this.RepositorySet.SpecialIO.AlysJobjectDbExists(jobID, sdt, sw, sws, true)) { yield break; } // If the database does not exist, stop here.

            string connString = RepositorySet.SpecialIO.GetAlysJobjectDbConnectionString(jobID, sdt, sw, sws, true);
            SqlCeConnection conn = null;
            try {
                // The connection is opened lazily on first enumeration and held open for as long
                // as the caller keeps enumerating.
                conn = GetOpenSqlCeConnection(connString);
                using (SqlCeCommand cmd = conn.CreateCommand()) {
                    cmd.CommandType = CommandType.TableDirect;
                    cmd.CommandText = tname;

                    int curr = 0;
                    bool isBack = false;
                    using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.None)) {
                        SphBrightFieldObjectsTableColumnOrdinals0 ords = GetBrightFieldObjectsTableColumnOrdinals0(resultSet);
                        while (resultSet.Read()) {
                            curr = resultSet.GetInt32(ords.Index0);
                            // Index0 of zero marks the background object; every other index is a
                            // real object.
                            isBack = curr == 0;
                            // Background rows are skipped before the type check, so with
                            // includeBackground false the background never appears even if its
                            // brightfield type matches.
                            if (!includeBackground && isBack) { continue; }

                            // The brightfield type is passed as a callback so the column is read
                            // only if DoesBrightFieldTypeMatch asks for it; a table lacking the
                            // column has ordinal -1.
                            if (DoesBrightFieldTypeMatch(jitc, () => resultSet.GetInt32(ords.BrightFieldType))) {
                                SphBfObject obj = new SphBfObject();
                                obj.Area = resultSet.GetFloat(ords.Area);
                                obj.Color1IntegratedIntensity = resultSet.GetFloat(ords.Color1IntegratedIntensity);
                                obj.Color2IntegratedIntensity = resultSet.GetFloat(ords.Color2IntegratedIntensity);
                                // Left at its default when the table has no
                                // Color3IntegratedIntensity column.
                                if (ords.Color3IntegratedIntensity.HasValue) { obj.Color3IntegratedIntensity = resultSet.GetFloat(ords.Color3IntegratedIntensity.Value); }
                                obj.Eccentricity = resultSet.GetFloat(ords.Eccentricity);
                                obj.Index = curr;
                                // Passed is derived from the index alone: the background row
                                // (index 0) is always reported as not passed, every other returned
                                // row as passed.
                                obj.Passed = !isBack;

                                yield return obj;
                            }
                        }
                    }
                }
            } finally {
                // The connection is closed only when connections are not cached; with caching on,
                // the cache keeps ownership. This also runs if the caller stops enumerating early,
                // since disposing the iterator enters the finally block.
                if (conn != null && !UsesCachedSqlCeConnections) { conn.Dispose(); }
            }
        }

        /// <summary>Inserts the specified collection of brightfield spheroid objects into the specified command to form a new brightfield spheroid objects.</summary>
        /// <param name="cmd">The SQL command to execute.</param>
        /// <param name="jobID">The ID of the specified job.</param>
        /// <param name="sdt">The scan date time of the original images.</param>
        /// <param name="sw">The swell of the original images.</param>
        /// <param name="sws">The swell site of the original images.</param>
        /// <param name="bfObjects">The specified collection of brightfield spheroid objects to insert.</param>
        /// <param name="jitc">The brightfield image type of the job.</param>
        protected void InsertBrightFieldObjects(SqlCeCommand cmd, int jobID, ScanDateTime sdt, Swell sw, SwellSite sws, IEnumerable<ISphBfObject> bfObjects, JobImageTypeCode jitc) {
            const string tname = "SphBrightFieldObjects";

            // The command is shared with other inserts, so parameters left by an earlier statement
            // are cleared before switching it to direct table access.
            cmd.Parameters.Clear();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = tname;
            using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable)) {
                // One record is reused for every row; each Insert copies its current values, and
                // every column is set again on each pass so no value leaks from the previous
                // object.
                SqlCeUpdatableRecord ur = resultSet.CreateRecord();
                SphBrightFieldObjectsTableColumnOrdinals0 ords = GetBrightFieldObjectsTableColumnOrdinals0(resultSet);
                foreach (ISphBfObject obj in bfObjects) {
                    ur.SetFloat(ords.Area, obj.Area);
                    ur.SetFloat(ords.Color1IntegratedIntensity, obj.Color1IntegratedIntensity);
                    ur.SetFloat(ords.Color2IntegratedIntensity, obj.Color2IntegratedIntensity);
                    // Writing assumes the table has the Color3IntegratedIntensity column; Value
                    // throws if the ordinal is null.
                    ur.SetFloat(ords.Color3IntegratedIntensity.Value, obj.Color3IntegratedIntensity);
                    ur.SetFloat(ords.Eccentricity, obj.Eccentricity);
                    // Every inserted row is stamped with the job's brightfield type, which readers
                    // later compare through DoesBrightFieldTypeMatch.
                    ur.SetInt32(ords.BrightFieldType, (int)jitc);
                    ur.SetInt32(ords.Index0, obj.Index);

                    resultSet.Insert(ur);
                }
            }
        }

        /// <summary>Gets a collection of objects based on the specified named parameters.</summary>
        /// <param name="id">The image stack identifier.</param>
        /// <param name="includeBackground">true if the background object is included; otherwise, false.</param>
        /// <param name="act">The specified alysis channel type.</param>
        /// <returns>A collection of objects based on the specified named parameters.</returns>
        public override ObjectTransport GetObjects(ImageStackIdentifierState id, bool includeBackground, AlysChannelType act) {
            // Dispatch goes through the channel type, which calls back into the matching typed
            // method on this repository.
            return act.GetObjects(this, id, includeBackground);
        }

        /// <summary>Gets a collection of color objects based on the specified named parameters.</summary>
        /// <param name="id">The image stack identifier.</param>
        /// <param name="includeBackground">true if the background color object is included; otherwise, false.</param>
        /// <param name="act">The specified color alysis channel type.</param>
        /// <returns>A collection of color objects based on the specified named parameters.</returns>
        public ObjectTransport<IBasicColorObject> GetColorObjects(ImageStackIdentifierState id, bool includeBackground, ColorAlysChannelType act) {
            return GetColorObjects(id, includeBackground, act.SphObjectsTableName);
        }

        /// <summary>Gets a collection of spheroid brightfield objects based on the specified named parameters.</summary>
        /// <param name="id">The image stack identifier.</param>
        /// <param name="includeBackground">true if the background object is included; otherwise, false.</param>
        /// <param name="jitc">The task image type of the job.</param>
        /// <returns>A collection of spheroid brightfield objects based on the specified named parameters.</returns>
        public ObjectTransport<ISphBfObject> GetBrightFieldObjects(ImageStackIdentifierState id, bool includeBackground, JobImageTypeCode jitc) {
            int jobID = id.JobID;
            ScanVesselImageStackIdentifierState site = id.ScanVesselIdentifier;
            IEnumerable<ISphBfObject> objects = GetBrightFieldObjects(id.JobID, site.ScanDateTime, site.Swell, site.SwellSite, includeBackground, jitc);
            // The objects are still a deferred sequence here; the database is read only when they
            // are enumerated.
            return base.GetObjects(jobID, site, objects);
        }

        /// <summary>Gets a specific collection of metrics.</summary>
        public override List<MetricSetState> GetMetrics(int jobID, DateTime scanDateTime, AlysChannelType act) {
            // ToList forces the deferred metrics query to run at once.
            return act.GetMetrics(this, jobID, scanDateTime).ToList();
        }

        /// <summary>Gets an enumerable of metrics for a color task.</summary>
        /// <param name="jobID">The specified job ID.</param>
        /// <param name="scanDateTime">The scan date time.</param>
        /// <param name="act">The specified color alysis channel type.</param>
        /// <returns>An enumerable of metrics for a color task.</returns>
        public IEnumerable<MetricSetState<ISphColorMetrics>> GetColorMetrics(int jobID, DateTime scanDateTime, ColorAlysChannelType act) {
            return base.GetMetrics(jobID, scanDateTime, act.GetSphMetrics, JDbTypeConverter.Convert);
        }

        /// <summary>Gets an enumerable of brightfield metrics for a brightfield task.</summary>
        /// <param name="jobID">The specified job ID.</param>
        /// <param name="scanDateTime">The scan date time.</param>
        /// <param name="jitc">The task image type of the job.</param>
        /// <returns>An enumerable of brightfield metrics for a brightfield task.</returns>
        public IEnumerable<MetricSetState<ISphBfMetrics>> GetBrightFieldMetrics(int jobID, DateTime scanDateTime, JobImageTypeCode jitc) {

            /* query database for given database value type */
            Func<JobTasks, SphBrightFieldMetrics> metricsSelector = delegate(JobTasks t) { return t.SphBrightFieldMetrics.SingleOrDefault(bfm => bfm.BrightFieldType == (int)jitc); };

            /* return */
            return GetMetrics(jobID, scanDateTime, metricsSelector, JDbTypeConverter.Convert);
        }

        /// <summary>Gets a specific color job task result.</summary>
        /// <param name="id">An object that stores a job ID and a job task ID.</param>
        /// <param name="info">The specified job image info.</param>
        /// <param name="act">The specified color alysis channel type.</param>
        /// <returns>A specific job task result.</returns>
        public override AlysChannelTaskResultState GetColorTaskResult(JobTaskIdentifierState id, JobImageInfoState info, ColorAlysChannelType act) {
            // Objects are loaded through a callback, so they are read only if the task result asks
            // for them; background objects are included.
            return base.GetTaskResult<IBasicColorObject, ISphColorMetrics>(id, info, act.Code, delegate { return GetBasicColorObjects(id, act.SphObjectsTableName, true); });
        }

        /// <summary>Gets a specific brightfield job task result.</summary>
        /// <param name="id">An object that stores a job ID and a job task ID.</param>
        /// <param name="info">The specified job image info.</param>
        /// <param name="act">The specified brightfield alysis channel type.</param>
        /// <returns>A specific job task result.</returns>
        public AlysChannelTaskResultState GetBfTaskResult(JobTaskIdentifierState id, JobImageInfoState info, BrightFieldAlysChannelType act) {
            ScanVesselImageStackIdentifierState site = id.ImageStackIdentifier;
            // The brightfield image type comes from the channel type, and background objects are
            // included.
            return base.GetTaskResult<ISphBfObject, ISphBfMetrics>(id, info, act.Code, delegate { return GetBrightFieldObjects(id.JobID, site.ScanDateTime, site.Swell, site.SwellSite, true, act.SphJobImageTypeCode); });
        }
    }
}
