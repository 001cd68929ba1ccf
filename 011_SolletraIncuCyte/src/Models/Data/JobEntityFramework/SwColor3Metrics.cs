/*
 * Maps a metrics row for a job task to a LINQ to SQL entity, with the same columns and key rules
 * as SwColor2Metrics but linked through JobTasks.SwColor3Metrics. JobTaskID serves as both primary
 * key and foreign key, so each job task owns at most one row here. Setters skip equal values, then
 * raise PropertyChanging before the write and PropertyChanged after it. The association setter
 * keeps JobTaskID equal to the linked job task's ID.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;

    [Table]
    public class SwColor3Metrics : ISwColorMetricsEditable, INotifyPropertyChanging, INotifyPropertyChanged {
        /// <summary>
        /// Shared by all change-notifying setters; the empty property name means the args never
        /// need to vary.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _JobTaskID;
        
        private int _WoundCount;
        
        private int _TotalCount;
        
        private float _WoundConfluence;
        
        private float _WoundCellsArea_umSq;
        
        private float _TotalCellsArea_umSq;
        
        /// <summary>
        /// Tracks whether the owning JobTasks has been loaded or assigned; after that, JobTaskID
        /// may change only through the JobTasks property.
        /// </summary>
        private EntityRef<JobTasks> _JobTasks;

        public SwColor3Metrics() {
            // Starts unloaded and unassigned, which is what lets a new instance take a JobTaskID
            // before being linked.
            this._JobTasks = default(EntityRef<JobTasks>);
        }

        [Column(Storage="_JobTaskID", DbType="int NOT NULL", IsPrimaryKey=true)]
        public int JobTaskID {
            get {
                return this._JobTaskID;
            }
            set {
                // An unchanged value returns quietly. A changed value throws
                // ForeignKeyReferenceAlreadyHasValueException once the reference is in place,
                // because the key must then follow the linked entity.
                if ((this._JobTaskID != value)) {
                    if (this._JobTasks.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._JobTaskID = value;
                    this.SendPropertyChanged("JobTaskID");
                }
            }
        }
        
        [Column(Storage="_WoundCount", DbType="int NOT NULL")]
        public int WoundCount {
            get {
                return this._WoundCount;
            }
            set {
                if ((this._WoundCount != value)) {
                    this.SendPropertyChanging();
                    this._WoundCount = value;
                    this.SendPropertyChanged("WoundCount");
                }
            }
        }
        
        [Column(Storage="_TotalCount", DbType="int NOT NULL")]
        public int TotalCount {
            get {
                return this._TotalCount;
            }
            set {
                if ((this._TotalCount != value)) {
                    this.SendPropertyChanging();
                    this._TotalCount = value;
                    this.SendPropertyChanged("TotalCount");
                }
            }
        }
        
        [Column(Storage="_WoundConfluence", DbType="real NOT NULL")]
        public float WoundConfluence {
            get {
                return this._WoundConfluence;
            }
            set {
                // Float comparison: assigning NaN always counts as a change and raises both
                // events, since NaN is unequal to itself.
                if ((this._WoundConfluence != value)) {
                    this.SendPropertyChanging();
                    this._WoundConfluence = value;
                    this.SendPropertyChanged("WoundConfluence");
                }
            }
        }
        
        [Column(Storage="_WoundCellsArea_umSq", DbType="real NOT NULL")]
        public float WoundCellsArea_umSq {
            get {
                return this._WoundCellsArea_umSq;
            }
            set {
                if ((this._WoundCellsArea_umSq != value)) {
                    this.SendPropertyChanging();
                    this._WoundCellsArea_umSq = value;
                    this.SendPropertyChanged("WoundCellsArea_umSq");
                }
            }
        }
        
        [Column(Storage="_TotalCellsArea_umSq", DbType="real NOT NULL")]
        public float TotalCellsArea_umSq {
            get {
                return this._TotalCellsArea_umSq;
            }
            set {
                if ((this._TotalCellsArea_umSq != value)) {
                    this.SendPropertyChanging();
                    this._TotalCellsArea_umSq = value;
                    this.SendPropertyChanged("TotalCellsArea_umSq");
                }
            }
        }

        [Association(Name="JobTasks_SwColor3Metrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
        public JobTasks JobTasks {
            get {
                return this._JobTasks.Entity;
            }
            set {
                JobTasks previousValue = this._JobTasks.Entity;
                // Proceeds for a different entity, or for the very first assignment even if it is
                // null. That first assignment marks the reference assigned and zeroes the key.
                if (((previousValue != value) 
                            || (this._JobTasks.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        // Nulling the reference before clearing the old back link makes a
                        // re-entrant call from that link find no change.
                        this._JobTasks.Entity = null;
                        previousValue.SwColor3Metrics = null;
                    }
                    this._JobTasks.Entity = value;
                    if ((value != null)) {
                        value.SwColor3Metrics = this;
                        // Set through the field because the JobTaskID setter would throw at this
                        // point. Linking a JobTasks with ID 15 gives JobTaskID 15, and unlinking
                        // gives 0.
                        this._JobTaskID = value.JobTaskID;
                    }
                    else {
                        this._JobTaskID = default(int);
                    }
                    this.SendPropertyChanged("JobTasks");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called ahead of every field write, so listeners observe the value as it was.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
