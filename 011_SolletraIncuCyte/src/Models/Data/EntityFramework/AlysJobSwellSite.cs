/*
 * Maps one row of the AlysJobSwellSites table for LINQ to SQL: a database-generated key, an
 * integer Index0, and a foreign key to an AlysJob. Each column setter does nothing when the value
 * is unchanged. Otherwise it calls the partial Changing hook, raises PropertyChanging, stores the
 * field, raises PropertyChanged and calls the Changed hook. The AlysJob reference and the
 * AlysJobID column share one key, and either can set it only in the ways noted below.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="AlysJobSwellSites")]
	public partial class AlysJobSwellSite : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, reused for every PropertyChanging
		/// event, so listeners learn only that the entity is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobSwellSiteID;
		
		private int _JobID;
		
		private int _Index0;
		
		private EntityRef<AlysJob> _Job;
		
		partial void OnCreated();
		partial void OnAlysJobSwellSiteIDChanging(int value);
		partial void OnAlysJobSwellSiteIDChanged();
		partial void OnAlysJobIDChanging(int value);
		partial void OnAlysJobIDChanged();
		partial void OnIndex0Changing(int value);
		partial void OnIndex0Changed();

		public AlysJobSwellSite()
		{
			this._Job = default(EntityRef<AlysJob>);
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this key, and AutoSync.OnInsert reads it back after insert, so a
		/// new object holds 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobSwellSiteID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AlysJobSwellSiteID
		{
			get
			{
				return this._JobSwellSiteID;
			}
			set
			{
				if ((this._JobSwellSiteID != value))
				{
					this.OnAlysJobSwellSiteIDChanging(value);
					this.SendPropertyChanging();
					this._JobSwellSiteID = value;
					this.SendPropertyChanged("AlysJobSwellSiteID");
					this.OnAlysJobSwellSiteIDChanged();
				}
			}
		}
		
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
					// A new ID would disagree with the job already held, so the ID can be set this
					// way only before any job is loaded or assigned.
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnAlysJobIDChanging(value);
					this.SendPropertyChanging();
					this._JobID = value;
					this.SendPropertyChanged("AlysJobID");
					this.OnAlysJobIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Index0", DbType="Int NOT NULL")]
		public int Index0
		{
			get
			{
				return this._Index0;
			}
			set
			{
				if ((this._Index0 != value))
				{
					this.OnIndex0Changing(value);
					this.SendPropertyChanging();
					this._Index0 = value;
					this.SendPropertyChanged("Index0");
					this.OnIndex0Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AlysJob_AlysJobSwellSite", Storage="_Job", ThisKey="AlysJobID", OtherKey="AlysJobID", IsForeignKey=true)]
		public AlysJob AlysJob
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				AlysJob previousValue = this._Job.Entity;
				// Also proceeds on the first assignment to a never-loaded reference, even a null
				// one, so the reference is then marked as assigned.
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row leaves the old job's
						// collection, so a callback that sets this property to null again finds no
						// change and returns.
						this._Job.Entity = null;
						previousValue.AlysJobSwellSites.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.AlysJobSwellSites.Add(this);
						// Writes the field, not the AlysJobID property, which would now throw; a
						// job whose AlysJobID is 7 makes this 7, and assigning null resets it to
						// 0.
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
