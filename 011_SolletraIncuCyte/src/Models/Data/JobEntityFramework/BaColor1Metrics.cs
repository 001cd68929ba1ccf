/*
 * Maps one row of a LINQ to SQL table of per-task metrics to an object: a count, confluence, mean
 * eccentricity, mean and total integrated intensity, and processed area. The row is keyed by its
 * job task's ID and paired one-to-one with a JobTasks entity. Each column setter ignores equal
 * values; otherwise it raises PropertyChanging before the write and PropertyChanged after it,
 * which is how the DataContext's change tracker learns what to update. The JobTasks setter keeps
 * JobTaskID and the task's BaColor1Metrics back-reference in step.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	/// <summary>
	/// No Name is given, so the table name comes from the class name. JobTaskID is the only primary
	/// key, so a task has at most one row here.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class BaColor1Metrics : INotifyPropertyChanging, INotifyPropertyChanged, IColorChannelMetrics
	{
		
		/// <summary>
		/// A single shared instance with an empty property name serves every PropertyChanging
		/// notification, so handlers are never told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobTaskID;
		
		private int _Count;
		
		/// <summary>
		/// Backs Confluence_Percent. The mapping reaches this field through Storage, while the
		/// column takes the property's name.
		/// </summary>
		private float _Confluence;
		
		private float _MeanEccentricity;
		
		private float _MeanIntensity;
		
		private float _TotalIntegratedIntensity;
		
		private float _ProcessedArea_umSq;
		
		private EntityRef<JobTasks> _JobTasks;

        /// <summary>
        /// inserts this object into the db,
        /// call SubmitChanges() to push changes to db
        /// </summary>
        public void InsertOnSubmit(JobDbDataContext jdb)
        {
            jdb.BaColor1Metrics.InsertOnSubmit(this);
        }
		
		public BaColor1Metrics()
		{
			// A default EntityRef has nothing loaded or assigned, so a new object may set
			// JobTaskID directly until a task is attached.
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
				// An equal value leaves the setter at once: no events fire and the foreign-key
				// check is skipped.
				if ((this._JobTaskID != value))
				{
					// Once a task is loaded or assigned, the key may change only through the
					// JobTasks property; a direct write here would let the key and the reference
					// disagree.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_BaColor1Metrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
		public JobTasks JobTasks
		{
			get
			{
				return this._JobTasks.Entity;
			}
			set
			{
				JobTasks previousValue = this._JobTasks.Entity;
				// The body also runs when nothing is loaded or assigned yet, so assigning null to
				// a fresh object still goes through the steps below and sets the key to 0.
				if (((previousValue != value) 
							|| (this._JobTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old pairing is undone from both ends: this side is cleared first,
						// then the old task's BaColor1Metrics is reset.
						this._JobTasks.Entity = null;
						previousValue.BaColor1Metrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.BaColor1Metrics = this;
						// The key is written to the field rather than through JobTaskID, whose
						// setter would throw now that a task is assigned. For example, attaching a
						// task whose JobTaskID is 42 leaves this row's key at 42.
						this._JobTaskID = value.JobTaskID;
					}
					else
					{
						// With no task attached, the key falls back to 0.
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
			// When nothing is subscribed, both notification methods do nothing.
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
