#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.SqlServerCe;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using AngTubeMetrics = Solletra.IncuCyte.Models.Data.JobEntityFramework.AngTubeMetrics;

#endregion



namespace Solletra.IncuCyte.Repositories.Locals.Jobs.Angiogenesis
{
	/// <summary>
	/// This is the repository for Angiogenesis jobs and job image tasks.
	/// </summary>
	public class AngJobRepository : JobTypeRepository
	{
		private const string AngTubObjectIndex0ColName = "Index0";

		#region Ctors
		/// <summary>
		/// Initializes a new instance of the <see cref="AngJobRepository"/> class.
		/// </summary>
		/// <param name="aRepository">A repository.</param>
		/// <param name="aLocks">A set of locks for accessing the Job database and the Job file system.</param>
		public AngJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks)
			: base(aRepository, aLocks)
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// The job type for the repository.
		/// </summary>
		/// <value>The job type.</value>
		public override JobType JobType
		{
			get { return JobTypeCode.Angiogenesis.ToJobType(); }
		}

		/// <summary>
		/// The table wrap for the job type processor definitions.
		/// </summary>
		/// <value>The job type processor definitions table wrap.</value>
		public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap
		{
			get { return IcDbTableWraps.AngProcDefs; }
		}

		/// <summary>
		/// The table wrap for the job type versions.
		/// </summary>
		/// <value>The job type versions table wrap.</value>
		public override IJobTypeVersionsTableWrap VersionsTableWrap
		{
			get { return IcDbTableWraps.AngVersions; }
		}
		#endregion

		#region Angio specific Protected methods
		/// <summary>
		/// This method is invoked on each job batch result state to save the tasks results to the database.
		/// </summary>
		/// <param name="jobID">The job ID.</param>
		/// <param name="taskResultState">the state of the task result.</param>
		/// <param name="jobTaskId">The job task ID.</param>
		/// <param name="sdt">The scan date time.</param>
		/// <param name="sw">The swell.</param>
		/// <param name="sws">The swell site.</param>
		/// <param name="cube">The cube type.</param>
		protected override void SaveTaskResultBytes(int jobID, JobTaskResultState taskResultState, int jobTaskId,
			ScanDateTime sdt, Swell sw, SwellSite sws, Cube cube)
		{
			// The cast assumes only Angiogenesis task states reach this repository; any other
			// state type throws an InvalidCastException here.
			var taskState = (AngTaskResultState) taskResultState;

			// Each channel result is optional: a null Tube, Skeleton or Nucleus result means that
			// channel was not produced and nothing is saved for it.
			var tubeResults = taskState.ChannelTaskResults.Tube;
			if (tubeResults != null)
			{
				// save results with labels
				JobImageTypeCode jobImageType = JobImageTypeCode.AngTubeMask;

				byte[] backgroundBytes = taskState.TubeBackground;
				// The processing image type comes from the vessel's scan type for this job and
				// mask, so the background saved below matches the channel that was segmented.
				ColorImageType processingImageType = RepositorySet.Images.GetAngioImageScanVesselTypeCode(jobID, jobImageType)
																	.ToColorImageTypeCode()
																	.ToColorImageType();
				ColorBackgroundImageType backgroundType = processingImageType.ChannelType.CreateBackgroundSinglePlaneImageType();
				var subHistogram = taskState.TubeBackgroundSubHistogram;

				// The same background type is passed twice, once as the background image type and
				// once as the type paired with the sub-histogram.
				Save_AlysImage_Background_Histogram(jobID, sdt, sw, sws,
									 jobImageType,
									 tubeResults.Labels,
									 jobTaskId,
									 processingImageType,
									 backgroundType,
									 backgroundBytes,
									 backgroundType,
									 subHistogram,
									 ImageFileTypeCode.TiffLabeled32);

			}



			// Skeleton results save only a labels image, with no background, histogram or task ID.
			var skeletonResults = taskState.ChannelTaskResults.Skeleton;
			if (skeletonResults != null)
			{
				SaveLabelsImage(jobID, sdt, sw, sws, JobImageTypeCode.AngSkeletonMask,
					skeletonResults.Labels);
			}

			var nucleusResults = taskState.ChannelTaskResults.Nucleus;
			if (nucleusResults != null)
			{
				// save results with labels
				JobImageTypeCode jobImageType = JobImageTypeCode.AngNucleusMask;

				byte[] backgroundBytes = taskState.NucleusBackground;
				ColorImageType processingImageType = RepositorySet.Images.GetAngioImageScanVesselTypeCode(jobID, jobImageType)
																	.ToColorImageTypeCode()
																	.ToColorImageType();
				ColorBackgroundImageType backgroundType = processingImageType.ChannelType.CreateBackgroundSinglePlaneImageType();
				var subHistogram = taskState.NucleusBackgroundSubHistogram;

				Save_AlysImage_Background_Histogram(jobID, sdt, sw, sws,
									 jobImageType,
									 nucleusResults.Labels,
									 jobTaskId,
									 processingImageType,
									 backgroundType,
									 backgroundBytes,
									 backgroundType,
									 subHistogram,
									 ImageFileTypeCode.TiffLabeled32);

			}
		}

