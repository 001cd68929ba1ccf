/*
 * Maps one row of a LINQ to SQL table to an object that holds, for one job and task type, a
 * validity flag, a memory figure and four timings, and links it to its parent AlysJob. Every
 * scalar setter compares, raises PropertyChanging, stores, then raises PropertyChanged, so a
 * DataContext can snapshot old values and track edits. The AlysJob setter keeps the AlysJob
 * reference, the AlysJobID key and the parent's AlysJobProcessingModels collection in step.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class AlysJobProcessingModels : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args instance with an empty property name is sent on every
		/// PropertyChanging, so no allocation is made per edit; the empty name tells listeners only
		/// that some change is about to happen.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AlysJobID;
		
		private int _AlysJobTaskTypeID;
		
		private bool _IsValid;
		
		private int _Memory_MB;
		
		private float _Processing_millisec;
		
		private float _Save_millisec;
		
		private float _LoadExistingValues_millisec;
		
		private float _CalcThis_millisec;
		
		private int _JobTaskID;
		
		/// <summary>
		/// The default value counts as neither loaded nor assigned until the AlysJob setter or a
		/// load fills it, which is what the AlysJobID setter checks.
		/// </summary>
		private EntityRef<AlysJob> _AlysJob;
		
		public AlysJobProcessingModels()
		{
			this._AlysJob = default(EntityRef<AlysJob>);
		}
		
		/// <summary>
		/// Together with AlysJobTaskTypeID this forms a two-column primary key, so one row exists
		/// per job and task type pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlysJobID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int AlysJobID
		{
			get
			{
				return this._AlysJobID;
			}
			set
			{
				// Assigning the current value returns early, so no events fire and the context
				// records no change.
				if ((this._AlysJobID != value))
				{
					// Once the parent object is loaded or assigned, the key may only change
					// through the AlysJob property, so the raw ID and the referenced job cannot
					// disagree.
					if (this._AlysJob.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// PropertyChanging must fire before the field changes so the change tracker
					// can still read the old value.
					this.SendPropertyChanging();
					this._AlysJobID = value;
					this.SendPropertyChanged("AlysJobID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlysJobTaskTypeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int AlysJobTaskTypeID
		{
			get
			{
				return this._AlysJobTaskTypeID;
			}
			set
			{
				if ((this._AlysJobTaskTypeID != value))
				{
					this.SendPropertyChanging();
					this._AlysJobTaskTypeID = value;
					this.SendPropertyChanged("AlysJobTaskTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsValid", DbType="Bit NOT NULL")]
		public bool IsValid
		{
			get
			{
				return this._IsValid;
			}
			set
			{
				if ((this._IsValid != value))
				{
					this.SendPropertyChanging();
					this._IsValid = value;
					this.SendPropertyChanged("IsValid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memory_MB", DbType="Int NOT NULL")]
		public int Memory_MB
		{
			get
			{
				return this._Memory_MB;
			}
			set
			{
				if ((this._Memory_MB != value))
				{
					this.SendPropertyChanging();
					this._Memory_MB = value;
					this.SendPropertyChanged("Memory_MB");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Processing_millisec", DbType="Real NOT NULL")]
		public float Processing_millisec
		{
			get
			{
				return this._Processing_millisec;
			}
			set
			{
				if ((this._Processing_millisec != value))
				{
					this.SendPropertyChanging();
					this._Processing_millisec = value;
					this.SendPropertyChanged("Processing_millisec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Save_millisec", DbType="Real NOT NULL")]
		public float Save_millisec
		{
			get
			{
				return this._Save_millisec;
			}
			set
			{
				if ((this._Save_millisec != value))
				{
					this.SendPropertyChanging();
					this._Save_millisec = value;
					this.SendPropertyChanged("Save_millisec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoadExistingValues_millisec", DbType="Real NOT NULL")]
		public float LoadExistingValues_millisec
		{
			get
			{
				return this._LoadExistingValues_millisec;
			}
			set
			{
				if ((this._LoadExistingValues_millisec != value))
				{
					this.SendPropertyChanging();
					this._LoadExistingValues_millisec = value;
					this.SendPropertyChanged("LoadExistingValues_millisec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalcThis_millisec", DbType="Real NOT NULL")]
		public float CalcThis_millisec
		{
			get
			{
				return this._CalcThis_millisec;
			}
			set
			{
				if ((this._CalcThis_millisec != value))
				{
					this.SendPropertyChanging();
					this._CalcThis_millisec = value;
					this.SendPropertyChanged("CalcThis_millisec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobTaskID", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._JobTaskID = value;
					this.SendPropertyChanged("JobTaskID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AlysJob_AlysJobProcessingModels", Storage="_AlysJob", ThisKey="AlysJobID", OtherKey="AlysJobID", IsForeignKey=true)]
		public AlysJob AlysJob
		{
			get
			{
				return this._AlysJob.Entity;
			}
			set
			{
				AlysJob previousValue = this._AlysJob.Entity;
				// The second test lets a first assignment of null through, which marks the
				// reference as assigned even though both sides are null.
				if (((previousValue != value) 
							|| (this._AlysJob.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this object from the old
						// parent's collection, so if that removal calls back into this setter, the
						// guard sees null equal to null on an assigned reference and returns
						// instead of recursing.
						this._AlysJob.Entity = null;
						previousValue.AlysJobProcessingModels.Remove(this);
					}
					this._AlysJob.Entity = value;
					if ((value != null))
					{
						value.AlysJobProcessingModels.Add(this);
						// The field is written directly because the AlysJobID setter would throw
						// now that the reference is assigned; assigning a job whose AlysJobID is
						// 42 leaves this key at 42, and assigning null resets it to 0.
						this._AlysJobID = value.AlysJobID;
					}
					else
					{
						this._AlysJobID = default(int);
					}
					this.SendPropertyChanged("AlysJob");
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
