namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="DeviceStatuses")]
	public class DeviceStatuse : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DeviceStatusID;
		
		private byte _DrawerStatusTypeID;
		
		private System.Nullable<int> _PercentageComplete;
		
		private System.Nullable<int> _TimeToComplete;
		
		private byte _DeviceActivityTypeID;
		
		private int _LastScanStatusID;

		public DeviceStatuse()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeviceStatusID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int DeviceStatusID
		{
			get
			{
				return this._DeviceStatusID;
			}
			set
			{
				if ((this._DeviceStatusID != value))
				{
					this.SendPropertyChanging();
					this._DeviceStatusID = value;
					this.SendPropertyChanged("DeviceStatusID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrawerStatusTypeID", DbType="TinyInt NOT NULL")]
		public byte DrawerStatusTypeID
		{
			get
			{
				return this._DrawerStatusTypeID;
			}
			set
			{
				if ((this._DrawerStatusTypeID != value))
				{
					this.SendPropertyChanging();
					this._DrawerStatusTypeID = value;
					this.SendPropertyChanged("DrawerStatusTypeID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentageComplete", DbType="Int")]
		public System.Nullable<int> PercentageComplete
		{
			get
			{
				return this._PercentageComplete;
			}
			set
			{
				if ((this._PercentageComplete != value))
				{
					this.SendPropertyChanging();
					this._PercentageComplete = value;
					this.SendPropertyChanged("PercentageComplete");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeToComplete", DbType="Int")]
		public System.Nullable<int> TimeToComplete
		{
			get
			{
				return this._TimeToComplete;
			}
			set
			{
				if ((this._TimeToComplete != value))
				{
					this.SendPropertyChanging();
					this._TimeToComplete = value;
					this.SendPropertyChanged("TimeToComplete");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeviceActivityTypeID")]
		public byte DeviceActivityTypeID
		{
			get
			{
				return this._DeviceActivityTypeID;
			}
			set
			{
				if ((this._DeviceActivityTypeID != value))
				{
					this.SendPropertyChanging();
					this._DeviceActivityTypeID = value;
					this.SendPropertyChanged("DeviceActivityTypeID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastScanStatusID", DbType="Int NOT NULL")]
		public int LastScanStatusID
		{
			get
			{
				return this._LastScanStatusID;
			}
			set
			{
				if ((this._LastScanStatusID != value))
				{
					this.SendPropertyChanging();
					this._LastScanStatusID = value;
					this.SendPropertyChanged("LastScanStatusID");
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
#pragma warning restore 1591