		/// <summary>
		/// This method is invoked on each job batch result state to save the job task results metrics to the database.
		/// </summary>
		/// <param name="taskResultState">State of the task result.</param>
		/// <param name="jobTaskId">The job task ID.</param>
		protected override void SaveTaskResultMetrics(JobTaskResultState taskResultState, int jobTaskId)
		{
			var taskResult = (AngTaskResultState) taskResultState;

			// Metrics rows are only queued with InsertOnSubmit; nothing reaches the database until
			// the caller submits the JobEntityDB changes.
			if (taskResult.ChannelTaskResults.Tube != null)
			{
				var dbMetric = JDbTypeConverter.ConvertAngTubeMetrics(taskResult.ChannelTaskResults.Tube.Metrics, jobTaskId);
				JobEntityDB.AngTubeMetrics.InsertOnSubmit(dbMetric);
			}

			if (taskResult.ChannelTaskResults.Nucleus != null)
			{
				var dbMetric = JDbTypeConverter.ConvertNucleusMetrics(taskResult.ChannelTaskResults.Nucleus.Metrics, jobTaskId);
				JobEntityDB.AngNucleusMetrics.InsertOnSubmit(dbMetric);
			}
		}

		/// <summary>
		/// This method is invoked on each job batch result state to save the task results objects to the database.
		/// </summary>
		/// <param name="cmd">The command.</param>
		/// <param name="jobID">The job ID.</param>
		/// <param name="taskResultState">the state of the task result.</param>
		/// <param name="sdt">The scan date time.</param>
		/// <param name="sw">The swell.</param>
		protected override void SaveTaskResultObjects(SqlCeCommand cmd, int jobID, JobTaskResultState taskResultState,
			ScanDateTime sdt, Swell sw, SwellSite sws)
		{
			var taskState = (AngTaskResultState) taskResultState;

			var tubeResults = taskState.ChannelTaskResults.Tube;
			if (tubeResults != null)
			{
				var objects = tubeResults.Objects;
				// Tube objects need their own writer because their columns differ from the basic
				// color objects that nuclei use.
				InsertAngioTubeObjects(cmd, jobID, sdt, sw, sws, "AngTubeObjects", objects);

			}

			var nucleusResults = taskState.ChannelTaskResults.Nucleus;
			if (nucleusResults != null)
			{
				var objects = nucleusResults.Objects;
				InsertBasicColorObjects(cmd, jobID, sdt, sw, sws, "AngNucleusObjects", objects);
			}
		}

