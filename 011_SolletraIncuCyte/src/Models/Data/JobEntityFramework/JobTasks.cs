/*
 * Maps one row of the JobTasks table for LINQ to SQL. The class holds scalar columns for a single
 * task of a job, and links to metric and image-info rows in other tables that share its key. Each
 * setter follows the same protocol: it compares the new value with the stored one, raises
 * PropertyChanging through SendPropertyChanging, stores the value, and then raises PropertyChanged
 * with the property name, which is how a DataContext learns of edits. One-to-one links are held in
 * EntityRef fields, and their setters keep both ends in step by setting the child's
 * back-reference. The three one-to-many links are held in EntitySet fields whose attach and detach
 * callbacks, wired in the constructor, do the same. JobTaskID is generated by the database and
 * read back on insert, and every association joins on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	/// <summary>
	/// The Table attribute has no Name, so the class maps to a table named after the class,
	/// JobTasks. Implementing both change-notification interfaces lets the LINQ to SQL change
	/// tracker react to events, taking original values when an object announces it is about to
	/// change.
	/// </summary>
	[global::System.Data.Linq.Mapping.Table]
	public class JobTasks : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single static args instance with an empty property name is passed to every
		/// PropertyChanging event. Listeners learn that this object is about to change but not
		/// which member, and no allocation is made per setter call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		/// <summary>
		/// Holds the primary key. On a new object it stays 0 until an insert copies the generated
		/// identity value back into it.
		/// </summary>
		private int _JobTaskID;

		private int _JobID;

		/// <summary>
		/// Backs a non-nullable DateTime column, so a new object carries default(DateTime) here
		/// until the property is set.
		/// </summary>
		private global::System.DateTime _ScanDateTime;

		/// <summary>
		/// This and the next two nullable bytes map to TinyInt columns. Each holds 0 to 255, or
		/// null for database NULL.
		/// </summary>
		private byte? _SwellRow0;

		private byte? _SwellColumn0;

		private byte? _SwellSite0;

		/// <summary>
		/// Non-nullable TinyInt code. A new object starts at 0 and writes 0 unless the property is
		/// set first.
		/// </summary>
		private byte _JobTaskStatusID;

		private int _JobJobTaskIndex;

		/// <summary>
		/// Nullable, so a task row may be written without any value in this column.
		/// </summary>
		private int? _UserID;

		/// <summary>
		/// The database column is limited to 50 characters by its DbType, but the field itself
		/// places no limit on what it holds.
		/// </summary>
		private string _HostName;

		/// <summary>
		/// Stays null until a value is assigned. The property setter below compares it in a way
		/// that separates null from any real date.
		/// </summary>
		private global::System.DateTime? _CompletedAt;

		/// <summary>
		/// The stored text is excluded from concurrency checks by the UpdateCheck setting on its
		/// property.
		/// </summary>
		private string _ErrorText;

		private float? _ProcessingDuration_sec;

		/// <summary>
		/// Second non-nullable TinyInt code. Like the status field, it defaults to 0 on a new
		/// object.
		/// </summary>
		private byte _AlysJobTaskTypeID;

		private int? _MemoryUsage_MB;

		private int? _ConcurrentProcessorCount;

		private float? _SaveDuration_sec;

		private int? _ProcessorID;

		private int? _SaveAttemptCount;

		/// <summary>
		/// These are the backing fields for one-to-one links. Some field names differ from the
		/// properties they serve; this one backs BaColor1Metrics. Each Association attribute names
		/// its field by string in Storage, so renaming a field must be matched there.
		/// </summary>
		private EntityRef<BaColor1Metrics> _CountingColor1Metrics;

		private EntityRef<BaColor2Metrics> _CountingColor2Metrics;

		private EntityRef<BaPhaseMetrics> _CountingPhaseMetrics;
		private EntityRef<BaCrossChannelMetrics> _BaCrossChannelMetrics;

		/// <summary>
		/// Backs SwInitialJobTasks. This is the only reference link whose other side joins on
		/// SwInitialJobTaskID instead of JobTaskID.
		/// </summary>
		private EntityRef<SwInitialJobTasks> _ScratchWoundInitialJobTasks;

		private EntityRef<SwPhaseMetrics> _ScratchWoundMetrics;

		private EntityRef<AngNucleusMetrics> _AngioNucleusMetrics;

		private EntityRef<AngTubeMetrics> _AngioTubeMetrics;

		private EntityRef<NtNucleusMetrics> _NogNucleusMetrics;

		private EntityRef<NtPhaseNeuriteMetrics> _NogNeuriteMetrics;

		private EntityRef<NtColorNeuriteMetrics> _NogColorNeuriteMetrics;

		private EntityRef<BackgroundImageInfos> _BackgroundImageInfos;

		private EntityRef<ChemoPhaseTopMetrics> _ChemoPhaseTopMetrics;

		private EntityRef<ChemoPhaseBottomMetrics> _ChemoPhaseBottomMetrics;

		private EntityRef<ChemoColor1TopMetrics> _ChemoColor1TopMetrics;

		private EntityRef<ChemoColor2TopMetrics> _ChemoColor2TopMetrics;

		private EntityRef<ChemoColor1BottomMetrics> _ChemoColor1BottomMetrics;

		private EntityRef<ChemoColor2BottomMetrics> _ChemoColor2BottomMetrics;

		private EntityRef<SwColor1Metrics> _SwColor1Metrics;

		private EntityRef<SwColor2Metrics> _SwColor2Metrics;

		private EntityRef<SphColor1Metrics> _SphColor1Metrics;

		private EntityRef<SphColor2Metrics> _SphColor2Metrics;

		/// <summary>
		/// Collection link, because many SphBrightFieldMetrics rows may carry this task's key. The
		/// constructor creates it with callbacks that set each row's back-reference.
		/// </summary>
		private EntitySet<SphBrightFieldMetrics> _SphBrightFieldMetrics;

		private EntityRef<SsaColor1Metrics> _SsaColor1Metrics;

		/// <summary>
		/// Collection link for SubPopMetrics rows. It is created in the constructor with its own
		/// attach and detach pair.
		/// </summary>
		private EntitySet<SubPopMetrics> _SubPopMetrics;

		private EntityRef<AtpMetrics> _AtpMetrics;

		private EntityRef<AtpPhaseMetrics> _AtpPhaseMetrics;

		/// <summary>
		/// Collection link for JobTaskScaleAndBiases rows, following the same callback scheme as
		/// the other two sets.
		/// </summary>
		private EntitySet<JobTaskScaleAndBiases> _JobTaskScaleAndBiases;

		private EntityRef<BaColor3Metrics> _BaColor3Metrics;

		private EntityRef<SphColor3Metrics> _SphColor3Metrics;

		private EntityRef<ChemoColor3TopMetrics> _ChemoColor3TopMetrics;

		private EntityRef<ChemoColor3BottomMetrics> _ChemoColor3BottomMetrics;

		private EntityRef<SwColor3Metrics> _SwColor3Metrics;

		private EntityRef<BaOverlap12Metrics> _BaOverlap12Metrics;

		private EntityRef<BaOverlap13Metrics> _BaOverlap13Metrics;

		private EntityRef<BaOverlap23Metrics> _BaOverlap23Metrics;

		private EntityRef<BaOverlap123Metrics> _BaOverlap123Metrics;

		/// <summary>
		/// Identity primary key. IsDbGenerated keeps it out of the INSERT column list.
		/// AutoSync.OnInsert copies the generated value into the Storage field after SubmitChanges
		/// inserts the row, so other objects joined on JobTaskID can pick up the new key.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_JobTaskID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int JobTaskID
		{
			get
			{
				return _JobTaskID;
			}
			set
			{
				// The guard makes assigning the current value a no-op: no events fire, so the
				// tracker records no edit.
				if (_JobTaskID != value)
				{
					// PropertyChanging must run before the field changes so a listener can still
					// read the old value. PropertyChanged follows the assignment and names the
					// property.
					SendPropertyChanging();
					_JobTaskID = value;
					SendPropertyChanged("JobTaskID");
				}
			}
		}

		/// <summary>
		/// Plain integer column. No association is mapped on it in this class, so setting it loads
		/// and attaches no other object.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_JobID", DbType = "Int NOT NULL")]
		public int JobID
		{
			get
			{
				return _JobID;
			}
			set
			{
				if (_JobID != value)
				{
					SendPropertyChanging();
					_JobID = value;
					SendPropertyChanged("JobID");
				}
			}
		}

		/// <summary>
		/// DateTime inequality compares ticks only. Two values that differ only in Kind count as
		/// equal and raise no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_ScanDateTime", DbType = "DateTime NOT NULL")]
		public global::System.DateTime ScanDateTime
		{
			get
			{
				return _ScanDateTime;
			}
			set
			{
				if (_ScanDateTime != value)
				{
					SendPropertyChanging();
					_ScanDateTime = value;
					SendPropertyChanged("ScanDateTime");
				}
			}
		}

		/// <summary>
		/// Lifted != on byte? treats null and 0 as different. Going from null to 0 raises both
		/// events; null to null raises none.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_SwellRow0", DbType = "TinyInt  NULL")]
		public byte? SwellRow0
		{
			get
			{
				return _SwellRow0;
			}
			set
			{
				if (_SwellRow0 != value)
				{
					SendPropertyChanging();
					_SwellRow0 = value;
					SendPropertyChanged("SwellRow0");
				}
			}
		}

		[global::System.Data.Linq.Mapping.Column(Storage = "_SwellColumn0", DbType = "TinyInt NULL")]
		public byte? SwellColumn0
		{
			get
			{
				return _SwellColumn0;
			}
			set
			{
				if (_SwellColumn0 != value)
				{
					SendPropertyChanging();
					_SwellColumn0 = value;
					SendPropertyChanged("SwellColumn0");
				}
			}
		}

		[global::System.Data.Linq.Mapping.Column(Storage = "_SwellSite0", DbType = "TinyInt NULL")]
		public byte? SwellSite0
		{
			get
			{
				return _SwellSite0;
			}
			set
			{
				if (_SwellSite0 != value)
				{
					SendPropertyChanging();
					_SwellSite0 = value;
					SendPropertyChanged("SwellSite0");
				}
			}
		}

		/// <summary>
		/// Any byte from 0 to 255 is accepted. The setter does not check it against a list of known
		/// codes.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_JobTaskStatusID", DbType = "TinyInt NOT NULL")]
		public byte JobTaskStatusID
		{
			get
			{
				return _JobTaskStatusID;
			}
			set
			{
				if (_JobTaskStatusID != value)
				{
					SendPropertyChanging();
					_JobTaskStatusID = value;
					SendPropertyChanged("JobTaskStatusID");
				}
			}
		}

		/// <summary>
		/// Non-nullable int column. A new object writes 0 here unless the property is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_JobJobTaskIndex", DbType = "Int NOT NULL")]
		public int JobJobTaskIndex
		{
			get
			{
				return _JobJobTaskIndex;
			}
			set
			{
				if (_JobJobTaskIndex != value)
				{
					SendPropertyChanging();
					_JobJobTaskIndex = value;
					SendPropertyChanged("JobJobTaskIndex");
				}
			}
		}

		/// <summary>
		/// The DbType gives no NOT NULL and the property is int?, so null is written as database
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_UserID", DbType = "Int")]
		public int? UserID
		{
			get
			{
				return _UserID;
			}
			set
			{
				if (_UserID != value)
				{
					SendPropertyChanging();
					_UserID = value;
					SendPropertyChanged("UserID");
				}
			}
		}

		/// <summary>
		/// String != compares contents, not references. Assigning an equal string from another
		/// source raises no events. The setter stores strings longer than the 50 in the DbType
		/// unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_HostName", DbType = "NVarChar(50)")]
		public string HostName
		{
			get
			{
				return _HostName;
			}
			set
			{
				if (_HostName != value)
				{
					SendPropertyChanging();
					_HostName = value;
					SendPropertyChanged("HostName");
				}
			}
		}

		/// <summary>
		/// This setter spells out the nullable comparison with GetValueOrDefault and HasValue,
		/// instead of the lifted != used by the other nullable columns. The result is the same.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_CompletedAt", DbType = "DateTime")]
		public global::System.DateTime? CompletedAt
		{
			get
			{
				return _CompletedAt;
			}
			set
			{
				// Both values are copied into locals so each is read once in the test below.
				global::System.DateTime? dateTime = _CompletedAt;
				global::System.DateTime? dateTime2 = value;
				// Worked case: stored null and new DateTime.MinValue give equal GetValueOrDefault
				// results, but HasValue differs (false vs true), so the second test catches the
				// change. If both are null, both tests fail and nothing fires.
				if ((dateTime.GetValueOrDefault() != dateTime2.GetValueOrDefault()) || dateTime.HasValue != dateTime2.HasValue)
				{
					SendPropertyChanging();
					_CompletedAt = value;
					SendPropertyChanged("CompletedAt");
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of the WHERE clause LINQ to SQL builds
		/// for optimistic concurrency on update and delete. A different stored text therefore
		/// cannot cause a change conflict; NText also cannot be compared with = in SQL Server.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_ErrorText", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
		public string ErrorText
		{
			get
			{
				return _ErrorText;
			}
			set
			{
				if (_ErrorText != value)
				{
					SendPropertyChanging();
					_ErrorText = value;
					SendPropertyChanged("ErrorText");
				}
			}
		}

		/// <summary>
		/// Lifted != on float? is true for NaN against NaN, so assigning NaN over a stored NaN
		/// still raises both events. Null against null raises none.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_ProcessingDuration_sec", DbType = "Real")]
		public float? ProcessingDuration_sec
		{
			get
			{
				return _ProcessingDuration_sec;
			}
			set
			{
				if (_ProcessingDuration_sec != value)
				{
					SendPropertyChanging();
					_ProcessingDuration_sec = value;
					SendPropertyChanged("ProcessingDuration_sec");
				}
			}
		}

		/// <summary>
		/// Non-nullable TinyInt code with the same 0 to 255 range as the status column. It is not
		/// checked against any list.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_AlysJobTaskTypeID", DbType = "TinyInt NOT NULL")]
		public byte AlysJobTaskTypeID
		{
			get
			{
				return _AlysJobTaskTypeID;
			}
			set
			{
				if (_AlysJobTaskTypeID != value)
				{
					SendPropertyChanging();
					_AlysJobTaskTypeID = value;
					SendPropertyChanged("AlysJobTaskTypeID");
				}
			}
		}

		/// <summary>
		/// No range check is applied: any int, negatives included, is stored, and null means
		/// database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_MemoryUsage_MB", DbType = "Int")]
		public int? MemoryUsage_MB
		{
			get
			{
				return _MemoryUsage_MB;
			}
			set
			{
				if (_MemoryUsage_MB != value)
				{
					SendPropertyChanging();
					_MemoryUsage_MB = value;
					SendPropertyChanged("MemoryUsage_MB");
				}
			}
		}

		/// <summary>
		/// The explicit NULL in the DbType matches the int? property. Null and 0 are distinct
		/// values here.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_ConcurrentProcessorCount", DbType = "Int NULL")]
		public int? ConcurrentProcessorCount
		{
			get
			{
				return _ConcurrentProcessorCount;
			}
			set
			{
				if (_ConcurrentProcessorCount != value)
				{
					SendPropertyChanging();
					_ConcurrentProcessorCount = value;
					SendPropertyChanged("ConcurrentProcessorCount");
				}
			}
		}

		/// <summary>
		/// Nullable Real column. As with the processing duration, a NaN assigned over a stored NaN
		/// still counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_SaveDuration_sec", DbType = "Real NULL")]
		public float? SaveDuration_sec
		{
			get
			{
				return _SaveDuration_sec;
			}
			set
			{
				if (_SaveDuration_sec != value)
				{
					SendPropertyChanging();
					_SaveDuration_sec = value;
					SendPropertyChanged("SaveDuration_sec");
				}
			}
		}

		/// <summary>
		/// Nullable int column with no association mapped in this class, so it is a plain value
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_ProcessorID", DbType = "Int NULL")]
		public int? ProcessorID
		{
			get
			{
				return _ProcessorID;
			}
			set
			{
				if (_ProcessorID != value)
				{
					SendPropertyChanging();
					_ProcessorID = value;
					SendPropertyChanged("ProcessorID");
				}
			}
		}

		/// <summary>
		/// Nullable int. A new object writes NULL until the property is set, not 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_SaveAttemptCount", DbType = "Int NULL")]
		public int? SaveAttemptCount
		{
			get
			{
				return _SaveAttemptCount;
			}
			set
			{
				if (_SaveAttemptCount != value)
				{
					SendPropertyChanging();
					_SaveAttemptCount = value;
					SendPropertyChanged("SaveAttemptCount");
				}
			}
		}

		/// <summary>
		/// One-to-one link to the BaColor1Metrics row whose JobTaskID equals this one. IsForeignKey
		/// = false marks this class as the parent side, and IsUnique = true allows at most one such
		/// row. On a tracked object with deferred loading, the first read of Entity may run a
		/// query.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_BaColor1Metrics", Storage = "_CountingColor1Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public BaColor1Metrics BaColor1Metrics
		{
			get
			{
				return _CountingColor1Metrics.Entity;
			}
			set
			{
				// Captures the current child before anything changes so it can be unlinked below.
				BaColor1Metrics entity = _CountingColor1Metrics.Entity;
				// On a new object not attached to a DataContext, Entity reads null and
				// HasLoadedOrAssignedValue stays false. Assigning null still passes this test and
				// records the link as assigned.
				if (entity != value || !_CountingColor1Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					// Unlinks the old child. This side is cleared first, then the child's JobTasks
					// is set to null, so afterwards the old child no longer refers to this task.
					if (entity != null)
					{
						_CountingColor1Metrics.Entity = null;
						entity.JobTasks = null;
					}
					// Stores the new child. A null value leaves the link empty, which removes the
					// pairing on this side.
					_CountingColor1Metrics.Entity = value;
					// Points the new child's JobTasks at this object so both ends name each other.
					if (value != null)
					{
						value.JobTasks = this;
					}
					// PropertyChanged names the association. PropertyChanging was raised earlier
					// with the shared empty args.
					SendPropertyChanged("BaColor1Metrics");
				}
			}
		}

		/// <summary>
		/// Same one-to-one pattern as BaColor1Metrics, joined on JobTaskID on both sides, with the
		/// child's back-reference in JobTasks.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_BaColor2Metrics", Storage = "_CountingColor2Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public BaColor2Metrics BaColor2Metrics
		{
			get
			{
				return _CountingColor2Metrics.Entity;
			}
			set
			{
				BaColor2Metrics entity = _CountingColor2Metrics.Entity;
				if (entity != value || !_CountingColor2Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_CountingColor2Metrics.Entity = null;
						entity.JobTasks = null;
					}
					_CountingColor2Metrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("BaColor2Metrics");
				}
			}
		}

		/// <summary>
		/// Backed by a field whose name differs from the property, as the Storage string shows. The
		/// join and unlink order are the same as the other reference links.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_BaPhaseMetrics", Storage = "_CountingPhaseMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public BaPhaseMetrics BaPhaseMetrics
		{
			get
			{
				return _CountingPhaseMetrics.Entity;
			}
			set
			{
				BaPhaseMetrics entity = _CountingPhaseMetrics.Entity;
				if (entity != value || !_CountingPhaseMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_CountingPhaseMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_CountingPhaseMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("BaPhaseMetrics");
				}
			}
		}

		/// <summary>
		/// One-to-one link joined on JobTaskID. Reassigning it unlinks the previous row before
		/// linking the new one.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_BaCrossChannelMetrics", Storage = "_BaCrossChannelMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public BaCrossChannelMetrics BaCrossChannelMetrics
		{
			get
			{
				return _BaCrossChannelMetrics.Entity;
			}
			set
			{
				BaCrossChannelMetrics entity = _BaCrossChannelMetrics.Entity;
				if (entity != value || !_BaCrossChannelMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_BaCrossChannelMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_BaCrossChannelMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("BaCrossChannelMetrics");
				}
			}
		}

		/// <summary>
		/// The other side's key is SwInitialJobTaskID, so the related row is the one whose
		/// SwInitialJobTaskID equals this JobTaskID.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_SwInitialJobTasks", Storage = "_ScratchWoundInitialJobTasks", ThisKey = "JobTaskID", OtherKey = "SwInitialJobTaskID", IsUnique = true, IsForeignKey = false)]
		public SwInitialJobTasks SwInitialJobTasks
		{
			get
			{
				return _ScratchWoundInitialJobTasks.Entity;
			}
			set
			{
				SwInitialJobTasks entity = _ScratchWoundInitialJobTasks.Entity;
				if (entity != value || !_ScratchWoundInitialJobTasks.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_ScratchWoundInitialJobTasks.Entity = null;
						entity.JobTasks = null;
					}
					_ScratchWoundInitialJobTasks.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("SwInitialJobTasks");
				}
			}
		}

		/// <summary>
		/// One-to-one link stored in a differently named field. Both sides join on JobTaskID.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_SwPhaseMetrics", Storage = "_ScratchWoundMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public SwPhaseMetrics SwPhaseMetrics
		{
			get
			{
				return _ScratchWoundMetrics.Entity;
			}
			set
			{
				SwPhaseMetrics entity = _ScratchWoundMetrics.Entity;
				if (entity != value || !_ScratchWoundMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_ScratchWoundMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_ScratchWoundMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("SwPhaseMetrics");
				}
			}
		}

		/// <summary>
		/// Same reference pattern, backed by a field whose name differs from the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_AngNucleusMetrics", Storage = "_AngioNucleusMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public AngNucleusMetrics AngNucleusMetrics
		{
			get
			{
				return _AngioNucleusMetrics.Entity;
			}
			set
			{
				AngNucleusMetrics entity = _AngioNucleusMetrics.Entity;
				if (entity != value || !_AngioNucleusMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_AngioNucleusMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_AngioNucleusMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("AngNucleusMetrics");
				}
			}
		}

		/// <summary>
		/// Same reference pattern. The child's JobTasks is cleared on unlink and set on link.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_AngTubeMetrics", Storage = "_AngioTubeMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public AngTubeMetrics AngTubeMetrics
		{
			get
			{
				return _AngioTubeMetrics.Entity;
			}
			set
			{
				AngTubeMetrics entity = _AngioTubeMetrics.Entity;
				if (entity != value || !_AngioTubeMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_AngioTubeMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_AngioTubeMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("AngTubeMetrics");
				}
			}
		}

		/// <summary>
		/// One-to-one link joined on JobTaskID, stored in a field named differently from the
		/// property.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_NtNucleusMetrics", Storage = "_NogNucleusMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public NtNucleusMetrics NtNucleusMetrics
		{
			get
			{
				return _NogNucleusMetrics.Entity;
			}
			set
			{
				NtNucleusMetrics entity = _NogNucleusMetrics.Entity;
				if (entity != value || !_NogNucleusMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_NogNucleusMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_NogNucleusMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("NtNucleusMetrics");
				}
			}
		}

		/// <summary>
		/// Same reference pattern, backed by a field whose name differs from the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_NtPhaseNeuriteMetrics", Storage = "_NogNeuriteMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public NtPhaseNeuriteMetrics NtPhaseNeuriteMetrics
		{
			get
			{
				return _NogNeuriteMetrics.Entity;
			}
			set
			{
				NtPhaseNeuriteMetrics entity = _NogNeuriteMetrics.Entity;
				if (entity != value || !_NogNeuriteMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_NogNeuriteMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_NogNeuriteMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("NtPhaseNeuriteMetrics");
				}
			}
		}

		/// <summary>
		/// Same reference pattern, backed by a field whose name differs from the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_NtColorNeuriteMetrics", Storage = "_NogColorNeuriteMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public NtColorNeuriteMetrics NtColorNeuriteMetrics
		{
			get
			{
				return _NogColorNeuriteMetrics.Entity;
			}
			set
			{
				NtColorNeuriteMetrics entity = _NogColorNeuriteMetrics.Entity;
				if (entity != value || !_NogColorNeuriteMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_NogColorNeuriteMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_NogColorNeuriteMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("NtColorNeuriteMetrics");
				}
			}
		}

		/// <summary>
		/// One-to-one link whose backing field has the same name as the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_BackgroundImageInfos", Storage = "_BackgroundImageInfos", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public BackgroundImageInfos BackgroundImageInfos
		{
			get
			{
				return _BackgroundImageInfos.Entity;
			}
			set
			{
				BackgroundImageInfos entity = _BackgroundImageInfos.Entity;
				if (entity != value || !_BackgroundImageInfos.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_BackgroundImageInfos.Entity = null;
						entity.JobTasks = null;
					}
					_BackgroundImageInfos.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("BackgroundImageInfos");
				}
			}
		}

		/// <summary>
		/// One-to-one link. Assigning the row already linked, once loaded, fires no events because
		/// of the equality guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_ChemoPhaseTopMetrics", Storage = "_ChemoPhaseTopMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public ChemoPhaseTopMetrics ChemoPhaseTopMetrics
		{
			get
			{
				return _ChemoPhaseTopMetrics.Entity;
			}
			set
			{
				ChemoPhaseTopMetrics entity = _ChemoPhaseTopMetrics.Entity;
				if (entity != value || !_ChemoPhaseTopMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_ChemoPhaseTopMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_ChemoPhaseTopMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("ChemoPhaseTopMetrics");
				}
			}
		}

		/// <summary>
		/// Same one-to-one pattern, joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_ChemoPhaseBottomMetrics", Storage = "_ChemoPhaseBottomMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public ChemoPhaseBottomMetrics ChemoPhaseBottomMetrics
		{
			get
			{
				return _ChemoPhaseBottomMetrics.Entity;
			}
			set
			{
				ChemoPhaseBottomMetrics entity = _ChemoPhaseBottomMetrics.Entity;
				if (entity != value || !_ChemoPhaseBottomMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_ChemoPhaseBottomMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_ChemoPhaseBottomMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("ChemoPhaseBottomMetrics");
				}
			}
		}

		/// <summary>
		/// Same one-to-one pattern, joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_ChemoColor1TopMetrics", Storage = "_ChemoColor1TopMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public ChemoColor1TopMetrics ChemoColor1TopMetrics
		{
			get
			{
				return _ChemoColor1TopMetrics.Entity;
			}
			set
			{
				ChemoColor1TopMetrics entity = _ChemoColor1TopMetrics.Entity;
				if (entity != value || !_ChemoColor1TopMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_ChemoColor1TopMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_ChemoColor1TopMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("ChemoColor1TopMetrics");
				}
			}
		}

		/// <summary>
		/// Same one-to-one pattern, joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_ChemoColor2TopMetrics", Storage = "_ChemoColor2TopMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public ChemoColor2TopMetrics ChemoColor2TopMetrics
		{
			get
			{
				return _ChemoColor2TopMetrics.Entity;
			}
			set
			{
				ChemoColor2TopMetrics entity = _ChemoColor2TopMetrics.Entity;
				if (entity != value || !_ChemoColor2TopMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_ChemoColor2TopMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_ChemoColor2TopMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("ChemoColor2TopMetrics");
				}
			}
		}

		/// <summary>
		/// Same one-to-one pattern, joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_ChemoColor1BottomMetrics", Storage = "_ChemoColor1BottomMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public ChemoColor1BottomMetrics ChemoColor1BottomMetrics
		{
			get
			{
				return _ChemoColor1BottomMetrics.Entity;
			}
			set
			{
				ChemoColor1BottomMetrics entity = _ChemoColor1BottomMetrics.Entity;
				if (entity != value || !_ChemoColor1BottomMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_ChemoColor1BottomMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_ChemoColor1BottomMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("ChemoColor1BottomMetrics");
				}
			}
		}

		/// <summary>
		/// Same one-to-one pattern, joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_ChemoColor2BottomMetrics", Storage = "_ChemoColor2BottomMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public ChemoColor2BottomMetrics ChemoColor2BottomMetrics
		{
			get
			{
				return _ChemoColor2BottomMetrics.Entity;
			}
			set
			{
				ChemoColor2BottomMetrics entity = _ChemoColor2BottomMetrics.Entity;
				if (entity != value || !_ChemoColor2BottomMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_ChemoColor2BottomMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_ChemoColor2BottomMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("ChemoColor2BottomMetrics");
				}
			}
		}

		/// <summary>
		/// Same one-to-one pattern, joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_SwColor1Metrics", Storage = "_SwColor1Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public SwColor1Metrics SwColor1Metrics
		{
			get
			{
				return _SwColor1Metrics.Entity;
			}
			set
			{
				SwColor1Metrics entity = _SwColor1Metrics.Entity;
				if (entity != value || !_SwColor1Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_SwColor1Metrics.Entity = null;
						entity.JobTasks = null;
					}
					_SwColor1Metrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("SwColor1Metrics");
				}
			}
		}

		/// <summary>
		/// Same one-to-one pattern, joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_SwColor2Metrics", Storage = "_SwColor2Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public SwColor2Metrics SwColor2Metrics
		{
			get
			{
				return _SwColor2Metrics.Entity;
			}
			set
			{
				SwColor2Metrics entity = _SwColor2Metrics.Entity;
				if (entity != value || !_SwColor2Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_SwColor2Metrics.Entity = null;
						entity.JobTasks = null;
					}
					_SwColor2Metrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("SwColor2Metrics");
				}
			}
		}

		/// <summary>
		/// Same one-to-one pattern, except that the child's back-reference property here is
		/// JobTask, not JobTasks.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_SphColor1Metrics", Storage = "_SphColor1Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public SphColor1Metrics SphColor1Metrics
		{
			get
			{
				return _SphColor1Metrics.Entity;
			}
			set
			{
				SphColor1Metrics entity = _SphColor1Metrics.Entity;
				if (entity != value || !_SphColor1Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_SphColor1Metrics.Entity = null;
						// Clears the old child's JobTask, the singular-named back-reference this
						// child type exposes.
						entity.JobTask = null;
					}
					_SphColor1Metrics.Entity = value;
					if (value != null)
					{
						value.JobTask = this;
					}
					SendPropertyChanged("SphColor1Metrics");
				}
			}
		}

		/// <summary>
		/// Like SphColor1Metrics, this link sets the child's JobTask rather than JobTasks when
		/// linking and unlinking.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_SphColor2Metrics", Storage = "_SphColor2Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public SphColor2Metrics SphColor2Metrics
		{
			get
			{
				return _SphColor2Metrics.Entity;
			}
			set
			{
				SphColor2Metrics entity = _SphColor2Metrics.Entity;
				if (entity != value || !_SphColor2Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_SphColor2Metrics.Entity = null;
						entity.JobTask = null;
					}
					_SphColor2Metrics.Entity = value;
					if (value != null)
					{
						value.JobTask = this;
					}
					SendPropertyChanged("SphColor2Metrics");
				}
			}
		}

		/// <summary>
		/// One-to-many link: no IsUnique is given, and the property exposes the EntitySet itself
		/// instead of a single entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_SphBrightFieldMetrics", Storage = "_SphBrightFieldMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID")]
		public EntitySet<SphBrightFieldMetrics> SphBrightFieldMetrics
		{
			get
			{
				return _SphBrightFieldMetrics;
			}
			set
			{
				// Assign replaces the set's contents with value's items instead of swapping the
				// set object. The attach and detach callbacks from the constructor therefore run
				// for rows added and removed.
				_SphBrightFieldMetrics.Assign(value);
			}
		}

		/// <summary>
		/// One-to-one link, joined on JobTaskID and using the usual unlink-then-link order.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_SsaColor1Metrics", Storage = "_SsaColor1Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public SsaColor1Metrics SsaColor1Metrics
		{
			get
			{
				return _SsaColor1Metrics.Entity;
			}
			set
			{
				SsaColor1Metrics entity = _SsaColor1Metrics.Entity;
				if (entity != value || !_SsaColor1Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_SsaColor1Metrics.Entity = null;
						entity.JobTasks = null;
					}
					_SsaColor1Metrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("SsaColor1Metrics");
				}
			}
		}

		/// <summary>
		/// One-to-many link to SubPopMetrics rows carrying this task's JobTaskID.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_SubPopMetrics", Storage = "_SubPopMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID")]
		public EntitySet<SubPopMetrics> SubPopMetrics
		{
			get
			{
				return _SubPopMetrics;
			}
			set
			{
				// Replaces the contents in place, so the constructor's callbacks keep each row's
				// JobTasks pointing at the right task.
				_SubPopMetrics.Assign(value);
			}
		}

		/// <summary>
		/// One-to-one link joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_AtpMetrics", Storage = "_AtpMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public AtpMetrics AtpMetrics
		{
			get
			{
				return _AtpMetrics.Entity;
			}
			set
			{
				AtpMetrics entity = _AtpMetrics.Entity;
				if (entity != value || !_AtpMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_AtpMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_AtpMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("AtpMetrics");
				}
			}
		}

		/// <summary>
		/// One-to-one link joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_AtpPhaseMetrics", Storage = "_AtpPhaseMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public AtpPhaseMetrics AtpPhaseMetrics
		{
			get
			{
				return _AtpPhaseMetrics.Entity;
			}
			set
			{
				AtpPhaseMetrics entity = _AtpPhaseMetrics.Entity;
				if (entity != value || !_AtpPhaseMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_AtpPhaseMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_AtpPhaseMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("AtpPhaseMetrics");
				}
			}
		}

		/// <summary>
		/// One-to-many link to JobTaskScaleAndBiases rows sharing this task's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_JobTaskScaleAndBiases", Storage = "_JobTaskScaleAndBiases", ThisKey = "JobTaskID", OtherKey = "JobTaskID")]
		public EntitySet<JobTaskScaleAndBiases> JobTaskScaleAndBiases
		{
			get
			{
				return _JobTaskScaleAndBiases;
			}
			set
			{
				// Contents are replaced through Assign, so added rows get JobTasks set to this
				// task and removed rows get null.
				_JobTaskScaleAndBiases.Assign(value);
			}
		}

		/// <summary>
		/// One-to-one link with the same guard, unlink and link steps as the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_BaColor3Metrics", Storage = "_BaColor3Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public BaColor3Metrics BaColor3Metrics
		{
			get
			{
				return _BaColor3Metrics.Entity;
			}
			set
			{
				BaColor3Metrics entity = _BaColor3Metrics.Entity;
				if (entity != value || !_BaColor3Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_BaColor3Metrics.Entity = null;
						entity.JobTasks = null;
					}
					_BaColor3Metrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("BaColor3Metrics");
				}
			}
		}

		/// <summary>
		/// Unlike the other two Sph color links, this one sets the child's JobTasks back-reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_SphColor3Metrics", Storage = "_SphColor3Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public SphColor3Metrics SphColor3Metrics
		{
			get
			{
				return _SphColor3Metrics.Entity;
			}
			set
			{
				SphColor3Metrics entity = _SphColor3Metrics.Entity;
				if (entity != value || !_SphColor3Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_SphColor3Metrics.Entity = null;
						entity.JobTasks = null;
					}
					_SphColor3Metrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("SphColor3Metrics");
				}
			}
		}

		/// <summary>
		/// One-to-one link joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_ChemoColor3TopMetrics", Storage = "_ChemoColor3TopMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public ChemoColor3TopMetrics ChemoColor3TopMetrics
		{
			get
			{
				return _ChemoColor3TopMetrics.Entity;
			}
			set
			{
				ChemoColor3TopMetrics entity = _ChemoColor3TopMetrics.Entity;
				if (entity != value || !_ChemoColor3TopMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_ChemoColor3TopMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_ChemoColor3TopMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("ChemoColor3TopMetrics");
				}
			}
		}

		/// <summary>
		/// One-to-one link joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_ChemoColor3BottomMetrics", Storage = "_ChemoColor3BottomMetrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public ChemoColor3BottomMetrics ChemoColor3BottomMetrics
		{
			get
			{
				return _ChemoColor3BottomMetrics.Entity;
			}
			set
			{
				ChemoColor3BottomMetrics entity = _ChemoColor3BottomMetrics.Entity;
				if (entity != value || !_ChemoColor3BottomMetrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_ChemoColor3BottomMetrics.Entity = null;
						entity.JobTasks = null;
					}
					_ChemoColor3BottomMetrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("ChemoColor3BottomMetrics");
				}
			}
		}

		/// <summary>
		/// One-to-one link joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_SwColor3Metrics", Storage = "_SwColor3Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public SwColor3Metrics SwColor3Metrics
		{
			get
			{
				return _SwColor3Metrics.Entity;
			}
			set
			{
				SwColor3Metrics entity = _SwColor3Metrics.Entity;
				if (entity != value || !_SwColor3Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_SwColor3Metrics.Entity = null;
						entity.JobTasks = null;
					}
					_SwColor3Metrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("SwColor3Metrics");
				}
			}
		}

		/// <summary>
		/// One-to-one link joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_BaOverlap12Metrics", Storage = "_BaOverlap12Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public BaOverlap12Metrics BaOverlap12Metrics
		{
			get
			{
				return _BaOverlap12Metrics.Entity;
			}
			set
			{
				BaOverlap12Metrics entity = _BaOverlap12Metrics.Entity;
				if (entity != value || !_BaOverlap12Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_BaOverlap12Metrics.Entity = null;
						entity.JobTasks = null;
					}
					_BaOverlap12Metrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("BaOverlap12Metrics");
				}
			}
		}

		/// <summary>
		/// One-to-one link joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_BaOverlap13Metrics", Storage = "_BaOverlap13Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public BaOverlap13Metrics BaOverlap13Metrics
		{
			get
			{
				return _BaOverlap13Metrics.Entity;
			}
			set
			{
				BaOverlap13Metrics entity = _BaOverlap13Metrics.Entity;
				if (entity != value || !_BaOverlap13Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_BaOverlap13Metrics.Entity = null;
						entity.JobTasks = null;
					}
					_BaOverlap13Metrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("BaOverlap13Metrics");
				}
			}
		}

		/// <summary>
		/// One-to-one link joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_BaOverlap23Metrics", Storage = "_BaOverlap23Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public BaOverlap23Metrics BaOverlap23Metrics
		{
			get
			{
				return _BaOverlap23Metrics.Entity;
			}
			set
			{
				BaOverlap23Metrics entity = _BaOverlap23Metrics.Entity;
				if (entity != value || !_BaOverlap23Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_BaOverlap23Metrics.Entity = null;
						entity.JobTasks = null;
					}
					_BaOverlap23Metrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("BaOverlap23Metrics");
				}
			}
		}

		/// <summary>
		/// One-to-one link joined on JobTaskID on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "JobTasks_BaOverlap123Metrics", Storage = "_BaOverlap123Metrics", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsUnique = true, IsForeignKey = false)]
		public BaOverlap123Metrics BaOverlap123Metrics
		{
			get
			{
				return _BaOverlap123Metrics.Entity;
			}
			set
			{
				BaOverlap123Metrics entity = _BaOverlap123Metrics.Entity;
				if (entity != value || !_BaOverlap123Metrics.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (entity != null)
					{
						_BaOverlap123Metrics.Entity = null;
						entity.JobTasks = null;
					}
					_BaOverlap123Metrics.Entity = value;
					if (value != null)
					{
						value.JobTasks = this;
					}
					SendPropertyChanged("BaOverlap123Metrics");
				}
			}
		}

		/// <summary>
		/// Raised before any scalar, reference or collection change, always with the shared
		/// empty-name args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after a scalar or reference property changes, naming that property. The
		/// collection callbacks do not raise it.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Each EntityRef is reset to its default, an empty unloaded reference. Each EntitySet is
		/// created with its attach and detach callbacks; without those, adding a row to a
		/// collection would leave that row's back-reference unset.
		/// </summary>
		public JobTasks()
		{
			_CountingColor1Metrics = default(EntityRef<BaColor1Metrics>);
			_CountingColor2Metrics = default(EntityRef<BaColor2Metrics>);
			_CountingPhaseMetrics = default(EntityRef<BaPhaseMetrics>);
			_BaCrossChannelMetrics = default(EntityRef<BaCrossChannelMetrics>);
			_ScratchWoundInitialJobTasks = default(EntityRef<SwInitialJobTasks>);
			_ScratchWoundMetrics = default(EntityRef<SwPhaseMetrics>);
			_AngioNucleusMetrics = default(EntityRef<AngNucleusMetrics>);
			_AngioTubeMetrics = default(EntityRef<AngTubeMetrics>);
			_NogNucleusMetrics = default(EntityRef<NtNucleusMetrics>);
			_NogNeuriteMetrics = default(EntityRef<NtPhaseNeuriteMetrics>);
			_NogColorNeuriteMetrics = default(EntityRef<NtColorNeuriteMetrics>);
			_BackgroundImageInfos = default(EntityRef<BackgroundImageInfos>);
			_ChemoPhaseTopMetrics = default(EntityRef<ChemoPhaseTopMetrics>);
			_ChemoPhaseBottomMetrics = default(EntityRef<ChemoPhaseBottomMetrics>);
			_ChemoColor1TopMetrics = default(EntityRef<ChemoColor1TopMetrics>);
			_ChemoColor2TopMetrics = default(EntityRef<ChemoColor2TopMetrics>);
			_ChemoColor1BottomMetrics = default(EntityRef<ChemoColor1BottomMetrics>);
			_ChemoColor2BottomMetrics = default(EntityRef<ChemoColor2BottomMetrics>);
			_SwColor1Metrics = default(EntityRef<SwColor1Metrics>);
			_SwColor2Metrics = default(EntityRef<SwColor2Metrics>);
			_SphColor1Metrics = default(EntityRef<SphColor1Metrics>);
			_SphColor2Metrics = default(EntityRef<SphColor2Metrics>);
			// The first delegate runs when a row is added to the set and the second when one is
			// removed.
			_SphBrightFieldMetrics = new EntitySet<SphBrightFieldMetrics>(attach_SphBrightFieldMetrics, detach_SphBrightFieldMetrics);
			_SsaColor1Metrics = default(EntityRef<SsaColor1Metrics>);
			// This set is wired to the attach and detach callbacks with a trailing 1 in their
			// names, defined at the end of this class.
			_SubPopMetrics = new EntitySet<SubPopMetrics>(attach_SubPopMetrics1, detach_SubPopMetrics1);
			_AtpMetrics = default(EntityRef<AtpMetrics>);
			_AtpPhaseMetrics = default(EntityRef<AtpPhaseMetrics>);
			// Same wiring for the third collection, so its rows' JobTasks follows membership.
			_JobTaskScaleAndBiases = new EntitySet<JobTaskScaleAndBiases>(attach_JobTaskScaleAndBiases, detach_JobTaskScaleAndBiases);
			_BaColor3Metrics = default(EntityRef<BaColor3Metrics>);
			_SphColor3Metrics = default(EntityRef<SphColor3Metrics>);
			_ChemoColor3TopMetrics = default(EntityRef<ChemoColor3TopMetrics>);
			_ChemoColor3BottomMetrics = default(EntityRef<ChemoColor3BottomMetrics>);
			_SwColor3Metrics = default(EntityRef<SwColor3Metrics>);
			_BaOverlap12Metrics = default(EntityRef<BaOverlap12Metrics>);
			_BaOverlap13Metrics = default(EntityRef<BaOverlap13Metrics>);
			_BaOverlap23Metrics = default(EntityRef<BaOverlap23Metrics>);
			_BaOverlap123Metrics = default(EntityRef<BaOverlap123Metrics>);
		}

		/// <summary>
		/// Virtual, so a subclass can change how notifications go out. Every setter and collection
		/// callback routes through it before changing state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber, nothing is raised and the call costs only the null test.
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Virtual like its partner. The setters pass string literals, so renaming a property means
		/// updating its string here too.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				// A new args object is built per call because the property name varies, unlike the
				// shared PropertyChanging args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when a row joins SphBrightFieldMetrics. It announces the change on this task, then
		/// sets the row's JobTask so the row's side of the link matches.
		/// </summary>
		private void attach_SphBrightFieldMetrics(SphBrightFieldMetrics entity)
		{
			SendPropertyChanging();
			entity.JobTask = this;
		}

		/// <summary>
		/// Runs when a row leaves the set. It announces the change and clears the row's JobTask so
		/// the row no longer refers to this task.
		/// </summary>
		private void detach_SphBrightFieldMetrics(SphBrightFieldMetrics entity)
		{
			SendPropertyChanging();
			entity.JobTask = null;
		}

		/// <summary>
		/// Attach callback for SubPopMetrics: raises PropertyChanging, then sets the row's JobTasks
		/// to this task.
		/// </summary>
		private void attach_SubPopMetrics1(SubPopMetrics entity)
		{
			SendPropertyChanging();
			entity.JobTasks = this;
		}

		/// <summary>
		/// Detach callback for SubPopMetrics: raises PropertyChanging, then clears the row's
		/// JobTasks.
		/// </summary>
		private void detach_SubPopMetrics1(SubPopMetrics entity)
		{
			SendPropertyChanging();
			entity.JobTasks = null;
		}

		/// <summary>
		/// Attach callback for JobTaskScaleAndBiases: the change is announced before the row's
		/// JobTasks is pointed here.
		/// </summary>
		private void attach_JobTaskScaleAndBiases(JobTaskScaleAndBiases entity)
		{
			SendPropertyChanging();
			entity.JobTasks = this;
		}

		/// <summary>
		/// Detach callback for JobTaskScaleAndBiases: the change is announced before the row's
		/// JobTasks is cleared.
		/// </summary>
		private void detach_JobTaskScaleAndBiases(JobTaskScaleAndBiases entity)
		{
			SendPropertyChanging();
			entity.JobTasks = null;
		}
	}
}
