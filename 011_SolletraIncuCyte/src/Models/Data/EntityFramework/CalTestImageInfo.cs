/*
 * Maps one row of the CalTestImageInfos table for LINQ to SQL. The row holds a database-generated
 * key, a test ID, three type bytes, an optional scale and bias, pixel width and height, a
 * microns-per-pixel factor and two foreign keys. Every setter does nothing when the value is
 * unchanged; otherwise it raises PropertyChanging, stores the field and raises PropertyChanged
 * with a property name, so change tracking sees each edit. Each foreign key is a scalar ID paired
 * with an EntityRef: the association setters keep the ID in step with the referenced entity and
 * update that entity's side, while the ID setters refuse changes once the reference is in play.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CalTestImageInfos")]
	public class CalTestImageInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance with an empty property name serves every PropertyChanging
		/// event, so listeners learn that a change is coming but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CalTestImageInfoID;
		
		private int _CalTestID;
		
		private byte _ImageTypeID;
		
		private byte _ImageFileTypeID;
		
		private System.Nullable<float> _Scale;
		
		private System.Nullable<float> _Bias;
		
		private byte _CalTestTypeID;
		
		private short _Width_pixels;
		
		private short _Height_pixels;
		
		private float _MicronsPerPixel;
		
		private int _CalTestImageSiteID;
		
		private int _AcquisitionObjectiveID;
		
		/// <summary>
		/// Holds no entity until loaded or assigned; its HasLoadedOrAssignedValue decides whether
		/// CalTestImageSiteID may still be set directly.
		/// </summary>
		private EntityRef<CalTestImageSites> _CalTestImageSites;
		
		private EntityRef<Objective> _Objective;
		
		/// <summary>
		/// Default EntityRef values hold no entity and report nothing loaded or assigned, so both
		/// foreign key IDs stay writable on a new instance.
		/// </summary>
		public CalTestImageInfo()
		{
			this._CalTestImageSites = default(EntityRef<CalTestImageSites>);
			this._Objective = default(EntityRef<Objective>);
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Identity column: the database generates the value, and AutoSync.OnInsert reads it back
		/// into this property after the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalTestImageInfoID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CalTestImageInfoID
		{
			get
			{
				return this._CalTestImageInfoID;
			}
			set
			{
				// Same guard in every setter: assigning the current value returns without raising
				// either event.
				if ((this._CalTestImageInfoID != value))
				{
					this.SendPropertyChanging();
					this._CalTestImageInfoID = value;
					this.SendPropertyChanged("CalTestImageInfoID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalTestID", DbType="Int NOT NULL")]
		public int CalTestID
		{
			get
			{
				return this._CalTestID;
			}
			set
			{
				if ((this._CalTestID != value))
				{
					this.SendPropertyChanging();
					this._CalTestID = value;
					this.SendPropertyChanged("CalTestID");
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
					this.SendPropertyChanging();
					this._ImageTypeID = value;
					this.SendPropertyChanged("ImageTypeID");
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
					this.SendPropertyChanging();
					this._ImageFileTypeID = value;
					this.SendPropertyChanged("ImageFileTypeID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Scale", DbType="Real")]
		public System.Nullable<float> Scale
		{
			get
			{
				return this._Scale;
			}
			set
			{
				// Nullable comparison is lifted: null to null counts as equal and raises nothing,
				// while null to 0 counts as a change.
				if ((this._Scale != value))
				{
					this.SendPropertyChanging();
					this._Scale = value;
					this.SendPropertyChanged("Scale");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bias", DbType="Real")]
		public System.Nullable<float> Bias
		{
			get
			{
				return this._Bias;
			}
			set
			{
				if ((this._Bias != value))
				{
					this.SendPropertyChanging();
					this._Bias = value;
					this.SendPropertyChanged("Bias");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalTestTypeID", DbType="TinyInt NOT NULL")]
		public byte CalTestTypeID
		{
			get
			{
				return this._CalTestTypeID;
			}
			set
			{
				if ((this._CalTestTypeID != value))
				{
					this.SendPropertyChanging();
					this._CalTestTypeID = value;
					this.SendPropertyChanged("CalTestTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Width_pixels", DbType="SmallInt NOT NULL")]
		public short Width_pixels
		{
			get
			{
				return this._Width_pixels;
			}
			set
			{
				if ((this._Width_pixels != value))
				{
					this.SendPropertyChanging();
					this._Width_pixels = value;
					this.SendPropertyChanged("Width_pixels");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Height_pixels", DbType="SmallInt NOT NULL")]
		public short Height_pixels
		{
			get
			{
				return this._Height_pixels;
			}
			set
			{
				if ((this._Height_pixels != value))
				{
					this.SendPropertyChanging();
					this._Height_pixels = value;
					this.SendPropertyChanged("Height_pixels");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MicronsPerPixel", DbType="Real")]
		public float MicronsPerPixel
		{
			get
			{
				return this._MicronsPerPixel;
			}
			set
			{
				// Plain float comparison, so assigning NaN always counts as a change because NaN
				// never equals itself.
				if ((this._MicronsPerPixel != value))
				{
					this.SendPropertyChanging();
					this._MicronsPerPixel = value;
					this.SendPropertyChanged("MicronsPerPixel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalTestImageSiteID", DbType="Int NOT NULL")]
		public int CalTestImageSiteID
		{
			get
			{
				return this._CalTestImageSiteID;
			}
			set
			{
				if ((this._CalTestImageSiteID != value))
				{
					// Once the CalTestImageSites reference has been loaded or assigned, the key
					// must change through that association, and a different ID here throws
					// ForeignKeyReferenceAlreadyHasValueException. Assigning the same ID still
					// passes because the inequality test runs first.
					if (this._CalTestImageSites.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CalTestImageSiteID = value;
					this.SendPropertyChanged("CalTestImageSiteID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AcquisitionObjectiveID", DbType="INT NOT NULL")]
		public int AcquisitionObjectiveID
		{
			get
			{
				return this._AcquisitionObjectiveID;
			}
			set
			{
				if ((this._AcquisitionObjectiveID != value))
				{
					if (this._Objective.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AcquisitionObjectiveID = value;
					this.SendPropertyChanged("AcquisitionObjectiveID");
				}
			}
		}
		
		/// <summary>
		/// ThisKey names the CalTestImageSiteID property, which is matched against the site's key
		/// of the same name.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CalTestImageSites_CalTestImageInfo", Storage="_CalTestImageSites", ThisKey="CalTestImageSiteID", OtherKey="CalTestImageSiteID", IsForeignKey=true)]
		public CalTestImageSites CalTestImageSites
		{
			get
			{
				return this._CalTestImageSites.Entity;
			}
			set
			{
				CalTestImageSites previousValue = this._CalTestImageSites.Entity;
				// The second test lets a first assignment run even when old and new are both null,
				// so a fresh object can explicitly record no site and zero its key.
				if (((previousValue != value) 
							|| (this._CalTestImageSites.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this entity leaves the old site's
						// collection, so a callback that sets this property to null during Remove
						// finds nothing to change and returns.
						this._CalTestImageSites.Entity = null;
						previousValue.CalTestImageInfos.Remove(this);
					}
					this._CalTestImageSites.Entity = value;
					if ((value != null))
					{
						value.CalTestImageInfos.Add(this);
						// The key is copied from the site: assigning a site whose
						// CalTestImageSiteID is 7 makes this ID 7, bypassing the ID setter, which
						// would throw at this point.
						this._CalTestImageSiteID = value.CalTestImageSiteID;
					}
					else
					{
						// Clearing the association sets the key to 0, the default for int.
						this._CalTestImageSiteID = default(int);
					}
					this.SendPropertyChanged("CalTestImageSites");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_CalTestImageInfo", Storage="_Objective", ThisKey="AcquisitionObjectiveID", OtherKey="ObjectiveID", IsForeignKey=true)]
		public Objective Objective
		{
			get
			{
				return this._Objective.Entity;
			}
			set
			{
				Objective previousValue = this._Objective.Entity;
				if (((previousValue != value) 
							|| (this._Objective.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Objective.Entity = null;
						// Unlike the site link, the objective side holds a single back-reference
						// named CalTestImageInfos: the old objective's is set to null here and the
						// new one's to this instance below, rather than removing from and adding
						// to a collection.
						previousValue.CalTestImageInfos = null;
					}
					this._Objective.Entity = value;
					if ((value != null))
					{
						value.CalTestImageInfos = this;
						// AcquisitionObjectiveID takes the objective's ObjectiveID, matching
						// ThisKey and OtherKey in the association attribute.
						this._AcquisitionObjectiveID = value.ObjectiveID;
					}
					else
					{
						this._AcquisitionObjectiveID = default(int);
					}
					this.SendPropertyChanged("Objective");
				}
			}
		}
		
		/// <summary>
		/// Called before each field write, including the key writes inside association setters;
		/// protected virtual so a subclass can change how the event is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after each write; association setters pass the association's name, not the key's,
		/// even though they also change the key field.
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
