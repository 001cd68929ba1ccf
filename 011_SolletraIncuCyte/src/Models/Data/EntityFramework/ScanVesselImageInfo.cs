/*
 * Maps one row of the ScanVesselImageInfos table to an object that LINQ to SQL can track. Each
 * column property keeps its value in a private field. It acts only when a new value differs from
 * the stored one, and then it runs a partial Changing hook, raises PropertyChanging, stores the
 * value, raises PropertyChanged and runs a partial Changed hook. The Vessel association keeps the
 * foreign key VesselID, the Vessel reference and that vessel's ScanVesselImageInfos collection in
 * step. Because of that, VesselID can be set directly only while no Vessel has been loaded or
 * assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ScanVesselImageInfos")]
	public partial class ScanVesselImageInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument object, with an empty property name, is passed with every
		/// PropertyChanging event, so no allocation happens per change; listeners learn only that
		/// something on this object is about to change, not what.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key filled by the database identity; with AutoSync.OnInsert the generated number
		/// is read back into this field after the row is inserted, so it is 0 on a new object until
		/// then.
		/// </summary>
		private int _ScanVesselImageInfoID;
		
		private int _VesselID;
		
		private System.DateTime _ScanDateTime;
		
		private byte _SwellColumn;
		
		private byte _SwellRow;
		
		private byte _ImageIndex;
		
		private byte _ImageTypeID;
		
		private System.DateTime _AcquiredAt;
		
		private byte _ImageFileTypeID;
		
		private bool _ProcDefImageStackUses;
		
		private System.Nullable<int> _ImageMedian;
		
		/// <summary>
		/// Holds the related Vessel; while it is in its default state it counts as neither loaded
		/// nor assigned, which is what lets VesselID be set directly.
		/// </summary>
		private EntityRef<Vessel> _Vessel;
		
    public ScanVesselImageInfo()
    {
      this._Vessel = default(EntityRef<Vessel>);
      // Partial hook; if no other part of the class implements OnCreated, the compiler drops this
      // call.
      OnCreated();
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanVesselImageInfoID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ScanVesselImageInfoID
		{
			get
			{
				return this._ScanVesselImageInfoID;
			}
			set
			{
				// Guard: assigning the value already held raises no events and calls no hooks, so
				// listeners only hear about real changes.
				if ((this._ScanVesselImageInfoID != value))
				{
					// Order matters: the Changing hook sees the new value before the store,
					// PropertyChanging fires while the old value is still readable, and
					// PropertyChanged plus the Changed hook run after the field is updated.
					this.OnScanVesselImageInfoIDChanging(value);
					this.SendPropertyChanging();
					this._ScanVesselImageInfoID = value;
					this.SendPropertyChanged("ScanVesselImageInfoID");
					this.OnScanVesselImageInfoIDChanged();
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
					// Once a Vessel object has been loaded or assigned, the key must follow it; a
					// different raw id here throws, and the way to move this row is to assign the
					// Vessel property instead.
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
					this.OnScanDateTimeChanging(value);
					this.SendPropertyChanging();
					this._ScanDateTime = value;
					this.SendPropertyChanged("ScanDateTime");
					this.OnScanDateTimeChanged();
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageTypeID", DbType="TinyInt NOT NULL")]
		public byte ImageTypeID
		{
			get
			{
				return this._ImageTypeID;
			}
			set
			{
				if ((this._ImageTypeID != value))
				{
					this.OnImageTypeIDChanging(value);
					this.SendPropertyChanging();
					this._ImageTypeID = value;
					this.SendPropertyChanged("ImageTypeID");
					this.OnImageTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AcquiredAt", DbType="DateTime NOT NULL")]
		public System.DateTime AcquiredAt
		{
			get
			{
				return this._AcquiredAt;
			}
			set
			{
				if ((this._AcquiredAt != value))
				{
					this.OnAcquiredAtChanging(value);
					this.SendPropertyChanging();
					this._AcquiredAt = value;
					this.SendPropertyChanged("AcquiredAt");
					this.OnAcquiredAtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageFileTypeID", DbType="TinyInt NOT NULL")]
		public byte ImageFileTypeID
		{
			get
			{
				return this._ImageFileTypeID;
			}
			set
			{
				if ((this._ImageFileTypeID != value))
				{
					this.OnImageFileTypeIDChanging(value);
					this.SendPropertyChanging();
					this._ImageFileTypeID = value;
					this.SendPropertyChanged("ImageFileTypeID");
					this.OnImageFileTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefImageStackUses", DbType="Bit NOT NULL")]
		public bool ProcDefImageStackUses
		{
			get
			{
				return this._ProcDefImageStackUses;
			}
			set
			{
				if ((this._ProcDefImageStackUses != value))
				{
					this.OnProcDefImageStackUsesChanging(value);
					this.SendPropertyChanging();
					this._ProcDefImageStackUses = value;
					this.SendPropertyChanged("ProcDefImageStackUses");
					this.OnProcDefImageStackUsesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageMedian", DbType="Int")]
		public System.Nullable<int> ImageMedian
		{
			get
			{
				return this._ImageMedian;
			}
			set
			{
				// Nullable comparison: null against null counts as equal and skips the update,
				// while null against 5 counts as different and runs it.
				if ((this._ImageMedian != value))
				{
					this.OnImageMedianChanging(value);
					this.SendPropertyChanging();
					this._ImageMedian = value;
					this.SendPropertyChanged("ImageMedian");
					this.OnImageMedianChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vessel_ScanVesselImageInfo", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true)]
		public Vessel Vessel
		{
			get
			{
				return this._Vessel.Entity;
			}
			set
			{
				// Setter for the association; it keeps three things consistent: the stored
				// reference, the old and new vessels' ScanVesselImageInfos collections, and the
				// VesselID key field.
				Vessel previousValue = this._Vessel.Entity;
				// It also runs when the value is unchanged but nothing was loaded or assigned yet,
				// so assigning null to a fresh object still marks the reference as assigned and
				// sets VesselID to 0.
				if (((previousValue != value) 
							|| (this._Vessel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this row from the old vessel's
						// collection, so a call back into this setter from that removal sees a
						// null previous value and stops instead of removing again.
						this._Vessel.Entity = null;
						previousValue.ScanVesselImageInfos.Remove(this);
					}
					this._Vessel.Entity = value;
					if ((value != null))
					{
						value.ScanVesselImageInfos.Add(this);
						// The key is written to the field, not through VesselID, because that
						// setter would throw now that a Vessel is assigned; for this reason no
						// VesselID notification or hook runs here.
						this._VesselID = value.VesselID;
					}
					else
					{
						// With no vessel the key falls back to 0, not to any real vessel id.
						this._VesselID = default(int);
					}
					this.SendPropertyChanged("Vessel");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised just before a value is stored; nothing happens when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call builds new arguments that carry the changed
		/// property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

    #region Extensibility Method Definitions
    /// <summary>
    /// Hooks that another part of this partial class may implement; calls to ones that are left
    /// unimplemented are removed at compile time, so they cost nothing.
    /// </summary>
    partial void OnCreated();
    partial void OnScanVesselImageInfoIDChanging(int value);
    partial void OnScanVesselImageInfoIDChanged();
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
    partial void OnImageTypeIDChanging(byte value);
    partial void OnImageTypeIDChanged();
    partial void OnAcquiredAtChanging(System.DateTime value);
    partial void OnAcquiredAtChanged();
    partial void OnImageFileTypeIDChanging(byte value);
    partial void OnImageFileTypeIDChanged();
    partial void OnProcDefImageStackUsesChanging(bool value);
    partial void OnProcDefImageStackUsesChanged();
    partial void OnImageMedianChanging(System.Nullable<int> value);
    partial void OnImageMedianChanged();
    #endregion
	}
	
    #pragma warning restore 1591
}
