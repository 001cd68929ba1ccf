/*
 * Maps one row of the HardwareConfigs table for LINQ to SQL: a database-generated key, an Active
 * flag, a BuildTypeID, and the set of Scan rows that point to this configuration. Column setters
 * skip unchanged values and otherwise raise PropertyChanging and PropertyChanged around the store,
 * so a DataContext can track edits. The Scans set calls attach_Scans and detach_Scans when a scan
 * is added or removed, and those set the scan's back-reference so both sides stay in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="HardwareConfigs")]
	public partial class HardwareConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _HardwareConfigID;
		
		private bool _Active;
		
		private int _BuildTypeID;
		
		private EntitySet<Scan> _Scans;
		
		partial void OnCreated();
		partial void OnHardwareConfigIDChanging(int value);
		partial void OnHardwareConfigIDChanged();
		partial void OnActiveChanging(bool value);
		partial void OnActiveChanged();
		partial void OnBuildTypeIDChanging(int value);
		partial void OnBuildTypeIDChanged();

		public HardwareConfig()
		{
			this._Scans = new EntitySet<Scan>(new Action<Scan>(this.attach_Scans), new Action<Scan>(this.detach_Scans));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HardwareConfigID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int HardwareConfigID
		{
			get
			{
				return this._HardwareConfigID;
			}
			set
			{
				if ((this._HardwareConfigID != value))
				{
					this.OnHardwareConfigIDChanging(value);
					this.SendPropertyChanging();
					this._HardwareConfigID = value;
					this.SendPropertyChanged("HardwareConfigID");
					this.OnHardwareConfigIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit NOT NULL")]
		public bool Active
		{
			get
			{
				return this._Active;
			}
			set
			{
				if ((this._Active != value))
				{
					this.OnActiveChanging(value);
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
					this.OnActiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildTypeID", DbType="Int NOT NULL")]
		public int BuildTypeID
		{
			get
			{
				return this._BuildTypeID;
			}
			set
			{
				if ((this._BuildTypeID != value))
				{
					this.OnBuildTypeIDChanging(value);
					this.SendPropertyChanging();
					this._BuildTypeID = value;
					this.SendPropertyChanged("BuildTypeID");
					this.OnBuildTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HardwareConfig_Scan", Storage="_Scans", ThisKey="HardwareConfigID", OtherKey="HardwareConfigID")]
		public EntitySet<Scan> Scans
		{
			get
			{
				return this._Scans;
			}
			set
			{
				// Assign replaces the set's contents with the given scans, and the attach and
				// detach callbacks run for the items that enter or leave.
				this._Scans.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// Copying the handler to a local means a listener that unsubscribes between the null
			// check and the call cannot leave a null delegate to invoke.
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
		
		private void attach_Scans(Scan entity)
		{
			// Raised on this configuration before the scan's reference changes, so the
			// configuration is also reported as changing.
			this.SendPropertyChanging();
			entity.HardwareConfig = this;
		}
		
		private void detach_Scans(Scan entity)
		{
			this.SendPropertyChanging();
			// Runs when a scan leaves the set, as the mirror of attach_Scans: nulling the scan's
			// reference detaches it from this configuration.
			entity.HardwareConfig = null;
		}
	}
}
