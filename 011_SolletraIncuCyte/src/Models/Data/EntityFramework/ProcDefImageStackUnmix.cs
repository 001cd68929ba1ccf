/*
 * Maps a ProcDefImageStackUnmixes row for LINQ to SQL. The row holds one float ratio for a pair of
 * colour channels within a ProcDefImageStack, keyed by the stack ID, a contributor channel and a
 * recipient channel. The three-part key lets a stack hold one ratio per ordered pair: contributor
 * 1 into recipient 2 and contributor 2 into recipient 1 are separate rows. Setters raise
 * PropertyChanging and PropertyChanged only on a real change. The ProcDefImageStack property keeps
 * the reference, the stack's ProcDefImageStackUnmixes collection and the key column in step.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ProcDefImageStackUnmixes")]
	public class ProcDefImageStackUnmix : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared changing arguments with an empty name; handlers are not told which property
		/// changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProcDefImageStackID;
		
		private int _ContributorColorChannelTypeID;
		
		private int _RecipientColorChannelTypeID;
		
		private float _Value_ratio;
		
		private EntityRef<ProcDefImageStack> _ProcDefImageStack;
		
		/// <summary>
		/// Starts unassigned, so ProcDefImageStackID may be set directly until a stack is loaded or
		/// assigned.
		/// </summary>
		public ProcDefImageStackUnmix()
		{
			this._ProcDefImageStack = default(EntityRef<ProcDefImageStack>);
		}
		
		/// <summary>
		/// First of three key columns; together with the two channel IDs it identifies one ratio.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefImageStackID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int ProcDefImageStackID
		{
			get
			{
				return this._ProcDefImageStackID;
			}
			set
			{
				if ((this._ProcDefImageStackID != value))
				{
					// After the stack reference is loaded or assigned, the ID may only move
					// through ProcDefImageStack, so a direct change throws.
					if (this._ProcDefImageStack.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProcDefImageStackID = value;
					this.SendPropertyChanged("ProcDefImageStackID");
				}
			}
		}
		
		/// <summary>
		/// Contributor and recipient are separate key parts, so their order matters: swapping them
		/// addresses a different row.
		/// </summary>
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
		
		/// <summary>
		/// REAL is single precision, matching float; assigning 0.25 over a stored 0.25 raises no
		/// events.
		/// </summary>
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
		
		/// <summary>
		/// DeleteOnNull: clearing the stack zeroes its key and LINQ to SQL deletes the row on
		/// submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDefImageStack_ProcDefImageStackUnmix", Storage="_ProcDefImageStack", ThisKey="ProcDefImageStackID", OtherKey="ProcDefImageStackID", IsForeignKey=true, DeleteOnNull=true)]
		public ProcDefImageStack ProcDefImageStack
		{
			get
			{
				return this._ProcDefImageStack.Entity;
			}
			set
			{
				ProcDefImageStack previousValue = this._ProcDefImageStack.Entity;
				// The second test lets a first assignment to a never-loaded reference run even
				// when the value is unchanged.
				if (((previousValue != value) 
							|| (this._ProcDefImageStack.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is nulled and the row removed from the old stack's collection
					// before the new stack is stored and joined.
					if ((previousValue != null))
					{
						this._ProcDefImageStack.Entity = null;
						previousValue.ProcDefImageStackUnmixes.Remove(this);
					}
					this._ProcDefImageStack.Entity = value;
					if ((value != null))
					{
						value.ProcDefImageStackUnmixes.Add(this);
						// The stack's key is copied so the column matches the reference: a stack
						// with ID 4 gives ProcDefImageStackID 4.
						this._ProcDefImageStackID = value.ProcDefImageStackID;
					}
					else
					{
						this._ProcDefImageStackID = default(int);
					}
					this.SendPropertyChanged("ProcDefImageStack");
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
