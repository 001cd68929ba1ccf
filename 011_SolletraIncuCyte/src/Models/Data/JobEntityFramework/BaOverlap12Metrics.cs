/*
 * Maps one row of a LINQ to SQL overlap metrics table to an object keyed by job task ID. It stores
 * a count, confluence, processed area, and mean and integrated intensities for FLR1, FLR2 and
 * FLR3. The row is paired one-to-one with a JobTasks entity through that task's BaOverlap12Metrics
 * property. Setters that receive a new value raise PropertyChanging before the write and
 * PropertyChanged after, letting the DataContext record the change. Assigning JobTasks updates
 * both the key and the task's back-reference. New rows are queued through the
 * IOverlapMetricsEditable interface and inserted on submit.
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
	/// With no Name, the table is named after the class. JobTaskID alone is the primary key, so
	/// each task has at most one row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class BaOverlap12Metrics : INotifyPropertyChanging, INotifyPropertyChanged, IOverlapMetricsEditable
	{
		
		/// <summary>
		/// One shared args object with an empty name accompanies every PropertyChanging event, so
		/// the changing member is not reported.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobTaskID;
		
		private int _Count;
		
		/// <summary>
		/// Named like its property, Confluence_Percent. The mapping still locates it through
		/// Storage.
		/// </summary>
		private float _Confluence_Percent;
		
		private float _ProcessedArea_umSq;
		
		/// <summary>
		/// The FLR1 to FLR3 fields pair a mean with an integrated intensity per channel. All six
		/// are NOT NULL real columns, so each is stored even when it is 0.
		/// </summary>
		private float _FLR1MeanIntensity;
		
		private float _FLR1IntegratedIntensity;
		
		private float _FLR2MeanIntensity;
		
		private float _FLR2IntegratedIntensity;
		
		private float _FLR3MeanIntensity;
		
		private float _FLR3IntegratedIntensity;
		
		private EntityRef<JobTasks> _JobTasks;
		
		/// <summary>
		/// inserts this object into the db,
		/// call SubmitChanges() to push changes to db
		/// </summary>
		void IOverlapMetricsEditable.InsertOnSubmit(JobDbDataContext jdb)
		{
            // As an explicit interface implementation, this is reachable only through an
            // IOverlapMetricsEditable reference. It queues the object on the context's
            // BaOverlap12Metrics table.
            jdb.BaOverlap12Metrics.InsertOnSubmit(this);
        }
		
		public BaOverlap12Metrics()
		{
			// Nothing is loaded or assigned yet, so JobTaskID can be written directly until a task
			// is attached.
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
				// Writing the existing value exits before any event or foreign-key check.
				if ((this._JobTaskID != value))
				{
					// After a task is loaded or assigned, the key may change only by assigning
					// JobTasks; changing it here would split key from reference.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FLR1MeanIntensity", DbType="Real NOT NULL")]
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
					this.SendPropertyChanging();
					this._FLR1MeanIntensity = value;
					this.SendPropertyChanged("FLR1MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FLR1IntegratedIntensity", DbType="Real NOT NULL")]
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
					this.SendPropertyChanging();
					this._FLR1IntegratedIntensity = value;
					this.SendPropertyChanged("FLR1IntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FLR2MeanIntensity", DbType="Real NOT NULL")]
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
					this.SendPropertyChanging();
					this._FLR2MeanIntensity = value;
					this.SendPropertyChanged("FLR2MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FLR2IntegratedIntensity", DbType="Real NOT NULL")]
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
					this.SendPropertyChanging();
					this._FLR2IntegratedIntensity = value;
					this.SendPropertyChanged("FLR2IntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FLR3MeanIntensity", DbType="Real NOT NULL")]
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
					this.SendPropertyChanging();
					this._FLR3MeanIntensity = value;
					this.SendPropertyChanged("FLR3MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FLR3IntegratedIntensity", DbType="Real NOT NULL")]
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
					this.SendPropertyChanging();
					this._FLR3IntegratedIntensity = value;
					this.SendPropertyChanged("FLR3IntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_BaOverlap12Metrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
		public JobTasks JobTasks
		{
			get
			{
				return this._JobTasks.Entity;
			}
			set
			{
				JobTasks previousValue = this._JobTasks.Entity;
				// Runs as well when nothing has been loaded or assigned, so assigning null to a
				// new object still passes through and zeroes the key.
				if (((previousValue != value) 
							|| (this._JobTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Unlinks the previous task from both sides, clearing this reference
						// before its BaOverlap12Metrics.
						this._JobTasks.Entity = null;
						previousValue.BaOverlap12Metrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.BaOverlap12Metrics = this;
						// Written to the field, not through JobTaskID, whose setter would throw
						// now that a task is assigned. For example, a task with JobTaskID 42 sets
						// this key to 42.
						this._JobTaskID = value.JobTaskID;
					}
					else
					{
						// Removing the task resets the key to 0.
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
			// If nothing is subscribed, no event fires.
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
