/*
 * Maps one row of the LayoutVessels table for LINQ to SQL. The row places a Vessel on a tray of a
 * layout and carries a ScanPattern, cutout position, scan order and post-scan delay. Its primary
 * key is LayoutID plus VesselID. The link to LayoutTray uses LayoutID plus TrayPosition, so
 * LayoutID serves both as a key part and as a foreign key. Each reference setter updates the
 * parent's LayoutVessels collection and copies the parent's key fields. The LayoutVesselColors set
 * uses callbacks to point each color row back at this vessel. Setters raise PropertyChanging and
 * PropertyChanged only on real changes.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="LayoutVessels")]
	public class LayoutVessel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _LayoutID;
		private int _VesselID;
		private int _ScanPatternID;
		private byte _TrayPosition;
		private byte _CutoutPosition;
		private int _PostScanDelaySeconds;
		private byte _ScanOrderIndex;
		private EntitySet<LayoutVesselColors> _LayoutVesselColors;
		private EntityRef<LayoutTray> _LayoutTray;
		private EntityRef<ScanPattern> _ScanPattern;
		private EntityRef<Vessel> _Vessel;
		
		/// <summary>
		/// The three references start unloaded and unassigned, so LayoutID, VesselID, ScanPatternID
		/// and TrayPosition can be set directly until a reference is attached.
		/// </summary>
		public LayoutVessel()
		{
			this._LayoutVesselColors = new EntitySet<LayoutVesselColors>(new Action<LayoutVesselColors>(this.attach_LayoutVesselColors), new Action<LayoutVesselColors>(this.detach_LayoutVesselColors));
			this._LayoutTray = default(EntityRef<LayoutTray>);
			this._ScanPattern = default(EntityRef<ScanPattern>);
			this._Vessel = default(EntityRef<Vessel>);
		}
		/// <summary>
		/// This is part of the primary key and also the first half of the LayoutTray foreign key.
		/// The LayoutTray guard stops it from drifting away from the attached tray.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayoutID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int LayoutID
		{
			get
			{
				return this._LayoutID;
			}
			set
			{
				if ((this._LayoutID != value))
				{
					if (this._LayoutTray.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LayoutID = value;
					this.SendPropertyChanged("LayoutID");
				}
			}
		}
		/// <summary>
		/// This is the other primary-key part. Once the Vessel reference is loaded or assigned, it
		/// can only change through Vessel.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
				}
			}
		}
		/// <summary>
		/// Once the ScanPattern reference is loaded or assigned, this key can only change through
		/// ScanPattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanPatternID", DbType="Int NOT NULL")]
		public int ScanPatternID
		{
			get
			{
				return this._ScanPatternID;
			}
			set
			{
				if ((this._ScanPatternID != value))
				{
					if (this._ScanPattern.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ScanPatternID = value;
					this.SendPropertyChanged("ScanPatternID");
				}
			}
		}
		/// <summary>
		/// This is not part of the primary key, but it is the second half of the LayoutTray join,
		/// so it shares that guard with LayoutID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrayPosition", DbType="TinyInt NOT NULL")]
		public byte TrayPosition
		{
			get
			{
				return this._TrayPosition;
			}
			set
			{
				if ((this._TrayPosition != value))
				{
					if (this._LayoutTray.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TrayPosition = value;
					this.SendPropertyChanged("TrayPosition");
				}
			}
		}
		/// <summary>
		/// Byte maps to TinyInt, so the value is limited to 0 through 255 by the type alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CutoutPosition", DbType="TinyInt NOT NULL")]
		public byte CutoutPosition
		{
			get
			{
				return this._CutoutPosition;
			}
			set
			{
				if ((this._CutoutPosition != value))
				{
					this.SendPropertyChanging();
					this._CutoutPosition = value;
					this.SendPropertyChanged("CutoutPosition");
				}
			}
		}
		/// <summary>
		/// There is no range check here; negative values are stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostScanDelaySeconds", DbType="Int NOT NULL")]
		public int PostScanDelaySeconds
		{
			get
			{
				return this._PostScanDelaySeconds;
			}
			set
			{
				if ((this._PostScanDelaySeconds != value))
				{
					this.SendPropertyChanging();
					this._PostScanDelaySeconds = value;
					this.SendPropertyChanged("PostScanDelaySeconds");
				}
			}
		}
		/// <summary>
		/// This is also a byte, so the order index cannot exceed 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanOrderIndex", DbType="TinyInt NOT NULL")]
		public byte ScanOrderIndex
		{
			get
			{
				return this._ScanOrderIndex;
			}
			set
			{
				if ((this._ScanOrderIndex != value))
				{
					this.SendPropertyChanging();
					this._ScanOrderIndex = value;
					this.SendPropertyChanged("ScanOrderIndex");
				}
			}
		}
		
		/// <summary>
		/// Joins on LayoutID and VesselID, the whole primary key. Assign swaps the contents through
		/// the attach and detach callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayoutVessel_LayoutVesselColors", Storage="_LayoutVesselColors", ThisKey="LayoutID,VesselID", OtherKey="LayoutID,VesselID")]
		public EntitySet<LayoutVesselColors> LayoutVesselColors
		{
			get
			{
				return this._LayoutVesselColors;
			}
			set
			{
				this._LayoutVesselColors.Assign(value);
			}
		}
		
		/// <summary>
		/// Copies both join fields from the tray. For example, a tray with LayoutID 7 and
		/// TrayPosition 2 gives this vessel LayoutID 7 and TrayPosition 2. Assigning null sets both
		/// fields to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayoutTray_LayoutVessel", Storage="_LayoutTray", ThisKey="LayoutID,TrayPosition", OtherKey="LayoutID,TrayPosition", IsForeignKey=true)]
		public LayoutTray LayoutTray
		{
			get
			{
				return this._LayoutTray.Entity;
			}
			set
			{
				LayoutTray previousValue = this._LayoutTray.Entity;
				if (((previousValue != value) 
							|| (this._LayoutTray.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove because Remove runs the tray's
						// detach_LayoutVessels, which sets this property to null again. With the
						// reference already null and marked assigned, that inner call does
						// nothing.
						this._LayoutTray.Entity = null;
						previousValue.LayoutVessels.Remove(this);
					}
					this._LayoutTray.Entity = value;
					if ((value != null))
					{
						// Add runs attach_LayoutVessels, which sets this property to the same
						// tray. The inner call sees no change and returns, so the vessel is added
						// only once.
						value.LayoutVessels.Add(this);
						this._LayoutID = value.LayoutID;
						this._TrayPosition = value.TrayPosition;
					}
					else
					{
						this._LayoutID = default(int);
						this._TrayPosition = default(byte);
					}
					this.SendPropertyChanged("LayoutTray");
				}
			}
		}
		
		/// <summary>
		/// Moves this row between ScanPattern.LayoutVessels collections and copies ScanPatternID;
		/// null resets it to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScanPattern_LayoutVessel", Storage="_ScanPattern", ThisKey="ScanPatternID", OtherKey="ScanPatternID", IsForeignKey=true)]
		public ScanPattern ScanPattern
		{
			get
			{
				return this._ScanPattern.Entity;
			}
			set
			{
				ScanPattern previousValue = this._ScanPattern.Entity;
				if (((previousValue != value) 
							|| (this._ScanPattern.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ScanPattern.Entity = null;
						previousValue.LayoutVessels.Remove(this);
					}
					this._ScanPattern.Entity = value;
					if ((value != null))
					{
						value.LayoutVessels.Add(this);
						this._ScanPatternID = value.ScanPatternID;
					}
					else
					{
						this._ScanPatternID = default(int);
					}
					this.SendPropertyChanged("ScanPattern");
				}
			}
		}
		
		/// <summary>
		/// Same steps for Vessel. Because VesselID is a key part, clearing Vessel sets that key
		/// part to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vessel_LayoutVessel", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true)]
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
						previousValue.LayoutVessels.Remove(this);
					}
					this._Vessel.Entity = value;
					if ((value != null))
					{
						value.LayoutVessels.Add(this);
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
		
		/// <summary>
		/// Sets the color row's LayoutVessel to this vessel, which is meant to copy this vessel's
		/// LayoutID and VesselID, its join columns.
		/// </summary>
		private void attach_LayoutVesselColors(LayoutVesselColors entity)
		{
			this.SendPropertyChanging();
			entity.LayoutVessel = this;
		}
		
		private void detach_LayoutVesselColors(LayoutVesselColors entity)
		{
			this.SendPropertyChanging();
			entity.LayoutVessel = null;
		}
	}
}
