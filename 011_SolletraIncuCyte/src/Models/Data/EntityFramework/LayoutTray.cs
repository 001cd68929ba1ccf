/*
 * Maps one row of the LayoutTrays table for LINQ to SQL. The row's key is a LayoutID and
 * TrayPosition pair, and it carries a TrayTypeID. It links to its Layout and TrayType and owns a
 * LayoutVessels collection. Adding or removing vessels in that collection runs callbacks that set
 * or clear each vessel's LayoutTray. That in turn copies or resets the vessel's LayoutID and
 * TrayPosition. Both parent references update the parent's LayoutTrays collection and copy the
 * parent's key into the int or byte field.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="LayoutTrays")]
	public class LayoutTray : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _LayoutID;
		private byte _TrayPosition;
		private byte _TrayTypeID;
		private EntitySet<LayoutVessel> _LayoutVessels;
		private EntityRef<Layout> _Layout;
		private EntityRef<TrayType> _TrayType;
		/// <summary>
		/// The EntitySet is built with attach and detach callbacks so that edits to LayoutVessels
		/// keep each vessel's back-reference in step.
		/// </summary>
		public LayoutTray()
		{
			this._LayoutVessels = new EntitySet<LayoutVessel>(new Action<LayoutVessel>(this.attach_LayoutVessels), new Action<LayoutVessel>(this.detach_LayoutVessels));
			this._Layout = default(EntityRef<Layout>);
			this._TrayType = default(EntityRef<TrayType>);
		}
		/// <summary>
		/// This is the first part of the composite key and also the foreign key to Layout. Setting
		/// it directly throws once the Layout reference is loaded or assigned.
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
					if (this._Layout.HasLoadedOrAssignedValue)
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
		/// This is the second key part and has no reference guard here. Vessels copy it when they
		/// are attached to this tray.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrayPosition", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._TrayPosition = value;
					this.SendPropertyChanged("TrayPosition");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrayTypeID", DbType="TinyInt NOT NULL")]
		public byte TrayTypeID
		{
			get
			{
				return this._TrayTypeID;
			}
			set
			{
				if ((this._TrayTypeID != value))
				{
					if (this._TrayType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TrayTypeID = value;
					this.SendPropertyChanged("TrayTypeID");
				}
			}
		}
		
		/// <summary>
		/// The association joins on both key columns. The setter calls Assign, which replaces the
		/// set's contents, so the detach and attach callbacks run for the removed and added
		/// vessels.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayoutTray_LayoutVessel", Storage="_LayoutVessels", ThisKey="LayoutID,TrayPosition", OtherKey="LayoutID,TrayPosition")]
		public EntitySet<LayoutVessel> LayoutVessels
		{
			get
			{
				return this._LayoutVessels;
			}
			set
			{
				this._LayoutVessels.Assign(value);
			}
		}
		
		/// <summary>
		/// Moves this tray between the old and new Layout's LayoutTrays and copies LayoutID; null
		/// resets the key to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Layout_LayoutTray", Storage="_Layout", ThisKey="LayoutID", OtherKey="LayoutID", IsForeignKey=true)]
		public Layout Layout
		{
			get
			{
				return this._Layout.Entity;
			}
			set
			{
				Layout previousValue = this._Layout.Entity;
				if (((previousValue != value) 
							|| (this._Layout.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Layout.Entity = null;
						previousValue.LayoutTrays.Remove(this);
					}
					this._Layout.Entity = value;
					if ((value != null))
					{
						value.LayoutTrays.Add(this);
						this._LayoutID = value.LayoutID;
					}
					else
					{
						this._LayoutID = default(int);
					}
					this.SendPropertyChanged("Layout");
				}
			}
		}
		
		/// <summary>
		/// Same steps for TrayType; null resets TrayTypeID to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TrayType_LayoutTray", Storage="_TrayType", ThisKey="TrayTypeID", OtherKey="TrayTypeID", IsForeignKey=true)]
		public TrayType TrayType
		{
			get
			{
				return this._TrayType.Entity;
			}
			set
			{
				TrayType previousValue = this._TrayType.Entity;
				if (((previousValue != value) 
							|| (this._TrayType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TrayType.Entity = null;
						previousValue.LayoutTrays.Remove(this);
					}
					this._TrayType.Entity = value;
					if ((value != null))
					{
						value.LayoutTrays.Add(this);
						this._TrayTypeID = value.TrayTypeID;
					}
					else
					{
						this._TrayTypeID = default(byte);
					}
					this.SendPropertyChanged("TrayType");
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
		/// Raises PropertyChanging on the tray, then sets the vessel's LayoutTray to this tray.
		/// That setter finds the vessel already in the set and adds nothing twice.
		/// </summary>
		private void attach_LayoutVessels(LayoutVessel entity)
		{
			this.SendPropertyChanging();
			entity.LayoutTray = this;
		}
		
		/// <summary>
		/// Clearing the vessel's reference also resets its LayoutID and TrayPosition to 0.
		/// </summary>
		private void detach_LayoutVessels(LayoutVessel entity)
		{
			this.SendPropertyChanging();
			entity.LayoutTray = null;
		}
	}
}
