/*
 * Maps a ProcDefImageStackSetColors row for LINQ to SQL. The row is an on/off switch for one
 * colour channel within a ProcDefImageStackSet, keyed by the set ID plus ColorChannelTypeID.
 * Setters raise PropertyChanging, write, then raise PropertyChanged, and only when the value
 * differs. The ProcDefImageStackSet property keeps the reference, the parent's
 * ProcDefImageStackSetColors collection and the key column consistent. The key setter throws once
 * that reference is loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ProcDefImageStackSetColors")]
	public class ProcDefImageStackSetColor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared changing arguments with an empty name, reused by every setter.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProcDefImageStackSetID;
		
		private int _ColorChannelTypeID;
		
		private bool _IsOn;
		
		private EntityRef<ProcDefImageStackSet> _ProcDefImageStackSet;
		
		/// <summary>
		/// The reference starts neither loaded nor assigned, which is what lets
		/// ProcDefImageStackSetID be set directly on a new row.
		/// </summary>
		public ProcDefImageStackSetColor()
		{
			this._ProcDefImageStackSet = default(EntityRef<ProcDefImageStackSet>);
		}
		
		/// <summary>
		/// With ColorChannelTypeID this is the composite key, so a set holds one switch per
		/// channel.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefImageStackSetID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int ProcDefImageStackSetID
		{
			get
			{
				return this._ProcDefImageStackSetID;
			}
			set
			{
				if ((this._ProcDefImageStackSetID != value))
				{
					// A loaded or assigned set already fixes this key; set ProcDefImageStackSet
					// instead, or the exception follows.
					if (this._ProcDefImageStackSet.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProcDefImageStackSetID = value;
					this.SendPropertyChanged("ProcDefImageStackSetID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorChannelTypeID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int ColorChannelTypeID
		{
			get
			{
				return this._ColorChannelTypeID;
			}
			set
			{
				if ((this._ColorChannelTypeID != value))
				{
					this.SendPropertyChanging();
					this._ColorChannelTypeID = value;
					this.SendPropertyChanged("ColorChannelTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOn", DbType="BIT NOT NULL")]
		public bool IsOn
		{
			get
			{
				return this._IsOn;
			}
			set
			{
				if ((this._IsOn != value))
				{
					this.SendPropertyChanging();
					this._IsOn = value;
					this.SendPropertyChanged("IsOn");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull: setting this to null zeroes the key and has LINQ to SQL delete the row on
		/// submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDefImageStackSet_ProcDefImageStackSetColor", Storage="_ProcDefImageStackSet", ThisKey="ProcDefImageStackSetID", OtherKey="ProcDefImageStackSetID", IsForeignKey=true, DeleteOnNull=true)]
		public ProcDefImageStackSet ProcDefImageStackSet
		{
			get
			{
				return this._ProcDefImageStackSet.Entity;
			}
			set
			{
				ProcDefImageStackSet previousValue = this._ProcDefImageStackSet.Entity;
				// The second test forces the body on a never-loaded reference even for an equal
				// value, marking it assigned.
				if (((previousValue != value) 
							|| (this._ProcDefImageStackSet.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old set loses this row before the new one gains it, so the row never
					// sits in two sets' collections.
					if ((previousValue != null))
					{
						this._ProcDefImageStackSet.Entity = null;
						previousValue.ProcDefImageStackSetColors.Remove(this);
					}
					this._ProcDefImageStackSet.Entity = value;
					if ((value != null))
					{
						value.ProcDefImageStackSetColors.Add(this);
						// Assigning a set whose ID is 12 makes ProcDefImageStackSetID 12 without
						// the guarded setter.
						this._ProcDefImageStackSetID = value.ProcDefImageStackSetID;
					}
					else
					{
						this._ProcDefImageStackSetID = default(int);
					}
					this.SendPropertyChanged("ProcDefImageStackSet");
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
