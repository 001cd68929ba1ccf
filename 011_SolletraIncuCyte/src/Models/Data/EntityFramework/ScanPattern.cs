/*
 * Maps one row of the ScanPatterns table for LINQ to SQL and keeps its links to other rows
 * consistent in memory. Scalar setters raise PropertyChanging before a real change and
 * PropertyChanged after it, so a change tracker can record the entity before it is modified. The
 * foreign keys are UserID and the pair VesselTypeID with ObjectiveMagnificationTypeID. They can be
 * written directly only until the related entity is loaded or assigned. After that, the User and
 * VesselTypeObjectiveMagnificationType setters copy the keys across and update the parent's
 * ScanPatterns collection. Child rows in LayoutVessels and ScanPatternSwells get their
 * back-reference set by attach and detach callbacks.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="ScanPatterns")]
	public class ScanPattern : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging call,
		/// so listeners learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ScanPatternID;
		
		private int _VesselTypeID;
		
		private string _Name;
		
		private bool _IsSample;
		
		private bool _Available;
		
		private byte _ImagesPerSwell;
		
		private byte _ObjectiveMagnificationTypeID;
		
		private int _UserID;
		
		/// <summary>
		/// Child rows whose ScanPatternID matches this pattern; the constructor wires callbacks
		/// that set each child's ScanPattern as it enters or leaves the set.
		/// </summary>
		private EntitySet<LayoutVessel> _LayoutVessels;
		
		private EntitySet<ScanPatternSwell> _ScanPatternSwells;
		
		/// <summary>
		/// Parent matched through UserID; its HasLoadedOrAssignedValue flag decides whether UserID
		/// may still be set directly.
		/// </summary>
		private EntityRef<User> _User;
		
		/// <summary>
		/// Parent matched on VesselTypeID and ObjectiveMagnificationTypeID together; the setters of
		/// both columns consult this reference.
		/// </summary>
		private EntityRef<VesselTypeObjectiveMagnificationType> _VesselTypesObjectiveMagnificationTypes;
		
		public ScanPattern()
		{
			// The callbacks run for each item added to or removed from the set, whether by a
			// caller or by Assign in the LayoutVessels setter.
			this._LayoutVessels = new EntitySet<LayoutVessel>(new Action<LayoutVessel>(this.attach_LayoutVessels), new Action<LayoutVessel>(this.detach_LayoutVessels));
			this._ScanPatternSwells = new EntitySet<ScanPatternSwell>(new Action<ScanPatternSwell>(this.attach_ScanPatternSwells), new Action<ScanPatternSwell>(this.detach_ScanPatternSwells));
			// A default EntityRef holds no entity and reports no loaded or assigned value, so the
			// key setters accept raw IDs until a parent is attached.
			this._User = default(EntityRef<User>);
			this._VesselTypesObjectiveMagnificationTypes = default(EntityRef<VesselTypeObjectiveMagnificationType>);
		}
		
		/// <summary>
		/// The database fills this identity column, and AutoSync.OnInsert reads the new value back
		/// into the entity after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanPatternID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ScanPatternID
		{
			get
			{
				return this._ScanPatternID;
			}
			set
			{
				// An equal value returns early, so no change events fire.
				if ((this._ScanPatternID != value))
				{
					this.SendPropertyChanging();
					this._ScanPatternID = value;
					this.SendPropertyChanged("ScanPatternID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselTypeID", DbType="Int NOT NULL")]
		public int VesselTypeID
		{
			get
			{
				return this._VesselTypeID;
			}
			set
			{
				if ((this._VesselTypeID != value))
				{
					// Once the composite parent is loaded or assigned, changing one half of its
					// key alone would leave the reference and the key disagreeing, so it throws;
					// change VesselTypeObjectiveMagnificationType instead.
					if (this._VesselTypesObjectiveMagnificationTypes.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselTypeID = value;
					this.SendPropertyChanged("VesselTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// String != compares contents, so assigning an equal string raises no events; the
				// column holds at most 50 characters and no null.
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSample", DbType="Bit NOT NULL")]
		public bool IsSample
		{
			get
			{
				return this._IsSample;
			}
			set
			{
				if ((this._IsSample != value))
				{
					this.SendPropertyChanging();
					this._IsSample = value;
					this.SendPropertyChanged("IsSample");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Available", DbType="Bit NOT NULL")]
		public bool Available
		{
			get
			{
				return this._Available;
			}
			set
			{
				if ((this._Available != value))
				{
					this.SendPropertyChanging();
					this._Available = value;
					this.SendPropertyChanged("Available");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImagesPerSwell", DbType="TinyInt NOT NULL")]
		public byte ImagesPerSwell
		{
			get
			{
				return this._ImagesPerSwell;
			}
			set
			{
				if ((this._ImagesPerSwell != value))
				{
					this.SendPropertyChanging();
					this._ImagesPerSwell = value;
					this.SendPropertyChanged("ImagesPerSwell");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectiveMagnificationTypeID", DbType="TinyInt NOT NULL")]
		public byte ObjectiveMagnificationTypeID
		{
			get
			{
				return this._ObjectiveMagnificationTypeID;
			}
			set
			{
				if ((this._ObjectiveMagnificationTypeID != value))
				{
					// Same guard as VesselTypeID, since this byte is the other half of the same
					// composite key.
					if (this._VesselTypesObjectiveMagnificationTypes.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ObjectiveMagnificationTypeID = value;
					this.SendPropertyChanged("ObjectiveMagnificationTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int NOT NULL")]
		public int UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					// Throws once User is loaded or assigned; change the owner through the User
					// property so that the key and the reference move together.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScanPattern_LayoutVessel", Storage="_LayoutVessels", ThisKey="ScanPatternID", OtherKey="ScanPatternID")]
		public EntitySet<LayoutVessel> LayoutVessels
		{
			get
			{
				return this._LayoutVessels;
			}
			set
			{
				// Assign replaces the set's contents, running the detach callback for each item
				// removed and the attach callback for each item added.
				this._LayoutVessels.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScanPattern_ScanPatternSwell", Storage="_ScanPatternSwells", ThisKey="ScanPatternID", OtherKey="ScanPatternID")]
		public EntitySet<ScanPatternSwell> ScanPatternSwells
		{
			get
			{
				return this._ScanPatternSwells;
			}
			set
			{
				this._ScanPatternSwells.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ScanPattern", Storage="_User", ThisKey="UserID", OtherKey="UserID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				// The second test lets a first assignment through even when it equals the current
				// unloaded null, so assigning null still marks the reference assigned and zeroes
				// UserID.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this pattern is removed from the old
						// owner's collection, so a callback from that collection that sets User to
						// null finds no change and stops.
						this._User.Entity = null;
						previousValue.ScanPatterns.Remove(this);
					}
					// The new entity is stored before Add, so a callback that assigns this same
					// user again sees an unchanged, assigned value and stops.
					this._User.Entity = value;
					if ((value != null))
					{
						value.ScanPatterns.Add(this);
						// The key follows the parent: for a user whose UserID is 12, this
						// pattern's UserID becomes 12 without passing the guarded setter.
						this._UserID = value.UserID;
					}
					else
					{
						// Detaching resets UserID to 0 rather than leaving the old owner's key
						// behind.
						this._UserID = default(int);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VesselTypeObjectiveMagnificationType_ScanPattern", Storage="_VesselTypesObjectiveMagnificationTypes", ThisKey="VesselTypeID,ObjectiveMagnificationTypeID", OtherKey="VesselTypeID,ObjectiveMagnificationTypeID", IsForeignKey=true)]
		public VesselTypeObjectiveMagnificationType VesselTypeObjectiveMagnificationType
		{
			get
			{
				return this._VesselTypesObjectiveMagnificationTypes.Entity;
			}
			set
			{
				VesselTypeObjectiveMagnificationType previousValue = this._VesselTypesObjectiveMagnificationTypes.Entity;
				if (((previousValue != value) 
							|| (this._VesselTypesObjectiveMagnificationTypes.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._VesselTypesObjectiveMagnificationTypes.Entity = null;
						previousValue.ScanPatterns.Remove(this);
					}
					this._VesselTypesObjectiveMagnificationTypes.Entity = value;
					if ((value != null))
					{
						// Both key columns are copied from the parent: a parent with VesselTypeID
						// 3 and ObjectiveMagnificationTypeID 10 sets this pattern's pair to 3 and
						// 10.
						value.ScanPatterns.Add(this);
						this._VesselTypeID = value.VesselTypeID;
						this._ObjectiveMagnificationTypeID = value.ObjectiveMagnificationTypeID;
					}
					else
					{
						// A null parent zeroes both halves of the key.
						this._VesselTypeID = default(int);
						this._ObjectiveMagnificationTypeID = default(byte);
					}
					this.SendPropertyChanged("VesselTypeObjectiveMagnificationType");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so that a subclass can change how notices are raised; when no handler is
		/// attached, nothing happens.
		/// </summary>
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
		
		/// <summary>
		/// Called by the LayoutVessels set on add: the change notice goes out first, then the
		/// vessel's ScanPattern is pointed at this pattern.
		/// </summary>
		private void attach_LayoutVessels(LayoutVessel entity)
		{
			this.SendPropertyChanging();
			entity.ScanPattern = this;
		}
		
		/// <summary>
		/// Called on removal: clearing the vessel's ScanPattern unlinks it from this pattern.
		/// </summary>
		private void detach_LayoutVessels(LayoutVessel entity)
		{
			this.SendPropertyChanging();
			entity.ScanPattern = null;
		}
		
		/// <summary>
		/// Same pairing for ScanPatternSwells: attach points the swell at this pattern, and detach
		/// below clears it.
		/// </summary>
		private void attach_ScanPatternSwells(ScanPatternSwell entity)
		{
			this.SendPropertyChanging();
			entity.ScanPattern = this;
		}
		
		private void detach_ScanPatternSwells(ScanPatternSwell entity)
		{
			this.SendPropertyChanging();
			entity.ScanPattern = null;
		}
	}
}
#pragma warning restore 1591
