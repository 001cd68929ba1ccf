/*
 * Maps one row of the VesselTypes table for LINQ to SQL. Each scalar column lives in a private
 * field behind a property that raises PropertyChanging before the change and PropertyChanged after
 * it, and only when the value really changes; the data context can track edits through these
 * events. Child rows that point back by VesselTypeID are held in EntitySet collections. Their
 * attach and detach callbacks set each child's VesselType, so adding to or removing from a
 * collection also updates the other side. The manufacturer link uses an EntityRef whose setter
 * keeps the foreign key field and the manufacturer's VesselTypes collection in step.
 * AdjustManufacturerSql rewrites prepared SQL so a manufacturer is found by name rather than by a
 * numeric ID.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

    using Solletra.IncuCyte.Models.Data.EntityFramework.Extensions;

	[Table(Name="VesselTypes")]
	public class VesselType : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _VesselTypeID;
		private byte _VesselTypeCategoryID;
		private string _Name;
		private System.Nullable<int> _VesselTypeManufacturerID;
		private float _GrowthArea;
		private float _Thickness;
		private System.Nullable<float> _FlaskLipDepth;
		private System.Nullable<float> _PlateWellDepth;
		private System.Nullable<byte> _PlateWellShapeID;
		private float _FieldOfViewWidth;
		private float _FieldOfViewHeight;
		/// <summary>
		/// One-to-many child collections. They are created once in the constructor with this
		/// entity's callbacks and are never replaced; the property setters copy into them with
		/// Assign.
		/// </summary>
		private EntitySet<CutoutVesselType> _CutoutVesselTypes;
		private EntitySet<VesselTypeAcquisitionType> _VesselTypeAcquisitionTypes;
		private EntitySet<VesselTypeCatalogEntry> _VesselTypeCatalogEntries;
		private EntitySet<VesselTypeInnerVertice> _VesselTypeInnerVertices;
		private EntitySet<VesselTypeOuterVertice> _VesselTypeOuterVertices;
		private EntitySet<Vessel> _Vessels;
		private EntitySet<VesselTypeObjectiveMagnificationType> _VesselTypesObjectiveMagnificationTypes;
		/// <summary>
		/// Holds the parent manufacturer. Its HasLoadedOrAssignedValue flag decides whether
		/// VesselTypeManufacturerID may still be set directly.
		/// </summary>
		private EntityRef<VesselTypeManufacturer> _VesselTypeManufacturer;

        /// <summary>
        /// Swaps every occurrence of the decimal text of int.MinValue in stockSqlString for a
        /// subquery that selects the manufacturer ID by name. For example, "VALUES (7,
        /// -2147483648)" with the name A'B becomes "VALUES (7, (SELECT &lt;id column&gt; FROM
        /// &lt;manufacturer table&gt; WHERE &lt;name column&gt; = 'A''B'))".
        /// </summary>
        public string AdjustManufacturerSql(string stockSqlString, string manufacturerName)
        {
            // Table and column names are obtained through the Extensions helpers from property
            // expressions and the entity type, not written as literals. The selected column is
            // named after this class's manufacturer-ID column.
            string vesselTypeManufacturerIdColumnName = this.GetColumnNameForProperty(() => VesselTypeManufacturerID);
            // This manufacturer instance exists only to resolve that entity's table name and
            // name-column name. It is never attached or saved.
            var vtypeMan = new VesselTypeManufacturer();
            string manufacturerTableName = vtypeMan.TableNameAsserted();
            string vtypeManNameColumn = vtypeMan.GetColumnNameForProperty(() => vtypeMan.Name);

            // Doubling single quotes keeps the name inside the SQL string literal, so A'B becomes
            // A''B. A null name stays null because of the null-conditional call.
            string escapedManufacturerName = manufacturerName?.Replace("'", "''");
            var subQuery = $@"(SELECT {vesselTypeManufacturerIdColumnName} FROM {manufacturerTableName} WHERE {vtypeManNameColumn} = '{escapedManufacturerName}')";
            // This is a plain text replace. A string holding the value twice gets the subquery
            // twice, and a string without it is returned unchanged.
            return stockSqlString.Replace(int.MinValue.ToString(), subQuery);
        }

		/// <summary>
		/// EntitySet calls the given attach method on Add and the detach method on Remove. The
		/// manufacturer reference starts neither loaded nor assigned, so its foreign key can be set
		/// directly until a manufacturer is assigned.
		/// </summary>
		public VesselType()
		{
			_CutoutVesselTypes = new EntitySet<CutoutVesselType>(new Action<CutoutVesselType>(this.attach_CutoutVesselTypes), new Action<CutoutVesselType>(this.detach_CutoutVesselTypes));
			_VesselTypeAcquisitionTypes = new EntitySet<VesselTypeAcquisitionType>(new Action<VesselTypeAcquisitionType>(this.attach_VesselTypeAcquisitionTypes), new Action<VesselTypeAcquisitionType>(this.detach_VesselTypeAcquisitionTypes));
			_VesselTypeCatalogEntries = new EntitySet<VesselTypeCatalogEntry>(new Action<VesselTypeCatalogEntry>(this.attach_VesselTypeCatalogEntries), new Action<VesselTypeCatalogEntry>(this.detach_VesselTypeCatalogEntries));
			_VesselTypeInnerVertices = new EntitySet<VesselTypeInnerVertice>(new Action<VesselTypeInnerVertice>(this.attach_VesselTypeInnerVertices), new Action<VesselTypeInnerVertice>(this.detach_VesselTypeInnerVertices));
			_VesselTypeOuterVertices = new EntitySet<VesselTypeOuterVertice>(new Action<VesselTypeOuterVertice>(this.attach_VesselTypeOuterVertices), new Action<VesselTypeOuterVertice>(this.detach_VesselTypeOuterVertices));
			_Vessels = new EntitySet<Vessel>(new Action<Vessel>(this.attach_Vessels), new Action<Vessel>(this.detach_Vessels));
			_VesselTypesObjectiveMagnificationTypes = new EntitySet<VesselTypeObjectiveMagnificationType>(new Action<VesselTypeObjectiveMagnificationType>(this.attach_VesselTypesObjectiveMagnificationTypes), new Action<VesselTypeObjectiveMagnificationType>(this.detach_VesselTypesObjectiveMagnificationTypes));
			_VesselTypeManufacturer = default(EntityRef<VesselTypeManufacturer>);
		}
		
		/// <summary>
		/// Changing this primary key raises events but does not reach children already in the
		/// collections. Each child copied the ID when its VesselType was assigned.
		/// </summary>
		[Column(Storage="_VesselTypeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int VesselTypeID
		{
			get
			{
				return this._VesselTypeID;
			}
			set
			{
				// Setters notify only when the value really changes. PropertyChanging is raised
				// before the field is written, so a listener can still read the old value.
				if ((this._VesselTypeID != value))
				{
					this.SendPropertyChanging();
					this._VesselTypeID = value;
					this.SendPropertyChanged("VesselTypeID");
				}
			}
		}
		
		[Column(Storage="_VesselTypeCategoryID", DbType="TinyInt NOT NULL")]
		public byte VesselTypeCategoryID
		{
			get
			{
				return this._VesselTypeCategoryID;
			}
			set
			{
				if ((this._VesselTypeCategoryID != value))
				{
					this.SendPropertyChanging();
					this._VesselTypeCategoryID = value;
					this.SendPropertyChanged("VesselTypeCategoryID");
				}
			}
		}
		
		[Column(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[Column(Storage="_VesselTypeManufacturerID", DbType="Int")]
		public System.Nullable<int> VesselTypeManufacturerID
		{
			get
			{
				return this._VesselTypeManufacturerID;
			}
			set
			{
				// The equality check comes first, so setting the same ID is a silent no-op even
				// when a manufacturer is assigned.
				if ((this._VesselTypeManufacturerID != value))
				{
					// Once a manufacturer entity is loaded or assigned, the ID can only change
					// through the VesselTypeManufacturer property, so a direct change throws.
					if (this._VesselTypeManufacturer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselTypeManufacturerID = value;
					this.SendPropertyChanged("VesselTypeManufacturerID");
				}
			}
		}
		
		[Column(Storage="_GrowthArea", DbType="Real NOT NULL")]
		public float GrowthArea
		{
			get
			{
				return this._GrowthArea;
			}
			set
			{
				// For NaN, != is always true, so assigning NaN raises both events even when the
				// field already holds NaN.
				if ((this._GrowthArea != value))
				{
					this.SendPropertyChanging();
					this._GrowthArea = value;
					this.SendPropertyChanged("GrowthArea");
				}
			}
		}
		
		[Column(Storage="_Thickness", DbType="Real NOT NULL")]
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
					this.SendPropertyChanging();
					this._Thickness = value;
					this.SendPropertyChanged("Thickness");
				}
			}
		}
		
		[Column(Storage="_FlaskLipDepth", DbType="Real")]
		public System.Nullable<float> FlaskLipDepth
		{
			get
			{
				return this._FlaskLipDepth;
			}
			set
			{
				// This is a lifted comparison. Null against null counts as equal and raises
				// nothing, while null against any number raises both events.
				if ((this._FlaskLipDepth != value))
				{
					this.SendPropertyChanging();
					this._FlaskLipDepth = value;
					this.SendPropertyChanged("FlaskLipDepth");
				}
			}
		}
		
		[Column(Storage="_PlateWellDepth", DbType="Real")]
		public System.Nullable<float> PlateWellDepth
		{
			get
			{
				return this._PlateWellDepth;
			}
			set
			{
				if ((this._PlateWellDepth != value))
				{
					this.SendPropertyChanging();
					this._PlateWellDepth = value;
					this.SendPropertyChanged("PlateWellDepth");
				}
			}
		}
		
		[Column(Storage="_PlateWellShapeID", DbType="TinyInt")]
		public System.Nullable<byte> PlateWellShapeID
		{
			get
			{
				return this._PlateWellShapeID;
			}
			set
			{
				if ((this._PlateWellShapeID != value))
				{
					this.SendPropertyChanging();
					this._PlateWellShapeID = value;
					this.SendPropertyChanged("PlateWellShapeID");
				}
			}
		}
		
		[Column(Storage="_FieldOfViewWidth", DbType="Real NOT NULL")]
		public float FieldOfViewWidth
		{
			get
			{
				return this._FieldOfViewWidth;
			}
			set
			{
				if ((this._FieldOfViewWidth != value))
				{
					this.SendPropertyChanging();
					this._FieldOfViewWidth = value;
					this.SendPropertyChanged("FieldOfViewWidth");
				}
			}
		}
		
		[Column(Storage="_FieldOfViewHeight", DbType="Real NOT NULL")]
		public float FieldOfViewHeight
		{
			get
			{
				return this._FieldOfViewHeight;
			}
			set
			{
				if ((this._FieldOfViewHeight != value))
				{
					this.SendPropertyChanging();
					this._FieldOfViewHeight = value;
					this.SendPropertyChanged("FieldOfViewHeight");
				}
			}
		}
		
		/// <summary>
		/// Holds the children whose VesselTypeID equals this key. The setter copies the given items
		/// into the existing set with Assign, which keeps the constructor's callbacks in place.
		/// </summary>
		[Association(Name="VesselType_CutoutVesselType", Storage="_CutoutVesselTypes", ThisKey="VesselTypeID", OtherKey="VesselTypeID")]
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
		
		[Association(Name="VesselType_VesselTypeAcquisitionType", Storage="_VesselTypeAcquisitionTypes", ThisKey="VesselTypeID", OtherKey="VesselTypeID")]
		public EntitySet<VesselTypeAcquisitionType> VesselTypeAcquisitionTypes
		{
			get
			{
				return this._VesselTypeAcquisitionTypes;
			}
			set
			{
				this._VesselTypeAcquisitionTypes.Assign(value);
			}
		}
		
		[Association(Name="VesselType_VesselTypeCatalogEntry", Storage="_VesselTypeCatalogEntries", ThisKey="VesselTypeID", OtherKey="VesselTypeID")]
		public EntitySet<VesselTypeCatalogEntry> VesselTypeCatalogEntries
		{
			get
			{
				return this._VesselTypeCatalogEntries;
			}
			set
			{
				this._VesselTypeCatalogEntries.Assign(value);
			}
		}
		
		[Association(Name="VesselType_VesselTypeInnerVertice", Storage="_VesselTypeInnerVertices", ThisKey="VesselTypeID", OtherKey="VesselTypeID")]
		public EntitySet<VesselTypeInnerVertice> VesselTypeInnerVertices
		{
			get
			{
				return this._VesselTypeInnerVertices;
			}
			set
			{
				this._VesselTypeInnerVertices.Assign(value);
			}
		}
		
		[Association(Name="VesselType_VesselTypeOuterVertice", Storage="_VesselTypeOuterVertices", ThisKey="VesselTypeID", OtherKey="VesselTypeID")]
		public EntitySet<VesselTypeOuterVertice> VesselTypeOuterVertices
		{
			get
			{
				return this._VesselTypeOuterVertices;
			}
			set
			{
				this._VesselTypeOuterVertices.Assign(value);
			}
		}
		
		[Association(Name="VesselType_Vessel", Storage="_Vessels", ThisKey="VesselTypeID", OtherKey="VesselTypeID")]
		public EntitySet<Vessel> Vessels
		{
			get
			{
				return this._Vessels;
			}
			set
			{
				this._Vessels.Assign(value);
			}
		}
		
		[Association(Name="VesselType_VesselTypeObjectiveMagnificationType", Storage="_VesselTypesObjectiveMagnificationTypes", ThisKey="VesselTypeID", OtherKey="VesselTypeID")]
		public EntitySet<VesselTypeObjectiveMagnificationType> VesselTypeObjectiveMagnificationTypes
		{
			get
			{
				return this._VesselTypesObjectiveMagnificationTypes;
			}
			set
			{
				this._VesselTypesObjectiveMagnificationTypes.Assign(value);
			}
		}
		
		[Association(Name="VesselTypeManufacturer_VesselType", Storage="_VesselTypeManufacturer", ThisKey="VesselTypeManufacturerID", OtherKey="VesselTypeManufacturerID", IsForeignKey=true)]
		public VesselTypeManufacturer VesselTypeManufacturer
		{
			get
			{
				return this._VesselTypeManufacturer.Entity;
			}
			set
			{
				VesselTypeManufacturer previousValue = this._VesselTypeManufacturer.Entity;
				// The body runs when the manufacturer differs, or when the reference has never
				// been loaded or assigned. So even a first assignment of null marks the link as
				// assigned.
				if (((previousValue != value) 
							|| (this._VesselTypeManufacturer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row leaves the old manufacturer's
						// collection. If that removal sets this property back to null, old and new
						// values are then both null with the link assigned, and the nested call
						// does nothing.
						this._VesselTypeManufacturer.Entity = null;
						previousValue.VesselTypes.Remove(this);
					}
					// The reference is stored before the Add for the same reason. A callback from
					// the new collection that sets this property to the same manufacturer finds
					// nothing changed.
					this._VesselTypeManufacturer.Entity = value;
					if ((value != null))
					{
						value.VesselTypes.Add(this);
						// The foreign key field is written directly, bypassing the
						// VesselTypeManufacturerID setter, which would throw now that the
						// reference is assigned. Assigning a manufacturer with ID 4 leaves the key
						// at 4; assigning null leaves it null. No separate PropertyChanged is
						// raised for the key.
						this._VesselTypeManufacturerID = value.VesselTypeManufacturerID;
					}
					else
					{
						this._VesselTypeManufacturerID = default(Nullable<int>);
					}
					this.SendPropertyChanged("VesselTypeManufacturer");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every raise reuses one shared args object. With no listeners, nothing happens.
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

        /// <summary>
        /// This one static instance serves every VesselType and every changing notification, so no
        /// args object is allocated per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// EntitySet runs this when a CutoutVesselType is added. It raises PropertyChanging on this
		/// row, then points the child at it so the child's reference and key match this row.
		/// </summary>
		private void attach_CutoutVesselTypes(CutoutVesselType entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = this;
		}
		
		/// <summary>
		/// Runs on Remove and clears the child's reference, which unlinks the child from this row.
		/// </summary>
		private void detach_CutoutVesselTypes(CutoutVesselType entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = null;
		}
		
		private void attach_VesselTypeAcquisitionTypes(VesselTypeAcquisitionType entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = this;
		}
		
		private void detach_VesselTypeAcquisitionTypes(VesselTypeAcquisitionType entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = null;
		}
		
		private void attach_VesselTypeCatalogEntries(VesselTypeCatalogEntry entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = this;
		}
		
		private void detach_VesselTypeCatalogEntries(VesselTypeCatalogEntry entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = null;
		}
		
		private void attach_VesselTypeInnerVertices(VesselTypeInnerVertice entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = this;
		}
		
		private void detach_VesselTypeInnerVertices(VesselTypeInnerVertice entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = null;
		}
		
		private void attach_VesselTypeOuterVertices(VesselTypeOuterVertice entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = this;
		}
		
		private void detach_VesselTypeOuterVertices(VesselTypeOuterVertice entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = null;
		}
		
		/// <summary>
		/// Vessels added to the Vessels set are linked to this row through their own VesselType
		/// property.
		/// </summary>
		private void attach_Vessels(Vessel entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = this;
		}
		
		private void detach_Vessels(Vessel entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = null;
		}
		
		/// <summary>
		/// For objective magnification rows, that class's VesselType setter returns early when the
		/// reference already equals this row. That ends the loop of Add, attach and set that this
		/// call starts.
		/// </summary>
		private void attach_VesselTypesObjectiveMagnificationTypes(VesselTypeObjectiveMagnificationType entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = this;
		}
		
		/// <summary>
		/// On removal, the child's setter takes it out of this collection and resets its
		/// VesselTypeID to 0.
		/// </summary>
		private void detach_VesselTypesObjectiveMagnificationTypes(VesselTypeObjectiveMagnificationType entity)
		{
			this.SendPropertyChanging();
			entity.VesselType = null;
		}
	}
}
