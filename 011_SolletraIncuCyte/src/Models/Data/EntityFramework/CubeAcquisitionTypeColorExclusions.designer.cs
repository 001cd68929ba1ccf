namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class CubeAcquisitionTypeColorExclusions : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CubeID;
		
		private byte _AcquisitionTypeID;
		
		private int _CubeColorID;
		
		private bool _IsInternalOnly;
		
		private EntitySet<CubeColor> _CubeColors;
		
		private EntityRef<CubeAcquisitionTypes> _CubeAcquisitionTypes;

		public CubeAcquisitionTypeColorExclusions()
		{
			this._CubeColors = new EntitySet<CubeColor>(new Action<CubeColor>(this.attach_CubeColors), new Action<CubeColor>(this.detach_CubeColors));
			this._CubeAcquisitionTypes = default(EntityRef<CubeAcquisitionTypes>);
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CubeID", DbType = "Int NOT NULL", IsPrimaryKey=true)]
		public int CubeID
		{
			get
			{
				return this._CubeID;
			}
			set
			{
				if ((this._CubeID != value))
				{
					if (this._CubeAcquisitionTypes.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CubeID = value;
					this.SendPropertyChanged("CubeID");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AcquisitionTypeID", DbType = "tinyint NOT NULL", IsPrimaryKey=true)]
        public byte AcquisitionTypeID
		{
			get
			{
				return this._AcquisitionTypeID;
			}
			set
			{
                if ((this._AcquisitionTypeID != value))
				{
					if (this._CubeAcquisitionTypes.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AcquisitionTypeID = value;
                    this.SendPropertyChanged("AcquisitionTypeID");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CubeColorID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int CubeColorID
		{
			get
			{
                return this._CubeColorID;
			}
			set
			{
                if ((this._CubeColorID != value))
				{
					this.SendPropertyChanging();
                    this._CubeColorID = value;
                    this.SendPropertyChanged("CubeColorID");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsInternalOnly", DbType = "bit NOT NULL")]
        public bool IsInternalOnly
		{
			get
			{
                return this._IsInternalOnly;
			}
			set
			{
                if ((this._IsInternalOnly != value))
				{
					this.SendPropertyChanging();
                    this._IsInternalOnly = value;
                    this.SendPropertyChanged("IsInternalOnly");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeAcquisitionTypeColorExclusions_CubeColor", Storage="_CubeColors", ThisKey="CubeColorID", OtherKey="CubeColorID")]
		public EntitySet<CubeColor> CubeColors
		{
			get
			{
				return this._CubeColors;
			}
			set
			{
				this._CubeColors.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeAcquisitionTypes_CubeAcquisitionTypeColorExclusions", Storage="_CubeAcquisitionTypes", ThisKey="CubeID,AcquisitionTypeID", OtherKey="CubeID,AcquisitionTypeID", IsForeignKey=true)]
		public CubeAcquisitionTypes CubeAcquisitionTypes
		{
			get
			{
				return this._CubeAcquisitionTypes.Entity;
			}
			set
			{
				CubeAcquisitionTypes previousValue = this._CubeAcquisitionTypes.Entity;
				if (((previousValue != value) 
							|| (this._CubeAcquisitionTypes.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CubeAcquisitionTypes.Entity = null;
						previousValue.CubeAcquisitionTypeColorExclusions.Remove(this);
					}
					this._CubeAcquisitionTypes.Entity = value;
					if ((value != null))
					{
						value.CubeAcquisitionTypeColorExclusions.Add(this);
						this._CubeID = value.CubeID;
						this._AcquisitionTypeID = value.AcquisitionTypeID;
					}
					else
					{
						this._CubeID = default(int);
						this._AcquisitionTypeID = default(byte);
					}
					this.SendPropertyChanged("CubeAcquisitionTypes");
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
		
		private void attach_CubeColors(CubeColor entity)
		{
			this.SendPropertyChanging();
			entity.CubeAcquisitionTypeColorExclusions = this;
		}
		
		private void detach_CubeColors(CubeColor entity)
		{
			this.SendPropertyChanging();
			entity.CubeAcquisitionTypeColorExclusions = null;
		}
	}
}
#pragma warning restore 1591
