/*
 * Maps five database tables to LINQ to SQL entity classes: marks on vessel images, printing marks,
 * groups of image marks, printing-mark jobs and template mark groups. Each class keeps its column
 * values in private fields. Each property setter that finds a different value raises
 * PropertyChanging before the write and PropertyChanged after it, which lets a DataContext track
 * edits. Foreign-key ints and their EntityRef navigation properties are kept in step: assigning
 * the navigation property copies the parent's key, and setting the key directly is refused once
 * the reference is loaded or assigned. VesselImageMarkGroup owns an EntitySet of its marks, whose
 * attach and detach callbacks point each mark back at the group, so either side can be edited.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	/// <summary>
	/// One row of VesselImageMarks: a point at LocationX and LocationY on one image. It is keyed by
	/// three byte columns together with the identity column, and belongs to a mark group and a
	/// user.
	/// </summary>
	[Table(Name="VesselImageMarks")]
	public class VesselImageMark : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance with an empty property name serves every PropertyChanging
		/// raise, so no allocation happens per change. Listeners learn only that something on the
		/// entity is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Byte fields match TinyInt columns, so their values are limited to 0 to 255.
		/// </summary>
		private byte _SwellColumn;
		private byte _SwellRow;
		private byte _ImageIndex;
		private int _CountingMarkID;
		private string _Label;
		private string _Notes;
		private int _ImageMarkGroupID;
		private float _LocationX;
		private float _LocationY;
		/// <summary>
		/// Nullable fields map to columns without NOT NULL; null is written as SQL NULL.
		/// </summary>
		private System.Nullable<int> _Score;
		private int _UserID;
		private System.Nullable<System.DateTime> _DeletedAt;
		private System.Nullable<int> _CountingMarkNameID;
		private System.Nullable<System.DateTime> _MarkStartTime;
		private System.Nullable<System.DateTime> _MarkEndTime;
		/// <summary>
		/// Holders for the two parent rows. HasLoadedOrAssignedValue stays false on each until a
		/// parent is loaded or assigned.
		/// </summary>
		private EntityRef<VesselImageMarkGroup> _ImageMarkGroups;
		private EntityRef<User> _User;

		public VesselImageMark()
		{
			// Both references start with no entity; the first assignment through
			// VesselImageMarkGroup or User marks them as assigned.
			this._ImageMarkGroups = default(EntityRef<VesselImageMarkGroup>);
			this._User = default(EntityRef<User>);
		}

		/// <summary>
		/// Part of a composite key with SwellRow, ImageIndex and VesselImageMarkID. LINQ to SQL
		/// uses every key member to find the row in updates and deletes.
		/// </summary>
		[Column(Storage="_SwellColumn", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
		public byte SwellColumn
		{
			get
			{
				return this._SwellColumn;
			}
			set
			{
				// Only a different value writes the field and raises events, so reassigning the
				// same byte raises nothing.
				if ((this._SwellColumn != value))
				{
					// PropertyChanging must fire before the field is written, so a tracking
					// listener can still see the old value.
					this.SendPropertyChanging();
					this._SwellColumn = value;
					this.SendPropertyChanged("SwellColumn");
				}
			}
		}

		[Column(Storage="_SwellRow", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
		public byte SwellRow
		{
			get
			{
				return this._SwellRow;
			}
			set
			{
				if ((this._SwellRow != value))
				{
					this.SendPropertyChanging();
					this._SwellRow = value;
					this.SendPropertyChanged("SwellRow");
				}
			}
		}

		[Column(Storage="_ImageIndex", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
		public byte ImageIndex
		{
			get
			{
				return this._ImageIndex;
			}
			set
			{
				if ((this._ImageIndex != value))
				{
					this.SendPropertyChanging();
					this._ImageIndex = value;
					this.SendPropertyChanged("ImageIndex");
				}
			}
		}

		/// <summary>
		/// The database fills this identity column on insert, and AutoSync.OnInsert copies the new
		/// value back into the field after the insert. The storage field is named _CountingMarkID,
		/// while the property and column are VesselImageMarkID.
		/// </summary>
		[Column(Storage="_CountingMarkID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int VesselImageMarkID
		{
			get
			{
				return this._CountingMarkID;
			}
			set
			{
				if ((this._CountingMarkID != value))
				{
					this.SendPropertyChanging();
					this._CountingMarkID = value;
					this.SendPropertyChanged("VesselImageMarkID");
				}
			}
		}

		/// <summary>
		/// NVarChar(500) without NOT NULL, so null is allowed. The != below compares string
		/// content, so an equal string held in another instance raises nothing.
		/// </summary>
		[Column(Storage="_Label", DbType="NVarChar(500)")]
		public string Label
		{
			get
			{
				return this._Label;
			}
			set
			{
				if ((this._Label != value))
				{
					this.SendPropertyChanging();
					this._Label = value;
					this.SendPropertyChanged("Label");
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never leaves Notes out of the optimistic-concurrency comparison in UPDATE
		/// statements, so a concurrent change to Notes alone causes no change conflict.
		/// </summary>
		[Column(Storage="_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				if ((this._Notes != value))
				{
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}

		/// <summary>
		/// Name maps this property to the VesselImageMarkGroupID column. The association below
		/// refers to it by the property name ImageMarkGroupID.
		/// </summary>
		[Column(Name="VesselImageMarkGroupID", Storage="_ImageMarkGroupID", DbType="Int NOT NULL")]
		public int ImageMarkGroupID
		{
			get
			{
				return this._ImageMarkGroupID;
			}
			set
			{
				if ((this._ImageMarkGroupID != value))
				{
					this.SendPropertyChanging();
					this._ImageMarkGroupID = value;
					this.SendPropertyChanged("ImageMarkGroupID");
				}
			}
		}

		/// <summary>
		/// The comparison is exact floating-point equality, so a value that differs only in its
		/// last digit still counts as a change.
		/// </summary>
		[Column(Storage="_LocationX", DbType="Real NOT NULL")]
		public float LocationX
		{
			get
			{
				return this._LocationX;
			}
			set
			{
				if ((this._LocationX != value))
				{
					this.SendPropertyChanging();
					this._LocationX = value;
					this.SendPropertyChanged("LocationX");
				}
			}
		}

		[Column(Storage="_LocationY", DbType="Real NOT NULL")]
		public float LocationY
		{
			get
			{
				return this._LocationY;
			}
			set
			{
				if ((this._LocationY != value))
				{
					this.SendPropertyChanging();
					this._LocationY = value;
					this.SendPropertyChanged("LocationY");
				}
			}
		}

		[Column(Storage="_Score", DbType="Int ")]
		public System.Nullable<int> Score
		{
			get
			{
				return this._Score;
			}
			set
			{
				// Lifted != treats two nulls as equal. Setting null over null raises nothing,
				// while changing null to 0 raises both events.
				if ((this._Score != value))
				{
					this.SendPropertyChanging();
					this._Score = value;
					this.SendPropertyChanged("Score");
				}
			}
		}

		[Column(Storage="_UserID", DbType="Int NOT NULL ")]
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
					// Once the User reference is loaded or assigned, the key can change only
					// through the User property. A direct write to UserID throws
					// ForeignKeyReferenceAlreadyHasValueException, so the key and the reference
					// cannot disagree.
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

		[Column(Storage="_DeletedAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeletedAt
		{
			get
			{
				return this._DeletedAt;
			}
			set
			{
				if ((this._DeletedAt != value))
				{
					this.SendPropertyChanging();
					this._DeletedAt = value;
					this.SendPropertyChanged("DeletedAt");
				}
			}
		}

		/// <summary>
		/// No association uses this column, so no loaded entity guards its value.
		/// </summary>
		[Column(Storage="_CountingMarkNameID", DbType="Int")]
		public System.Nullable<int> VesselImageMarkNameID
		{
			get
			{
				return this._CountingMarkNameID;
			}
			set
			{
				if ((this._CountingMarkNameID != value))
				{
					this.SendPropertyChanging();
					this._CountingMarkNameID = value;
					this.SendPropertyChanged("VesselImageMarkNameID");
				}
			}
		}

		/// <summary>
		/// MarkStartTime and MarkEndTime are separate nullable columns; nothing in this class
		/// checks their order.
		/// </summary>
		[Column(Storage="_MarkStartTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> MarkStartTime
		{
			get
			{
				return this._MarkStartTime;
			}
			set
			{
				if ((this._MarkStartTime != value))
				{
					this.SendPropertyChanging();
					this._MarkStartTime = value;
					this.SendPropertyChanged("MarkStartTime");
				}
			}
		}

		[Column(Storage="_MarkEndTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> MarkEndTime
		{
			get
			{
				return this._MarkEndTime;
			}
			set
			{
				if ((this._MarkEndTime != value))
				{
					this.SendPropertyChanging();
					this._MarkEndTime = value;
					this.SendPropertyChanged("MarkEndTime");
				}
			}
		}

		/// <summary>
		/// IsForeignKey marks this side as the child: ThisKey ImageMarkGroupID holds the parent
		/// group's ImageMarkGroupID.
		/// </summary>
		[Association(Name="VesselImageMarkGroup_VesselImageMark", Storage="_ImageMarkGroups", ThisKey="ImageMarkGroupID", OtherKey="ImageMarkGroupID", IsForeignKey=true)]
		public VesselImageMarkGroup VesselImageMarkGroup
		{
			get
			{
				return this._ImageMarkGroups.Entity;
			}
			set
			{
				VesselImageMarkGroup previousValue = this._ImageMarkGroups.Entity;
				// The body runs when the parent differs, or when the reference has never been
				// loaded or assigned. The second case lets a first assignment of null still mark
				// the reference as assigned.
				if (((previousValue != value) 
							|| (this._ImageMarkGroups.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove. Remove calls the group's
						// detach_CountingMarks, which sets this property to null again; because
						// Entity is already null and the reference is assigned, that nested call
						// finds nothing to change.
						this._ImageMarkGroups.Entity = null;
						previousValue.VesselImageMarks.Remove(this);
					}
					this._ImageMarkGroups.Entity = value;
					if ((value != null))
					{
						// Add calls the group's attach_CountingMarks, which assigns this same
						// group back to this property. Entity already equals value, so the nested
						// call does nothing.
						value.VesselImageMarks.Add(this);
						// The key goes straight into the field, which raises no extra key events.
						// Example: a group with ImageMarkGroupID 7 sets the field to 7; assigning
						// null sets it to 0.
						this._ImageMarkGroupID = value.ImageMarkGroupID;
					}
					else
					{
						this._ImageMarkGroupID = default(int);
					}
					this.SendPropertyChanged("VesselImageMarkGroup");
				}
			}
		}

		[Association(Name="User_VesselImageMark", Storage="_User", ThisKey="UserID", OtherKey="UserID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						// As with the group, Entity is cleared first, so any detach callback on
						// the user's VesselImageMarks that resets this property finds no change to
						// make.
						previousValue.VesselImageMarks.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.VesselImageMarks.Add(this);
						// Writing the field skips the UserID setter, which would throw here
						// because the reference is now assigned. Example: a User with UserID 42
						// sets _UserID to 42.
						this._UserID = value.UserID;
					}
					else
					{
						this._UserID = default(int);
					}
					this.SendPropertyChanged("User");
				}
			}
		}

		/// <summary>
		/// Raises PropertyChanging with the shared empty-name args, and skips the call when nobody
		/// subscribes. Being virtual, it lets a subclass add work before each change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Allocates new args on each call because the property name travels with them. The names
		/// passed match the public property names, not the storage fields.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	/// <summary>
	/// One row of PrintingMarks, tied to a Vessel and a User, with a location, width, height and a
	/// byte type id on a vessel image. Only PrintingMarkID is the key here; the byte columns are
	/// ordinary NOT NULL columns.
	/// </summary>
	[Table(Name="PrintingMarks")]
	public class PrintingMark : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		private int _VesselID;
		private byte _SwellColumn;
		private byte _SwellRow;
		private byte _ImageIndex;
		private int _PrintingMarkID;
		private float _LocationX;
		private float _LocationY;
		private float _Width_mm;
		private float _Height_mm;
		/// <summary>
		/// PrintingMarkTypeID has no association in this class, so nothing here links it to another
		/// entity.
		/// </summary>
		private byte _PrintingMarkTypeID;
		private int _UserID;
		private EntityRef<Vessel> _Vessel;
		private EntityRef<User> _User;

		public PrintingMark()
		{
			this._Vessel = default(EntityRef<Vessel>);
			this._User = default(EntityRef<User>);
		}

		[Column(Storage="_VesselID", DbType="Int NOT NULL")]
		public int VesselID
		{
			get
			{
				return this._VesselID;
			}
			set
			{
				if ((this._VesselID != value))
				{
					// After the Vessel reference is loaded or assigned, VesselID can change only
					// through the Vessel property. A direct write throws.
					if (this._Vessel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
				}
			}
		}

		[Column(Storage="_SwellColumn", DbType="TinyInt NOT NULL")]
		public byte SwellColumn
		{
			get
			{
				return this._SwellColumn;
			}
			set
			{
				if ((this._SwellColumn != value))
				{
					this.SendPropertyChanging();
					this._SwellColumn = value;
					this.SendPropertyChanged("SwellColumn");
				}
			}
		}

		[Column(Storage="_SwellRow", DbType="TinyInt NOT NULL")]
		public byte SwellRow
		{
			get
			{
				return this._SwellRow;
			}
			set
			{
				if ((this._SwellRow != value))
				{
					this.SendPropertyChanging();
					this._SwellRow = value;
					this.SendPropertyChanged("SwellRow");
				}
			}
		}

		[Column(Storage="_ImageIndex", DbType="TinyInt NOT NULL")]
		public byte ImageIndex
		{
			get
			{
				return this._ImageIndex;
			}
			set
			{
				if ((this._ImageIndex != value))
				{
					this.SendPropertyChanging();
					this._ImageIndex = value;
					this.SendPropertyChanged("ImageIndex");
				}
			}
		}

		/// <summary>
		/// The database assigns this identity on insert, and the value is copied back into the
		/// field afterwards.
		/// </summary>
		[Column(Storage="_PrintingMarkID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PrintingMarkID
		{
			get
			{
				return this._PrintingMarkID;
			}
			set
			{
				if ((this._PrintingMarkID != value))
				{
					this.SendPropertyChanging();
					this._PrintingMarkID = value;
					this.SendPropertyChanged("PrintingMarkID");
				}
			}
		}

		[Column(Storage="_LocationX", DbType="Real NOT NULL")]
		public float LocationX
		{
			get
			{
				return this._LocationX;
			}
			set
			{
				if ((this._LocationX != value))
				{
					this.SendPropertyChanging();
					this._LocationX = value;
					this.SendPropertyChanged("LocationX");
				}
			}
		}

		[Column(Storage="_LocationY", DbType="Real NOT NULL")]
		public float LocationY
		{
			get
			{
				return this._LocationY;
			}
			set
			{
				if ((this._LocationY != value))
				{
					this.SendPropertyChanging();
					this._LocationY = value;
					this.SendPropertyChanged("LocationY");
				}
			}
		}

		[Column(Storage="_Width_mm", DbType="Real NOT NULL")]
		public float Width_mm
		{
			get
			{
				return this._Width_mm;
			}
			set
			{
				if ((this._Width_mm != value))
				{
					this.SendPropertyChanging();
					this._Width_mm = value;
					this.SendPropertyChanged("Width_mm");
				}
			}
		}

		[Column(Storage="_Height_mm", DbType="Real NOT NULL")]
		public float Height_mm
		{
			get
			{
				return this._Height_mm;
			}
			set
			{
				if ((this._Height_mm != value))
				{
					this.SendPropertyChanging();
					this._Height_mm = value;
					this.SendPropertyChanged("Height_mm");
				}
			}
		}

		/// <summary>
		/// TinyInt column, so type ids are limited to 0 to 255.
		/// </summary>
		[Column(Storage="_PrintingMarkTypeID", DbType="TinyInt NOT NULL")]
		public byte PrintingMarkTypeID
		{
			get
			{
				return this._PrintingMarkTypeID;
			}
			set
			{
				if ((this._PrintingMarkTypeID != value))
				{
					this.SendPropertyChanging();
					this._PrintingMarkTypeID = value;
					this.SendPropertyChanged("PrintingMarkTypeID");
				}
			}
		}

		[Column(Storage="_UserID", DbType="Int NOT NULL")]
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

		[Association(Name="Vessel_PrintingMark", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true)]
		public Vessel Vessel
		{
			get
			{
				return this._Vessel.Entity;
			}
			set
			{
				Vessel previousValue = this._Vessel.Entity;
				// Runs on a different vessel, or on the first assignment, even of null, before
				// anything is loaded.
				if (((previousValue != value) 
							|| (this._Vessel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing Entity before Remove keeps any detach callback on
						// Vessel.PrintingMarks from re-entering with the old vessel still set.
						this._Vessel.Entity = null;
						previousValue.PrintingMarks.Remove(this);
					}
					this._Vessel.Entity = value;
					if ((value != null))
					{
						value.PrintingMarks.Add(this);
						// Example: a Vessel with VesselID 12 sets _VesselID to 12 without going
						// through the VesselID setter, which would throw now that the reference is
						// assigned.
						this._VesselID = value.VesselID;
					}
					else
					{
						// With no vessel the key falls back to 0.
						this._VesselID = default(int);
					}
					this.SendPropertyChanged("Vessel");
				}
			}
		}

		[Association(Name="User_PrintingMark", Storage="_User", ThisKey="UserID", OtherKey="UserID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.PrintingMarks.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						// Adding to the user's PrintingMarks keeps the parent's collection in step
						// with this reference.
						value.PrintingMarks.Add(this);
						this._UserID = value.UserID;
					}
					else
					{
						this._UserID = default(int);
					}
					this.SendPropertyChanged("User");
				}
			}
		}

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
	/// <summary>
	/// One row of VesselImageMarkGroups: a named group with an int colour value and a nullable
	/// DeletedAt. It is the parent of VesselImageMark rows and a child of a Vessel.
	/// </summary>
	[Table(Name="VesselImageMarkGroups")]
	public class VesselImageMarkGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		private int _ImageMarkGroupID;
		private int _GroupColorArgb;
		private string _GroupName;
		private int _VesselID;
		private System.Nullable<System.DateTime> _DeletedAt;
		/// <summary>
		/// The set of marks whose ImageMarkGroupID equals this group's key.
		/// </summary>
		private EntitySet<VesselImageMark> _CountingMarks;
		private EntityRef<Vessel> _Vessel;

		public VesselImageMarkGroup()
		{
			// The set is built with attach and detach callbacks, so adding or removing a mark
			// through the collection also updates the mark's own VesselImageMarkGroup reference
			// and key.
			this._CountingMarks = new EntitySet<VesselImageMark>(new Action<VesselImageMark>(this.attach_CountingMarks), new Action<VesselImageMark>(this.detach_CountingMarks));
			this._Vessel = default(EntityRef<Vessel>);
		}

		/// <summary>
		/// Column VesselImageMarkGroupID backs the property ImageMarkGroupID, which
		/// VesselImageMark's association names on both sides. The database supplies the value on
		/// insert.
		/// </summary>
		[Column(Name="VesselImageMarkGroupID", Storage="_ImageMarkGroupID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ImageMarkGroupID
		{
			get
			{
				return this._ImageMarkGroupID;
			}
			set
			{
				if ((this._ImageMarkGroupID != value))
				{
					this.SendPropertyChanging();
					this._ImageMarkGroupID = value;
					this.SendPropertyChanged("ImageMarkGroupID");
				}
			}
		}

		[Column(Storage="_GroupColorArgb", DbType="Int NOT NULL")]
		public int GroupColorArgb
		{
			get
			{
				return this._GroupColorArgb;
			}
			set
			{
				if ((this._GroupColorArgb != value))
				{
					this.SendPropertyChanging();
					this._GroupColorArgb = value;
					this.SendPropertyChanged("GroupColorArgb");
				}
			}
		}

		/// <summary>
		/// CanBeNull=false declares the column non-nullable to LINQ to SQL; the setter itself does
		/// not reject null.
		/// </summary>
		[Column(Storage="_GroupName", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
		public string GroupName
		{
			get
			{
				return this._GroupName;
			}
			set
			{
				if ((this._GroupName != value))
				{
					this.SendPropertyChanging();
					this._GroupName = value;
					this.SendPropertyChanged("GroupName");
				}
			}
		}

		[Column(Storage="_VesselID", DbType="Int NOT NULL")]
		public int VesselID
		{
			get
			{
				return this._VesselID;
			}
			set
			{
				if ((this._VesselID != value))
				{
					// Once the Vessel reference is loaded or assigned, the group can move to
					// another vessel only through the Vessel property.
					if (this._Vessel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
				}
			}
		}

		[Column(Storage="_DeletedAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeletedAt
		{
			get
			{
				return this._DeletedAt;
			}
			set
			{
				if ((this._DeletedAt != value))
				{
					this.SendPropertyChanging();
					this._DeletedAt = value;
					this.SendPropertyChanged("DeletedAt");
				}
			}
		}

		/// <summary>
		/// No IsForeignKey: this is the parent side. It matches marks whose ImageMarkGroupID equals
		/// this group's ImageMarkGroupID.
		/// </summary>
		[Association(Name="VesselImageMarkGroup_VesselImageMark", Storage="_CountingMarks", ThisKey="ImageMarkGroupID", OtherKey="ImageMarkGroupID")]
		public EntitySet<VesselImageMark> VesselImageMarks
		{
			get
			{
				return this._CountingMarks;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object, so
				// the callbacks wired in the constructor stay in place.
				this._CountingMarks.Assign(value);
			}
		}

		[Association(Name="Vessel_VesselImageMarkGroup", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true)]
		public Vessel Vessel
		{
			get
			{
				return this._Vessel.Entity;
			}
			set
			{
				Vessel previousValue = this._Vessel.Entity;
				// Runs on a different vessel, or on the first assignment before the reference is
				// loaded.
				if (((previousValue != value) 
							|| (this._Vessel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Vessel.Entity = null;
						// Entity is cleared first, so a callback on the old vessel's
						// VesselImageMarkGroups that resets this property finds nothing left to
						// change.
						previousValue.VesselImageMarkGroups.Remove(this);
					}
					this._Vessel.Entity = value;
					if ((value != null))
					{
						value.VesselImageMarkGroups.Add(this);
						// Example: a Vessel with VesselID 3 sets _VesselID to 3; assigning null
						// below sets it to 0.
						this._VesselID = value.VesselID;
					}
					else
					{
						this._VesselID = default(int);
					}
					this.SendPropertyChanged("Vessel");
				}
			}
		}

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
		/// Called by the set when a mark is added. It raises PropertyChanging on the group, then
		/// assigns this group to the mark, whose setter copies ImageMarkGroupID into the mark's
		/// key.
		/// </summary>
		private void attach_CountingMarks(VesselImageMark entity)
		{
			this.SendPropertyChanging();
			entity.VesselImageMarkGroup = this;
		}

		/// <summary>
		/// Called by the set when a mark is removed. Setting the mark's reference to null also
		/// resets its ImageMarkGroupID field to 0.
		/// </summary>
		private void detach_CountingMarks(VesselImageMark entity)
		{
			this.SendPropertyChanging();
			entity.VesselImageMarkGroup = null;
		}
	}
	/// <summary>
	/// One row of PrintingMarkJobs, tied to one Vessel. It stores only its identity key, the vessel
	/// key and a creation time.
	/// </summary>
	[Table(Name="PrintingMarkJobs")]
	public class PrintingMarkJob : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		private int _PrintingMarkJobID;
		private int _VesselID;
		private System.DateTime _CreatedAt;
		private EntityRef<Vessel> _Vessel;

		public PrintingMarkJob()
		{
			this._Vessel = default(EntityRef<Vessel>);
		}

		[Column(Storage="_PrintingMarkJobID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PrintingMarkJobID
		{
			get
			{
				return this._PrintingMarkJobID;
			}
			set
			{
				if ((this._PrintingMarkJobID != value))
				{
					this.SendPropertyChanging();
					this._PrintingMarkJobID = value;
					this.SendPropertyChanged("PrintingMarkJobID");
				}
			}
		}

		[Column(Storage="_VesselID", DbType="Int NOT NULL")]
		public int VesselID
		{
			get
			{
				return this._VesselID;
			}
			set
			{
				if ((this._VesselID != value))
				{
					// The same guard as the other keys applies: with a loaded or assigned Vessel,
					// a direct write to VesselID throws.
					if (this._Vessel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
				}
			}
		}

		/// <summary>
		/// A non-nullable DateTime defaults to DateTime.MinValue, which lies outside the SQL
		/// datetime range. CreatedAt therefore needs a real value before the row is inserted.
		/// </summary>
		[Column(Storage="_CreatedAt", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedAt
		{
			get
			{
				return this._CreatedAt;
			}
			set
			{
				if ((this._CreatedAt != value))
				{
					this.SendPropertyChanging();
					this._CreatedAt = value;
					this.SendPropertyChanged("CreatedAt");
				}
			}
		}

		[Association(Name="Vessel_PrintingMarkJob", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true)]
		public Vessel Vessel
		{
			get
			{
				return this._Vessel.Entity;
			}
			set
			{
				Vessel previousValue = this._Vessel.Entity;
				// Runs on a different vessel, or on the first assignment before anything is
				// loaded.
				if (((previousValue != value) 
							|| (this._Vessel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing Entity before removing from the old vessel's PrintingMarkJobs
						// keeps a detach callback there from re-entering with a stale value.
						this._Vessel.Entity = null;
						previousValue.PrintingMarkJobs.Remove(this);
					}
					this._Vessel.Entity = value;
					if ((value != null))
					{
						value.PrintingMarkJobs.Add(this);
						// The key is copied into the field, bypassing the VesselID setter and its
						// guard. Example: VesselID 5 on the new vessel becomes _VesselID 5.
						this._VesselID = value.VesselID;
					}
					else
					{
						this._VesselID = default(int);
					}
					this.SendPropertyChanged("Vessel");
				}
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called once per real change, after the field holds the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	/// <summary>
	/// Has the same identity, colour and name columns as VesselImageMarkGroup, but no vessel, no
	/// DeletedAt and no mark set. It stands alone, with no foreign-key guards.
	/// </summary>
	[Table(Name="TemplateImageMarkGroups")]
	public class TemplateImageMarkGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		private int _ImageMarkGroupID;
		private int _GroupColorArgb;
		private string _GroupName;

		/// <summary>
		/// With no EntityRef or EntitySet fields, the constructor has nothing to set up.
		/// </summary>
		public TemplateImageMarkGroup()
		{
		}

		/// <summary>
		/// Column TemplateImageMarkGroupID backs the property ImageMarkGroupID. The database
		/// supplies its value on insert.
		/// </summary>
		[Column(Name="TemplateImageMarkGroupID", Storage="_ImageMarkGroupID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ImageMarkGroupID
		{
			get
			{
				return this._ImageMarkGroupID;
			}
			set
			{
				if ((this._ImageMarkGroupID != value))
				{
					this.SendPropertyChanging();
					this._ImageMarkGroupID = value;
					this.SendPropertyChanged("ImageMarkGroupID");
				}
			}
		}

		[Column(Storage="_GroupColorArgb", DbType="Int NOT NULL")]
		public int GroupColorArgb
		{
			get
			{
				return this._GroupColorArgb;
			}
			set
			{
				if ((this._GroupColorArgb != value))
				{
					this.SendPropertyChanging();
					this._GroupColorArgb = value;
					this.SendPropertyChanged("GroupColorArgb");
				}
			}
		}

		/// <summary>
		/// The setter accepts null even though the column is declared NOT NULL.
		/// </summary>
		[Column(Storage="_GroupName", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
		public string GroupName
		{
			get
			{
				return this._GroupName;
			}
			set
			{
				if ((this._GroupName != value))
				{
					this.SendPropertyChanging();
					this._GroupName = value;
					this.SendPropertyChanged("GroupName");
				}
			}
		}

		/// <summary>
		/// With no associations, these helpers are called only from the three property setters.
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
	}
}
