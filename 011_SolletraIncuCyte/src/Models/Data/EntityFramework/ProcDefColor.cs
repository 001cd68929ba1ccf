/*
 * Maps a ProcDefColors row for LINQ to SQL. The row holds the per-colour-channel settings of a
 * ProcDef, keyed by ProcDefID plus ColorAlysChannelTypeID, with an object name and two optional
 * links: one to a ColorEngDef and one to an OverlapEngDef. Each of the three links pairs a key
 * column with an EntityRef. Its association setter moves this row between the parents'
 * ProcDefColors collections and copies the parent's key. Plain setters raise PropertyChanging and
 * PropertyChanged only on a real change. The three key setters refuse to run once their reference
 * is loaded or assigned, so keys and references cannot drift apart.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ProcDefColors")]
	public class ProcDefColor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, name-less changing arguments reused by every setter; handlers cannot tell which
		/// property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProcDefID;
		
		private int _ColorAlysChannelTypeID;
		
		private String _ObjectName;
		
		private System.Nullable<int> _ColorEngDefID;
		
		private System.Nullable<int> _OverlapEngDefID;
		
		private EntityRef<ProcDef> _ProcDef;
		
		private EntityRef<ColorEngDef> _ColorEngDef;
		
		private EntityRef<OverlapEngDef> _OverlapEngDef;
		
		/// <summary>
		/// All three references start unloaded and unassigned, so each of the three linked IDs may
		/// be set directly until its entity is loaded or assigned.
		/// </summary>
		public ProcDefColor()
		{
			this._ProcDef = default(EntityRef<ProcDef>);
			this._ColorEngDef = default(EntityRef<ColorEngDef>);
			this._OverlapEngDef = default(EntityRef<OverlapEngDef>);
		}
		
		/// <summary>
		/// With ColorAlysChannelTypeID this forms the composite key: one row per process definition
		/// per channel.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int ProcDefID
		{
			get
			{
				return this._ProcDefID;
			}
			set
			{
				if ((this._ProcDefID != value))
				{
					if (this._ProcDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProcDefID = value;
					this.SendPropertyChanged("ProcDefID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorAlysChannelTypeID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int ColorAlysChannelTypeID
		{
			get
			{
				return this._ColorAlysChannelTypeID;
			}
			set
			{
				if ((this._ColorAlysChannelTypeID != value))
				{
					this.SendPropertyChanging();
					this._ColorAlysChannelTypeID = value;
					this.SendPropertyChanged("ColorAlysChannelTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectName", DbType="NVARCHAR(50)")]
		public string ObjectName
		{
			get
			{
				return this._ObjectName;
			}
			set
			{
				if ((this._ObjectName != value))
				{
					this.SendPropertyChanging();
					this._ObjectName = value;
					this.SendPropertyChanged("ObjectName");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a row may have no colour engine definition; null is stored as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorEngDefID", DbType="INT")]
		public System.Nullable<int> ColorEngDefID
		{
			get
			{
				return this._ColorEngDefID;
			}
			set
			{
				if ((this._ColorEngDefID != value))
				{
					// Same guard as ProcDefID: once ColorEngDef is set or loaded, change the link
					// through that property, otherwise this throws.
					if (this._ColorEngDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ColorEngDefID = value;
					this.SendPropertyChanged("ColorEngDefID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OverlapEngDefID", DbType="INT")]
		public System.Nullable<int> OverlapEngDefID
		{
			get
			{
				return this._OverlapEngDefID;
			}
			set
			{
				if ((this._OverlapEngDefID != value))
				{
					if (this._OverlapEngDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._OverlapEngDefID = value;
					this.SendPropertyChanged("OverlapEngDefID");
				}
			}
		}
		
		/// <summary>
		/// This is the only link marked DeleteOnNull. Clearing ProcDef sets ProcDefID to 0, and
		/// LINQ to SQL deletes the row on submit. Clearing either engine link only nulls its key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDef_ProcDefColor", Storage="_ProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsForeignKey=true, DeleteOnNull=true)]
		public ProcDef ProcDef
		{
			get
			{
				return this._ProcDef.Entity;
			}
			set
			{
				ProcDef previousValue = this._ProcDef.Entity;
				// Also runs on the first assignment to a never-loaded reference even if the value
				// equals the current one, so the reference ends up marked assigned.
				if (((previousValue != value) 
							|| (this._ProcDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Detach before attach: the reference is nulled and the row leaves the old
					// parent's ProcDefColors; only then does it join the new parent's collection
					// and take its key.
					if ((previousValue != null))
					{
						this._ProcDef.Entity = null;
						previousValue.ProcDefColors.Remove(this);
					}
					this._ProcDef.Entity = value;
					if ((value != null))
					{
						value.ProcDefColors.Add(this);
						this._ProcDefID = value.ProcDefID;
					}
					else
					{
						this._ProcDefID = default(int);
					}
					this.SendPropertyChanged("ProcDef");
				}
			}
		}
		
		/// <summary>
		/// No DeleteOnNull here, so the row survives losing its colour engine; the nullable key
		/// column allows that.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ColorEngDef_ProcDefColor", Storage="_ColorEngDef", ThisKey="ColorEngDefID", OtherKey="ColorEngDefID", IsForeignKey=true)]
		public ColorEngDef ColorEngDef
		{
			get
			{
				return this._ColorEngDef.Entity;
			}
			set
			{
				ColorEngDef previousValue = this._ColorEngDef.Entity;
				if (((previousValue != value) 
							|| (this._ColorEngDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ColorEngDef.Entity = null;
						previousValue.ProcDefColors.Remove(this);
					}
					this._ColorEngDef.Entity = value;
					if ((value != null))
					{
						// Each engine type keeps its own ProcDefColors collection, so one row can
						// sit in a ProcDef's, a ColorEngDef's and an OverlapEngDef's collection at
						// once.
						value.ProcDefColors.Add(this);
						this._ColorEngDefID = value.ColorEngDefID;
					}
					else
					{
						// Clearing the link sets ColorEngDefID to null, not 0: a row with
						// ColorEngDefID 3 that gets ColorEngDef = null ends with no value.
						this._ColorEngDefID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ColorEngDef");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OverlapEngDef_ProcDefColor", Storage="_OverlapEngDef", ThisKey="OverlapEngDefID", OtherKey="OverlapEngDefID", IsForeignKey=true)]
		public OverlapEngDef OverlapEngDef
		{
			get
			{
				return this._OverlapEngDef.Entity;
			}
			set
			{
				OverlapEngDef previousValue = this._OverlapEngDef.Entity;
				if (((previousValue != value) 
							|| (this._OverlapEngDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._OverlapEngDef.Entity = null;
						previousValue.ProcDefColors.Remove(this);
					}
					this._OverlapEngDef.Entity = value;
					if ((value != null))
					{
						value.ProcDefColors.Add(this);
						// Mirrors the colour engine link: the overlap definition's key is copied
						// so OverlapEngDefID matches the assigned entity.
						this._OverlapEngDefID = value.OverlapEngDefID;
					}
					else
					{
						// Null rather than 0, so the nullable column is written as SQL NULL and
						// the row stays.
						this._OverlapEngDefID = default(Nullable<int>);
					}
					this.SendPropertyChanged("OverlapEngDef");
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
		
		/// <summary>
		/// Builds fresh arguments per call carrying the property name, unlike the shared empty
		/// arguments used before the change.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
