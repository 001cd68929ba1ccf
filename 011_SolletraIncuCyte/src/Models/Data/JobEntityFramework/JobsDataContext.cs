/*
 * Maps per-task image-analysis metric rows to database tables through LINQ to SQL attributes, and
 * exposes those tables through a DataContext. Each metrics entity is keyed by JobTaskID and linked
 * one-to-one to a JobTasks entity through an EntityRef. Every setter raises PropertyChanging
 * before it stores a value and PropertyChanged after, so the context's change tracker can record
 * edits for a later SubmitChanges. The JobTasks association setter keeps both ends of the link in
 * step and copies the parent's key into JobTaskID. Once a parent is loaded or assigned, JobTaskID
 * can no longer be changed directly.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using BackgroundImageInfos = Solletra.IncuCyte.Models.Data.JobEntityFramework.BackgroundImageInfos;

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    /// <summary>
    /// Entity for one table row holding per-task metrics. Because the primary key is JobTaskID,
    /// there is at most one row for each task. The Table attribute has no Name, so the table is
    /// named after the class.
    /// </summary>
    [Table]
    public class ChemoPhaseBottomMetrics : IPhaseMetricsEditable, IChannelMetrics, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for the key. Besides the JobTaskID setter, the JobTasks association setter
        /// writes to it directly.
        /// </summary>
        private int _JobTaskID;
        private float _Confluence;
        private int _Count;
        private float _FitScore;
        private float _MeanBrightness;
        private float _MeanEccentricity;
        private float _MeanEntropy;
        private float _ProcessedArea_umSq;
        /// <summary>
        /// Holds the parent task lazily or by assignment. Its state, not only its entity value,
        /// decides whether JobTaskID is still editable.
        /// </summary>
        private EntityRef<JobTasks> _JobTasks;

        public ChemoPhaseBottomMetrics()
        {
            // A default EntityRef reports neither a loaded nor an assigned value. This lets
            // JobTaskID be set freely until a parent is attached, and makes the first JobTasks
            // assignment always take effect.
            _JobTasks = default(EntityRef<JobTasks>);
        }

        #region [Sql Properties]

        /// <summary>
        /// This column serves as both the primary key and the foreign key named in the association
        /// below, so the row shares its identity with its task.
        /// </summary>
        [Column(Storage = "_JobTaskID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int JobTaskID
        {
            get { return _JobTaskID; }
            set
            {
                if (_JobTaskID != value)
                {
                    // Once a parent exists, the key must follow it. For example, after JobTasks is
                    // set to a task whose JobTaskID is 42, setting JobTaskID to 7 throws. Setting
                    // it to 42 does nothing because the value is unchanged.
                    if (_JobTasks.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();

                    // Raised before the field changes so the change tracker can capture the
                    // original value. Swapping this call with the assignment would let the tracker
                    // miss the old value.
                    SendPropertyChanging();
                    _JobTaskID = value;
                    SendPropertyChanged("JobTaskID");
                }
            }
        }

        /// <summary>
        /// The Column has no Name, so the database column takes the property name
        /// Confluence_Percent. Storage lets LINQ to SQL fill _Confluence directly when it loads a
        /// row, which bypasses this setter and its notifications.
        /// </summary>
        [Column(Storage = "_Confluence", DbType = "Real NOT NULL")]
        public float Confluence_Percent
        {
            get { return _Confluence; }
            set
            {
                // Plain float inequality decides whether anything fires. Assigning NaN over NaN
                // still raises both events because NaN never equals itself. Assigning -0f over 0f
                // raises nothing because the two compare equal.
                if (_Confluence != value)
                {
                    SendPropertyChanging();
                    _Confluence = value;
                    SendPropertyChanged("Confluence_Percent");
                }
            }
        }

        [Column(Storage = "_Count", DbType = "Int NOT NULL")]
        public int Count
        {
            get { return _Count; }
            set
            {
                if (_Count != value)
                {
                    SendPropertyChanging();
                    _Count = value;
                    SendPropertyChanged("Count");
                }
            }
        }

        /// <summary>
        /// Stored like the other metrics: a change only raises events when the new value differs by
        /// float inequality.
        /// </summary>
        [Column(Storage = "_FitScore", DbType = "Real NOT NULL")]
        public float FitScore
        {
            get { return _FitScore; }
            set
            {
                if (_FitScore != value)
                {
                    SendPropertyChanging();
                    _FitScore = value;
                    SendPropertyChanged("FitScore");
                }
            }
        }

        [Column(Storage = "_MeanBrightness", DbType = "Real NOT NULL")]
        public float MeanBrightness
        {
            get { return _MeanBrightness; }
            set
            {
                if (_MeanBrightness != value)
                {
                    SendPropertyChanging();
                    _MeanBrightness = value;
                    SendPropertyChanged("MeanBrightness");
                }
            }
        }

        [Column(Storage = "_MeanEccentricity", DbType = "Real NOT NULL")]
        public float MeanEccentricity
        {
            get { return _MeanEccentricity; }
            set
            {
                if (_MeanEccentricity != value)
                {
                    SendPropertyChanging();
                    _MeanEccentricity = value;
                    SendPropertyChanged("MeanEccentricity");
                }
            }
        }

        [Column(Storage = "_MeanEntropy", DbType = "Real NOT NULL")]
        public float MeanEntropy
        {
            get { return _MeanEntropy; }
            set
            {
                if (_MeanEntropy != value)
                {
                    SendPropertyChanging();
                    _MeanEntropy = value;
                    SendPropertyChanged("MeanEntropy");
                }
            }
        }

        /// <summary>
        /// SQL real is a 4-byte float, which matches the C# float field without widening or
        /// narrowing.
        /// </summary>
        [Column(Storage = "_ProcessedArea_umSq", DbType = "Real NOT NULL")]
        public float ProcessedArea_umSq
        {
            get { return _ProcessedArea_umSq; }
            set
            {
                if (_ProcessedArea_umSq != value)
                {
                    SendPropertyChanging();
                    _ProcessedArea_umSq = value;
                    SendPropertyChanged("ProcessedArea_umSq");
                }
            }
        }

        /// <summary>
        /// One-to-one link to the owning task. ThisKey and OtherKey both name JobTaskID, and
        /// IsForeignKey marks this class as the dependent side whose key comes from the parent.
        /// </summary>
        [Association(Name = "JobTasks_ChemoPhaseBottomMetrics", Storage = "_JobTasks", ThisKey = "JobTaskID",
            OtherKey = "JobTaskID", IsForeignKey = true)]
        public JobTasks JobTasks
        {
            get { return _JobTasks.Entity; }
            set
            {
                JobTasks previousValue = _JobTasks.Entity;
                // The second condition lets the first assignment run even when it sets null on a
                // fresh object. That run marks the reference as assigned and resets the key to 0.
                if ((previousValue != value) || (_JobTasks.HasLoadedOrAssignedValue == false))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before the previous parent is detached. If the
                        // parent's setter calls back into this one, the callback sees
                        // previousValue and value both null with an assigned reference, and
                        // returns without recursing.
                        _JobTasks.Entity = null;
                        previousValue.ChemoPhaseBottomMetrics = null;
                    }
                    _JobTasks.Entity = value;
                    // Attaching sets the parent's back-reference and copies its key. Detaching to
                    // null resets the key to 0 instead.
                    if (value != null)
                    {
                        value.ChemoPhaseBottomMetrics = this;
                        // The key is written to the field, not through the JobTaskID property.
                        // Going through the property would throw, because the reference now has an
                        // assigned value, and would raise a second notification.
                        _JobTaskID = value.JobTaskID;
                    }
                    else
                        _JobTaskID = default(int);
                    SendPropertyChanged("JobTasks");
                }
            }
        }

        #endregion

        #region [Change notifications]

        /// <summary>
        /// A single shared instance with an empty property name serves every PropertyChanging call,
        /// so listeners cannot tell from it which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Protected and virtual so a subclass can add work around the notification. Every setter
        /// in this class calls it before writing its field.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Unlike the changing event, a new argument object is created on each call, carrying the
        /// public property name rather than the field name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }

    /// <summary>
    /// Same columns, key rules and notification pattern as ChemoPhaseBottomMetrics. It differs in
    /// its association name and in the JobTasks property it points back through.
    /// </summary>
    [Table]
    public class BaPhaseMetrics : IPhaseMetricsEditable, IChannelMetrics, INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _JobTaskID;
        private float _Confluence;
        private int _Count;
        private float _FitScore;
        private float _MeanBrightness;
        private float _MeanEccentricity;
        private float _MeanEntropy;
        private float _ProcessedArea_umSq;
        private EntityRef<JobTasks> _JobTasks;

        public BaPhaseMetrics()
        {
            _JobTasks = default(EntityRef<JobTasks>);
        }

        #region [Sql Properties]

        [Column(Storage = "_JobTaskID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int JobTaskID
        {
            get { return _JobTaskID; }
            set
            {
                if (_JobTaskID != value)
                {
                    // As in the other entities, attaching a parent freezes the key. Only a value
                    // equal to the current key passes, and it passes as a no-op.
                    if (_JobTasks.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();

                    SendPropertyChanging();
                    _JobTaskID = value;
                    SendPropertyChanged("JobTaskID");
                }
            }
        }

        /// <summary>
        /// Maps to a column named Confluence_Percent while storing into _Confluence. Loading a row
        /// fills the field directly without raising events.
        /// </summary>
        [Column(Storage = "_Confluence", DbType = "Real NOT NULL")]
        public float Confluence_Percent
        {
            get { return _Confluence; }
            set
            {
                if (_Confluence != value)
                {
                    SendPropertyChanging();
                    _Confluence = value;
                    SendPropertyChanged("Confluence_Percent");
                }
            }
        }

        /// <summary>
        /// Int column. Zero is a stored value like any other, and the default for a new object.
        /// </summary>
        [Column(Storage = "_Count", DbType = "Int NOT NULL")]
        public int Count
        {
            get { return _Count; }
            set
            {
                if (_Count != value)
                {
                    SendPropertyChanging();
                    _Count = value;
                    SendPropertyChanged("Count");
                }
            }
        }

        [Column(Storage = "_FitScore", DbType = "Real NOT NULL")]
        public float FitScore
        {
            get { return _FitScore; }
            set
            {
                if (_FitScore != value)
                {
                    SendPropertyChanging();
                    _FitScore = value;
                    SendPropertyChanged("FitScore");
                }
            }
        }

        [Column(Storage = "_MeanBrightness", DbType = "Real NOT NULL")]
        public float MeanBrightness
        {
            get { return _MeanBrightness; }
            set
            {
                if (_MeanBrightness != value)
                {
                    SendPropertyChanging();
                    _MeanBrightness = value;
                    SendPropertyChanged("MeanBrightness");
                }
            }
        }

        [Column(Storage = "_MeanEccentricity", DbType = "Real NOT NULL")]
        public float MeanEccentricity
        {
            get { return _MeanEccentricity; }
            set
            {
                if (_MeanEccentricity != value)
                {
                    SendPropertyChanging();
                    _MeanEccentricity = value;
                    SendPropertyChanged("MeanEccentricity");
                }
            }
        }

        [Column(Storage = "_MeanEntropy", DbType = "Real NOT NULL")]
        public float MeanEntropy
        {
            get { return _MeanEntropy; }
            set
            {
                if (_MeanEntropy != value)
                {
                    SendPropertyChanging();
                    _MeanEntropy = value;
                    SendPropertyChanged("MeanEntropy");
                }
            }
        }

        [Column(Storage = "_ProcessedArea_umSq", DbType = "Real NOT NULL")]
        public float ProcessedArea_umSq
        {
            get { return _ProcessedArea_umSq; }
            set
            {
                if (_ProcessedArea_umSq != value)
                {
                    SendPropertyChanging();
                    _ProcessedArea_umSq = value;
                    SendPropertyChanged("ProcessedArea_umSq");
                }
            }
        }

        /// <summary>
        /// The association name differs from the other entities, so each metrics table has its own
        /// relationship to JobTasks even though all of them join on JobTaskID.
        /// </summary>
        [Association(Name = "JobTasks_BaPhaseMetrics", Storage = "_JobTasks", ThisKey = "JobTaskID",
            OtherKey = "JobTaskID", IsForeignKey = true)]
        public JobTasks JobTasks
        {
            get { return _JobTasks.Entity; }
            set
            {
                JobTasks previousValue = _JobTasks.Entity;
                // Reassigning the same parent after the reference is assigned is a no-op.
                // Assigning null to a fresh object still runs once, which marks the reference as
                // assigned.
                if ((previousValue != value) || (_JobTasks.HasLoadedOrAssignedValue == false))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Clearing before detaching stops a call back from the previous parent
                        // from running this block again.
                        _JobTasks.Entity = null;
                        previousValue.BaPhaseMetrics = null;
                    }
                    _JobTasks.Entity = value;
                    if (value != null)
                    {
                        value.BaPhaseMetrics = this;
                        // The key follows the new parent. Without this copy, an inserted row would
                        // keep whatever JobTaskID it had before.
                        _JobTaskID = value.JobTaskID;
                    }
                    else
                        _JobTaskID = default(int);
                    SendPropertyChanged("JobTasks");
                }
            }
        }

        #endregion

        #region [Change notifications]

        /// <summary>
        /// Shared across all instances of this class and never mutated after creation.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }

    /// <summary>
    /// Typed LINQ to SQL context through which all the metric tables below are queried and changed.
    /// Edits made through the entity setters are tracked here until SubmitChanges.
    /// </summary>
    [Database(Name = "12y03m08d15h11m-JobDB")]
    public class JobDbDataContext : DataContext
    {
        /// <summary>
        /// Built once and shared by every context made with the one-argument constructors, so the
        /// attribute mapping is reflected once per process rather than once per context.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Takes a connection string and uses the shared attribute mapping.
        /// </summary>
        public JobDbDataContext(string connection) : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Takes an already created connection and uses the shared attribute mapping.
        /// </summary>
        public JobDbDataContext(IDbConnection connection) : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// The mappingSource parameter hides the static field of the same name, so this overload
        /// uses the caller's mapping, not the shared one.
        /// </summary>
        public JobDbDataContext(string connection, MappingSource mappingSource) : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Like the previous overload, the caller's mapping replaces the shared attribute mapping.
        /// </summary>
        public JobDbDataContext(IDbConnection connection, MappingSource mappingSource) : base(connection, mappingSource)
        {
        }

        #region Tables

        /// <summary>
        /// Each table property calls GetTable on every access. Queries written against it run
        /// through this context and its connection, and inserts or deletes on it are applied at
        /// SubmitChanges.
        /// </summary>
        public Table<BaColor1Metrics> BaColor1Metrics
        {
            get
            {
                return this.GetTable<BaColor1Metrics>();
            }
        }

        public Table<BaColor2Metrics> BaColor2Metrics
        {
            get
            {
                return this.GetTable<BaColor2Metrics>();
            }
        }

        /// <summary>
        /// Exposes the BaPhaseMetrics entity defined in this file. Its rows are tied to JobTasks
        /// through JobTaskID.
        /// </summary>
        public Table<BaPhaseMetrics> BaPhaseMetrics
        {
            get
            {
                return this.GetTable<BaPhaseMetrics>();
            }
        }

        /// <summary>
        /// Parent table for all the per-task metric entities. Their association setters assign into
        /// JobTasks properties such as BaPhaseMetrics, SwPhaseMetrics and SwColor1Metrics.
        /// </summary>
        public Table<JobTasks> JobTasks
        {
            get
            {
                return this.GetTable<JobTasks>();
            }
        }

        public Table<SwInitialJobTasks> SwInitialJobTasks
        {
            get
            {
                return this.GetTable<SwInitialJobTasks>();
            }
        }

        /// <summary>
        /// Exposes the SwPhaseMetrics entity defined in this file.
        /// </summary>
        public Table<SwPhaseMetrics> SwPhaseMetrics
        {
            get
            {
                return this.GetTable<SwPhaseMetrics>();
            }
        }

        public Table<AngNucleusMetrics> AngNucleusMetrics
        {
            get
            {
                return this.GetTable<AngNucleusMetrics>();
            }
        }

        public Table<AngTubeMetrics> AngTubeMetrics
        {
            get
            {
                return this.GetTable<AngTubeMetrics>();
            }
        }

        public Table<NtNucleusMetrics> NtNucleusMetrics
        {
            get
            {
                return this.GetTable<NtNucleusMetrics>();
            }
        }

        public Table<NtPhaseNeuriteMetrics> NtPhaseNeuriteMetrics
        {
            get
            {
                return this.GetTable<NtPhaseNeuriteMetrics>();
            }
        }

        public Table<NtColorNeuriteMetrics> NtColorNeuriteMetrics
        {
            get
            {
                return this.GetTable<NtColorNeuriteMetrics>();
            }
        }

        public Table<BackgroundImageInfos> BackgroundImageInfos
        {
            get
            {
                return this.GetTable<BackgroundImageInfos>();
            }
        }

        public Table<ChemoPhaseTopMetrics> ChemoPhaseTopMetrics
        {
            get
            {
                return this.GetTable<ChemoPhaseTopMetrics>();
            }
        }

        /// <summary>
        /// Exposes the ChemoPhaseBottomMetrics entity defined at the top of this file.
        /// </summary>
        public Table<ChemoPhaseBottomMetrics> ChemoPhaseBottomMetrics
        {
            get
            {
                return this.GetTable<ChemoPhaseBottomMetrics>();
            }
        }

        public Table<ChemoColor1TopMetrics> ChemoColor1TopMetrics
        {
            get
            {
                return this.GetTable<ChemoColor1TopMetrics>();
            }
        }

        public Table<ChemoColor2TopMetrics> ChemoColor2TopMetrics
        {
            get
            {
                return this.GetTable<ChemoColor2TopMetrics>();
            }
        }

        public Table<ChemoColor1BottomMetrics> ChemoColor1BottomMetrics
        {
            get
            {
                return this.GetTable<ChemoColor1BottomMetrics>();
            }
        }

        public Table<ChemoColor2BottomMetrics> ChemoColor2BottomMetrics
        {
            get
            {
                return this.GetTable<ChemoColor2BottomMetrics>();
            }
        }

        /// <summary>
        /// Exposes the SwColor1Metrics entity defined at the end of this file.
        /// </summary>
        public Table<SwColor1Metrics> SwColor1Metrics
        {
            get
            {
                return this.GetTable<SwColor1Metrics>();
            }
        }

        public Table<SwColor2Metrics> SwColor2Metrics
        {
            get
            {
                return this.GetTable<SwColor2Metrics>();
            }
        }

        public Table<SphColor1Metrics> SphColor1Metrics
        {
            get
            {
                return this.GetTable<SphColor1Metrics>();
            }
        }

        public Table<SphColor2Metrics> SphColor2Metrics
        {
            get
            {
                return this.GetTable<SphColor2Metrics>();
            }
        }

        public Table<SphBrightFieldMetrics> SphBrightFieldMetrics
        {
            get
            {
                return this.GetTable<SphBrightFieldMetrics>();
            }
        }

        public Table<SsaColor1Metrics> SsaColor1Metrics
        {
            get
            {
                return this.GetTable<SsaColor1Metrics>();
            }
        }

        public Table<SubPopMetrics> SubPopMetrics
        {
            get
            {
                return this.GetTable<SubPopMetrics>();
            }
        }

        public Table<AtpMetrics> AtpMetrics
        {
            get
            {
                return this.GetTable<AtpMetrics>();
            }
        }

        public Table<AtpPhaseMetrics> AtpPhaseMetrics
        {
            get
            {
                return this.GetTable<AtpPhaseMetrics>();
            }
        }

        public Table<JobTaskScaleAndBiases> JobTaskScaleAndBiases
        {
            get
            {
                return this.GetTable<JobTaskScaleAndBiases>();
            }
        }

        /// <summary>
        /// The property name is plural, while the entity type is DbUpdate.
        /// </summary>
        public Table<DbUpdate> DbUpdates
        {
            get
            {
                return this.GetTable<DbUpdate>();
            }
        }

        public Table<BaColor3Metrics> BaColor3Metrics
        {
            get
            {
                return this.GetTable<BaColor3Metrics>();
            }
        }

        public Table<SphColor3Metrics> SphColor3Metrics
        {
            get
            {
                return this.GetTable<SphColor3Metrics>();
            }
        }

        public Table<ChemoColor3TopMetrics> ChemoColor3TopMetrics
        {
            get
            {
                return this.GetTable<ChemoColor3TopMetrics>();
            }
        }

        public Table<ChemoColor3BottomMetrics> ChemoColor3BottomMetrics
        {
            get
            {
                return this.GetTable<ChemoColor3BottomMetrics>();
            }
        }

        public Table<SwColor3Metrics> SwColor3Metrics
        {
            get
            {
                return this.GetTable<SwColor3Metrics>();
            }
        }

        public Table<BaOverlap12Metrics> BaOverlap12Metrics
        {
            get
            {
                return this.GetTable<BaOverlap12Metrics>();
            }
        }

        public Table<BaOverlap13Metrics> BaOverlap13Metrics
        {
            get
            {
                return this.GetTable<BaOverlap13Metrics>();
            }
        }

        public Table<BaOverlap23Metrics> BaOverlap23Metrics
        {
            get
            {
                return this.GetTable<BaOverlap23Metrics>();
            }
        }

        public Table<BaOverlap123Metrics> BaOverlap123Metrics
        {
            get
            {
                return this.GetTable<BaOverlap123Metrics>();
            }
        }

        #endregion

    }

    /// <summary>
    /// Phase metrics entity with its own column set. It adapts those columns to the shared
    /// interfaces through the two members below, while keeping the same key and association rules
    /// as the other entities.
    /// </summary>
    [Table]
    public class SwPhaseMetrics : ISwPhaseMetrics, IChannelMetrics, INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _JobTaskID;
        private float _Width;
        private float _WoundConfluence;
        private float _RelativeWoundDensity;
        private float _FitScore;
        private int _ObjectCount;
        private EntityRef<JobTasks> _JobTasks;

        /// <summary>
        /// Explicit interface member, so Confluence is only visible through ISwPhaseMetrics. It
        /// reads the stored WoundConfluence and adds no column.
        /// </summary>
        float ISwPhaseMetrics.Confluence { get => WoundConfluence; }

        /// <summary>
        /// Alias with no Column attribute, so it is not mapped separately. A set goes through
        /// ObjectCount, and listeners see the property name ObjectCount, not Count.
        /// </summary>
        public int Count { get => ObjectCount; set => ObjectCount = value; }

        public SwPhaseMetrics()
        {
            // Starts with no parent loaded or assigned, which leaves JobTaskID writable.
            _JobTasks = default(EntityRef<JobTasks>);
        }

        #region [Sql Properties]

        [Column(Storage = "_JobTaskID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int JobTaskID
        {
            get { return _JobTaskID; }
            set
            {
                if (_JobTaskID != value)
                {
                    // Same rule as the other entities: once a task is attached, the key can only
                    // be changed by attaching a different task.
                    if (_JobTasks.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();

                    SendPropertyChanging();
                    _JobTaskID = value;
                    SendPropertyChanged("JobTaskID");
                }
            }
        }

        /// <summary>
        /// Real column. The change check uses float inequality like every other metric setter.
        /// </summary>
        [Column(Storage = "_Width", DbType = "Real NOT NULL")]
        public float Width
        {
            get { return _Width; }
            set
            {
                if (_Width != value)
                {
                    SendPropertyChanging();
                    _Width = value;
                    SendPropertyChanged("Width");
                }
            }
        }

        /// <summary>
        /// Backs both its own column and the explicit ISwPhaseMetrics.Confluence getter, so
        /// changing it changes what that interface reports.
        /// </summary>
        [Column(Storage = "_WoundConfluence", DbType = "Real NOT NULL")]
        public float WoundConfluence
        {
            get { return _WoundConfluence; }
            set
            {
                if (_WoundConfluence != value)
                {
                    SendPropertyChanging();
                    _WoundConfluence = value;
                    SendPropertyChanged("WoundConfluence");
                }
            }
        }

        [Column(Storage = "_RelativeWoundDensity", DbType = "Real NOT NULL")]
        public float RelativeWoundDensity
        {
            get { return _RelativeWoundDensity; }
            set
            {
                if (_RelativeWoundDensity != value)
                {
                    SendPropertyChanging();
                    _RelativeWoundDensity = value;
                    SendPropertyChanged("RelativeWoundDensity");
                }
            }
        }

        [Column(Storage = "_FitScore", DbType = "Real NOT NULL")]
        public float FitScore
        {
            get { return _FitScore; }
            set
            {
                if (_FitScore != value)
                {
                    SendPropertyChanging();
                    _FitScore = value;
                    SendPropertyChanged("FitScore");
                }
            }
        }

        /// <summary>
        /// Also reached through Count. Either path raises the ObjectCount notification exactly once
        /// per actual change.
        /// </summary>
        [Column(Storage = "_ObjectCount", DbType = "Int NOT NULL")]
        public int ObjectCount
        {
            get { return _ObjectCount; }
            set
            {
                if (_ObjectCount != value)
                {
                    SendPropertyChanging();
                    _ObjectCount = value;
                    SendPropertyChanged("ObjectCount");
                }
            }
        }

        /// <summary>
        /// Links this entity to its task through a relationship name of its own, joining on
        /// JobTaskID.
        /// </summary>
        [Association(Name = "JobTasks_SwPhaseMetrics", Storage = "_JobTasks", ThisKey = "JobTaskID",
            OtherKey = "JobTaskID", IsForeignKey = true)]
        public JobTasks JobTasks
        {
            get { return _JobTasks.Entity; }
            set
            {
                JobTasks previousValue = _JobTasks.Entity;
                // Skips work when the same parent is already assigned, but always runs for the
                // first assignment on a new object.
                if ((previousValue != value) || (_JobTasks.HasLoadedOrAssignedValue == false))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _JobTasks.Entity = null;
                        // Clears the old task's back-reference only after the local reference is
                        // cleared, so a call back from the task finds nothing left to do.
                        previousValue.SwPhaseMetrics = null;
                    }
                    _JobTasks.Entity = value;
                    if (value != null)
                    {
                        value.SwPhaseMetrics = this;
                        // Copies the new parent's key into the field directly, without going
                        // through the guarded JobTaskID setter.
                        _JobTaskID = value.JobTaskID;
                    }
                    else
                        _JobTaskID = default(int);
                    SendPropertyChanged("JobTasks");
                }
            }
        }

        #endregion

        #region [Change notifications]

        /// <summary>
        /// One shared PropertyChanging argument, with an empty name, for all instances of this
        /// class.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Reports the public property name, so setting Count reports ObjectCount.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }

    /// <summary>
    /// Color-channel entity for the same kind of task. It implements ISwColorMetricsEditable but
    /// not IChannelMetrics, and otherwise follows the key, association and notification pattern
    /// used above.
    /// </summary>
    [Table]
    public class SwColor1Metrics : ISwColorMetricsEditable, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Key field shared with the association setter, which overwrites it when a task is
        /// attached or detached.
        /// </summary>
        private int _JobTaskID;
        private int _WoundCount;
        private int _TotalCount;
        private float _WoundConfluence;
        private float _WoundCellsArea_umSq;
        private float _TotalCellsArea_umSq;
        private EntityRef<JobTasks> _JobTasks;

        public SwColor1Metrics()
        {
            _JobTasks = default(EntityRef<JobTasks>);
        }

        #region [Sql Properties]

        /// <summary>
        /// The DbType strings in this class use lowercase type names, while the other entities in
        /// this file use capitalized ones.
        /// </summary>
        [Column(Storage = "_JobTaskID", DbType = "int NOT NULL", IsPrimaryKey = true)]
        public int JobTaskID
        {
            get { return _JobTaskID; }
            set
            {
                if (_JobTaskID != value)
                {
                    if (_JobTasks.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();

                    SendPropertyChanging();
                    _JobTaskID = value;
                    SendPropertyChanged("JobTaskID");
                }
            }
        }

        /// <summary>
        /// Int column. Like every other column here, it is declared NOT NULL, so a stored value of
        /// 0 and an unset value cannot be told apart.
        /// </summary>
        [Column(Storage = "_WoundCount", DbType = "Int NOT NULL")]
        public int WoundCount
        {
            get { return _WoundCount; }
            set
            {
                if (_WoundCount != value)
                {
                    SendPropertyChanging();
                    _WoundCount = value;
                    SendPropertyChanged("WoundCount");
                }
            }
        }

        [Column(Storage = "_TotalCount", DbType = "int NOT NULL")]
        public int TotalCount
        {
            get { return _TotalCount; }
            set
            {
                if (_TotalCount != value)
                {
                    SendPropertyChanging();
                    _TotalCount = value;
                    SendPropertyChanged("TotalCount");
                }
            }
        }

        /// <summary>
        /// A separate column from SwPhaseMetrics.WoundConfluence, stored on this entity's own row.
        /// </summary>
        [Column(Storage = "_WoundConfluence", DbType = "real NOT NULL")]
        public float WoundConfluence
        {
            get { return _WoundConfluence; }
            set
            {
                if (_WoundConfluence != value)
                {
                    SendPropertyChanging();
                    _WoundConfluence = value;
                    SendPropertyChanged("WoundConfluence");
                }
            }
        }

        [Column(Storage = "_WoundCellsArea_umSq", DbType = "real NOT NULL")]
        public float WoundCellsArea_umSq
        {
            get { return _WoundCellsArea_umSq; }
            set
            {
                if (_WoundCellsArea_umSq != value)
                {
                    SendPropertyChanging();
                    _WoundCellsArea_umSq = value;
                    SendPropertyChanged("WoundCellsArea_umSq");
                }
            }
        }

        /// <summary>
        /// Real column, 4 bytes like the C# float field behind it.
        /// </summary>
        [Column(Storage = "_TotalCellsArea_umSq", DbType = "real NOT NULL")]
        public float TotalCellsArea_umSq
        {
            get { return _TotalCellsArea_umSq; }
            set
            {
                if (_TotalCellsArea_umSq != value)
                {
                    SendPropertyChanging();
                    _TotalCellsArea_umSq = value;
                    SendPropertyChanged("TotalCellsArea_umSq");
                }
            }
        }

        /// <summary>
        /// Ties the row to its task under its own relationship name. Only the foreign-key side,
        /// this class, carries the key.
        /// </summary>
        [Association(Name = "JobTasks_SwColor1Metrics", Storage = "_JobTasks", ThisKey = "JobTaskID",
            OtherKey = "JobTaskID", IsForeignKey = true)]
        public JobTasks JobTasks
        {
            get { return _JobTasks.Entity; }
            set
            {
                JobTasks previousValue = _JobTasks.Entity;
                // The first assignment always runs because a default EntityRef has no loaded or
                // assigned value. Later, setting the same task again does nothing.
                if ((previousValue != value) || (_JobTasks.HasLoadedOrAssignedValue == false))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _JobTasks.Entity = null;
                        // Detaching the old task happens after the local reference is nulled, so
                        // any reentrant call exits at the guard above.
                        previousValue.SwColor1Metrics = null;
                    }
                    _JobTasks.Entity = value;
                    if (value != null)
                    {
                        value.SwColor1Metrics = this;
                        // The key must come from the new parent. Skipping this would leave the row
                        // pointing at its previous task when it is saved.
                        _JobTaskID = value.JobTaskID;
                    }
                    else
                        _JobTaskID = default(int);
                    SendPropertyChanged("JobTasks");
                }
            }
        }

        #endregion

        #region [Change notifications]

        /// <summary>
        /// Shared by all instances, so it carries no per-property information.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by every setter before the field is written, so the tracker sees the original
        /// value first.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Allocates new arguments for each notification and passes the public property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }
}
