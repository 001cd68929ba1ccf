/*
 * Maps a row of OqcBrightFieldEngDefs to an object holding numeric settings, a filter ID and a
 * colour refinement type ID, raising change events around every edit for LINQ to SQL tracking. The
 * primary key is generated by the database. Two associations join it to other entities:
 * SphBrightFieldFilters through the SphBrightFieldFilterID foreign key stored here, and OqcProcDef
 * as a one-to-one link whose key column lives on the other side. Both association setters set the
 * other object's back reference as well as this one's.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="OqcBrightFieldEngDefs")]
	public class OqcBrightFieldEngDef : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SphBrightFieldEngDefID;
		
		private int _SphBrightFieldFilterID;
		
		private float _HoleFillArea_um2;
		
		private int _SizeAdjustment_pixels;
		
		private float _ProcessingKeepoutBiased_pixels;
		
		private float _ComputeC1Metrics;
		
		private float _ComputeC2Metrics;
		
		private float _BackgroundSubRadius;
		
		private int _ColorRefinementTypeID;
		
		/// <summary>
		/// Holds the single linked OqcProcDef; neither loaded nor assigned until the setter or a
		/// load fills it.
		/// </summary>
		private EntityRef<OqcProcDef> _OqcProcDef;
		
		private EntityRef<SphBrightFieldFilters> _SphBrightFieldFilters;
		
		public OqcBrightFieldEngDef()
		{
			this._OqcProcDef = default(EntityRef<OqcProcDef>);
			this._SphBrightFieldFilters = default(EntityRef<SphBrightFieldFilters>);
		}
		
		/// <summary>
		/// The database assigns this key, and AutoSync.OnInsert makes LINQ to SQL write it back
		/// into the field after insert; a new object reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SphBrightFieldEngDefID", AutoSync=AutoSync.OnInsert, DbType="INT NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int OqcBrightFieldEngDefID
		{
			get
			{
				return this._SphBrightFieldEngDefID;
			}
			set
			{
				if ((this._SphBrightFieldEngDefID != value))
				{
					this.SendPropertyChanging();
					this._SphBrightFieldEngDefID = value;
					this.SendPropertyChanged("OqcBrightFieldEngDefID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SphBrightFieldFilterID", DbType="Int NOT NULL")]
		public int SphBrightFieldFilterID
		{
			get
			{
				return this._SphBrightFieldFilterID;
			}
			set
			{
				if ((this._SphBrightFieldFilterID != value))
				{
					// After the filter object is loaded or assigned, this ID may only change
					// through the SphBrightFieldFilters property, keeping key and reference in
					// agreement.
					if (this._SphBrightFieldFilters.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SphBrightFieldFilterID = value;
					this.SendPropertyChanged("SphBrightFieldFilterID");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL reads and writes the column through the field named in Storage, while change
		/// events carry the property name, so the two names need not match.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoleFillArea_um2", DbType="REAL NOT NULL")]
		public float HoleFillArea
		{
			get
			{
				return this._HoleFillArea_um2;
			}
			set
			{
				if ((this._HoleFillArea_um2 != value))
				{
					this.SendPropertyChanging();
					this._HoleFillArea_um2 = value;
					this.SendPropertyChanged("HoleFillArea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeAdjustment_pixels", DbType="INT NOT NULL")]
		public int SizeAdjustment
		{
			get
			{
				return this._SizeAdjustment_pixels;
			}
			set
			{
				if ((this._SizeAdjustment_pixels != value))
				{
					this.SendPropertyChanging();
					this._SizeAdjustment_pixels = value;
					this.SendPropertyChanged("SizeAdjustment");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessingKeepoutBiased_pixels", DbType="REAL NOT NULL")]
		public float MinArea
		{
			get
			{
				return this._ProcessingKeepoutBiased_pixels;
			}
			set
			{
				if ((this._ProcessingKeepoutBiased_pixels != value))
				{
					this.SendPropertyChanging();
					this._ProcessingKeepoutBiased_pixels = value;
					this.SendPropertyChanged("MinArea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComputeC1Metrics", DbType="REAL NOT NULL")]
		public float Sensitivity
		{
			get
			{
				return this._ComputeC1Metrics;
			}
			set
			{
				if ((this._ComputeC1Metrics != value))
				{
					this.SendPropertyChanging();
					this._ComputeC1Metrics = value;
					this.SendPropertyChanged("Sensitivity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComputeC2Metrics", DbType="REAL NOT NULL")]
		public float EdgeSensitivity
		{
			get
			{
				return this._ComputeC2Metrics;
			}
			set
			{
				if ((this._ComputeC2Metrics != value))
				{
					this.SendPropertyChanging();
					this._ComputeC2Metrics = value;
					this.SendPropertyChanged("EdgeSensitivity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackgroundSubRadius", DbType="REAL NOT NULL")]
		public float BackgroundSubRadius
		{
			get
			{
				return this._BackgroundSubRadius;
			}
			set
			{
				if ((this._BackgroundSubRadius != value))
				{
					this.SendPropertyChanging();
					this._BackgroundSubRadius = value;
					this.SendPropertyChanged("BackgroundSubRadius");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorRefinementTypeID", DbType="INT NOT NULL")]
		public int ColorRefinementTypeID
		{
			get
			{
				return this._ColorRefinementTypeID;
			}
			set
			{
				if ((this._ColorRefinementTypeID != value))
				{
					this.SendPropertyChanging();
					this._ColorRefinementTypeID = value;
					this.SendPropertyChanged("ColorRefinementTypeID");
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey=false with IsUnique=true makes this a one-to-one link whose matching
		/// OqcBrightFieldEngDefID is stored on OqcProcDef, so this setter copies no key into this
		/// object.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OqcBrightFieldEngDef_OqcProcDef", Storage="_OqcProcDef", ThisKey="OqcBrightFieldEngDefID", OtherKey="OqcBrightFieldEngDefID", IsUnique=true, IsForeignKey=false)]
		public OqcProcDef OqcProcDef
		{
			get
			{
				return this._OqcProcDef.Entity;
			}
			set
			{
				OqcProcDef previousValue = this._OqcProcDef.Entity;
				// Equal values on an assigned reference skip the whole body, which is what ends
				// any call back from the other side.
				if (((previousValue != value) 
							|| (this._OqcProcDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference first means that if nulling the old OqcProcDef's
						// back reference calls back into this setter, the guard finds null equal
						// to null and returns.
						this._OqcProcDef.Entity = null;
						previousValue.OqcBrightFieldEngDef = null;
					}
					this._OqcProcDef.Entity = value;
					if ((value != null))
					{
						// Setting the other side's back reference makes both objects point at each
						// other after one assignment.
						value.OqcBrightFieldEngDef = this;
					}
					this.SendPropertyChanged("OqcProcDef");
				}
			}
		}
		
		/// <summary>
		/// The foreign key SphBrightFieldFilterID lives in this row, so this setter must copy the
		/// filter's key when it changes the reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SphBrightFieldFilters_OqcBrightFieldEngDef", Storage="_SphBrightFieldFilters", ThisKey="SphBrightFieldFilterID", OtherKey="SphBrightFieldFilterID", IsForeignKey=true)]
		public SphBrightFieldFilters SphBrightFieldFilters
		{
			get
			{
				return this._SphBrightFieldFilters.Entity;
			}
			set
			{
				SphBrightFieldFilters previousValue = this._SphBrightFieldFilters.Entity;
				if (((previousValue != value) 
							|| (this._SphBrightFieldFilters.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SphBrightFieldFilters.Entity = null;
						// The filter keeps a single back reference to a definition rather than a
						// collection, so the old filter is detached by nulling that reference.
						previousValue.OqcBrightFieldEngDef = null;
					}
					this._SphBrightFieldFilters.Entity = value;
					if ((value != null))
					{
						value.OqcBrightFieldEngDef = this;
						// Written to the field directly since the SphBrightFieldFilterID setter
						// throws once the reference is assigned; a filter with ID 5 sets the key
						// to 5, and a null filter resets it to 0.
						this._SphBrightFieldFilterID = value.SphBrightFieldFilterID;
					}
					else
					{
						this._SphBrightFieldFilterID = default(int);
					}
					this.SendPropertyChanged("SphBrightFieldFilters");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Association setters call this too, before any reference or key changes, so the tracker
		/// sees the old link.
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
	}
}
