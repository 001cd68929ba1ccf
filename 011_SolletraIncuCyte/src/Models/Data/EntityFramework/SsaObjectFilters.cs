/*
 * Maps a row of the SsaObjectFilters table to a LINQ to SQL entity of optional minimum and maximum
 * limits on object area, eccentricity, mean intensity, and burst rate, strength and duration.
 * Several public names carry unit suffixes and differ from their private storage fields, and each
 * setter's PropertyChanged uses the public name. An identity key links the row one-to-one to an
 * SsaProcDef whose SsaColorObjectFilterID holds that key. The association setter keeps both sides
 * pointing at each other.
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
	public class SsaObjectFilters : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every changing notification; it names no property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ObjectFilterID;
		
		private System.Nullable<float> _MinArea;
		
		private System.Nullable<float> _MaxArea;
		
		private System.Nullable<float> _MinEccentricity;
		
		private System.Nullable<float> _MaxEccentricity;
		
		private System.Nullable<float> _MinMeanIntensity;
		
		private System.Nullable<float> _MaxMeanIntensity;
		
		private System.Nullable<float> _BurstRateMin;
		
		private System.Nullable<float> _BurstRateMax;
		
		private System.Nullable<float> _BurstStrengthMin;
		
		private System.Nullable<float> _BurstStrengthMax;
		
		private System.Nullable<float> _BurstDurationMin;
		
		private System.Nullable<float> _BurstDurationMax;
		
		/// <summary>
		/// Named in the plural but holds a single SsaProcDef, because the link is one-to-one.
		/// </summary>
		private EntityRef<SsaProcDef> _SsaProcDefs;
		
		public SsaObjectFilters()
		{
			this._SsaProcDefs = default(EntityRef<SsaProcDef>);
		}
		
		/// <summary>
		/// Storage is _ObjectFilterID while the property and its notification use
		/// SsaObjectFilterID; the association's ThisKey refers to the property name, and the
		/// identity value is copied back after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectFilterID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SsaObjectFilterID
		{
			get
			{
				return this._ObjectFilterID;
			}
			set
			{
				if ((this._ObjectFilterID != value))
				{
					this.SendPropertyChanging();
					this._ObjectFilterID = value;
					this.SendPropertyChanged("SsaObjectFilterID");
				}
			}
		}
		
		/// <summary>
		/// Storage names the field that LINQ to SQL writes directly when it loads a row, so
		/// renaming _MinArea also requires changing this attribute string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinArea", DbType="Real NULL")]
		public System.Nullable<float> MinArea_umSq
		{
			get
			{
				return this._MinArea;
			}
			set
			{
				// Lifted nullable comparison: null to null raises nothing, while null to 5 or 5 to
				// null raises both events.
				if ((this._MinArea != value))
				{
					this.SendPropertyChanging();
					this._MinArea = value;
					this.SendPropertyChanged("MinArea_umSq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxArea", DbType="Real NULL")]
		public System.Nullable<float> MaxArea_umSq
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
					this.SendPropertyChanged("MaxArea_umSq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinEccentricity", DbType="Real NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxEccentricity", DbType="Real NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinMeanIntensity", DbType="Real NULL")]
		public System.Nullable<float> MinMeanIntensity_au
		{
			get
			{
				return this._MinMeanIntensity;
			}
			set
			{
				if ((this._MinMeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MinMeanIntensity = value;
					this.SendPropertyChanged("MinMeanIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxMeanIntensity", DbType="Real NULL")]
		public System.Nullable<float> MaxMeanIntensity_au
		{
			get
			{
				return this._MaxMeanIntensity;
			}
			set
			{
				if ((this._MaxMeanIntensity != value))
				{
					this.SendPropertyChanging();
					this._MaxMeanIntensity = value;
					this.SendPropertyChanged("MaxMeanIntensity_au");
				}
			}
		}
		
		/// <summary>
		/// Property names put Min or Max first while storage fields put it last; for example,
		/// MinBurstRate_min is backed by _BurstRateMin, and MaxBurstRate_min by _BurstRateMax.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BurstRateMin", DbType="Real NULL")]
		public System.Nullable<float> MinBurstRate_min
		{
			get
			{
				return this._BurstRateMin;
			}
			set
			{
				if ((this._BurstRateMin != value))
				{
					this.SendPropertyChanging();
					this._BurstRateMin = value;
					this.SendPropertyChanged("MinBurstRate_min");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BurstRateMax", DbType="Real NULL")]
		public System.Nullable<float> MaxBurstRate_min
		{
			get
			{
				return this._BurstRateMax;
			}
			set
			{
				if ((this._BurstRateMax != value))
				{
					this.SendPropertyChanging();
					this._BurstRateMax = value;
					this.SendPropertyChanged("MaxBurstRate_min");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BurstStrengthMin", DbType="Real NULL")]
		public System.Nullable<float> MinBurstStrength_au
		{
			get
			{
				return this._BurstStrengthMin;
			}
			set
			{
				if ((this._BurstStrengthMin != value))
				{
					this.SendPropertyChanging();
					this._BurstStrengthMin = value;
					this.SendPropertyChanged("MinBurstStrength_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BurstStrengthMax", DbType="Real NULL")]
		public System.Nullable<float> MaxBurstStrength_au
		{
			get
			{
				return this._BurstStrengthMax;
			}
			set
			{
				if ((this._BurstStrengthMax != value))
				{
					this.SendPropertyChanging();
					this._BurstStrengthMax = value;
					this.SendPropertyChanged("MaxBurstStrength_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BurstDurationMin", DbType="Real NULL")]
		public System.Nullable<float> MinBurstDuration_sec
		{
			get
			{
				return this._BurstDurationMin;
			}
			set
			{
				if ((this._BurstDurationMin != value))
				{
					this.SendPropertyChanging();
					this._BurstDurationMin = value;
					this.SendPropertyChanged("MinBurstDuration_sec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BurstDurationMax", DbType="Real NULL")]
		public System.Nullable<float> MaxBurstDuration_sec
		{
			get
			{
				return this._BurstDurationMax;
			}
			set
			{
				if ((this._BurstDurationMax != value))
				{
					this.SendPropertyChanging();
					this._BurstDurationMax = value;
					this.SendPropertyChanged("MaxBurstDuration_sec");
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey=false with OtherKey SsaColorObjectFilterID means the SsaProcDef row stores
		/// this filter's identity in that column, and IsUnique allows at most one such row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SsaObjectFilters_SsaProcDef", Storage="_SsaProcDefs", ThisKey="SsaObjectFilterID", OtherKey="SsaColorObjectFilterID", IsUnique=true, IsForeignKey=false)]
		public SsaProcDef SsaProcDefs
		{
			get
			{
				return this._SsaProcDefs.Entity;
			}
			set
			{
				SsaProcDef previousValue = this._SsaProcDefs.Entity;
				// The HasLoadedOrAssignedValue test lets a first assignment run even when the old
				// and new values are both null, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._SsaProcDefs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old SsaProcDef is released on both sides before the new one is attached.
					if ((previousValue != null))
					{
						this._SsaProcDefs.Entity = null;
						previousValue.SsaObjectFilters = null;
					}
					this._SsaProcDefs.Entity = value;
					if ((value != null))
					{
						// Points the new SsaProcDef back at this filter so both ends of the link
						// agree.
						value.SsaObjectFilters = this;
					}
					this.SendPropertyChanged("SsaProcDefs");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscriber the changing notification is skipped.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args per call carrying the public property name passed by the setter.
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
