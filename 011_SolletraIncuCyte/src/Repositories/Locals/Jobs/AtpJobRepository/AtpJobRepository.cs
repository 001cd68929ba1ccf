/*
 * Saves and reloads the results of ATP analysis jobs: phase label masks, FRET and acceptor color
 * masks with their backgrounds and histograms, ratio images, metrics and per-object rows. The save
 * hooks override the base repository. Each one casts the generic task result to AtpTaskResultState
 * and handles the Phase and Color channel results separately, skipping whichever is null. Color
 * object rows are written and read through TableDirect result sets in per-site SQL Server Compact
 * databases. Both directions get their column ordinals from GetAtpObjectTableOrdinals, so they
 * share one mapping. The public query methods receive an AlysChannelType, which calls back into
 * this repository; the repository then queries the fixed tables "AtpPhaseObjects" or "AtpObjects".
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;

using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;

#endregion

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.AtpJobRepository
{
    /// <summary>
    /// Repository for the ATP job type. The base JobTypeRepository uses these overrides to choose
    /// the job type, tables and save behavior.
    /// </summary>
    public class AtpJobRepository : JobTypeRepository
    {
        public override JobType JobType
        {
            get { return JobTypeCode.Atp.ToJobType(); }
        }
        /// <summary>
        /// The ATP procedure-definition and version tables that the base class works with for this
        /// job type.
        /// </summary>
        public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap 
        { 
            get { return IcDbTableWraps.AtpProcDefs; }
        }

        public override IJobTypeVersionsTableWrap VersionsTableWrap
        {
            get { return IcDbTableWraps.AtpVersions; }
        }

        #region Constructors and deconstructors

        public AtpJobRepository(
            LocalRepositorySet aRepository,
            JobRepositoryLockSet aLocks)
            : base(aRepository, aLocks)
        {
        }


        #endregion

        #region Object queries

        /// <summary>
        /// This is an iterator, so the existence check, the connection and the reads only happen
        /// once the caller enumerates it. Rows stream out one at a time while the connection stays
        /// open. When enumeration ends or the enumerator is disposed early, the finally block runs.
        /// </summary>
        IEnumerable<IATPObject> GetAtpObjects(
            int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string tableName,
            bool includeBackground)
        {
            var sdt = new ScanDateTime(scanDateTime);
            var sw = new Swell(swell);
            var sws=new SwellSite(swellSite);

            // The objects stand in the site's pass-and-background object database.
            if (!RepositorySet.SpecialIO.AlysJobjectDbExists(
                jobID, sdt, sw, sws, 
                true))
            {
                // When the site has no object database, the result is an empty sequence rather
                // than an error.
                yield break;
            }

            string dbConnectionString = RepositorySet.SpecialIO.GetAlysJobjectDbConnectionString(
                jobID, sdt, sw, sws, true);

            SqlCeConnection conn = null;

            try
            {
                conn = GetOpenSqlCeConnection(dbConnectionString);

                using (SqlCeCommand cmd = conn.CreateCommand())
                {
                    // TableDirect opens the table named by CommandText as a whole, with no SQL
                    // text. The table name therefore picks the whole object set, such as
                    // "AtpObjects".
                    cmd.CommandType = System.Data.CommandType.TableDirect;
                    cmd.CommandText = tableName;

                    int index;
                    var isBackground = false;

                    using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.None))
                    {
                        // Columns are looked up by name once, before the loop. Each row then reads
                        // by ordinal.
                        AtpColorObjectColumnOridinal0 ordinals = GetAtpObjectTableOrdinals(resultSet);

                        while (resultSet.Read())
                        {
                            index = resultSet.GetInt32(ordinals.Index0);
                            // Index 0 is the background row. For example, a row with index 0 is
                            // skipped when includeBackground is false; when it is kept it gets
                            // Passed = false. A row with index 3 always gets Passed = true.
                            isBackground = (index == 0);

                            if (includeBackground == false && isBackground)
                            {
                                continue;
                            }

                            var obj = new ATPObject();
                            obj.Index = index;
                            obj.Passed = isBackground == false;
                            obj.CentroidX = resultSet.GetFloat(ordinals.CentroidX);
                            obj.CentroidY = resultSet.GetFloat(ordinals.CentroidY);
                            obj.Area = resultSet.GetFloat(ordinals.Area);
                            obj.Eccentricity = resultSet.GetFloat(ordinals.Eccentricity);
                            obj.FretIntegratedIntensity = resultSet.GetFloat(ordinals.FretIntegratedIntensity);
                            obj.AcceptorIntegratedIntensity=resultSet.GetFloat(ordinals.AcceptorIntegratedIntensity);
                            
                            yield return obj;
                        }
                    }
                }
            }
            finally
            {
                // Cached connections stay open for reuse by later queries, so the connection is
                // disposed only when caching is off.
                if (conn != null && UsesCachedSqlCeConnections == false)
                {
                    conn.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// Writes the image-type outputs of one ATP task for one scan, vessel and site. The cast
        /// throws if the state is not an AtpTaskResultState. Each channel is saved only when its
        /// result is present. The cube parameter is not read here.
        /// </summary>
        protected override void SaveTaskResultBytes(
            int jobID, 
            JobTaskResultState taskResultState, 
            int jobTaskId, 
            ScanDateTime sdt, 
            Swell sw,
            SwellSite sws, 
            Cube cube)
        {
            var atpTaskResultState = (AtpTaskResultState)taskResultState;

            var phaseState = atpTaskResultState.ChannelTaskResults.Phase;

            if (phaseState != null)
            {
                // The phase labels are saved as the AtpPhaseMask image.
                SaveLabelsImage(
                    jobID, sdt, sw, sws,
                    JobImageTypeCode.AtpPhaseMask,
                    phaseState.Labels);
            }

            var colorState = atpTaskResultState.ChannelTaskResults.Color;

            if (colorState != null)
            {
                // With a FRET background, the color mask, the Color1 background plane and its
                // background-subtracted histogram are saved in one call, as a 32-bit labeled TIFF.
                // Without one, only the color labels are saved.
                if (colorState.FretBackground != null)
                {
                    var c1ImageType = new Color1SinglePlaneImageType();
                    var c1BgImageType = new C1BackgroundSinglePlaneImageType();

                    Save_AlysImage_Background_Histogram(
                        jobID, sdt, sw, sws,
                        JobImageTypeCode.AtpColorMask,
                        colorState.Labels,
                        jobTaskId,
                        c1ImageType,
                        c1BgImageType,
                        colorState.FretBackground, c1BgImageType,
                        colorState.FretBackgroundSubHistogram, ImageFileTypeCode.TiffLabeled32);
                }
                else
                {
                    SaveLabelsImage(
                        jobID, sdt, sw, sws,
                        JobImageTypeCode.AtpColorMask,
                        colorState.Labels);
                }

                // The acceptor background uses the same color mask type and labels, but the Color2
                // plane types. It is saved only when present, whether or not a FRET background was
                // saved.
                if (colorState.AcceptorBackground != null)
                {
                    var c2ImageType = new Color2SinglePlaneImageType();
                    var c2BgImageType = new C2BackgroundSinglePlaneImageType();

                    Save_AlysImage_Background_Histogram(
                        jobID, sdt, sw, sws,
                        JobImageTypeCode.AtpColorMask,
                        colorState.Labels,
                        jobTaskId,
                        c2ImageType,
                        c2BgImageType,
                        colorState.AcceptorBackground, c2BgImageType,
                        colorState.AcceptorBackgroundSubHistogram, ImageFileTypeCode.TiffLabeled32);
                }

                // The pre-processed color image is stored as the 16-bit gray ATP ratio image. Its
                // histogram is then saved under AtpRatioImageType.
                SaveAlysImage(
                    jobID, sdt, sw, sws,
                    JobImageTypeCode.AtpRatioImage,
                    ImageFileTypeCode.TiffGray16,
                    colorState.PreProc);

                SaveImageHistogram(
                    jobID, sdt, sw, sws,
                    new AtpRatioImageType(),
                    colorState.RatioHistogram);
            }
        }

        /// <summary>
        /// Queues metric rows on the JobEntityDB context with InsertOnSubmit. Nothing reaches the
        /// database until the context submits its changes. All rows are keyed to jobTaskId.
        /// </summary>
        protected override void SaveTaskResultMetrics(JobTaskResultState taskResultState, int jobTaskId)
        {
            var atpTaskResultState = (AtpTaskResultState)taskResultState;

            if (atpTaskResultState.ChannelTaskResults.Phase != null)
            {
                AtpPhaseMetrics phaseMetrics =
                    JDbTypeConverter.ConvertAtpPhaseMetrics(
                        atpTaskResultState.ChannelTaskResults.Phase.Metrics,
                        jobTaskId);

                JobEntityDB.AtpPhaseMetrics.InsertOnSubmit(phaseMetrics);
            }

            if (atpTaskResultState.ChannelTaskResults.Color != null)
            {
                AtpMetrics atpMetrics=JDbTypeConverter.ConvertAtpMetrics(
                        atpTaskResultState.ChannelTaskResults.Color.Metrics,
                        jobTaskId);

                JobEntityDB.AtpMetrics.InsertOnSubmit(atpMetrics);


                // Scale-and-bias values are built from the whole color result, not only from its
                // metrics. They go into the shared JobTaskScaleAndBiases table.
                var scaleAndBiases = JDbTypeConverter.ConvertAtpScaleAndBias(
                    atpTaskResultState.ChannelTaskResults.Color, jobTaskId);

                JobEntityDB.JobTaskScaleAndBiases.InsertOnSubmit(scaleAndBiases);
            }
        }

        /// <summary>
        /// Writes per-object rows through a command that the caller passes in and that is reused
        /// for both channels. Phase objects go to "AtpPhaseObjects" and color objects to
        /// "AtpObjects".
        /// </summary>
        protected override void SaveTaskResultObjects(
                        SqlCeCommand cmd, 
                        int jobID, 
                        JobTaskResultState taskResultState, 
                        ScanDateTime sdt, 
                        Swell sw, 
                        SwellSite sws)
        {
            var atpTaskResultState = (AtpTaskResultState)taskResultState;

            if (atpTaskResultState.ChannelTaskResults.Phase !=null)
            {
                // The ATP phase object table is written without the cell-count column.
                bool colHasCellCountColColumn = false;

                InsertPhaseObjects(
                    cmd, jobID, sdt, sw, sws,                    
                    "AtpPhaseObjects", 
                    atpTaskResultState.ChannelTaskResults.Phase.Objects,
                    colHasCellCountColColumn);
            }
            
            if (atpTaskResultState.ChannelTaskResults.Color != null)
            {
                InsertAtpObjects(
                     cmd,
                    "AtpObjects",
                    atpTaskResultState.ChannelTaskResults.Color.Objects);
            }
        }


        #region AlysColorObjects table

        /// <summary>
        /// Holds the column ordinals of the ATP object table. They are resolved once per result
        /// set, so each row can read or write by position.
        /// </summary>
        private class AtpColorObjectColumnOridinal0
        {
            public int Index0;
            public int CentroidX;
            public int CentroidY;
            public int Area;
            public int Eccentricity;
            public int FretIntegratedIntensity;
            public int AcceptorIntegratedIntensity;
        }

        /// <summary>
        /// The index column name, taken from the AtpObjects entity. It is used both to find the
        /// ordinal and to name the primary-key column.
        /// </summary>
        const string AtpColorObjectIndex0ColName
            = nameof(AtpObjects.Index0);

        /// <summary>
        /// Bulk-inserts color objects into the named table through an updatable TableDirect result
        /// set, then adds a primary key on the index column. When atpObjects is empty, no rows are
        /// inserted but the key command still runs.
        /// </summary>
        void InsertAtpObjects(
                        SqlCeCommand cmd,
                        string tableName,
                        IEnumerable<IATPObject> atpObjects)
        {
            // The command is shared with the phase insert, so parameters left over from earlier
            // use are cleared first.
            cmd.Parameters.Clear();

            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.CommandText = tableName;

            using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // One record is refilled with each object's values and inserted in turn, instead
                // of creating a new record per row.
                SqlCeUpdatableRecord record = resultSet.CreateRecord();

                AtpColorObjectColumnOridinal0 ordinals = GetAtpObjectTableOrdinals(resultSet);

                foreach (var obj in atpObjects)
                {
                    record.SetInt32(ordinals.Index0, obj.Index);
                    record.SetFloat(ordinals.CentroidX, obj.CentroidX);
                    record.SetFloat(ordinals.CentroidY, obj.CentroidY);
                    record.SetFloat(ordinals.Area, obj.Area);
                    record.SetFloat(ordinals.Eccentricity, obj.Eccentricity);
                    record.SetFloat(ordinals.FretIntegratedIntensity, obj.FretIntegratedIntensity);
                    record.SetFloat(ordinals.AcceptorIntegratedIntensity, obj.AcceptorIntegratedIntensity);

                    resultSet.Insert(record);
                };
            }

            // The command must switch back to Text. Otherwise the constraint statement would be
            // treated as a table name under TableDirect.
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText =
                FormatAddObjectTablePkConstraintCmdText(tableName, AtpColorObjectIndex0ColName);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Resolves each column's ordinal by name on the given result set. The readers and the
        /// inserter both use this method.
        /// </summary>
        AtpColorObjectColumnOridinal0 GetAtpObjectTableOrdinals(SqlCeResultSet resultSet)
        {
            // This instance exists only so that nameof can take the column names from the
            // AtpObjects entity properties. Renaming a property there changes the column looked up
            // here.
            var fieldsProto = new AtpObjects
            {
                Index0 = 0,
                CentroidX = 0,
                CentroidY = 0,
                Area = 0,
                Eccentricity = 0,
                FretIntegratedIntensity = 0,
                AcceptorIntegratedIntensity = 0
            };

            var ords = new AtpColorObjectColumnOridinal0
            {
                Index0 = resultSet.GetOrdinal(AtpColorObjectIndex0ColName),
                CentroidX = resultSet.GetOrdinal(
                    nameof(fieldsProto.CentroidX)),
                CentroidY = resultSet.GetOrdinal(
                    nameof(fieldsProto.CentroidY)),
                Area = resultSet.GetOrdinal(
                    nameof(fieldsProto.Area)),
                Eccentricity = resultSet.GetOrdinal(
                    nameof(fieldsProto.Eccentricity)),
                FretIntegratedIntensity = resultSet.GetOrdinal(
                    nameof(fieldsProto.FretIntegratedIntensity)),
                AcceptorIntegratedIntensity=resultSet.GetOrdinal(
                    nameof(fieldsProto.AcceptorIntegratedIntensity))
            };
            return ords;
        }


        #endregion
        
        #region Forwarding methods

        /// <summary>
        /// The channel type decides which typed query to run by calling back into this repository.
        /// For example, a color channel type would reach GetAtpObjects, and a phase one
        /// GetPhaseObjects.
        /// </summary>
        public override ObjectTransport GetObjects(
            ImageStackIdentifierState id,
            bool includeBackground, 
            AlysChannelType act)
        {
            return act.GetObjects(this,id, includeBackground);
        }


        /// <summary>
        /// Reads phase objects for an ATP site from the "AtpPhaseObjects" table.
        /// </summary>
        public ObjectTransport<IPhaseObject> GetPhaseObjects(ImageStackIdentifierState id, bool includeBackground)
        {
            return GetPhaseObjects(id, includeBackground, "AtpPhaseObjects");
        }

        /// <summary>
        /// Unpacks the scan, vessel and site from the identifier and passes the lazy object
        /// sequence to the base GetObjects. That sequence is only read when it is enumerated.
        /// </summary>
        public ObjectTransport<IATPObject> GetAtpObjects(ImageStackIdentifierState id,bool includeBackground)
        {
            var jobID = id.JobID;
            var sivity = id.ScanVesselIdentifier;
     
            var getObjectsResult = GetAtpObjects(
                id.JobID,
                sivity.ScanDateTime,
                sivity.Swell, 
                sivity.SwellSite, 
                "AtpObjects",
                includeBackground);

            return GetObjects(jobID, sivity, getObjectsResult);
        }

        /// <summary>
        /// The channel type picks the metric query, and the result is materialized into a list.
        /// </summary>
        public override List<MetricSetState> GetMetrics(int jobID,DateTime scanDateTime, AlysChannelType act)
        {
            return act.GetMetrics(this,jobID,scanDateTime).ToList();
        }

        public IEnumerable<MetricSetState<IPhaseMetrics>> GetPhaseMetrics(int jobID, DateTime scanDateTime)
        {
            // The selector picks the AtpPhaseMetrics table for the base phase-metrics query.
            return GetPhaseMetrics(jobID, scanDateTime,
                t=>t.AtpPhaseMetrics);
        }

        public IEnumerable<MetricSetState<IATPMetrics>> GetAtpMetrics(int jobID, DateTime scanDateTime)
        {
            // Reads ATP color metrics from the AtpMetrics table. Each entity row is converted to
            // IATPMetrics by JDbTypeConverter.Convert.
            return GetMetrics<IATPMetrics, AtpMetrics>(
                jobID, scanDateTime,
                t => t.AtpMetrics,
                JDbTypeConverter.Convert);
        }

        /// <summary>
        /// Builds the color task result from the site in the identifier. The object loader always
        /// includes the background row, and it runs only when the base GetTaskResult invokes the
        /// delegate.
        /// </summary>
        public override AlysChannelTaskResultState GetColorTaskResult(JobTaskIdentifierState id, JobImageInfoState info, ColorAlysChannelType act)
        {
            ScanVesselImageStackIdentifierState site = id.ImageStackIdentifier;

            return GetTaskResult<
                AtpColorTaskResultState,
                IATPObject,
                IATPMetrics>(
                    id, info, act.Code,
                    () => GetAtpObjects(id.JobID, site.ScanDateTime, site.Swell, site.SwellSite, "AtpObjects",true));
        }

        /// <summary>
        /// Builds the phase task result from the "AtpPhaseObjects" table. The phase channel code is
        /// fixed here, and the jitc argument is not read.
        /// </summary>
        public override AlysChannelTaskResultState GetPhaseTaskResult(JobTaskIdentifierState id, JobImageInfoState info, JobImageTypeCode jitc)
        {
            return GetTaskResult<
                IPhaseObject,
                IPhaseMetrics>(
                    id, info, AlysChannelTypeCode.Phase,
                    () => GetPhaseObjects(id, "AtpPhaseObjects", true,false));
        }

        #endregion
    }
}
