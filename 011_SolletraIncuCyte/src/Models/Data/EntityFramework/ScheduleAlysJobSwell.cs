/*
 * Maps one row of ScheduleAlysJobSwells for LINQ to SQL: a generated key, integer Row0 and Column0
 * columns, and a foreign key to the ScheduleAlysJob that owns the row. Column setters skip
 * unchanged values and otherwise raise PropertyChanging and PropertyChanged around the store. The
 * ScheduleAlysJob reference and the ScheduleAlysJobID column move together. The reference setter
 * updates both the owner's ScheduleAlysJobSwells collection and the key field, and the column
 * setter refuses a new value once the reference is loaded or assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ScheduleAlysJobSwells")]
	public partial class ScheduleAlysJobSwell : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, reused for every PropertyChanging
		/// event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ScheduleJobSwellID;
		
		private int _ScheduleJobID;
		
		private int _Row0;
		
		private int _Column0;
		
		private EntityRef<ScheduleAlysJob> _ScheduleJob;
		
		partial void OnCreated();
		partial void OnScheduleAlysJobSwellIDChanging(int value);
		partial void OnScheduleAlysJobSwellIDChanged();
		partial void OnScheduleAlysJobIDChanging(int value);
		partial void OnScheduleAlysJobIDChanged();
		partial void OnRow0Changing(int value);
		partial void OnRow0Changed();
		partial void OnColumn0Changing(int value);
		partial void OnColumn0Changed();

		public ScheduleAlysJobSwell()
		{
			// Starts empty and unloaded, which is what lets ScheduleAlysJobID be set directly on a
			// fresh object.
			this._ScheduleJob = default(EntityRef<ScheduleAlysJob>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScheduleJobSwellID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ScheduleAlysJobSwellID
		{
			get
			{
				return this._ScheduleJobSwellID;
			}
			set
			{
				if ((this._ScheduleJobSwellID != value))
				{
					this.OnScheduleAlysJobSwellIDChanging(value);
					this.SendPropertyChanging();
					this._ScheduleJobSwellID = value;
					this.SendPropertyChanged("ScheduleAlysJobSwellID");
					this.OnScheduleAlysJobSwellIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScheduleJobID", DbType="Int NOT NULL")]
		public int ScheduleAlysJobID
		{
			get
			{
				return this._ScheduleJobID;
			}
			set
			{
				if ((this._ScheduleJobID != value))
				{
					// Once an owner is loaded or assigned, the key must change through
					// ScheduleAlysJob so it cannot drift from the owner's ID.
					if (this._ScheduleJob.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnScheduleAlysJobIDChanging(value);
					this.SendPropertyChanging();
					this._ScheduleJobID = value;
					this.SendPropertyChanged("ScheduleAlysJobID");
					this.OnScheduleAlysJobIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain int columns with no range check, so any value is stored, negative ones included.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row0", DbType="Int NOT NULL")]
		public int Row0
		{
			get
			{
				return this._Row0;
			}
			set
			{
				if ((this._Row0 != value))
				{
					this.OnRow0Changing(value);
					this.SendPropertyChanging();
					this._Row0 = value;
					this.SendPropertyChanged("Row0");
					this.OnRow0Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Column0", DbType="Int NOT NULL")]
		public int Column0
		{
			get
			{
				return this._Column0;
			}
			set
			{
				if ((this._Column0 != value))
				{
					this.OnColumn0Changing(value);
					this.SendPropertyChanging();
					this._Column0 = value;
					this.SendPropertyChanged("Column0");
					this.OnColumn0Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScheduleAlysJob_ScheduleAlysJobSwell", Storage="_ScheduleJob", ThisKey="ScheduleAlysJobID", OtherKey="ScheduleAlysJobID", IsForeignKey=true)]
		public ScheduleAlysJob ScheduleAlysJob
		{
			get
			{
				return this._ScheduleJob.Entity;
			}
			set
			{
				ScheduleAlysJob previousValue = this._ScheduleJob.Entity;
				// Enters on a different owner, or on the first assignment when the reference was
				// never loaded or assigned.
				if (((previousValue != value) 
							|| (this._ScheduleJob.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared first: removing this row from the old owner's set runs that
						// job's detach_ScheduleJobSwells, which sets this property to null. The
						// nested call then compares null with null on an already-assigned
						// reference and returns.
						this._ScheduleJob.Entity = null;
						previousValue.ScheduleAlysJobSwells.Remove(this);
					}
					this._ScheduleJob.Entity = value;
					if ((value != null))
					{
						value.ScheduleAlysJobSwells.Add(this);
						// Copied into the field so the guarded property setter is not hit; an
						// owner with ScheduleAlysJobID 4 gives 4, and null below gives 0.
						this._ScheduleJobID = value.ScheduleAlysJobID;
					}
					else
					{
						this._ScheduleJobID = default(int);
					}
					this.SendPropertyChanged("ScheduleAlysJob");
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
