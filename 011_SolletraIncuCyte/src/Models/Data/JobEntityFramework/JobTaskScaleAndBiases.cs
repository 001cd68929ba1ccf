/*
 * Stores a scale and a bias for a job task and links to that JobTasks entity as one member of its
 * JobTaskScaleAndBiases collection. JobTaskID is both the key and the foreign key. Setting
 * JobTasks copies the task's id into the key and keeps the task's collection in step. Setting
 * JobTaskID directly is refused once the association holds a value. All setters raise
 * PropertyChanging and PropertyChanged around their writes.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class JobTaskScaleAndBiases : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private float _Scale;

		private float _Bias;

		private int _JobTaskID;

		private EntityRef<JobTasks> _JobTasks;

		public JobTaskScaleAndBiases()
		{
			this._JobTasks = default(EntityRef<JobTasks>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Scale", DbType="Real NOT NULL ")]
		public float Scale
		{
			get
			{
				return this._Scale;
			}
			set
			{
				if ((this._Scale != value))
				{
					this.SendPropertyChanging();
					this._Scale = value;
					this.SendPropertyChanged("Scale");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bias", DbType="Real NOT NULL")]
		public float Bias
		{
			get
			{
				return this._Bias;
			}
			set
			{
				if ((this._Bias != value))
				{
					this.SendPropertyChanging();
					this._Bias = value;
					this.SendPropertyChanged("Bias");
				}
			}
		}

		/// <summary>
		/// The primary key is JobTaskID alone, so LINQ to SQL identifies each object by its job
		/// task id.
		/// </summary>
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
					// After the association is loaded or assigned, only the JobTasks setter may
					// change the key, so that the id and the linked task cannot disagree.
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_JobTaskScaleAndBiases", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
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
						// The reference on this side is cleared before the removal. If the
						// collection calls back into this setter, it then finds no previous value.
						previousValue.JobTaskScaleAndBiases.Remove(this);
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.JobTaskScaleAndBiases.Add(this);
						// Moving from a task with id 3 to one with id 5 removes this object from
						// task 3's collection, adds it to task 5's and sets _JobTaskID to 5, with
						// no JobTaskID event.
						this._JobTaskID = value.JobTaskID;
					}
					else
					{
						// Detaching from every task resets the key to 0.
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