		private void InsertAngioTubeObjects(SqlCeCommand cmd, int jobID, ScanDateTime sdt, Swell sw, SwellSite sws,
			string tableName, IEnumerable<IAngTubeObject> angObjects)
		{
			var indexColName = AngTubObjectIndex0ColName;

			// The command is shared with the caller, so its parameters and type are reset before
			// it is switched to TableDirect mode.
			cmd.Parameters.Clear();
			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = tableName;
			using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
			{
				// One record is reused for every row; each loop pass overwrites all eight columns
				// before Insert, so no values carry over from the previous object.
				var rec = resultSet.CreateRecord();
				var ords = GetAngioTubeObjectTableOrdinals(resultSet);

				foreach (var obj in angObjects)
				{
					rec.SetFloat(ords.Area, obj.Area);
					rec.SetInt32(ords.BranchPointCount, obj.BranchPointCount);
					rec.SetFloat(ords.Length, obj.Length);
					rec.SetInt32(ords.Index0, obj.Index);
					rec.SetBoolean(ords.IsCluster, obj.IsCluster);
					rec.SetFloat(ords.MeanIntensity, obj.MeanIntensity);
					// SetValue is used here instead of SetInt32, so NucleusCount may be written as
					// a value other than a plain Int32.
					rec.SetValue(ords.NucleusCount, obj.NucleusCount);
					rec.SetFloat(ords.WidthUniformity, obj.WidthUniformity);

					resultSet.Insert(rec);
				}
			}

			// add a primary key
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = FormatAddObjectTablePkConstraintCmdText(tableName, indexColName);
			cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Looks up column ordinals by name once per result set, so the read and write loops index
		/// columns by number. A missing column throws from GetOrdinal.
		/// </summary>
		private AngioTubeObjectColumnOridinal0 GetAngioTubeObjectTableOrdinals(SqlCeResultSet resultSet)
		{
			var cache = new AngTubeObjects()
			{
				Area = 0,
				BranchPointCount = 0,
				Index0 = 0,
				IsCluster = false,
				Length = 0,
				MeanIntensity = 0,
				NucleusCount = 0,
				WidthUniformity = 0
			};

			var ords = new AngioTubeObjectColumnOridinal0();

			ords.Area = resultSet.GetOrdinal("Area");
			ords.BranchPointCount = resultSet.GetOrdinal("BranchPointCount");
			ords.Index0 = resultSet.GetOrdinal(AngTubObjectIndex0ColName);
			ords.IsCluster = resultSet.GetOrdinal("IsCluster");
			ords.Length = resultSet.GetOrdinal("Length");
			ords.MeanIntensity = resultSet.GetOrdinal("MeanIntensity");
			ords.NucleusCount = resultSet.GetOrdinal("NucleusCount");
			ords.WidthUniformity = resultSet.GetOrdinal("WidthUniformity");

			return ords;
		}

		private class AngioTubeObjectColumnOridinal0
		{
			public int Index0;
			public int Area;
			public int Length;
			public int MeanIntensity;
			public int BranchPointCount;
			public int WidthUniformity;
			public int NucleusCount;
			public int IsCluster;
		}

		/// <summary>
		/// This is a lazy iterator: nothing opens until enumeration starts, and the connection
		/// stays open until enumeration ends or the enumerator is disposed.
		/// </summary>
		private IEnumerable<IAngTubeObject> GetAngioTubeObjects(int jobID,
			DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string tableName, bool includeBackground)
		{
			var sdt = new ScanDateTime(scanDateTime);
			var sw = new Swell(swell);
			var sws = new SwellSite(swellSite);

			// A scan site with no object database yields an empty sequence, not an error.
			if (!RepositorySet.SpecialIO.AlysJobjectDbExists(jobID, sdt, sw, sws, true))
				yield break;

			var connectionString = RepositorySet.SpecialIO.GetAlysJobjectDbConnectionString(jobID, sdt, sw, sws, true);

			SqlCeConnection conn = null;

			try
			{
				// connect and get data reader
				conn = GetOpenSqlCeConnection(connectionString);

				using (var cmd = conn.CreateCommand())
				{
					cmd.CommandType = CommandType.TableDirect;
					cmd.CommandText = tableName;
					var passed = false;

					using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.None))
					{
						var ords = default(AngioTubeObjectColumnOridinal0);

						ords = GetAngioTubeObjectTableOrdinals(resultSet);

						while (resultSet.Read())
						{
							// Index 0 marks the background object. Only objects with a non-zero
							// index are flagged as Passed.
							passed = resultSet.GetInt32(ords.Index0) == 0 ? false : true;

							// Skip this object if it is the background one, and we don't want to include the background.

							if (!includeBackground & !passed)
								continue;

							var angObj = new AngTubeObject
							{
								Area = resultSet.GetFloat(ords.Area),
								IsCluster = resultSet.GetBoolean(ords.IsCluster),
								Index = resultSet.GetInt32(ords.Index0),
								Length = resultSet.GetFloat(ords.Length),
								MeanIntensity = resultSet.GetFloat(ords.MeanIntensity),
								BranchPointCount = resultSet.GetInt32(ords.BranchPointCount),
								WidthUniformity = resultSet.GetFloat(ords.WidthUniformity),
								Passed = passed
							};

							// NucleusCount is nullable in the table, so a DB null leaves the
							// object's default value.
							if (!resultSet.IsDBNull(ords.NucleusCount))
							{
								angObj.NucleusCount = resultSet.GetInt32(ords.NucleusCount);
							}

							yield return angObj;
						}
					}
				}
			}
			finally
			{
				// When connections are cached they are shared, so they must not be disposed here.
				if (conn != null && !UsesCachedSqlCeConnections)
				{
					conn.Dispose();
				}
			}
		}
		#endregion

		#region Other Angio specific methods
		/// <summary>
		/// Gets the general purpose job objects (used for pixel classification tasks, e.g. job object analysis).
		/// If there any saved then a transport state with the objects otherwise null.
		/// </summary>
		/// <param name="id">The image stack identifier.</param>
		/// <returns>The job objects transport state.</returns>

		public override ObjectTransport GetObjects(ImageStackIdentifierState id, bool includeBackground, AlysChannelType act)
		{
			// The channel type dispatches back to the matching Tube or Nucleus getter. A
			// non-Angiogenesis channel type throws on the cast.
			return ((AngAlysChannelType)act).GetObjects(this, id, includeBackground);
		}


		/// <summary>
		/// Gets the angio tube job objects (used for pixel classification tasks, segment tube job).
		/// If any exist then a transport state with the objects otherwise null.
		/// </summary>
		/// <param name="id">The image stack identifier.</param>
		/// <returns>The angio tube job objects transport state.</returns>
		public ObjectTransport<IAngTubeObject> GetTubeObjects(ImageStackIdentifierState id, bool includeBackground)
		{
			var jobID = id.JobID;
			var ident = id.ScanVesselIdentifier;
			var angObjects = GetAngioTubeObjects(id.JobID, ident.ScanDateTime, ident.Swell, ident.SwellSite, "AngTubeObjects", includeBackground);
			return GetObjects(jobID, ident, angObjects);
		}

		/// <summary>
		/// Gets the angio nucleus job objects (used for angio nucleus job).
		/// If any exist then a transport state with the objects otherwise null.
		/// </summary>
		/// <param name="id">The image stack identifier.</param>
		/// <returns>The angio nucleus job objects transport state.</returns>
		public ObjectTransport<IBasicColorObject> GetNucleusObjects(ImageStackIdentifierState id, bool includeBackground)
		{
			return GetColorObjects(id, includeBackground, "AngNucleusObjects");
		}
		#endregion

		#region Metrics methods
		/// <summary>
		/// Gets the metric sets.
		/// </summary>
		/// <param name="jobID">The job ID.</param>
		/// <param name="scanDateTime">The scan date time.</param>
		/// <param name="act">The channel type for the metric set.</param>
		/// <returns>A list of metric sets.</returns>
		public override List<MetricSetState> GetMetrics(int jobID, DateTime scanDateTime, AlysChannelType act)
		{
			return ((AngAlysChannelType)act).GetMetrics(this, jobID, scanDateTime).ToList();
		}

		/// <summary>
		/// Gets the angio tube metric sets.
		/// </summary>
		/// <param name="jobID">The job ID.</param>
		/// <param name="scanDateTime">The scan date time.</param>
		/// <returns>A list of angio tube metric sets.</returns>
		public IEnumerable<MetricSetState<IAngTubeMetrics>> GetTubeMetrics(int jobID, DateTime scanDateTime)
		{
			return GetMetrics<IAngTubeMetrics, AngTubeMetrics>(jobID, scanDateTime, t => t.AngTubeMetrics, JDbTypeConverter.Convert);
		}

		/// <summary>
		/// Gets the angio nucleus metric sets.
		/// </summary>
		/// <param name="jobID">The job ID.</param>
		/// <param name="scanDateTime">The scan date time.</param>
		/// <returns>A list of angio nucleus metric sets.</returns>
		public IEnumerable<MetricSetState<IAngNucleusMetrics>> GetNucleusMetrics(int jobID, DateTime scanDateTime)
		{
			var metrics = new List<MetricSetState<IAngNucleusMetrics>>();

			foreach (var task in JDbTableWraps.JobTasks.GetImageAnalysisTasks(jobID, scanDateTime))
			{
				var nucleusDbMetrics = task.AngNucleusMetrics;
				var tubeDbMetrics = task.AngTubeMetrics;

				// A nucleus metric set needs the tube metrics too, because network count, tube
				// area and tube length are merged into it. Tasks that lack either are skipped
				// silently.
				if (nucleusDbMetrics != null && tubeDbMetrics != null)
				{
					metrics.Add(new MetricSetState<IAngNucleusMetrics>(GetImageAnalysisTaskImageSite(task), JDbTypeConverter.Convert(nucleusDbMetrics,
						tubeDbMetrics.NetworkCount, tubeDbMetrics.TubeArea_umSq, tubeDbMetrics.TubeLength_um)));
				}
			}

			return metrics;
		}
		#endregion

		#region Task results methods
		/// <summary>
		/// Gets a job task result for tube segmentation.
		/// </summary>
		/// <param name="id">the task ID.</param>
		/// <param name="info">The image information.</param>
		/// <returns>job task result state if any, otherwise null.</returns>
		public AlysChannelTaskResultState GetTubeTaskResult(JobTaskIdentifierState id, JobImageInfoState info)
		{
			var ident = id.ImageStackIdentifier;
			return GetTaskResult<IAngTubeObject, IAngTubeMetrics>(id, info, AlysChannelTypeCode.AngTube, () =>
				GetAngioTubeObjects(id.JobID, ident.ScanDateTime, ident.Swell, ident.SwellSite, "AngTubeObjects", true));
		}

		/// <summary>
		/// Gets a job task result for skeleton segmentation.
		/// </summary>
		/// <param name="id">the task ID.</param>
		/// <param name="info">The image information.</param>
		/// <returns>job task result state if any, otherwise null.</returns>
		public AlysChannelTaskResultState GetSkeletonTaskResult(JobTaskIdentifierState id, JobImageInfoState info)
		{
			var ident = id.ImageStackIdentifier;
			// Skeleton results share the tube object table; there is no separate skeleton object
			// table.
			return GetTaskResult<IAngTubeObject, IAngTubeMetrics>(id, info, AlysChannelTypeCode.AngSkeleton, () =>
				GetAngioTubeObjects(id.JobID, ident.ScanDateTime, ident.Swell, ident.SwellSite, "AngTubeObjects", true));
		}

		/// <summary>
		/// Gets a job task result for nucleus segmentation.
		/// </summary>
		/// <param name="id">the task ID.</param>
		/// <param name="info">The image information.</param>
		/// <returns>job task result state if any, otherwise null.</returns>
		public AlysChannelTaskResultState GetNucleusTaskResult(JobTaskIdentifierState id, JobImageInfoState info)
		{
			return GetTaskResult<IBasicColorObject, IAngNucleusMetrics>(id, info, AlysChannelTypeCode.AngNucleus, () => GetBasicColorObjects(id, "AngNucleusObjects", true));
		}
		#endregion
	}
}
