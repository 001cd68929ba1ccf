/*
 * Maps one row of the AlysJobUnmixes table for LINQ to SQL. Each row holds a float ratio keyed by
 * a job id plus a contributor and a recipient color-channel id. Each column setter acts only when
 * the value really differs, raising PropertyChanging before it stores and PropertyChanged after,
 * so the DataContext can track the edit. The AlysJob reference and the AlysJobID column share
 * state. Assigning the reference copies its key and keeps the job's AlysJobUnmixes collection in
 * step, and from then on the id can no longer be set on its own.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="AlysJobUnmixes")]
	public class AlysJobUnmix : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every row and every change, so PropertyChanging always carries
		/// an empty property name: listeners learn only that this row is about to change, not which
		/// member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AlysJobID;
		
		private int _ContributorColorChannelTypeID;
		
		private int _RecipientColorChannelTypeID;
		
		private float _Value_ratio;
		
		private EntityRef<AlysJob> _AlysJob;
		
		public AlysJobUnmix()
		{
			this._AlysJob = default(EntityRef<AlysJob>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlysJobID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int AlysJobID
		{
			get
			{
				return this._AlysJobID;
			}
			set
			{
				if ((this._AlysJobID != value))
				{
					// Once the job reference has been loaded or assigned, it owns the id. Change
					// the job through AlysJob instead, or set AlysJobID before any job is
					// assigned.
					if (this._AlysJob.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AlysJobID = value;
					this.SendPropertyChanged("AlysJobID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContributorColorChannelTypeID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int ContributorColorChannelTypeID
		{
			get
			{
				return this._ContributorColorChannelTypeID;
			}
			set
			{
				if ((this._ContributorColorChannelTypeID != value))
				{
					this.SendPropertyChanging();
					this._ContributorColorChannelTypeID = value;
					this.SendPropertyChanged("ContributorColorChannelTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecipientColorChannelTypeID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int RecipientColorChannelTypeID
		{
			get
			{
				return this._RecipientColorChannelTypeID;
			}
			set
			{
				if ((this._RecipientColorChannelTypeID != value))
				{
					this.SendPropertyChanging();
					this._RecipientColorChannelTypeID = value;
					this.SendPropertyChanged("RecipientColorChannelTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value_ratio", DbType="REAL NOT NULL")]
		public float Value_ratio
		{
			get
			{
				return this._Value_ratio;
			}
			set
			{
				if ((this._Value_ratio != value))
				{
					this.SendPropertyChanging();
					this._Value_ratio = value;
					this.SendPropertyChanged("Value_ratio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AlysJob_AlysJobUnmix", Storage="_AlysJob", ThisKey="AlysJobID", OtherKey="AlysJobID", IsForeignKey=true)]
		public AlysJob AlysJob
		{
			get
			{
				return this._AlysJob.Entity;
			}
			set
			{
				AlysJob previousValue = this._AlysJob.Entity;
				// The second test lets the first assignment run even when it equals the current
				// null, so assigning null to a new row still marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._AlysJob.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The link is cleared before this row leaves the old job's collection. If
						// that removal sets this property to null again, it finds null already in
						// place and does nothing.
						this._AlysJob.Entity = null;
						previousValue.AlysJobUnmixes.Remove(this);
					}
					this._AlysJob.Entity = value;
					if ((value != null))
					{
						value.AlysJobUnmixes.Add(this);
						// This writes the field, not the property, because the AlysJobID setter
						// would now throw. For example, a job with AlysJobID 7 gives this row
						// AlysJobID 7, but only "AlysJob" is announced.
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
