/*
 * Maps a row of OverlapFilters to an object with a database-generated key, nullable minimum and
 * maximum bounds for area and for mean and integrated intensity in C1, C2 and C3, and the set of
 * OverlapEngDef rows that refer to it. Each setter raises PropertyChanging before and
 * PropertyChanged after storing, so a DataContext can snapshot and track edits. The OverlapEngDefs
 * set and OverlapEngDef's OverlapFilter setter keep both ends of the one-to-many link in agreement
 * through the attach and detach callbacks at the end of the class.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="OverlapFilters")]
	public class OverlapFilter : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty property name serves every PropertyChanging
		/// event, avoiding an allocation per edit.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _OverlapFilterID;
		
		/// <summary>
		/// Every bound is nullable to match its REAL NULL column, so a value missing in the
		/// database reads back as null rather than 0.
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
		
		private System.Nullable<float> _MinC3MeanIntensity;
		
		private System.Nullable<float> _MaxC3MeanIntensity;
		
		private System.Nullable<float> _MinC3IntegratedIntensity;
		
		private System.Nullable<float> _MaxC3IntegratedIntensity;
		
		/// <summary>
		/// Holds each OverlapEngDef whose OverlapFilterID points at this filter; it is created in
		/// the constructor, so it is never null.
		/// </summary>
		private EntitySet<OverlapEngDef> _OverlapEngDefs;
		
		public OverlapFilter()
		{
			// The callbacks run as an OverlapEngDef is added to or removed from the set, so
			// membership and that object's OverlapFilter reference change together.
			this._OverlapEngDefs = new EntitySet<OverlapEngDef>(new Action<OverlapEngDef>(this.attach_OverlapEngDefs), new Action<OverlapEngDef>(this.detach_OverlapEngDefs));
		}
		
		/// <summary>
		/// The database assigns this key and AutoSync.OnInsert writes it back after insert; a new
		/// filter reads 0 until then, and that 0 is what an OverlapEngDef would copy if linked
		/// before the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OverlapFilterID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int OverlapFilterID
		{
			get
			{
				return this._OverlapFilterID;
			}
			set
			{
				if ((this._OverlapFilterID != value))
				{
					this.SendPropertyChanging();
					this._OverlapFilterID = value;
					this.SendPropertyChanged("OverlapFilterID");
				}
			}
		}
		
		/// <summary>
		/// The REAL column maps to float, a single-precision value.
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
				// The lifted != treats null and a number as different and two nulls as equal, so
				// setting null over null raises no events, while 1.5 replacing null raises both.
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
		
		/// <summary>
		/// Each channel C1 to C3 carries four nullable bounds, a minimum and maximum of mean
		/// intensity and of integrated intensity, all using the same compare, notify, store setter.
		/// </summary>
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
		/// The association name matches the one on OverlapEngDef.OverlapFilter, pairing the two
		/// ends; this side has no IsForeignKey because the OverlapFilterID column it joins on lives
		/// in OverlapEngDefs.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OverlapFilter_OverlapEngDef", Storage="_OverlapEngDefs", ThisKey="OverlapFilterID", OtherKey="OverlapFilterID")]
		public EntitySet<OverlapEngDef> OverlapEngDefs
		{
			get
			{
				return this._OverlapEngDefs;
			}
			set
			{
				// Assign changes the existing set's contents instead of replacing the set object
				// wired to the attach and detach callbacks.
				this._OverlapEngDefs.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires for set membership changes as well as property edits, because the callbacks below
		/// call it.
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
		/// Adding a definition to a filter whose OverlapFilterID is 7 runs this, and the
		/// definition's OverlapFilter setter then drops it from any earlier filter's set and sets
		/// its OverlapFilterID to 7.
		/// </summary>
		private void attach_OverlapEngDefs(OverlapEngDef entity)
		{
			this.SendPropertyChanging();
			entity.OverlapFilter = this;
		}
		
		private void detach_OverlapEngDefs(OverlapEngDef entity)
		{
			this.SendPropertyChanging();
			// Setting the reference to null makes OverlapEngDef's setter store null in its
			// OverlapFilterID, leaving that definition with no filter.
			entity.OverlapFilter = null;
		}
	}
}
