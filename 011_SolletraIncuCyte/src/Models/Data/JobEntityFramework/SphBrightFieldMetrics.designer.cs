namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class SphBrightFieldMetrics : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobTaskID;
		
		private float _Color1MeanIntensity;
		
		private float _Color1TotalIntegratedIntensity;
		
		private float _Color2MeanIntensity;
		
		private float _Color2TotalIntegratedIntensity;
		
		private int _Count;
		
		private float _LargestObjectArea;
		
		private float _MeanEccentricity;
		
		private float _ProcessedArea_umSq;
		
		private float _TotalArea_umSq;
		
		private float _LargestObjectColor1MeanIntensity;
		
		private float _LargestObjectColor1TotalIntegratedIntensity;
		
		private float _LargestObjectColor2MeanIntensity;
		
		private float _LargestObjectColor2TotalIntegratedIntensity;
		
		private int _BrightFieldType;
		
		private float _Color3MeanIntensity;
		
		private float _Color3TotalIntegratedIntensity;
		
		private float _LargestObjectColor3MeanIntensity;
		
		private float _LargestObjectColor3TotalIntegratedIntensity;
		
		private float _BrightfieldIntensity;
		
		private EntityRef<JobTasks> _JobTask;
		
		public SphBrightFieldMetrics()
		{
			this._JobTask = default(EntityRef<JobTasks>);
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
					if (this._JobTask.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobTaskID = value;
					this.SendPropertyChanged("JobTaskID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color1MeanIntensity", DbType="Real NOT NULL")]
		public float Color1MeanIntensity
		{
			get
			{
				return this._Color1MeanIntensity;
			}
			set
			{
				if ((this._Color1MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._Color1MeanIntensity = value;
					this.SendPropertyChanged("Color1MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color1TotalIntegratedIntensity", DbType="Real NOT NULL")]
		public float Color1TotalIntegratedIntensity
		{
			get
			{
				return this._Color1TotalIntegratedIntensity;
			}
			set
			{
				if ((this._Color1TotalIntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._Color1TotalIntegratedIntensity = value;
					this.SendPropertyChanged("Color1TotalIntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color2MeanIntensity", DbType="Real NOT NULL")]
		public float Color2MeanIntensity
		{
			get
			{
				return this._Color2MeanIntensity;
			}
			set
			{
				if ((this._Color2MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._Color2MeanIntensity = value;
					this.SendPropertyChanged("Color2MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color2TotalIntegratedIntensity", DbType="Real NOT NULL")]
		public float Color2TotalIntegratedIntensity
		{
			get
			{
				return this._Color2TotalIntegratedIntensity;
			}
			set
			{
				if ((this._Color2TotalIntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._Color2TotalIntegratedIntensity = value;
					this.SendPropertyChanged("Color2TotalIntegratedIntensity");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LargestObjectArea", DbType="Real NOT NULL")]
		public float LargestObjectArea
		{
			get
			{
				return this._LargestObjectArea;
			}
			set
			{
				if ((this._LargestObjectArea != value))
				{
					this.SendPropertyChanging();
					this._LargestObjectArea = value;
					this.SendPropertyChanged("LargestObjectArea");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalArea_umSq", DbType="Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LargestObjectColor1MeanIntensity", DbType="Real NOT NULL")]
		public float LargestObjectColor1MeanIntensity
		{
			get
			{
				return this._LargestObjectColor1MeanIntensity;
			}
			set
			{
				if ((this._LargestObjectColor1MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._LargestObjectColor1MeanIntensity = value;
					this.SendPropertyChanged("LargestObjectColor1MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LargestObjectColor1TotalIntegratedIntensity", DbType="Real NOT NULL")]
		public float LargestObjectColor1TotalIntegratedIntensity
		{
			get
			{
				return this._LargestObjectColor1TotalIntegratedIntensity;
			}
			set
			{
				if ((this._LargestObjectColor1TotalIntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._LargestObjectColor1TotalIntegratedIntensity = value;
					this.SendPropertyChanged("LargestObjectColor1TotalIntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LargestObjectColor2MeanIntensity", DbType="Real NOT NULL")]
		public float LargestObjectColor2MeanIntensity
		{
			get
			{
				return this._LargestObjectColor2MeanIntensity;
			}
			set
			{
				if ((this._LargestObjectColor2MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._LargestObjectColor2MeanIntensity = value;
					this.SendPropertyChanged("LargestObjectColor2MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LargestObjectColor2TotalIntegratedIntensity", DbType="Real NOT NULL")]
		public float LargestObjectColor2TotalIntegratedIntensity
		{
			get
			{
				return this._LargestObjectColor2TotalIntegratedIntensity;
			}
			set
			{
				if ((this._LargestObjectColor2TotalIntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._LargestObjectColor2TotalIntegratedIntensity = value;
					this.SendPropertyChanged("LargestObjectColor2TotalIntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrightFieldType", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int BrightFieldType
		{
			get
			{
				return this._BrightFieldType;
			}
			set
			{
				if ((this._BrightFieldType != value))
				{
					this.SendPropertyChanging();
					this._BrightFieldType = value;
					this.SendPropertyChanged("BrightFieldType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color3MeanIntensity", DbType="Real NOT NULL")]
		public float Color3MeanIntensity
		{
			get
			{
				return this._Color3MeanIntensity;
			}
			set
			{
				if ((this._Color3MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._Color3MeanIntensity = value;
					this.SendPropertyChanged("Color3MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color3TotalIntegratedIntensity", DbType="Real NOT NULL")]
		public float Color3TotalIntegratedIntensity
		{
			get
			{
				return this._Color3TotalIntegratedIntensity;
			}
			set
			{
				if ((this._Color3TotalIntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._Color3TotalIntegratedIntensity = value;
					this.SendPropertyChanged("Color3TotalIntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LargestObjectColor3MeanIntensity", DbType="Real NOT NULL")]
		public float LargestObjectColor3MeanIntensity
		{
			get
			{
				return this._LargestObjectColor3MeanIntensity;
			}
			set
			{
				if ((this._LargestObjectColor3MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._LargestObjectColor3MeanIntensity = value;
					this.SendPropertyChanged("LargestObjectColor3MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LargestObjectColor3TotalIntegratedIntensity", DbType="Real NOT NULL")]
		public float LargestObjectColor3TotalIntegratedIntensity
		{
			get
			{
				return this._LargestObjectColor3TotalIntegratedIntensity;
			}
			set
			{
				if ((this._LargestObjectColor3TotalIntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._LargestObjectColor3TotalIntegratedIntensity = value;
					this.SendPropertyChanged("LargestObjectColor3TotalIntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrightfieldIntensity", DbType="Real NOT NULL")]
		public float BrightfieldIntensity
		{
			get
			{
				return this._BrightfieldIntensity;
			}
			set
			{
				if ((this._BrightfieldIntensity != value))
				{
					this.SendPropertyChanging();
					this._BrightfieldIntensity = value;
					this.SendPropertyChanged("BrightfieldIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_SphBrightFieldMetrics", Storage="_JobTask", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
		public JobTasks JobTask
		{
			get
			{
				return this._JobTask.Entity;
			}
			set
			{
				JobTasks previousValue = this._JobTask.Entity;
				if (((previousValue != value) 
							|| (this._JobTask.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._JobTask.Entity = null;
						previousValue.SphBrightFieldMetrics.Remove(this);
					}
					this._JobTask.Entity = value;
					if ((value != null))
					{
						value.SphBrightFieldMetrics.Add(this);
						this._JobTaskID = value.JobTaskID;
					}
					else
					{
						this._JobTaskID = default(int);
					}
					this.SendPropertyChanged("JobTask");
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
