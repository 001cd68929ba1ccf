namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
    using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class NtColorNeuriteMetrics : INotifyPropertyChanging, INotifyPropertyChanged, INtNeuriteMetricsState
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobTaskID;
		
		private float _NeuriteLength;
		
		private int _BranchPointCount;
		
		private int _CellCount;
		
		private float _CellArea;
		
		private float _FitScore;

		private float _ProcessedArea_umSq;

		private EntityRef<JobTasks> _JobTasks;

		public NtColorNeuriteMetrics()
		{
			this._JobTasks = default(EntityRef<JobTasks>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobTaskID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int JobTaskID
		{
			get
			{
				return this._JobTaskID;
			}
			set
			{
				if ((this._JobTaskID != value))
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NeuriteLength", DbType = "Real NOT NULL")]
		public float NeuriteLength_um
		{
			get
			{
				return this._NeuriteLength;
			}
			set
			{
				if ((this._NeuriteLength != value))
				{
                    this.SendPropertyChanging();
					this._NeuriteLength = value;
                    this.SendPropertyChanged("NeuriteLength_um");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchPointCount", DbType="Int NOT NULL")]
		public int BranchPointCount
		{
			get
			{
				return this._BranchPointCount;
			}
			set
			{
				if ((this._BranchPointCount != value))
				{
					this.SendPropertyChanging();
					this._BranchPointCount = value;
					this.SendPropertyChanged("BranchPointCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CellCount", DbType="Int NOT NULL")]
		public int CellCount
		{
			get
			{
				return this._CellCount;
			}
			set
			{
				if ((this._CellCount != value))
				{
					this.SendPropertyChanging();
					this._CellCount = value;
					this.SendPropertyChanged("CellCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CellArea", DbType="Real NOT NULL")]
		public float CellArea_umSq
		{
			get
			{
				return this._CellArea;
			}
			set
			{
				if ((this._CellArea != value))
				{
					this.SendPropertyChanging();
					this._CellArea = value;
                    this.SendPropertyChanged("CellArea_umSq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FitScore", DbType="Real NOT NULL")]
		public float FitScore
		{
			get
			{
				return this._FitScore;
			}
			set
			{
				if ((this._FitScore != value))
				{
					this.SendPropertyChanging();
					this._FitScore = value;
					this.SendPropertyChanged("FitScore");
				}
			}
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProcessedArea_umSq", DbType = "Real NOT NULL")]
        public float ProcessedArea_umSq
        {
            get
            {
                return this._ProcessedArea_umSq;
            }
            set
            {
                if ((this._ProcessedArea_umSq != value))
                {
                    this.SendPropertyChanging();
                    this._ProcessedArea_umSq = value;
                    this.SendPropertyChanged("ProcessedArea_umSq");
                }
            }
        }

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_NtColorNeuriteMetrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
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
						previousValue.NtColorNeuriteMetrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.NtColorNeuriteMetrics = this;
						this._JobTaskID = value.JobTaskID;
					}
					else
					{
						this._JobTaskID = default(int);
					}
					this.SendPropertyChanged("JobTasks");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="source"></param>
        public NtColorNeuriteMetrics(INtNeuriteMetricsState source, int aJobTaskID)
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
    }
}
#pragma warning restore 1591
