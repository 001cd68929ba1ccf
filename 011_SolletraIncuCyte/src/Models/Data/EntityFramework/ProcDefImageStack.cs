/*
 * Maps one row of ProcDefImageStacks for LINQ to SQL: a generated key, scalar columns for scan
 * time, swell column and row, and image index, four foreign keys, and a child set of
 * ProcDefImageStackUnmix rows. Each foreign-key column is paired with a reference property. The
 * reference setter moves this row from the old parent's collection to the new one and copies the
 * parent's key into the column field. The column setter refuses a new value once its reference is
 * loaded or assigned. The Scan link is keyed on ScanDateTime, and ChipInfo writes a single
 * back-reference on the chip instead of using a collection.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ProcDefImageStacks")]
	public partial class ProcDefImageStack : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances and all properties; its empty name tells listeners only that
		/// something on the entity is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProcDefImageStackID;
		
		private int _ProcDefImageStackSetID;
		
		private int _VesselID;
		
		private System.DateTime _ScanDateTime;
		
		private byte _SwellColumn;
		
		private byte _SwellRow;
		
		private byte _ImageIndex;
		
		/// <summary>
		/// Nullable because the column allows NULL; a null here means no chip row is linked.
		/// </summary>
		private System.Nullable<int> _ProcDefImageStackChipID;
		
		private EntitySet<ProcDefImageStackUnmix> _ProcDefImageStackUnmixes;
		
		private EntityRef<ProcDefImageStackSet> _ProcDefImageStackSet;
		
		private EntityRef<Scan> _Scan;
		
		private EntityRef<Vessel> _Vessel;
		
		private EntityRef<ProcDefImageStackChip> _ChipInfo;
		
		partial void OnCreated();
		partial void OnProcDefImageStackIDChanging(int value);
		partial void OnProcDefImageStackIDChanged();
		partial void OnProcDefImageStackSetIDChanging(int value);
		partial void OnProcDefImageStackSetIDChanged();
		partial void OnVesselIDChanging(int value);
		partial void OnVesselIDChanged();
		partial void OnScanDateTimeChanging(System.DateTime value);
		partial void OnScanDateTimeChanged();
		partial void OnSwellColumnChanging(byte value);
		partial void OnSwellColumnChanged();
		partial void OnSwellRowChanging(byte value);
		partial void OnSwellRowChanged();
		partial void OnImageIndexChanging(byte value);
		partial void OnImageIndexChanged();
		partial void OnProcDefImageStackChipIDChanging(System.Nullable<int> value);
		partial void OnProcDefImageStackChipIDChanged();

		public ProcDefImageStack()
		{
			// The unmix set is wired to the attach and detach methods at the end of the class. The
			// four references start empty and unloaded, so each column setter can still be used
			// until its reference is loaded or assigned.
			this._ProcDefImageStackUnmixes = new EntitySet<ProcDefImageStackUnmix>(new Action<ProcDefImageStackUnmix>(this.attach_ProcDefImageStackUnmixes), new Action<ProcDefImageStackUnmix>(this.detach_ProcDefImageStackUnmixes));
			this._ProcDefImageStackSet = default(EntityRef<ProcDefImageStackSet>);
			this._Scan = default(EntityRef<Scan>);
			this._Vessel = default(EntityRef<Vessel>);
			this._ChipInfo = default(EntityRef<ProcDefImageStackChip>);
			OnCreated();
		}
		
		/// <summary>
		/// Generated by the database on insert and read back afterwards, so it stays 0 on an object
		/// that has not been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefImageStackID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OnProcDefImageStackIDChanging(value);
					this.SendPropertyChanging();
					this._ProcDefImageStackID = value;
					this.SendPropertyChanged("ProcDefImageStackID");
					this.OnProcDefImageStackIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefImageStackSetID", DbType="Int NOT NULL")]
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
					// A new set ID would contradict the set already held in the reference, so once
					// it is loaded or assigned the change must go through ProcDefImageStackSet.
					if (this._ProcDefImageStackSet.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnProcDefImageStackSetIDChanging(value);
					this.SendPropertyChanging();
					this._ProcDefImageStackSetID = value;
					this.SendPropertyChanged("ProcDefImageStackSetID");
					this.OnProcDefImageStackSetIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselID", DbType="Int NOT NULL")]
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
					if (this._Vessel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnVesselIDChanging(value);
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
					this.OnVesselIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanDateTime", DbType="DateTime NOT NULL")]
		public System.DateTime ScanDateTime
		{
			get
			{
				return this._ScanDateTime;
			}
			set
			{
				if ((this._ScanDateTime != value))
				{
					// ScanDateTime is the key matched against the scan's own ScanDateTime, so it
					// is locked in the same way as the integer keys once Scan is loaded or
					// assigned.
					if (this._Scan.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnScanDateTimeChanging(value);
					this.SendPropertyChanging();
					this._ScanDateTime = value;
					this.SendPropertyChanged("ScanDateTime");
					this.OnScanDateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, so this column, like SwellRow and ImageIndex, holds 0 through 255;
		/// the setter makes no further range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwellColumn", DbType="TinyInt NOT NULL")]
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
					this.OnSwellColumnChanging(value);
					this.SendPropertyChanging();
					this._SwellColumn = value;
					this.SendPropertyChanged("SwellColumn");
					this.OnSwellColumnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwellRow", DbType="TinyInt NOT NULL")]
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
					this.OnSwellRowChanging(value);
					this.SendPropertyChanging();
					this._SwellRow = value;
					this.SendPropertyChanged("SwellRow");
					this.OnSwellRowChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageIndex", DbType="TinyInt NOT NULL")]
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
					this.OnImageIndexChanging(value);
					this.SendPropertyChanging();
					this._ImageIndex = value;
					this.SendPropertyChanged("ImageIndex");
					this.OnImageIndexChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefImageStackChipID", DbType="Int")]
		public System.Nullable<int> ProcDefImageStackChipID
		{
			get
			{
				return this._ProcDefImageStackChipID;
			}
			set
			{
				// Lifted comparison on int?: null against null counts as equal and is skipped,
				// while null against 5 counts as a change.
				if ((this._ProcDefImageStackChipID != value))
				{
					if (this._ChipInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnProcDefImageStackChipIDChanging(value);
					this.SendPropertyChanging();
					this._ProcDefImageStackChipID = value;
					this.SendPropertyChanged("ProcDefImageStackChipID");
					this.OnProcDefImageStackChipIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDefImageStack_ProcDefImageStackUnmix", Storage="_ProcDefImageStackUnmixes", ThisKey="ProcDefImageStackID", OtherKey="ProcDefImageStackID")]
		public EntitySet<ProcDefImageStackUnmix> ProcDefImageStackUnmixes
		{
			get
			{
				return this._ProcDefImageStackUnmixes;
			}
			set
			{
				// Assign replaces the set's contents with the given unmix rows, running the attach
				// and detach callbacks for rows that enter or leave.
				this._ProcDefImageStackUnmixes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDefImageStackSet_ProcDefImageStack", Storage="_ProcDefImageStackSet", ThisKey="ProcDefImageStackSetID", OtherKey="ProcDefImageStackSetID", IsForeignKey=true)]
		public ProcDefImageStackSet ProcDefImageStackSet
		{
			get
			{
				return this._ProcDefImageStackSet.Entity;
			}
			set
			{
				ProcDefImageStackSet previousValue = this._ProcDefImageStackSet.Entity;
				// Runs when the set differs, or when the reference was never loaded or assigned. A
				// first assignment of null therefore still marks the reference assigned and locks
				// the ID column.
				if (((previousValue != value) 
							|| (this._ProcDefImageStackSet.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before this row is removed from the old set's collection, so if
						// that collection's callback sets this property to null again, the nested
						// call sees no change and returns.
						this._ProcDefImageStackSet.Entity = null;
						previousValue.ProcDefImageStacks.Remove(this);
					}
					this._ProcDefImageStackSet.Entity = value;
					if ((value != null))
					{
						value.ProcDefImageStacks.Add(this);
						// Written to the field rather than the property, which would throw now
						// that the reference is assigned; a set with ID 12 gives 12, and null
						// below gives 0.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scan_ProcDefImageStack", Storage="_Scan", ThisKey="ScanDateTime", OtherKey="ScanDateTime", IsForeignKey=true)]
		public Scan Scan
		{
			get
			{
				return this._Scan.Entity;
			}
			set
			{
				Scan previousValue = this._Scan.Entity;
				if (((previousValue != value) 
							|| (this._Scan.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Scan.Entity = null;
						previousValue.ProcDefImageStacks.Remove(this);
					}
					this._Scan.Entity = value;
					if ((value != null))
					{
						value.ProcDefImageStacks.Add(this);
						// Copies the scan's timestamp as the key; clearing the scan resets it to
						// DateTime.MinValue, the default for DateTime.
						this._ScanDateTime = value.ScanDateTime;
					}
					else
					{
						this._ScanDateTime = default(System.DateTime);
					}
					this.SendPropertyChanged("Scan");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vessel_ProcDefImageStack", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true)]
		public Vessel Vessel
		{
			get
			{
				return this._Vessel.Entity;
			}
			set
			{
				Vessel previousValue = this._Vessel.Entity;
				if (((previousValue != value) 
							|| (this._Vessel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Vessel.Entity = null;
						previousValue.ProcDefImageStacks.Remove(this);
					}
					this._Vessel.Entity = value;
					if ((value != null))
					{
						value.ProcDefImageStacks.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDefImageStackChip_ProcDefImageStack", Storage="_ChipInfo", ThisKey="ProcDefImageStackChipID", OtherKey="ProcDefImageStackChipID", IsForeignKey=true)]
		public ProcDefImageStackChip ChipInfo
		{
			get
			{
				return this._ChipInfo.Entity;
			}
			set
			{
				ProcDefImageStackChip previousValue = this._ChipInfo.Entity;
				if (((previousValue != value) 
							|| (this._ChipInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ChipInfo.Entity = null;
						// The chip holds one stack in a property named ProcDefImageStacks, so the
						// old chip's link is nulled directly rather than removed from a
						// collection.
						previousValue.ProcDefImageStacks = null;
					}
					this._ChipInfo.Entity = value;
					if ((value != null))
					{
						// Sets the new chip's back-reference to this stack and then copies the
						// chip's ID. Assigning null instead leaves the column null rather than 0.
						value.ProcDefImageStacks = this;
						this._ProcDefImageStackChipID = value.ProcDefImageStackChipID;
					}
					else
					{
						this._ProcDefImageStackChipID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ChipInfo");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// The handler is read once into a local, so an unsubscribe between the null check and
			// the call cannot cause a null invocation.
			System.ComponentModel.PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_ProcDefImageStackUnmixes(ProcDefImageStackUnmix entity)
		{
			// Raised on this stack before the unmix row's reference changes, so the stack is
			// reported as changing when its set is edited.
			this.SendPropertyChanging();
			entity.ProcDefImageStack = this;
		}
		
		private void detach_ProcDefImageStackUnmixes(ProcDefImageStackUnmix entity)
		{
			this.SendPropertyChanging();
			// Called when an unmix row leaves the set; nulling its reference detaches it from this
			// stack.
			entity.ProcDefImageStack = null;
		}
	}
}
