/*
 * Maps one row of the BaOverlap13Metrics table for LINQ to SQL: a job task key, an object count,
 * confluence, processed area, and mean and integrated intensity for FLR1, FLR2 and FLR3. Every
 * column setter ignores a value equal to the stored one. Otherwise it calls the before-hook,
 * raises PropertyChanging, writes the field, raises PropertyChanged with the property name and
 * calls the after-hook. The JobTasks association and JobTaskID share one key: assigning a parent
 * links the parent back to this row and copies its key, and JobTaskID is then locked against
 * direct change. A new row is queued on a JobDbDataContext through
 * IOverlapMetricsEditable.InsertOnSubmit.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	[Table()]
	public partial class BaOverlap13Metrics: IOverlapMetricsEditable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name goes out with every PropertyChanging
		/// event, so listeners learn that something will change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _JobTaskID;

		private int _Count;

		private float _Confluence_Percent;

		private float _ProcessedArea_umSq;

		private float _FLR1MeanIntensity;

		private float _FLR1IntegratedIntensity;

		private float _FLR2MeanIntensity;

		private float _FLR2IntegratedIntensity;

		private float _FLR3MeanIntensity;

		private float _FLR3IntegratedIntensity;

		/// <summary>
		/// Holds the parent JobTasks row. Its HasLoadedOrAssignedValue flag decides whether the
		/// JobTaskID setter still accepts a new value.
		/// </summary>
		private EntityRef<JobTasks> _JobTasks;

    #region Extensibility Method Definitions
    /// <summary>
    /// A call to a partial hook with no implementing declaration does nothing, so the setters below
    /// work the same when none of these hooks is written.
    /// </summary>
    partial void OnCreated();
    partial void OnJobTaskIDChanging(int value);
    partial void OnJobTaskIDChanged();
    partial void OnCountChanging(int value);
    partial void OnCountChanged();
    partial void OnConfluence_PercentChanging(float value);
    partial void OnConfluence_PercentChanged();
    partial void OnProcessedArea_umSqChanging(float value);
    partial void OnProcessedArea_umSqChanged();
    partial void OnFLR1MeanIntensityChanging(float value);
    partial void OnFLR1MeanIntensityChanged();
    partial void OnFLR1IntegratedIntensityChanging(float value);
    partial void OnFLR1IntegratedIntensityChanged();
    partial void OnFLR2MeanIntensityChanging(float value);
    partial void OnFLR2MeanIntensityChanged();
    partial void OnFLR2IntegratedIntensityChanging(float value);
    partial void OnFLR2IntegratedIntensityChanged();
    partial void OnFLR3MeanIntensityChanging(float value);
    partial void OnFLR3MeanIntensityChanged();
    partial void OnFLR3IntegratedIntensityChanging(float value);
    partial void OnFLR3IntegratedIntensityChanged();
    #endregion

        /// <summary>
        /// Queues this object for insertion on the context's BaOverlap13Metrics table. Nothing is
        /// written until that context submits its changes.
        /// </summary>
        void IOverlapMetricsEditable.InsertOnSubmit(JobDbDataContext jdb)
        {
            jdb.BaOverlap13Metrics.InsertOnSubmit(this);
        }
		
		public BaOverlap13Metrics()
		{
			// A default EntityRef has neither loaded nor been assigned a parent, so a freshly
			// built object may still have JobTaskID set directly.
			this._JobTasks = default(EntityRef<JobTasks>);
			OnCreated();
		}
		
		/// <summary>
		/// Primary key and also the foreign key to JobTasks, so the table holds at most one row per
		/// job task.
		/// </summary>
		[Column(Storage="_JobTaskID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// Once a parent is loaded or assigned, the key must follow that parent, so a
					// differing value throws. Re-setting the same value passes because the
					// equality check comes first.
					if (this._JobTasks.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnJobTaskIDChanging(value);
					this.SendPropertyChanging();
					this._JobTaskID = value;
					this.SendPropertyChanged("JobTaskID");
					this.OnJobTaskIDChanged();
				}
			}
		}
		
		/// <summary>
		/// All the metric setters from here on follow this shape. For the float ones, NaN never
		/// equals itself, so assigning NaN over NaN still raises both events.
		/// </summary>
		[Column(Storage="_Count", DbType="Int NOT NULL")]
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
					this.OnCountChanging(value);
					this.SendPropertyChanging();
					this._Count = value;
					this.SendPropertyChanged("Count");
					this.OnCountChanged();
				}
			}
		}
		
		[Column(Storage="_Confluence_Percent", DbType="Real NOT NULL")]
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
					this.OnConfluence_PercentChanging(value);
					this.SendPropertyChanging();
					this._Confluence_Percent = value;
					this.SendPropertyChanged("Confluence_Percent");
					this.OnConfluence_PercentChanged();
				}
			}
		}
		
		[Column(Storage="_ProcessedArea_umSq", DbType="Real NOT NULL")]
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
					this.OnProcessedArea_umSqChanging(value);
					this.SendPropertyChanging();
					this._ProcessedArea_umSq = value;
					this.SendPropertyChanged("ProcessedArea_umSq");
					this.OnProcessedArea_umSqChanged();
				}
			}
		}
		
		[Column(Storage="_FLR1MeanIntensity", DbType="Real NOT NULL")]
		public float FLR1MeanIntensity
		{
			get
			{
				return this._FLR1MeanIntensity;
			}
			set
			{
				if ((this._FLR1MeanIntensity != value))
				{
					this.OnFLR1MeanIntensityChanging(value);
					this.SendPropertyChanging();
					this._FLR1MeanIntensity = value;
					this.SendPropertyChanged("FLR1MeanIntensity");
					this.OnFLR1MeanIntensityChanged();
				}
			}
		}
		
		[Column(Storage="_FLR1IntegratedIntensity", DbType="Real NOT NULL")]
		public float FLR1IntegratedIntensity
		{
			get
			{
				return this._FLR1IntegratedIntensity;
			}
			set
			{
				if ((this._FLR1IntegratedIntensity != value))
				{
					this.OnFLR1IntegratedIntensityChanging(value);
					this.SendPropertyChanging();
					this._FLR1IntegratedIntensity = value;
					this.SendPropertyChanged("FLR1IntegratedIntensity");
					this.OnFLR1IntegratedIntensityChanged();
				}
			}
		}
		
		[Column(Storage="_FLR2MeanIntensity", DbType="Real NOT NULL")]
		public float FLR2MeanIntensity
		{
			get
			{
				return this._FLR2MeanIntensity;
			}
			set
			{
				if ((this._FLR2MeanIntensity != value))
				{
					this.OnFLR2MeanIntensityChanging(value);
					this.SendPropertyChanging();
					this._FLR2MeanIntensity = value;
					this.SendPropertyChanged("FLR2MeanIntensity");
					this.OnFLR2MeanIntensityChanged();
				}
			}
		}
		
		[Column(Storage="_FLR2IntegratedIntensity", DbType="Real NOT NULL")]
		public float FLR2IntegratedIntensity
		{
			get
			{
				return this._FLR2IntegratedIntensity;
			}
			set
			{
				if ((this._FLR2IntegratedIntensity != value))
				{
					this.OnFLR2IntegratedIntensityChanging(value);
					this.SendPropertyChanging();
					this._FLR2IntegratedIntensity = value;
					this.SendPropertyChanged("FLR2IntegratedIntensity");
					this.OnFLR2IntegratedIntensityChanged();
				}
			}
		}
		
		[Column(Storage="_FLR3MeanIntensity", DbType="Real NOT NULL")]
		public float FLR3MeanIntensity
		{
			get
			{
				return this._FLR3MeanIntensity;
			}
			set
			{
				if ((this._FLR3MeanIntensity != value))
				{
					this.OnFLR3MeanIntensityChanging(value);
					this.SendPropertyChanging();
					this._FLR3MeanIntensity = value;
					this.SendPropertyChanged("FLR3MeanIntensity");
					this.OnFLR3MeanIntensityChanged();
				}
			}
		}
		
		[Column(Storage="_FLR3IntegratedIntensity", DbType="Real NOT NULL")]
		public float FLR3IntegratedIntensity
		{
			get
			{
				return this._FLR3IntegratedIntensity;
			}
			set
			{
				if ((this._FLR3IntegratedIntensity != value))
				{
					this.OnFLR3IntegratedIntensityChanging(value);
					this.SendPropertyChanging();
					this._FLR3IntegratedIntensity = value;
					this.SendPropertyChanged("FLR3IntegratedIntensity");
					this.OnFLR3IntegratedIntensityChanged();
				}
			}
		}
		
		/// <summary>
		/// One-to-one link: the parent keeps a single BaOverlap13Metrics reference rather than a
		/// collection, and this setter keeps both ends in step.
		/// </summary>
		[Association(Name="JobTasks_BaOverlap13Metrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
		public JobTasks JobTasks
		{
			get
			{
				return this._JobTasks.Entity;
			}
			set
			{
				JobTasks previousValue = this._JobTasks.Entity;
				// The body also runs when the value is unchanged but nothing is loaded or assigned
				// yet. For example, assigning null to a new object sets the key to 0 and marks the
				// reference as assigned, after which JobTaskID can only be set to 0.
				if (((previousValue != value) 
							|| (this._JobTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Detaches from the old parent by clearing this side first and then the old
					// parent's back-reference, so neither end is left pointing at the other.
					if ((previousValue != null))
					{
						this._JobTasks.Entity = null;
						previousValue.BaOverlap13Metrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						// The key is copied into the field rather than through JobTaskID, because
						// that setter would now throw with the reference assigned. No JobTaskID
						// change event is raised for it.
						value.BaOverlap13Metrics = this;
						this._JobTaskID = value.JobTaskID;

					}
					else
					{
						// Without a parent the key falls back to 0.
						this._JobTaskID = default(int);
					}
					this.SendPropertyChanged("JobTasks");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before any field is overwritten, always with the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments carrying the property name for each notification, and does nothing
		/// when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
