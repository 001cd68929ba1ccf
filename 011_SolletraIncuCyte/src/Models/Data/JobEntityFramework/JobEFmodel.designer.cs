namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class ChemoColor2TopMetrics : IBasicColorMetricsEditable, Solletra.IncuCyte.Models.Domain.Jobs.Metrics.IChannelMetrics, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobTaskID;
		
		private int _Count;
		
		private float _Confluence;
		
		private float _MeanEccentricity;
		
		private float _MeanIntensity;
		
		private float _TotalIntegratedIntensity;
		
		private float _ProcessedArea_umSq;
		
		private EntityRef<JobTasks> _JobTasks;

		public ChemoColor2TopMetrics()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Confluence", DbType="Real NOT NULL")]
		public float Confluence_Percent
		{
			get
			{
				return this._Confluence;
			}
			set
			{
				if ((this._Confluence != value))
				{
					this.SendPropertyChanging();
					this._Confluence = value;
					this.SendPropertyChanged("Confluence_Percent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanEccentricity", DbType="Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanIntensity", DbType="Real NOT NULL")]
		public float MeanIntensity
		{
			get
			{
				return this._MeanIntensity;
			}
			set
			{
				if ((this._MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MeanIntensity = value;
					this.SendPropertyChanged("MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalIntegratedIntensity", DbType="Real NOT NULL")]
		public float TotalIntegratedIntensity
		{
			get
			{
				return this._TotalIntegratedIntensity;
			}
			set
			{
				if ((this._TotalIntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._TotalIntegratedIntensity = value;
					this.SendPropertyChanged("TotalIntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessedArea_umSq", DbType="Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_ChemoColor2TopMetrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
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
						previousValue.ChemoColor2TopMetrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.ChemoColor2TopMetrics = this;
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class ChemoColor2BottomMetrics : IBasicColorMetricsEditable, Solletra.IncuCyte.Models.Domain.Jobs.Metrics.IChannelMetrics, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobTaskID;
		
		private int _Count;
		
		private float _Confluence;
		
		private float _MeanEccentricity;
		
		private float _MeanIntensity;
		
		private float _TotalIntegratedIntensity;
		
		private float _ProcessedArea_umSq;
		
		private EntityRef<JobTasks> _JobTasks;

		public ChemoColor2BottomMetrics()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Confluence", DbType="Real NOT NULL")]
		public float Confluence_Percent
		{
			get
			{
				return this._Confluence;
			}
			set
			{
				if ((this._Confluence != value))
				{
					this.SendPropertyChanging();
					this._Confluence = value;
					this.SendPropertyChanged("Confluence_Percent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanEccentricity", DbType="Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanIntensity", DbType="Real NOT NULL")]
		public float MeanIntensity
		{
			get
			{
				return this._MeanIntensity;
			}
			set
			{
				if ((this._MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MeanIntensity = value;
					this.SendPropertyChanged("MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalIntegratedIntensity", DbType="Real NOT NULL")]
		public float TotalIntegratedIntensity
		{
			get
			{
				return this._TotalIntegratedIntensity;
			}
			set
			{
				if ((this._TotalIntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._TotalIntegratedIntensity = value;
					this.SendPropertyChanged("TotalIntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessedArea_umSq", DbType="Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_ChemoColor2BottomMetrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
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
						previousValue.ChemoColor2BottomMetrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.ChemoColor2BottomMetrics = this;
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class ChemoColor3TopMetrics : IBasicColorMetricsEditable, Solletra.IncuCyte.Models.Domain.Jobs.Metrics.IChannelMetrics, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobTaskID;
		
		private int _Count;
		
		private float _Confluence_Percent;
		
		private float _MeanEccentricity;
		
		private float _MeanIntensity;
		
		private float _TotalIntegratedIntensity;
		
		private float _ProcessedArea_umSq;
		
		private EntityRef<JobTasks> _JobTasks;

		public ChemoColor3TopMetrics()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Confluence_Percent", DbType="Real NOT NULL")]
		public float Confluence_Percent
		{
			get
			{
				return this._Confluence_Percent;
			}
			set
			{
				if ((this._Confluence_Percent != value))
				{
					this.SendPropertyChanging();
					this._Confluence_Percent = value;
					this.SendPropertyChanged("Confluence_Percent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanEccentricity", DbType="Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanIntensity", DbType="Real NOT NULL")]
		public float MeanIntensity
		{
			get
			{
				return this._MeanIntensity;
			}
			set
			{
				if ((this._MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MeanIntensity = value;
					this.SendPropertyChanged("MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalIntegratedIntensity", DbType="Real NOT NULL")]
		public float TotalIntegratedIntensity
		{
			get
			{
				return this._TotalIntegratedIntensity;
			}
			set
			{
				if ((this._TotalIntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._TotalIntegratedIntensity = value;
					this.SendPropertyChanged("TotalIntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessedArea_umSq", DbType="Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_ChemoColor3TopMetrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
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
						previousValue.ChemoColor3TopMetrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.ChemoColor3TopMetrics = this;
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class ChemoColor3BottomMetrics : IBasicColorMetricsEditable, Solletra.IncuCyte.Models.Domain.Jobs.Metrics.IChannelMetrics, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobTaskID;
		
		private int _Count;
		
		private float _Confluence_Percent;
		
		private float _MeanEccentricity;
		
		private float _MeanIntensity;
		
		private float _TotalIntegratedIntensity;
		
		private float _ProcessedArea_umSq;
		
		private EntityRef<JobTasks> _JobTasks;

		public ChemoColor3BottomMetrics()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Confluence_Percent", DbType="Real NOT NULL")]
		public float Confluence_Percent
		{
			get
			{
				return this._Confluence_Percent;
			}
			set
			{
				if ((this._Confluence_Percent != value))
				{
					this.SendPropertyChanging();
					this._Confluence_Percent = value;
					this.SendPropertyChanged("Confluence_Percent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanEccentricity", DbType="Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanIntensity", DbType="Real NOT NULL")]
		public float MeanIntensity
		{
			get
			{
				return this._MeanIntensity;
			}
			set
			{
				if ((this._MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MeanIntensity = value;
					this.SendPropertyChanged("MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalIntegratedIntensity", DbType="Real NOT NULL")]
		public float TotalIntegratedIntensity
		{
			get
			{
				return this._TotalIntegratedIntensity;
			}
			set
			{
				if ((this._TotalIntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._TotalIntegratedIntensity = value;
					this.SendPropertyChanged("TotalIntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessedArea_umSq", DbType="Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_ChemoColor3BottomMetrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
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
						previousValue.ChemoColor3BottomMetrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.ChemoColor3BottomMetrics = this;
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
	
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class ChemoPhaseTopMetrics : IPhaseMetricsEditable, Solletra.IncuCyte.Models.Domain.Jobs.Metrics.IChannelMetrics, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobTaskID;
		
		private float _Confluence;
		
		private int _Count;
		
		private float _FitScore;
		
		private float _MeanBrightness;
		
		private float _MeanEccentricity;
		
		private float _MeanEntropy;
		
		private float _ProcessedArea_umSq;
		
		private EntityRef<JobTasks> _JobTasks;

		public ChemoPhaseTopMetrics()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Confluence", DbType="Real NOT NULL")]
		public float Confluence_Percent
		{
			get
			{
				return this._Confluence;
			}
			set
			{
				if ((this._Confluence != value))
				{
					this.SendPropertyChanging();
					this._Confluence = value;
					this.SendPropertyChanged("Confluence_Percent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanBrightness", DbType="Real NOT NULL")]
		public float MeanBrightness
		{
			get
			{
				return this._MeanBrightness;
			}
			set
			{
				if ((this._MeanBrightness != value))
				{
					this.SendPropertyChanging();
					this._MeanBrightness = value;
					this.SendPropertyChanged("MeanBrightness");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanEccentricity", DbType="Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanEntropy", DbType="Real NOT NULL")]
		public float MeanEntropy
		{
			get
			{
				return this._MeanEntropy;
			}
			set
			{
				if ((this._MeanEntropy != value))
				{
					this.SendPropertyChanging();
					this._MeanEntropy = value;
					this.SendPropertyChanged("MeanEntropy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessedArea_umSq", DbType="Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_ChemoPhaseTopMetrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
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
						previousValue.ChemoPhaseTopMetrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.ChemoPhaseTopMetrics = this;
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
