/*
 * Maps a row of the SphBrightFieldFilters table to a LINQ to SQL entity holding optional lower and
 * upper bounds on area, eccentricity, and mean and integrated intensity for channels C1, C2 and
 * C3. A null bound means no value is stored for that limit. The key comes from an identity column,
 * and two one-to-one links, to SphBrightFieldEngDef and OqcBrightFieldEngDef, both match that key
 * against a column of the same name on the other side. Every setter follows the same compare,
 * notify-changing, store, notify-changed order, so a DataContext sees each edit.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Common;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	/// <summary>
	/// With no Name given, LINQ to SQL takes the table name from the class name.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class SphBrightFieldFilters : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every setter's changing notification; it carries an empty property name, so it
		/// reports only that this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SphBrightFieldFilterID;
		
		/// <summary>
		/// Each bound is nullable; in the setters' lifted comparisons null and a number are
		/// unequal, so switching between them raises events while null to null does not.
		/// </summary>
		private System.Nullable<float> _MinArea;
		
		private System.Nullable<float> _MaxArea;
		
		private System.Nullable<float> _MinC1MeanIntensity;
		
		private System.Nullable<float> _MaxC1MeanIntensity;
		
		private System.Nullable<float> _MinC1IntegratedIntensity;
		
		private System.Nullable<float> _MaxC1IntegratedIntensity;
		
		private System.Nullable<float> _MinC2MeanIntensity;
		
		private System.Nullable<float> _MaxC2MeanIntensity;
		
		private System.Nullable<float> _MinC2IntegratedIntensity;
		
		private System.Nullable<float> _MaxC2IntegratedIntensity;
		
		private System.Nullable<float> _MinEccentricity;
		
		private System.Nullable<float> _MaxEccentricity;
		
		private System.Nullable<float> _MinC3MeanIntensity;
		
		private System.Nullable<float> _MaxC3MeanIntensity;
		
		private System.Nullable<float> _MinC3IntegratedIntensity;
		
		private System.Nullable<float> _MaxC3IntegratedIntensity;
		
		/// <summary>
		/// Holders for the two one-to-one partners; in their default state they report no loaded or
		/// assigned value yet.
		/// </summary>
		private EntityRef<SphBrightFieldEngDef> _SphBrightFieldEngDef;

        private EntityRef<OqcBrightFieldEngDef> _OqcBrightFieldEngDef;

		public SphBrightFieldFilters()
		{
			this._SphBrightFieldEngDef = default(EntityRef<SphBrightFieldEngDef>);

            this._OqcBrightFieldEngDef = default(EntityRef<OqcBrightFieldEngDef>);
		}
		
		/// <summary>
		/// The database assigns this identity on insert, and AutoSync.OnInsert copies it back into
		/// the property afterwards; on a new object it stays 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SphBrightFieldFilterID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._SphBrightFieldFilterID = value;
					this.SendPropertyChanged("SphBrightFieldFilterID");
				}
			}
		}
		
		/// <summary>
		/// Nothing in the setters keeps a minimum at or below its maximum, so either order of a Min
		/// and Max pair can be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinArea", DbType="REAL NULL")]
		public System.Nullable<float> MinArea
		{
			get
			{
				return this._MinArea;
			}
			set
			{
				// NaN never compares equal to anything, so assigning NaN again still raises both
				// events.
				if ((this._MinArea != value))
				{
					this.SendPropertyChanging();
					this._MinArea = value;
					this.SendPropertyChanged("MinArea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxArea", DbType="REAL NULL")]
		public System.Nullable<float> MaxArea
		{
			get
			{
				return this._MaxArea;
			}
			set
			{
				if ((this._MaxArea != value))
				{
					this.SendPropertyChanging();
					this._MaxArea = value;
					this.SendPropertyChanged("MaxArea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinC1MeanIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MinC1MeanIntensity
		{
			get
			{
				return this._MinC1MeanIntensity;
			}
			set
			{
				if ((this._MinC1MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MinC1MeanIntensity = value;
					this.SendPropertyChanged("MinC1MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxC1MeanIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MaxC1MeanIntensity
		{
			get
			{
				return this._MaxC1MeanIntensity;
			}
			set
			{
				if ((this._MaxC1MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MaxC1MeanIntensity = value;
					this.SendPropertyChanged("MaxC1MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinC1IntegratedIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MinC1IntegratedIntensity
		{
			get
			{
				return this._MinC1IntegratedIntensity;
			}
			set
			{
				if ((this._MinC1IntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._MinC1IntegratedIntensity = value;
					this.SendPropertyChanged("MinC1IntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxC1IntegratedIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MaxC1IntegratedIntensity
		{
			get
			{
				return this._MaxC1IntegratedIntensity;
			}
			set
			{
				if ((this._MaxC1IntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._MaxC1IntegratedIntensity = value;
					this.SendPropertyChanged("MaxC1IntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinC2MeanIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MinC2MeanIntensity
		{
			get
			{
				return this._MinC2MeanIntensity;
			}
			set
			{
				if ((this._MinC2MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MinC2MeanIntensity = value;
					this.SendPropertyChanged("MinC2MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxC2MeanIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MaxC2MeanIntensity
		{
			get
			{
				return this._MaxC2MeanIntensity;
			}
			set
			{
				if ((this._MaxC2MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MaxC2MeanIntensity = value;
					this.SendPropertyChanged("MaxC2MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinC2IntegratedIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MinC2IntegratedIntensity
		{
			get
			{
				return this._MinC2IntegratedIntensity;
			}
			set
			{
				if ((this._MinC2IntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._MinC2IntegratedIntensity = value;
					this.SendPropertyChanged("MinC2IntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxC2IntegratedIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MaxC2IntegratedIntensity
		{
			get
			{
				return this._MaxC2IntegratedIntensity;
			}
			set
			{
				if ((this._MaxC2IntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._MaxC2IntegratedIntensity = value;
					this.SendPropertyChanged("MaxC2IntegratedIntensity");
				}
			}
		}
		
		/// <summary>
		/// The eccentricity bounds follow the same nullable compare-and-notify rules as the
		/// intensity bounds around them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinEccentricity", DbType="REAL NULL")]
		public System.Nullable<float> MinEccentricity
		{
			get
			{
				return this._MinEccentricity;
			}
			set
			{
				if ((this._MinEccentricity != value))
				{
					this.SendPropertyChanging();
					this._MinEccentricity = value;
					this.SendPropertyChanged("MinEccentricity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxEccentricity", DbType="REAL NULL")]
		public System.Nullable<float> MaxEccentricity
		{
			get
			{
				return this._MaxEccentricity;
			}
			set
			{
				if ((this._MaxEccentricity != value))
				{
					this.SendPropertyChanging();
					this._MaxEccentricity = value;
					this.SendPropertyChanged("MaxEccentricity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinC3MeanIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MinC3MeanIntensity
		{
			get
			{
				return this._MinC3MeanIntensity;
			}
			set
			{
				if ((this._MinC3MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MinC3MeanIntensity = value;
					this.SendPropertyChanged("MinC3MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxC3MeanIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MaxC3MeanIntensity
		{
			get
			{
				return this._MaxC3MeanIntensity;
			}
			set
			{
				if ((this._MaxC3MeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MaxC3MeanIntensity = value;
					this.SendPropertyChanged("MaxC3MeanIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinC3IntegratedIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MinC3IntegratedIntensity
		{
			get
			{
				return this._MinC3IntegratedIntensity;
			}
			set
			{
				if ((this._MinC3IntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._MinC3IntegratedIntensity = value;
					this.SendPropertyChanged("MinC3IntegratedIntensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxC3IntegratedIntensity", DbType="REAL NULL")]
		public System.Nullable<float> MaxC3IntegratedIntensity
		{
			get
			{
				return this._MaxC3IntegratedIntensity;
			}
			set
			{
				if ((this._MaxC3IntegratedIntensity != value))
				{
					this.SendPropertyChanging();
					this._MaxC3IntegratedIntensity = value;
					this.SendPropertyChanged("MaxC3IntegratedIntensity");
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey=false makes this side the parent: the SphBrightFieldEngDef row carries
		/// SphBrightFieldFilterID, and IsUnique allows at most one such row per filter.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SphBrightFieldFilters_SphBrightFieldEngDef", Storage="_SphBrightFieldEngDef", ThisKey="SphBrightFieldFilterID", OtherKey="SphBrightFieldFilterID", IsUnique=true, IsForeignKey=false)]
		public SphBrightFieldEngDef SphBrightFieldEngDef
		{
			get
			{
				// Reading Entity can trigger a deferred load through the DataContext when the
				// reference has not yet been loaded.
				return this._SphBrightFieldEngDef.Entity;
			}
			set
			{
				SphBrightFieldEngDef previousValue = this._SphBrightFieldEngDef.Entity;
				// The HasLoadedOrAssignedValue test lets a first assignment go through even when
				// both the old and the new value are null, so the reference becomes marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._SphBrightFieldEngDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Unlinks the old partner on both sides before the new one is attached, so
					// neither object is left pointing at the other.
					if ((previousValue != null))
					{
						this._SphBrightFieldEngDef.Entity = null;
						previousValue.SphBrightFieldFilters = null;
					}
					this._SphBrightFieldEngDef.Entity = value;
					if ((value != null))
					{
						// Sets the new partner's back-reference so both ends of the one-to-one
						// link agree.
						value.SphBrightFieldFilters = this;
					}
					this.SendPropertyChanged("SphBrightFieldEngDef");
				}
			}
		}

        /// <summary>
        /// Uses the same key pair as the previous association, so both partner rows match this
        /// filter by SphBrightFieldFilterID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "SphBrightFieldFilters_OqcBrightFieldEngDef", Storage = "_OqcBrightFieldEngDef", ThisKey = "SphBrightFieldFilterID", OtherKey = "SphBrightFieldFilterID", IsUnique = true, IsForeignKey = false)]
        public OqcBrightFieldEngDef OqcBrightFieldEngDef
        {
            get
            {
                return this._OqcBrightFieldEngDef.Entity;
            }
            set
            {
                OqcBrightFieldEngDef previousValue = this._OqcBrightFieldEngDef.Entity;
                if (((previousValue != value)
                            || (this._OqcBrightFieldEngDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._OqcBrightFieldEngDef.Entity = null;
                        // The back-reference on OqcBrightFieldEngDef is also a property named
                        // SphBrightFieldFilters; it is set to null here and to this entity below.
                        previousValue.SphBrightFieldFilters = null;
                    }
                    this._OqcBrightFieldEngDef.Entity = value;
                    if ((value != null))
                    {
                        value.SphBrightFieldFilters = this;
                    }
                    this.SendPropertyChanged("OqcBrightFieldEngDef");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by every setter and association setter before a field changes; with no subscriber
        /// it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging() 
        {
            if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
        

        /// <summary>
        /// Allocates new args on each call because, unlike the shared changing args, these carry
        /// the public property name.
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
