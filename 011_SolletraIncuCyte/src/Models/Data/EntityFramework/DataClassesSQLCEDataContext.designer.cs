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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ScanPatternSwells")]
	public partial class ScanPatternSwell : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ScanPatternID;
		
		private byte _SwellColumn;
		
		private byte _SwellRow;
		
		private EntityRef<ScanPattern> _ScanPattern;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnScanPatternIDChanging(int value);
    partial void OnScanPatternIDChanged();
    partial void OnSwellColumnChanging(byte value);
    partial void OnSwellColumnChanged();
    partial void OnSwellRowChanging(byte value);
    partial void OnSwellRowChanged();
    #endregion

        public string GetCorrectScanPatternID(string stockSqlString, string sqlVariableName)
        {
            return stockSqlString.Replace(int.MinValue.ToString(), sqlVariableName);
        }
		
		public ScanPatternSwell()
		{
			this._ScanPattern = default(EntityRef<ScanPattern>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanPatternID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnScanPatternIDChanging(value);
					this.SendPropertyChanging();
					this._ScanPatternID = value;
					this.SendPropertyChanged("ScanPatternID");
					this.OnScanPatternIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwellColumn", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwellRow", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScanPattern_ScanPatternSwell", Storage="_ScanPattern", ThisKey="ScanPatternID", OtherKey="ScanPatternID", IsForeignKey=true)]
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
						previousValue.ScanPatternSwells.Remove(this);
					}
					this._ScanPattern.Entity = value;
					if ((value != null))
					{
						value.ScanPatternSwells.Add(this);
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
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TrayTypes")]
	public partial class TrayType : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private byte _TrayTypeID;
		
		private string _Name;
		
		private float _SizeHeight;
		
		private float _SizeWidth;
		
		private bool _Available;
		
		private byte _IDBits;
		
		private float _Thickness;
		
		private EntitySet<Cutout> _Cutouts;
		
		private EntitySet<LayoutTray> _LayoutTrays;
		
		private EntitySet<TrayTypeBuildType> _TrayTypeBuildTypes;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnTrayTypeIDChanging(byte value);
    partial void OnTrayTypeIDChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    partial void OnSizeHeightChanging(float value);
    partial void OnSizeHeightChanged();
    partial void OnSizeWidthChanging(float value);
    partial void OnSizeWidthChanged();
    partial void OnAvailableChanging(bool value);
    partial void OnAvailableChanged();
    partial void OnIDBitsChanging(byte value);
    partial void OnIDBitsChanged();
    partial void OnThicknessChanging(float value);
    partial void OnThicknessChanged();
    #endregion
		
		public TrayType()
		{
			this._Cutouts = new EntitySet<Cutout>(new Action<Cutout>(this.attach_Cutouts), new Action<Cutout>(this.detach_Cutouts));
			this._LayoutTrays = new EntitySet<LayoutTray>(new Action<LayoutTray>(this.attach_LayoutTrays), new Action<LayoutTray>(this.detach_LayoutTrays));
			this._TrayTypeBuildTypes = new EntitySet<TrayTypeBuildType>(new Action<TrayTypeBuildType>(this.attach_TrayTypeBuildTypes), new Action<TrayTypeBuildType>(this.detach_TrayTypeBuildTypes));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrayTypeID", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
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
					this.OnTrayTypeIDChanging(value);
					this.SendPropertyChanging();
					this._TrayTypeID = value;
					this.SendPropertyChanged("TrayTypeID");
					this.OnTrayTypeIDChanged();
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
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeHeight", DbType="Real NOT NULL")]
		public float SizeHeight
		{
			get
			{
				return this._SizeHeight;
			}
			set
			{
				if ((this._SizeHeight != value))
				{
					this.OnSizeHeightChanging(value);
					this.SendPropertyChanging();
					this._SizeHeight = value;
					this.SendPropertyChanged("SizeHeight");
					this.OnSizeHeightChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeWidth", DbType="Real NOT NULL")]
		public float SizeWidth
		{
			get
			{
				return this._SizeWidth;
			}
			set
			{
				if ((this._SizeWidth != value))
				{
					this.OnSizeWidthChanging(value);
					this.SendPropertyChanging();
					this._SizeWidth = value;
					this.SendPropertyChanged("SizeWidth");
					this.OnSizeWidthChanged();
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
					this.OnAvailableChanging(value);
					this.SendPropertyChanging();
					this._Available = value;
					this.SendPropertyChanged("Available");
					this.OnAvailableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDBits", DbType="TinyInt NOT NULL")]
		public byte IDBits
		{
			get
			{
				return this._IDBits;
			}
			set
			{
				if ((this._IDBits != value))
				{
					this.OnIDBitsChanging(value);
					this.SendPropertyChanging();
					this._IDBits = value;
					this.SendPropertyChanged("IDBits");
					this.OnIDBitsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Thickness", DbType="Real NOT NULL")]
		public float Thickness
		{
			get
			{
				return this._Thickness;
			}
			set
			{
				if ((this._Thickness != value))
				{
					this.OnThicknessChanging(value);
					this.SendPropertyChanging();
					this._Thickness = value;
					this.SendPropertyChanged("Thickness");
					this.OnThicknessChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TrayType_Cutout", Storage="_Cutouts", ThisKey="TrayTypeID", OtherKey="TrayTypeID")]
		public EntitySet<Cutout> Cutouts
		{
			get
			{
				return this._Cutouts;
			}
			set
			{
				this._Cutouts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TrayType_LayoutTray", Storage="_LayoutTrays", ThisKey="TrayTypeID", OtherKey="TrayTypeID")]
		public EntitySet<LayoutTray> LayoutTrays
		{
			get
			{
				return this._LayoutTrays;
			}
			set
			{
				this._LayoutTrays.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TrayType_TrayTypeBuildType", Storage="_TrayTypeBuildTypes", ThisKey="TrayTypeID", OtherKey="TrayTypeID")]
		public EntitySet<TrayTypeBuildType> TrayTypeBuildTypes
		{
			get
			{
				return this._TrayTypeBuildTypes;
			}
			set
			{
				this._TrayTypeBuildTypes.Assign(value);
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Cutouts(Cutout entity)
		{
			this.SendPropertyChanging();
			entity.TrayType = this;
		}
		
		private void detach_Cutouts(Cutout entity)
		{
			this.SendPropertyChanging();
			entity.TrayType = null;
		}
		
		private void attach_LayoutTrays(LayoutTray entity)
		{
			this.SendPropertyChanging();
			entity.TrayType = this;
		}
		
		private void detach_LayoutTrays(LayoutTray entity)
		{
			this.SendPropertyChanging();
			entity.TrayType = null;
		}

		private void attach_TrayTypeBuildTypes(TrayTypeBuildType entity)
		{
			this.SendPropertyChanging();
			entity.TrayType = this;
		}
		
		private void detach_TrayTypeBuildTypes(TrayTypeBuildType entity)
		{
			this.SendPropertyChanging();
			entity.TrayType = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CutoutVertices")]
	public partial class CutoutVertice : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private byte _TrayTypeID;
		
		private byte _CutoutPosition;
		
		private int _VertexIndex;
		
		private float _VertexX;
		
		private float _VertexY;
		
		private EntityRef<Cutout> _Cutout;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnTrayTypeIDChanging(byte value);
    partial void OnTrayTypeIDChanged();
    partial void OnCutoutPositionChanging(byte value);
    partial void OnCutoutPositionChanged();
    partial void OnVertexIndexChanging(int value);
    partial void OnVertexIndexChanged();
    partial void OnVertexXChanging(float value);
    partial void OnVertexXChanged();
    partial void OnVertexYChanging(float value);
    partial void OnVertexYChanged();
    #endregion
		
		public CutoutVertice()
		{
			this._Cutout = default(EntityRef<Cutout>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrayTypeID", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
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
					if (this._Cutout.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTrayTypeIDChanging(value);
					this.SendPropertyChanging();
					this._TrayTypeID = value;
					this.SendPropertyChanged("TrayTypeID");
					this.OnTrayTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CutoutPosition", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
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
					if (this._Cutout.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCutoutPositionChanging(value);
					this.SendPropertyChanging();
					this._CutoutPosition = value;
					this.SendPropertyChanged("CutoutPosition");
					this.OnCutoutPositionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VertexIndex", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int VertexIndex
		{
			get
			{
				return this._VertexIndex;
			}
			set
			{
				if ((this._VertexIndex != value))
				{
					this.OnVertexIndexChanging(value);
					this.SendPropertyChanging();
					this._VertexIndex = value;
					this.SendPropertyChanged("VertexIndex");
					this.OnVertexIndexChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VertexX", DbType="Real NOT NULL")]
		public float VertexX
		{
			get
			{
				return this._VertexX;
			}
			set
			{
				if ((this._VertexX != value))
				{
					this.OnVertexXChanging(value);
					this.SendPropertyChanging();
					this._VertexX = value;
					this.SendPropertyChanged("VertexX");
					this.OnVertexXChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VertexY", DbType="Real NOT NULL")]
		public float VertexY
		{
			get
			{
				return this._VertexY;
			}
			set
			{
				if ((this._VertexY != value))
				{
					this.OnVertexYChanging(value);
					this.SendPropertyChanging();
					this._VertexY = value;
					this.SendPropertyChanged("VertexY");
					this.OnVertexYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cutout_CutoutVertice", Storage="_Cutout", ThisKey="TrayTypeID,CutoutPosition", OtherKey="TrayTypeID,CutoutPosition", IsForeignKey=true)]
		public Cutout Cutout
		{
			get
			{
				return this._Cutout.Entity;
			}
			set
			{
				Cutout previousValue = this._Cutout.Entity;
				if (((previousValue != value) 
							|| (this._Cutout.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Cutout.Entity = null;
						previousValue.CutoutVertices.Remove(this);
					}
					this._Cutout.Entity = value;
					if ((value != null))
					{
						value.CutoutVertices.Add(this);
						this._TrayTypeID = value.TrayTypeID;
						this._CutoutPosition = value.CutoutPosition;
					}
					else
					{
						this._TrayTypeID = default(byte);
						this._CutoutPosition = default(byte);
					}
					this.SendPropertyChanged("Cutout");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CutoutVesselTypes")]
	public partial class CutoutVesselType : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private byte _TrayTypeID;
		
		private byte _CutoutPosition;
		
		private int _VesselTypeID;
		
		private float _OffsetX;
		
		private float _OffsetY;
		
		private EntityRef<Cutout> _Cutout;
		
		private EntityRef<VesselType> _VesselType;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnTrayTypeIDChanging(byte value);
    partial void OnTrayTypeIDChanged();
    partial void OnCutoutPositionChanging(byte value);
    partial void OnCutoutPositionChanged();
    partial void OnVesselTypeIDChanging(int value);
    partial void OnVesselTypeIDChanged();
    partial void OnOffsetXChanging(float value);
    partial void OnOffsetXChanged();
    partial void OnOffsetYChanging(float value);
    partial void OnOffsetYChanged();
    #endregion
		
		public CutoutVesselType()
		{
			this._Cutout = default(EntityRef<Cutout>);
			this._VesselType = default(EntityRef<VesselType>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrayTypeID", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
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
					if (this._Cutout.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTrayTypeIDChanging(value);
					this.SendPropertyChanging();
					this._TrayTypeID = value;
					this.SendPropertyChanged("TrayTypeID");
					this.OnTrayTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CutoutPosition", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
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
					if (this._Cutout.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCutoutPositionChanging(value);
					this.SendPropertyChanging();
					this._CutoutPosition = value;
					this.SendPropertyChanged("CutoutPosition");
					this.OnCutoutPositionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselTypeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					if (this._VesselType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnVesselTypeIDChanging(value);
					this.SendPropertyChanging();
					this._VesselTypeID = value;
					this.SendPropertyChanged("VesselTypeID");
					this.OnVesselTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OffsetX", DbType="Real NOT NULL")]
		public float OffsetX
		{
			get
			{
				return this._OffsetX;
			}
			set
			{
				if ((this._OffsetX != value))
				{
					this.OnOffsetXChanging(value);
					this.SendPropertyChanging();
					this._OffsetX = value;
					this.SendPropertyChanged("OffsetX");
					this.OnOffsetXChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OffsetY", DbType="Real NOT NULL")]
		public float OffsetY
		{
			get
			{
				return this._OffsetY;
			}
			set
			{
				if ((this._OffsetY != value))
				{
					this.OnOffsetYChanging(value);
					this.SendPropertyChanging();
					this._OffsetY = value;
					this.SendPropertyChanged("OffsetY");
					this.OnOffsetYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cutout_CutoutVesselType", Storage="_Cutout", ThisKey="TrayTypeID,CutoutPosition", OtherKey="TrayTypeID,CutoutPosition", IsForeignKey=true)]
		public Cutout Cutout
		{
			get
			{
				return this._Cutout.Entity;
			}
			set
			{
				Cutout previousValue = this._Cutout.Entity;
				if (((previousValue != value) 
							|| (this._Cutout.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Cutout.Entity = null;
						previousValue.CutoutVesselTypes.Remove(this);
					}
					this._Cutout.Entity = value;
					if ((value != null))
					{
						value.CutoutVesselTypes.Add(this);
						this._TrayTypeID = value.TrayTypeID;
						this._CutoutPosition = value.CutoutPosition;
					}
					else
					{
						this._TrayTypeID = default(byte);
						this._CutoutPosition = default(byte);
					}
					this.SendPropertyChanged("Cutout");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VesselType_CutoutVesselType", Storage="_VesselType", ThisKey="VesselTypeID", OtherKey="VesselTypeID", IsForeignKey=true)]
		public VesselType VesselType
		{
			get
			{
				return this._VesselType.Entity;
			}
			set
			{
				VesselType previousValue = this._VesselType.Entity;
				if (((previousValue != value) 
							|| (this._VesselType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._VesselType.Entity = null;
						previousValue.CutoutVesselTypes.Remove(this);
					}
					this._VesselType.Entity = value;
					if ((value != null))
					{
						value.CutoutVesselTypes.Add(this);
						this._VesselTypeID = value.VesselTypeID;
					}
					else
					{
						this._VesselTypeID = default(int);
					}
					this.SendPropertyChanged("VesselType");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Cutouts")]
	public partial class Cutout : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private byte _TrayTypeID;
		
		private byte _CutoutPosition;
		
		private short _Orientation;
		
		private string _Name;
		
		private EntitySet<CutoutVertice> _CutoutVertices;
		
		private EntitySet<CutoutVesselType> _CutoutVesselTypes;
		
		private EntityRef<TrayType> _TrayType;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnTrayTypeIDChanging(byte value);
    partial void OnTrayTypeIDChanged();
    partial void OnCutoutPositionChanging(byte value);
    partial void OnCutoutPositionChanged();
    partial void OnOrientationChanging(short value);
    partial void OnOrientationChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    #endregion
		
		public Cutout()
		{
			this._CutoutVertices = new EntitySet<CutoutVertice>(new Action<CutoutVertice>(this.attach_CutoutVertices), new Action<CutoutVertice>(this.detach_CutoutVertices));
			this._CutoutVesselTypes = new EntitySet<CutoutVesselType>(new Action<CutoutVesselType>(this.attach_CutoutVesselTypes), new Action<CutoutVesselType>(this.detach_CutoutVesselTypes));
			this._TrayType = default(EntityRef<TrayType>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrayTypeID", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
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
					this.OnTrayTypeIDChanging(value);
					this.SendPropertyChanging();
					this._TrayTypeID = value;
					this.SendPropertyChanged("TrayTypeID");
					this.OnTrayTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CutoutPosition", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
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
					this.OnCutoutPositionChanging(value);
					this.SendPropertyChanging();
					this._CutoutPosition = value;
					this.SendPropertyChanged("CutoutPosition");
					this.OnCutoutPositionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Orientation", DbType="SmallInt NOT NULL")]
		public short Orientation
		{
			get
			{
				return this._Orientation;
			}
			set
			{
				if ((this._Orientation != value))
				{
					this.OnOrientationChanging(value);
					this.SendPropertyChanging();
					this._Orientation = value;
					this.SendPropertyChanged("Orientation");
					this.OnOrientationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cutout_CutoutVertice", Storage="_CutoutVertices", ThisKey="TrayTypeID,CutoutPosition", OtherKey="TrayTypeID,CutoutPosition")]
		public EntitySet<CutoutVertice> CutoutVertices
		{
			get
			{
				return this._CutoutVertices;
			}
			set
			{
				this._CutoutVertices.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cutout_CutoutVesselType", Storage="_CutoutVesselTypes", ThisKey="TrayTypeID,CutoutPosition", OtherKey="TrayTypeID,CutoutPosition")]
		public EntitySet<CutoutVesselType> CutoutVesselTypes
		{
			get
			{
				return this._CutoutVesselTypes;
			}
			set
			{
				this._CutoutVesselTypes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TrayType_Cutout", Storage="_TrayType", ThisKey="TrayTypeID", OtherKey="TrayTypeID", IsForeignKey=true)]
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
						previousValue.Cutouts.Remove(this);
					}
					this._TrayType.Entity = value;
					if ((value != null))
					{
						value.Cutouts.Add(this);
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
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_CutoutVertices(CutoutVertice entity)
		{
			this.SendPropertyChanging();
			entity.Cutout = this;
		}
		
		private void detach_CutoutVertices(CutoutVertice entity)
		{
			this.SendPropertyChanging();
			entity.Cutout = null;
		}
		
		private void attach_CutoutVesselTypes(CutoutVesselType entity)
		{
			this.SendPropertyChanging();
			entity.Cutout = this;
		}

		private void detach_CutoutVesselTypes(CutoutVesselType entity)
		{
			this.SendPropertyChanging();
			entity.Cutout = null;
		}
	}
}
#pragma warning restore 1591
