/*
 * Maps per-job-task analysis settings and metrics to database tables with LINQ to SQL, one table
 * per class, each row keyed by the same integer as its parent JobTasks row so that every parent
 * has at most one row of each kind. Each class stores values in private fields that the Column
 * attributes name as storage, and each property setter raises PropertyChanging before and
 * PropertyChanged after a real change so a DataContext can track edits. The JobTasks association
 * property keeps both sides of the one-to-one link in step and copies the parent's key into the
 * row. Once the association has been assigned or loaded, the key can change only through the
 * association, so code that builds rows sets the key first or attaches a parent instead. The two
 * NeuroTrack metric classes also implement domain state interfaces and can be filled from any
 * instance of them through a constructor or a null-tolerant Create factory.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    #region JobTaskData database entities.

    /// <summary>
    /// Maps to a table named after the class, since no Name is given; all three value columns are
    /// nullable, so a row can hold any subset of threshold, bias and object count, and its primary
    /// key doubles as the foreign key to JobTasks.
    /// </summary>
    [Table]
    public class SwInitialJobTasks : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field of SwInitialJobTaskID; the link is only the Storage string in the Column
        /// attribute, so renaming this field means updating that string too.
        /// </summary>
        private int _ScratchWoundInitialJobTaskID;

        /// <summary>
        /// Nullable because the Real and Int columns lack NOT NULL; null here reads and writes as a
        /// database NULL rather than zero.
        /// </summary>
        private float? _Threshold;
        private float? _Bias;
        private int? _PassFilterObjectCount;

        /// <summary>
        /// Holds the parent row, loaded or assigned; its HasLoadedOrAssignedValue flag decides
        /// whether the key setter may still run.
        /// </summary>
        private EntityRef<JobTasks> _JobTasks;

        public SwInitialJobTasks()
        {
            // Starts empty, so HasLoadedOrAssignedValue is false and the key can be set freely
            // until a parent is assigned or loaded.
            _JobTasks = default(EntityRef<JobTasks>);
        }

        /// <summary>
        /// The Association below joins on this member, so this value must equal the parent's
        /// JobTaskID for the link to hold.
        /// </summary>
        [Column(Storage = "_ScratchWoundInitialJobTaskID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int SwInitialJobTaskID
        {
            get
            {
                return this._ScratchWoundInitialJobTaskID;
            }
            set
            {
                if (this._ScratchWoundInitialJobTaskID != value)
                {
                    // With a parent attached the key is derived from it, so a direct change would
                    // split the key from the parent; to move the row, assign JobTasks instead.
                    if (this._JobTasks.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // Changing is raised before the write so a change tracker can capture the old
                    // state; Changed follows with the property name, not the field or column name.
                    this.SendPropertyChanging();
                    this._ScratchWoundInitialJobTaskID = value;
                    this.SendPropertyChanged("SwInitialJobTaskID");
                }
            }
        }

        [Column(Storage = "_Threshold", DbType = "Real")]
        public float? Threshold
        {
            get
            {
                return this._Threshold;
            }
            set
            {
                // Lifted comparison on float?: null against 0 counts as a change, null against
                // null does not, and NaN is unequal to itself, so assigning NaN raises both events
                // every time.
                if (this._Threshold != value)
                {
                    this.SendPropertyChanging();
                    this._Threshold = value;
                    this.SendPropertyChanged("Threshold");
                }
            }
        }

        [Column(Storage = "_Bias", DbType = "Real")]
        public float? Bias
        {
            get
            {
                return this._Bias;
            }
            set
            {
                if (this._Bias != value)
                {
                    this.SendPropertyChanging();
                    this._Bias = value;
                    this.SendPropertyChanged("Bias");
                }
            }
        }

        [Column(Storage = "_PassFilterObjectCount", DbType = "Int")]
        public int? PassFilterObjectCount
        {
            get
            {
                return this._PassFilterObjectCount;
            }
            set
            {
                if (this._PassFilterObjectCount != value)
                {
                    this.SendPropertyChanging();
                    this._PassFilterObjectCount = value;
                    this.SendPropertyChanged("PassFilterObjectCount");
                }
            }
        }

        /// <summary>
        /// ThisKey names the property, not the storage field; OtherKey is the parent's JobTaskID,
        /// so the association is a one-to-one on the shared key.
        /// </summary>
        [Association(Name = "JobTasks_SwInitialJobTasks", Storage = "_JobTasks", ThisKey = "SwInitialJobTaskID", OtherKey = "JobTaskID", IsForeignKey = true)]
        public JobTasks JobTasks
        {
            get
            {
                return this._JobTasks.Entity;
            }
            set
            {
                JobTasks previousValue = this._JobTasks.Entity;
                // The second clause lets the first assignment run even when the value equals the
                // current one; for a new instance, setting JobTasks = null finds previous null
                // equal to value, but the flag is false, so the block runs, marks the reference
                // assigned and sets the key to 0.
                if (((previousValue != value)
                            || (this._JobTasks.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // This side is cleared before the old parent is told, so if that parent's
                        // setter calls back here with null, the call finds previous null equal to
                        // value with the flag set and does nothing, which ends the back-and-forth.
                        this._JobTasks.Entity = null;
                        previousValue.SwInitialJobTasks = null;
                    }
                    this._JobTasks.Entity = value;
                    if ((value != null))
                    {
                        // Points the new parent back at this row, then copies its key into the
                        // field directly; going through the key property would throw now that the
                        // reference holds a value, and no separate key change event is raised.
                        // Example: a parent with JobTaskID 42 makes this key 42.
                        value.SwInitialJobTasks = this;
                        this._ScratchWoundInitialJobTaskID = value.JobTaskID;
                    }
                    else
                    {
                        // Detaching leaves the key at 0, the int default, rather than the old
                        // parent's id.
                        this._ScratchWoundInitialJobTaskID = default(int);
                    }
                    this.SendPropertyChanged("JobTasks");
                }
            }
        }

        
        #region INotifyPropertyChanging Members

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        #endregion

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Every call shares one static args object with an empty property name, so listeners learn
        /// that something is about to change but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new args each call carrying the property name; listeners receive the public
        /// property name, such as NucleusCount rather than the NucleiCount column.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Created once per class and shared by all instances, which is possible because it carries
        /// no per-call data.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Holds two non-null nucleus counts and a processed area for one job task, keyed by JobTaskID,
    /// with the same key guard and association pattern as the class above.
    /// </summary>
    [Table]
    public class AngNucleusMetrics : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        private int _JobTaskID;

        private int _NucleiCount;
        private int _TubeNucleiCount;

        private float _ProcessedArea_umSq;

        private EntityRef<JobTasks> _JobTasks;

        public AngNucleusMetrics()
        {
            _JobTasks = default(EntityRef<JobTasks>);
        }

        [Column(Storage = "_JobTaskID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int JobTaskID
        {
            get
            {
                return this._JobTaskID;
            }
            set
            {
                if (this._JobTaskID != value)
                {
                    // Same guard as the other key setters: once a parent is attached, a changed
                    // key throws and the row must be moved by assigning JobTasks.
                    if (this._JobTasks.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._JobTaskID = value;
                    this.SendPropertyChanged("JobTaskID");
                }
            }
        }

        /// <summary>
        /// Name maps this property to the NucleiCount column, so queries and SQL use that name
        /// while code and notifications use NucleusCount.
        /// </summary>
        [Column(Name = "NucleiCount", Storage = "_NucleiCount", DbType = "Int NOT NULL")]
        public int NucleusCount
        {
            get
            {
                return this._NucleiCount;
            }
            set
            {
                if (this._NucleiCount != value)
                {
                    this.SendPropertyChanging();
                    this._NucleiCount = value;
                    this.SendPropertyChanged("NucleusCount");
                }
            }
        }

        /// <summary>
        /// As above, the property TubeNucleusCount reads and writes the TubeNucleiCount column.
        /// </summary>
        [Column(Name = "TubeNucleiCount", Storage = "_TubeNucleiCount", DbType = "Int NOT NULL")]
        public int TubeNucleusCount
        {
            get
            {
                return this._TubeNucleiCount;
            }
            set
            {
                if (this._TubeNucleiCount != value)
                {
                    this.SendPropertyChanging();
                    this._TubeNucleiCount = value;
                    this.SendPropertyChanged("TubeNucleusCount");
                }
            }
        }

        /// <summary>
        /// A non-nullable float, so a new instance writes 0 to this NOT NULL column unless it is
        /// set first.
        /// </summary>
        [Column(Storage = "_ProcessedArea_umSq", DbType = "Real NOT NULL")]
        public float ProcessedArea_umSq
        {
            get
            {
                return this._ProcessedArea_umSq;
            }
            set
            {
                if (this._ProcessedArea_umSq != value)
                {
                    this.SendPropertyChanging();
                    this._ProcessedArea_umSq = value;
                    this.SendPropertyChanged("ProcessedArea_umSq");
                }
            }
        }

        /// <summary>
        /// One-to-one link on JobTaskID; the setter below mirrors the other association setters and
        /// updates the parent's AngNucleusMetrics back-reference.
        /// </summary>
        [Association(Name = "JobTasks_AngNucleusMetrics", Storage = "_JobTasks", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsForeignKey = true)]
        public JobTasks JobTasks
        {
            get
            {
                return this._JobTasks.Entity;
            }
            set
            {
                JobTasks previousValue = this._JobTasks.Entity;
                if (((previousValue != value)
                            || (this._JobTasks.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._JobTasks.Entity = null;
                        previousValue.AngNucleusMetrics = null;
                    }
                    this._JobTasks.Entity = value;
                    if ((value != null))
                    {
                        // Back-reference first, then the key copied into the field, bypassing the
                        // key setter that would throw now that a parent is assigned.
                        value.AngNucleusMetrics = this;
                        this._JobTaskID = value.JobTaskID;
                    }
                    else
                    {
                        // Clearing the parent sets the key to 0.
                        this._JobTaskID = default(int);
                    }
                    this.SendPropertyChanged("JobTasks");
                }
            }
        }
        #region INotifyPropertyChanging Members

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        #endregion

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    }
   
    /// <summary>
    /// Holds the non-null tube and network measurements for one job task, keyed by JobTaskID and
    /// linked one-to-one with JobTasks through the AngTubeMetrics back-reference.
    /// </summary>
    [Table]
    public class AngTubeMetrics : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        private int _JobTaskID;

        private float _CellArea;

        private float _MeanWidthUniformity;
        private int _BranchPointCount;
        private int _NetworkCount;
        private float _TubeLength;
        private float _TubeArea;

        private float _ProcessedArea_umSq;

        private EntityRef<JobTasks> _JobTasks;

        public AngTubeMetrics()
        {
            _JobTasks = default(EntityRef<JobTasks>);
        }
        /// <summary>
        /// Key of the row and join member of the association; it throws on change once a parent is
        /// loaded or assigned.
        /// </summary>
        [Column(Storage = "_JobTaskID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int JobTaskID
        {
            get
            {
                return this._JobTaskID;
            }
            set
            {
                if (this._JobTaskID != value)
                {
                    if (this._JobTasks.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._JobTaskID = value;
                    this.SendPropertyChanged("JobTaskID");
                }
            }
        }

        /// <summary>
        /// No Name is given, so the column takes the member name CellArea_umSq; the storage field
        /// _CellArea is only the backing store.
        /// </summary>
        [Column(Storage = "_CellArea", DbType = "Real NOT NULL")]
        public float CellArea_umSq
        {
            get
            {
                return this._CellArea;
            }
            set
            {
                if (this._CellArea != value)
                {
                    this.SendPropertyChanging();
                    this._CellArea = value;
                    this.SendPropertyChanged("CellArea_umSq");
                }
            }
        }

        [Column(Storage = "_MeanWidthUniformity", DbType = "Real NOT NULL")]
        public float MeanWidthUniformity
        {
            get
            {
                return this._MeanWidthUniformity;
            }
            set
            {
                if (this._MeanWidthUniformity != value)
                {
                    this.SendPropertyChanging();
                    this._MeanWidthUniformity = value;
                    this.SendPropertyChanged("MeanWidthUniformity");
                }
            }
        }

        /// <summary>
        /// Counts are plain ints mapped to Int NOT NULL columns, so an unset value is stored as 0.
        /// </summary>
        [Column(Storage = "_BranchPointCount", DbType = "Int NOT NULL")]
        public int BranchPointCount
        {
            get
            {
                return this._BranchPointCount;
            }
            set
            {
                if (this._BranchPointCount != value)
                {
                    this.SendPropertyChanging();
                    this._BranchPointCount = value;
                    this.SendPropertyChanged("BranchPointCount");
                }
            }
        }

        [Column(Storage = "_NetworkCount", DbType = "Int NOT NULL")]
        public int NetworkCount
        {
            get
            {
                return this._NetworkCount;
            }
            set
            {
                if (this._NetworkCount != value)
                {
                    this.SendPropertyChanging();
                    this._NetworkCount = value;
                    this.SendPropertyChanged("NetworkCount");
                }
            }
        }

        /// <summary>
        /// As with the other area and length properties, the column takes the property name
        /// TubeLength_um, not the field name.
        /// </summary>
        [Column(Storage = "_TubeLength", DbType = "Real NOT NULL")]
        public float TubeLength_um
        {
            get
            {
                return this._TubeLength;
            }
            set
            {
                if (this._TubeLength != value)
                {
                    this.SendPropertyChanging();
                    this._TubeLength = value;
                    this.SendPropertyChanged("TubeLength_um");
                }
            }
        }

        /// <summary>
        /// Column name follows the property TubeArea_umSq; the notification uses the same name.
        /// </summary>
        [Column(Storage = "_TubeArea", DbType = "Real NOT NULL")]
        public float TubeArea_umSq
        {
            get
            {
                return this._TubeArea;
            }
            set
            {
                if (this._TubeArea != value)
                {
                    this.SendPropertyChanging();
                    this._TubeArea = value;
                    this.SendPropertyChanged("TubeArea_umSq");
                }
            }
        }

        [Column(Storage = "_ProcessedArea_umSq", DbType = "Real NOT NULL")]
        public float ProcessedArea_umSq
        {
            get
            {
                return this._ProcessedArea_umSq;
            }
            set
            {
                if (this._ProcessedArea_umSq != value)
                {
                    this.SendPropertyChanging();
                    this._ProcessedArea_umSq = value;
                    this.SendPropertyChanged("ProcessedArea_umSq");
                }
            }
        }

        /// <summary>
        /// One-to-one link on JobTaskID; the setter clears the old parent's AngTubeMetrics, sets
        /// the new one and copies its key.
        /// </summary>
        [Association(Name = "JobTasks_AngTubeMetrics", Storage = "_JobTasks", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsForeignKey = true)]
        public JobTasks JobTasks
        {
            get
            {
                return this._JobTasks.Entity;
            }
            set
            {
                JobTasks previousValue = this._JobTasks.Entity;
                if (((previousValue != value)
                            || (this._JobTasks.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._JobTasks.Entity = null;
                        previousValue.AngTubeMetrics = null;
                    }
                    this._JobTasks.Entity = value;
                    if ((value != null))
                    {
                        // The key is written to the field directly because the key property throws
                        // once a parent is assigned.
                        value.AngTubeMetrics = this;
                        this._JobTaskID = value.JobTaskID;
                    }
                    else
                    {
                        // Detaching resets the key to 0.
                        this._JobTaskID = default(int);
                    }
                    this.SendPropertyChanged("JobTasks");
                }
            }
        }
        #region INotifyPropertyChanging Members

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        #endregion

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    }
    
    /// <summary>
    /// Also implements INtNucleusMetricsState, so an instance can itself be a source for the
    /// copying constructor below.
    /// </summary>
    [Table]
    public class NtNucleusMetrics : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, INtNucleusMetricsState
    {
        private int _JobTaskID;

        private int _NucleusCount;

        private float _Confluence;

        private float _MeanEccentricity;

        private float _MeanIntensity;

        private float _ProcessedArea_umSq;

        private float _TotalIntegratedIntensity_mmSq;

        private EntityRef<JobTasks> _JobTasks;

        public NtNucleusMetrics()
        {
            // Empty reference, so the constructor below may set JobTaskID through the property
            // without tripping the guard.
            _JobTasks = default(EntityRef<JobTasks>);
        }

        [Column(Storage = "_JobTaskID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int JobTaskID
        {
            get
            {
                return this._JobTaskID;
            }
            set
            {
                if (this._JobTaskID != value)
                {
                    // Throws only when a parent is attached; the copying constructor sets the key
                    // before any parent exists, so it never reaches this throw.
                    if (this._JobTasks.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._JobTaskID = value;
                    this.SendPropertyChanged("JobTaskID");
                }
            }
        }

        [Column(Storage = "_NucleusCount", DbType = "Int NOT NULL")]
        public int NucleusCount
        {
            get
            {
                return this._NucleusCount;
            }
            set
            {
                if (this._NucleusCount != value)
                {
                    this.SendPropertyChanging();
                    this._NucleusCount = value;
                    this.SendPropertyChanged("NucleusCount");
                }
            }
        }

        [Column(Storage = "_Confluence", DbType = "REAL NOT NULL")]
        public float Confluence_Percent
        {
            get
            {
                return this._Confluence;
            }
            set
            {
                if (this._Confluence != value)
                {
                    this.SendPropertyChanging();
                    this._Confluence = value;
                    this.SendPropertyChanged("Confluence_Percent");
                }
            }
        }

        [Column(Storage = "_MeanEccentricity", DbType = "REAL NOT NULL")]
        public float MeanEccentricity
        {
            get
            {
                return this._MeanEccentricity;
            }
            set
            {
                if (this._MeanEccentricity != value)
                {
                    this.SendPropertyChanging();
                    this._MeanEccentricity = value;
                    this.SendPropertyChanged("MeanEccentricity");
                }
            }
        }

        [Column(Storage = "_MeanIntensity", DbType = "REAL NOT NULL")]
        public float MeanIntensity
        {
            get
            {
                return this._MeanIntensity;
            }
            set
            {
                if (this._MeanIntensity != value)
                {
                    this.SendPropertyChanging();
                    this._MeanIntensity = value;
                    this.SendPropertyChanged("MeanIntensity");
                }
            }
        }

        [Column(Storage = "_ProcessedArea_umSq", DbType = "Real NOT NULL")]
        public float ProcessedArea_umSq
        {
            get
            {
                return this._ProcessedArea_umSq;
            }
            set
            {
                if (this._ProcessedArea_umSq != value)
                {
                    this.SendPropertyChanging();
                    this._ProcessedArea_umSq = value;
                    this.SendPropertyChanged("ProcessedArea_umSq");
                }
            }
        }

        /// <summary>
        /// No Name is given, so the column is named TotalIntegratedIntensity after the property,
        /// whatever the storage field is called.
        /// </summary>
        [Column(Storage = "_TotalIntegratedIntensity_mmSq", DbType = "REAL NOT NULL")]
        public float TotalIntegratedIntensity
        {
            get
            {
                return this._TotalIntegratedIntensity_mmSq;
            }
            set
            {
                if (this._TotalIntegratedIntensity_mmSq != value)
                {
                    this.SendPropertyChanging();
                    this._TotalIntegratedIntensity_mmSq = value;
                    this.SendPropertyChanged("TotalIntegratedIntensity");
                }
            }
        }

        /// <summary>
        /// One-to-one link on JobTaskID that keeps the parent's NtNucleusMetrics back-reference in
        /// step.
        /// </summary>
        [Association(Name = "JobTasks_NtNucleusMetrics", Storage = "_JobTasks", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsForeignKey = true)]
        public JobTasks JobTasks
        {
            get
            {
                return this._JobTasks.Entity;
            }
            set
            {
                JobTasks previousValue = this._JobTasks.Entity;
                if (((previousValue != value)
                            || (this._JobTasks.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._JobTasks.Entity = null;
                        previousValue.NtNucleusMetrics = null;
                    }
                    this._JobTasks.Entity = value;
                    if ((value != null))
                    {
                        // Back-reference, then the parent's key copied straight into the field.
                        value.NtNucleusMetrics = this;
                        this._JobTaskID = value.JobTaskID;
                    }
                    else
                    {
                        // Detaching resets the key to 0.
                        this._JobTaskID = default(int);
                    }
                    this.SendPropertyChanged("JobTasks");
                }
            }
        }
        #region INotifyPropertyChanging Members

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        #endregion

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #region Constructor
        /// <summary>
        /// Chains to the default constructor first so the parent reference starts empty, which
        /// keeps the JobTaskID setter from throwing. It then copies six values, reading the
        /// source's TotalIntegratedIntensity_au into TotalIntegratedIntensity. A null source throws
        /// when it is first read, so callers that may hold null use Create.
        /// </summary>
        public NtNucleusMetrics(INtNucleusMetricsState source, int aJobTaskID) : this()
        {
            // Each assignment goes through a setter and compares against 0 or 0f defaults, so a
            // value of 0 skips the events; no handler can be subscribed yet, so the events reach
            // no one anyway.
            JobTaskID = aJobTaskID;
            Confluence_Percent = source.Confluence_Percent;
            MeanEccentricity = source.MeanEccentricity;
            MeanIntensity = source.MeanIntensity;
            ProcessedArea_umSq = source.ProcessedArea_umSq;
            NucleusCount = source.NucleusCount;
            TotalIntegratedIntensity = source.TotalIntegratedIntensity_au;
        }
        #endregion
        #region Creator
        /// <summary>
        /// Returns null for a null source instead of throwing, so callers must check the result;
        /// otherwise it gives the same object as the constructor.
        /// </summary>
        public static NtNucleusMetrics Create(INtNucleusMetricsState source, int aJobTaskID)
        {
            if (source == null)
            {
                return null;
            }
            return new NtNucleusMetrics(source, aJobTaskID);
        }
        #endregion Creator


        /// <summary>
        /// Read-only alias with no Column attribute, so it is not mapped; it serves the
        /// TotalIntegratedIntensity_au name the state interface uses, so a copy made from an
        /// instance of this class carries the intensity across.
        /// </summary>
        public float TotalIntegratedIntensity_au
        {
            get
            {
                return TotalIntegratedIntensity;
            }
        }

        /// <summary>
        /// Shared empty-name changing args, as in the other entity classes.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Holds neurite, branch point and cell measurements for one job task, implements
    /// INtNeuriteMetricsState, and links one-to-one with JobTasks on JobTaskID.
    /// </summary>
    [Table]
    public class NtPhaseNeuriteMetrics : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, INtNeuriteMetricsState
    {
        private int _JobTaskID;

        private float _NeuriteLength;

        private int _BranchPointCount;
        private int _CellCount;
        private float _CellArea;
        private float _FitScore;

        private float _ProcessedArea_umSq;

        private EntityRef<JobTasks> _JobTasks;

        public NtPhaseNeuriteMetrics()
        {
            // Starts empty so the copying constructor can set the key through the guarded setter.
            _JobTasks = default(EntityRef<JobTasks>);
        }

        [Column(Storage = "_JobTaskID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int JobTaskID
        {
            get
            {
                return this._JobTaskID;
            }
            set
            {
                if (this._JobTaskID != value)
                {
                    // Same rule as the other key setters: after a parent is attached, only the
                    // association can change the key.
                    if (this._JobTasks.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._JobTaskID = value;
                    this.SendPropertyChanged("JobTaskID");
                }
            }
        }

        /// <summary>
        /// Column name follows the property, NeuriteLength_um, not the storage field
        /// _NeuriteLength.
        /// </summary>
        [Column(Storage = "_NeuriteLength", DbType = "Real NOT NULL")]
        public float NeuriteLength_um
        {
            get
            {
                return this._NeuriteLength;
            }
            set
            {
                if (this._NeuriteLength != value)
                {
                    this.SendPropertyChanging();
                    this._NeuriteLength = value;
                    this.SendPropertyChanged("NeuriteLength_um");
                }
            }
        }

        [Column(Storage = "_BranchPointCount", DbType = "Int NOT NULL")]
        public int BranchPointCount
        {
            get
            {
                return this._BranchPointCount;
            }
            set
            {
                if (this._BranchPointCount != value)
                {
                    this.SendPropertyChanging();
                    this._BranchPointCount = value;
                    this.SendPropertyChanged("BranchPointCount");
                }
            }
        }

        [Column(Storage = "_CellCount", DbType = "Int NOT NULL")]
        public int CellCount
        {
            get
            {
                return this._CellCount;
            }
            set
            {
                if (this._CellCount != value)
                {
                    this.SendPropertyChanging();
                    this._CellCount = value;
                    this.SendPropertyChanged("CellCount");
                }
            }
        }

        [Column(Storage = "_CellArea", DbType = "Real NOT NULL")]
        public float CellArea_umSq
        {
            get
            {
                return this._CellArea;
            }
            set
            {
                if (this._CellArea != value)
                {
                    this.SendPropertyChanging();
                    this._CellArea = value;
                    this.SendPropertyChanged("CellArea_umSq");
                }
            }
        }

        /// <summary>
        /// A non-null float; an unset instance stores 0 in this column.
        /// </summary>
        [Column(Storage = "_FitScore", DbType = "Real NOT NULL")]
        public float FitScore
        {
            get
            {
                return this._FitScore;
            }
            set
            {
                if (this._FitScore != value)
                {
                    this.SendPropertyChanging();
                    this._FitScore = value;
                    this.SendPropertyChanged("FitScore");
                }
            }
        }

        [Column(Storage = "_ProcessedArea_umSq", DbType = "Real NOT NULL")]
        public float ProcessedArea_umSq
        {
            get
            {
                return this._ProcessedArea_umSq;
            }
            set
            {
                if (this._ProcessedArea_umSq != value)
                {
                    this.SendPropertyChanging();
                    this._ProcessedArea_umSq = value;
                    this.SendPropertyChanged("ProcessedArea_umSq");
                }
            }
        }

        /// <summary>
        /// One-to-one link on JobTaskID; the setter keeps the parent's NtPhaseNeuriteMetrics
        /// back-reference in step.
        /// </summary>
        [Association(Name = "JobTasks_NtPhaseNeuriteMetrics", Storage = "_JobTasks", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsForeignKey = true)]
        public JobTasks JobTasks
        {
            get
            {
                return this._JobTasks.Entity;
            }
            set
            {
                JobTasks previousValue = this._JobTasks.Entity;
                if (((previousValue != value)
                            || (this._JobTasks.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._JobTasks.Entity = null;
                        previousValue.NtPhaseNeuriteMetrics = null;
                    }
                    this._JobTasks.Entity = value;
                    if ((value != null))
                    {
                        // Back-reference, then the parent's key copied into the field without the
                        // guarded setter.
                        value.NtPhaseNeuriteMetrics = this;
                        this._JobTaskID = value.JobTaskID;
                    }
                    else
                    {
                        // Clearing the parent leaves the key at 0.
                        this._JobTaskID = default(int);
                    }
                    this.SendPropertyChanged("JobTasks");
                }
            }
        }
        #region INotifyPropertyChanging Members

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        #endregion

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #region Constructor
        /// <summary>
        /// Chains to the default constructor so the parent reference is empty, sets the key, then
        /// copies all six metric values from the source through the setters. A null source throws
        /// on first read; Create guards that case.
        /// </summary>
        public NtPhaseNeuriteMetrics(INtNeuriteMetricsState source, int aJobTaskID)
            : this()
        {
            JobTaskID = aJobTaskID;
            FitScore = source.FitScore;
            NeuriteLength_um = source.NeuriteLength_um;
            BranchPointCount = source.BranchPointCount;
            CellCount = source.CellCount;
            CellArea_umSq = source.CellArea_umSq;
            ProcessedArea_umSq = source.ProcessedArea_umSq;

        }
        #endregion
        #region Creator
        /// <summary>
        /// Maps a null source to null rather than an exception; any other source goes through the
        /// copying constructor.
        /// </summary>
        public static NtPhaseNeuriteMetrics Create(INtNeuriteMetricsState source, int aJobTaskID)
        {
            if (source == null)
            {
                return null;
            }
            return new NtPhaseNeuriteMetrics(source, aJobTaskID);
        }
        #endregion Creator

        /// <summary>
        /// One shared empty-name args object for every changing notification of this class.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    }

    #endregion JobTaskData database entities.


}
