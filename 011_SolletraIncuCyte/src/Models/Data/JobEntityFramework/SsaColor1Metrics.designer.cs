namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class SsaColor1Metrics : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobTaskID;
		
		private int _Count;
		
		private float _TotalArea_umSq;
		
		private float _ProcessedArea_umSq;
		
		private float _MeanEccentricity;
		
		private float _MeanIntensity_au;
		
		private float _MeanBurstRate_min;
		
		private float _MeanBurstDuration_sec;
		
		private float _MeanBurstStrength_au;

        private float _MeanCorrelation;

        private EntityRef<JobTasks> _JobTasks;
		
		public SsaColor1Metrics()
		{
			this._JobTasks = default(EntityRef<JobTasks>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobTaskID", DbType="int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="int not null")]
		public int Count
		{
			get
			{
				return this._Count;
			}
			set
			{
				if ((this._Count != value))
				{
					this.SendPropertyChanging();
					this._Count = value;
					this.SendPropertyChanged("Count");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalArea_umSq", DbType="real NOT NULL")]
		public float TotalArea_umSq
		{
			get
			{
				return this._TotalArea_umSq;
			}
			set
			{
				if ((this._TotalArea_umSq != value))
				{
					this.SendPropertyChanging();
					this._TotalArea_umSq = value;
					this.SendPropertyChanged("TotalArea_umSq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessedArea_umSq", DbType="real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanEccentricity", DbType="real not null")]
		public float MeanEccentricity
		{
			get
			{
				return this._MeanEccentricity;
			}
			set
			{
				if ((this._MeanEccentricity != value))
				{
					this.SendPropertyChanging();
					this._MeanEccentricity = value;
					this.SendPropertyChanged("MeanEccentricity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanIntensity_au", DbType="real not null")]
		public float MeanIntensity_au
		{
			get
			{
				return this._MeanIntensity_au;
			}
			set
			{
				if ((this._MeanIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MeanIntensity_au = value;
					this.SendPropertyChanged("MeanIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanBurstRate_min", DbType="real not null")]
		public float MeanBurstRate_min
		{
			get
			{
				return this._MeanBurstRate_min;
			}
			set
			{
				if ((this._MeanBurstRate_min != value))
				{
					this.SendPropertyChanging();
					this._MeanBurstRate_min = value;
					this.SendPropertyChanged("MeanBurstRate_min");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanBurstDuration_sec", DbType="real not null")]
		public float MeanBurstDuration_sec
		{
			get
			{
				return this._MeanBurstDuration_sec;
			}
			set
			{
				if ((this._MeanBurstDuration_sec != value))
				{
					this.SendPropertyChanging();
					this._MeanBurstDuration_sec = value;
					this.SendPropertyChanged("MeanBurstDuration_sec");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MeanBurstStrength_au", DbType = "real not null")]
		public float MeanBurstStrength_au
		{
			get
			{
				return this._MeanBurstStrength_au;
			}
			set
			{
				if ((this._MeanBurstStrength_au != value))
				{
					this.SendPropertyChanging();
					this._MeanBurstStrength_au = value;
					this.SendPropertyChanged("MeanBurstStrength_au");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MeanCorrelation", DbType = "real not null")]
        public float MeanCorrelation
        {
            get
            {
                return this._MeanCorrelation;
            }
            set
            {
                if ((this._MeanCorrelation != value))
                {
                    this.SendPropertyChanging();
                    this._MeanCorrelation = value;
                    this.SendPropertyChanged("MeanCorrelation");
                }
            }
        }

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_SsaColor1Metrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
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
						previousValue.SsaColor1Metrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.SsaColor1Metrics = this;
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
	}
}
#pragma warning restore 1591
