/*
 * Maps one row of DeviceTemperatures, a reading keyed only by DeviceDateTime. It holds a required
 * temperature, optional optics board, filter cube and camera temperatures, a predicted
 * temperature, and two small type IDs. Every setter compares with the stored value; on a change it
 * runs its Changing hook, raises PropertyChanging, stores, raises PropertyChanged under the
 * property's own name, then runs the Changed hook. Several properties keep their values in fields
 * and hooks named differently from the property, while event names follow the property names.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="DeviceTemperatures")]
	public partial class DeviceTemperature : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This is the only primary key, so two readings with the same timestamp map to the same
		/// row; DateTime equality compares ticks only, so values differing only in Kind count as
		/// equal.
		/// </summary>
		private System.DateTime _DeviceDateTime;
		
		private float _DegreesCelsius;
		
		/// <summary>
		/// Nullable columns: null is written as a database NULL, and assigning null over null
		/// raises no events.
		/// </summary>
		private System.Nullable<float> _OpticsBoardTemp_celcius;
		
		private System.Nullable<float> _FilterCubeTemp_celcius;
		
		private float _HumidityBoardTemp_celcius;
		
		private int _HumidityBoardHumidity_percent;
		
		private System.Nullable<float> _CameraTemp_celcius;

        private byte _DeviceActivityTypeID;

        #region Extensibility Method Definitions
        partial void OnLoaded();
        partial void OnValidate(System.Data.Linq.ChangeAction action);
        partial void OnCreated();
        partial void OnDegreesCelciusChanging(float value);
        partial void OnDegreesCelciusChanged();
        partial void OnDeviceDateTimeChanging(System.DateTime value);
        partial void OnDeviceDateTimeChanged();
        partial void OnFilterCubeTemp_celciusChanging(System.Nullable<float> value);
        partial void OnFilterCubeTemp_celciusChanged();
        partial void OnHumidityBoardHumidity_percentChanging(int value);
        partial void OnHumidityBoardHumidity_percentChanged();
        partial void OnHumidityBoardTemp_celciusChanging(float value);
        partial void OnHumidityBoardTemp_celciusChanged();
        partial void OnOpticsBoardTemp_celciusChanging(System.Nullable<float> value);
        partial void OnOpticsBoardTemp_celciusChanged();
        partial void OnCameraTemp_celciusChanging(System.Nullable<float> value);
        partial void OnCameraTemp_celciusChanged();
        partial void OnDeviceActivityTypeIDChanging(byte value);
        partial void OnDeviceActivityTypeIDChanged();
        #endregion
		
		/// <summary>
		/// Leaves every field at its default, such as DeviceDateTime at DateTime.MinValue and the
		/// nullable temperatures at null, before calling the OnCreated hook.
		/// </summary>
		public DeviceTemperature()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeviceDateTime", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
		public System.DateTime DeviceDateTime
		{
			get
			{
				return this._DeviceDateTime;
			}
			set
			{
				if ((this._DeviceDateTime != value))
				{
					this.OnDeviceDateTimeChanging(value);
					this.SendPropertyChanging();
					this._DeviceDateTime = value;
					this.SendPropertyChanged("DeviceDateTime");
					this.OnDeviceDateTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DegreesCelsius", DbType="Real NOT NULL")]
		public float DegreesCelsius
		{
			get
			{
				return this._DegreesCelsius;
			}
			set
			{
				if ((this._DegreesCelsius != value))
				{
					// The hooks are spelled Celcius while the property is DegreesCelsius, so a
					// hook implementation must use the hook names as declared.
					this.OnDegreesCelciusChanging(value);
					this.SendPropertyChanging();
					this._DegreesCelsius = value;
					this.SendPropertyChanged("DegreesCelsius");
					this.OnDegreesCelciusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpticsBoardTemp_celcius", DbType="Real")]
		public System.Nullable<float> OpticsBoardTemp_celcius
		{
			get
			{
				return this._OpticsBoardTemp_celcius;
			}
			set
			{
				if ((this._OpticsBoardTemp_celcius != value))
				{
					this.OnOpticsBoardTemp_celciusChanging(value);
					this.SendPropertyChanging();
					this._OpticsBoardTemp_celcius = value;
					this.SendPropertyChanged("OpticsBoardTemp_celcius");
					this.OnOpticsBoardTemp_celciusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FilterCubeTemp_celcius", DbType="Real")]
		public System.Nullable<float> FilterCubeTemp_celcius
		{
			get
			{
				return this._FilterCubeTemp_celcius;
			}
			set
			{
				if ((this._FilterCubeTemp_celcius != value))
				{
					this.OnFilterCubeTemp_celciusChanging(value);
					this.SendPropertyChanging();
					this._FilterCubeTemp_celcius = value;
					this.SendPropertyChanged("FilterCubeTemp_celcius");
					this.OnFilterCubeTemp_celciusChanged();
				}
			}
		}
		
		/// <summary>
		/// Backed by _HumidityBoardTemp_celcius and its hooks, while listeners receive the name
		/// PredictedTemp_celcius; the property is a non-nullable float, so it always holds a
		/// number, 0 by default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HumidityBoardTemp_celcius", DbType="Real")]
		public float PredictedTemp_celcius
		{
			get
			{
				return this._HumidityBoardTemp_celcius;
			}
			set
			{
				if ((this._HumidityBoardTemp_celcius != value))
				{
					this.OnHumidityBoardTemp_celciusChanging(value);
					this.SendPropertyChanging();
					this._HumidityBoardTemp_celcius = value;
					this.SendPropertyChanged("PredictedTemp_celcius");
					this.OnHumidityBoardTemp_celciusChanged();
				}
			}
		}
		
		/// <summary>
		/// Backed by _HumidityBoardHumidity_percent and its hooks but reported as
		/// AcquisitionTypeID; the column is declared tinyint, so only 0 to 255 of the int range fit
		/// it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HumidityBoardHumidity_percent", DbType="tinyint")]
		public int AcquisitionTypeID
		{
			get
			{
				return this._HumidityBoardHumidity_percent;
			}
			set
			{
				if ((this._HumidityBoardHumidity_percent != value))
				{
					this.OnHumidityBoardHumidity_percentChanging(value);
					this.SendPropertyChanging();
					this._HumidityBoardHumidity_percent = value;
					this.SendPropertyChanged("AcquisitionTypeID");
					this.OnHumidityBoardHumidity_percentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CameraTemp_celcius", DbType="Real")]
		public System.Nullable<float> CameraTemp_celcius
		{
			get
			{
				return this._CameraTemp_celcius;
			}
			set
			{
				if ((this._CameraTemp_celcius != value))
				{
					this.OnCameraTemp_celciusChanging(value);
					this.SendPropertyChanging();
					this._CameraTemp_celcius = value;
					this.SendPropertyChanged("CameraTemp_celcius");
					this.OnCameraTemp_celciusChanged();
				}
			}
		}

        /// <summary>
        /// No DbType is given, so the column type follows the byte property type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeviceActivityTypeID")]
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
                    this.OnDeviceActivityTypeIDChanging(value);
                    this.SendPropertyChanging();
                    this._DeviceActivityTypeID = value;
                    this.SendPropertyChanged("DeviceActivityTypeID");
                    this.OnDeviceActivityTypeIDChanged();
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The shared empty-name args mean listeners learn only that this reading is about to
		/// change, not which field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// New args are created for each call, so every PropertyChanged carries the name passed in,
		/// such as "CameraTemp_celcius".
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
#pragma warning restore 1591
