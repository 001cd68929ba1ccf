/*
 * Maps one row of the AlysJobSwells table for LINQ to SQL: a Row0 and Column0 pair attached to one
 * AlysJob. Setters raise PropertyChanging before and PropertyChanged after each real change. The
 * AlysJobID int and the AlysJob reference stay consistent. Assigning the reference copies the
 * job's key and updates AlysJob.AlysJobSwells. The int setter refuses edits once the reference is
 * loaded or assigned.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="AlysJobSwells")]
	public class AlysJobSwell : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _JobSwellID;
		private int _JobID;
		private int _Row0;
		private int _Column0;
		private EntityRef<AlysJob> _Job;
		public AlysJobSwell()
		{
			this._Job = default(EntityRef<AlysJob>);
		}
		/// <summary>
		/// Identity key that the database generates; it reads 0 until the insert syncs the value
		/// back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobSwellID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AlysJobSwellID
		{
			get
			{
				return this._JobSwellID;
			}
			set
			{
				if ((this._JobSwellID != value))
				{
					this.SendPropertyChanging();
					this._JobSwellID = value;
					this.SendPropertyChanged("AlysJobSwellID");
				}
			}
		}
		/// <summary>
		/// Throws ForeignKeyReferenceAlreadyHasValueException when the AlysJob reference is already
		/// loaded or assigned; set AlysJob instead in that case.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID", DbType="Int NOT NULL")]
		public int AlysJobID
		{
			get
			{
				return this._JobID;
			}
			set
			{
				if ((this._JobID != value))
				{
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobID = value;
					this.SendPropertyChanged("AlysJobID");
				}
			}
		}
		/// <summary>
		/// Plain int columns with no range check here; any value is stored as given.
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
					this.SendPropertyChanging();
					this._Row0 = value;
					this.SendPropertyChanged("Row0");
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
					this.SendPropertyChanging();
					this._Column0 = value;
					this.SendPropertyChanged("Column0");
				}
			}
		}
		
		/// <summary>
		/// Removes this row from the previous job's AlysJobSwells and adds it to the new job's,
		/// then copies AlysJobID. Assigning null sets the key to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AlysJob_AlysJobSwell", Storage="_Job", ThisKey="AlysJobID", OtherKey="AlysJobID", IsForeignKey=true)]
		public AlysJob AlysJob
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				AlysJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing before Remove makes a re-entrant set to null from the
						// collection a no-op.
						this._Job.Entity = null;
						previousValue.AlysJobSwells.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.AlysJobSwells.Add(this);
						this._JobID = value.AlysJobID;
					}
					else
					{
						this._JobID = default(int);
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
