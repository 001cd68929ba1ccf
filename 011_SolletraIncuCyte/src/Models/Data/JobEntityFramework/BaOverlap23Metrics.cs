/*
 * Maps one row of the BaOverlap23Metrics table for LINQ to SQL, holding a job task key, a count,
 * confluence, processed area, and FLR1 to FLR3 mean and integrated intensities. A setter ignores a
 * value equal to the stored one. On a real change it calls the before-hook, raises
 * PropertyChanging, writes the field, raises PropertyChanged naming the property, then calls the
 * after-hook. JobTaskID and the JobTasks association describe the same link: setting JobTasks
 * writes the parent's key and a back-reference on the parent, and from then on JobTaskID rejects a
 * different value. IOverlapMetricsEditable.InsertOnSubmit queues a new object on a
 * JobDbDataContext.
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
	public partial class BaOverlap23Metrics: IOverlapMetricsEditable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Every PropertyChanging event reuses this single instance whose property name is empty,
		/// so handlers cannot tell which property is about to change.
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
		/// Parent JobTasks row. Once it is loaded or assigned, JobTaskID must stay equal to that
		/// parent's key.
		/// </summary>
		private EntityRef<JobTasks> _JobTasks;

    #region Extensibility Method Definitions
    /// <summary>
    /// Hooks without an implementing declaration compile to nothing, so each setter's hook calls
    /// cost nothing until a hook is written.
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
        /// Adds this object to the context's BaOverlap23Metrics table as a pending insert, which
        /// only reaches the database when the context submits.
        /// </summary>
        void IOverlapMetricsEditable.InsertOnSubmit(JobDbDataContext jdb)
        {
            jdb.BaOverlap23Metrics.InsertOnSubmit(this);
        }
		
		public BaOverlap23Metrics()
		{
			// The reference starts neither loaded nor assigned, which is what lets JobTaskID be
			// set freely on a new object.
			this._JobTasks = default(EntityRef<JobTasks>);
			OnCreated();
		}
		
		/// <summary>
		/// Sole primary key and foreign key to JobTasks: one row per job task at most.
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
					// A loaded or assigned parent fixes the key, so changing it to a different
					// value throws. An equal value never gets this far.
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
		/// The same guard and event order repeats for each metric column. A float field holding NaN
		/// compares unequal to NaN, so re-assigning NaN raises events every time.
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
		/// The parent holds one BaOverlap23Metrics reference, so this setter swaps single
		/// references on both sides.
		/// </summary>
		[Association(Name="JobTasks_BaOverlap23Metrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
		public JobTasks JobTasks
		{
			get
			{
				return this._JobTasks.Entity;
			}
			set
			{
				JobTasks previousValue = this._JobTasks.Entity;
				// The body runs either when the parent differs or when nothing is loaded or
				// assigned yet. Setting null on a new object therefore still zeroes the key and
				// locks JobTaskID to 0.
				if (((previousValue != value) 
							|| (this._JobTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old link is cut on this side first, then on the old parent, leaving
					// neither side referring to the other.
					if ((previousValue != null))
					{
						this._JobTasks.Entity = null;
						previousValue.BaOverlap23Metrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						// The key goes straight into the field because the JobTaskID setter would
						// throw now that a parent is assigned. Only a JobTasks change event
						// follows, not a JobTaskID one.
						value.BaOverlap23Metrics = this;
						this._JobTaskID = value.JobTaskID;

					}
					else
					{
						// Clearing the parent resets the key to 0.
						this._JobTaskID = default(int);
					}
					this.SendPropertyChanged("JobTasks");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs ahead of every field write, passing the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a PropertyChangedEventArgs with the property name per call, and skips it when
		/// no handler is attached.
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
