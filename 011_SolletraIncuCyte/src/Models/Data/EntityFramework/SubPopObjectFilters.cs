/*
 * Maps one row of object-filter limits to an object for LINQ to SQL. The row holds nullable
 * minimum and maximum bounds for area, eccentricity and texture, and for the mean and integrated
 * intensity of each of three channels. Each column setter compares the new value with the stored
 * one and, only on a change, raises PropertyChanging, stores the value, then raises
 * PropertyChanged, which lets a DataContext track edits. The row is the parent of two child
 * collections. Adding or removing a child runs a callback that points the child's
 * SubPopObjectFilters reference at this row or clears it, keeping both sides of the link
 * consistent.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class SubPopObjectFilters : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Reused for every PropertyChanging event. Its empty name tells listeners only that
		/// something on this row is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SubPopObjectFilterID;
		
		/// <summary>
		/// Each bound is a nullable float mapped to a nullable real column, so null means "no
		/// bound" and is stored as NULL rather than 0. There are 18 such bounds: 2 each for area,
		/// eccentricity and texture, plus 4 for each of the three channels.
		/// </summary>
		private System.Nullable<float> _MinArea_umSq;
		
		private System.Nullable<float> _MaxArea_umSq;
		
		private System.Nullable<float> _MinEccentricity;
		
		private System.Nullable<float> _MaxEccentricity;
		
		private System.Nullable<float> _MinTexture_au;
		
		private System.Nullable<float> _MaxTexture_au;
		
		private System.Nullable<float> _MinFLR1MeanIntensity_au;
		
		private System.Nullable<float> _MaxFLR1MeanIntensity_au;
		
		private System.Nullable<float> _MinFLR1IntegratedIntensity_au;
		
		private System.Nullable<float> _MaxFLR1IntegratedIntensity_au;
		
		private System.Nullable<float> _MinFLR2MeanIntensity_au;
		
		private System.Nullable<float> _MaxFLR2MeanIntensity_au;
		
		private System.Nullable<float> _MinFLR2IntegratedIntensity_au;
		
		private System.Nullable<float> _MaxFLR2IntegratedIntensity_au;
		
		private System.Nullable<float> _MinFLR3MeanIntensity_au;
		
		private System.Nullable<float> _MaxFLR3MeanIntensity_au;
		
		private System.Nullable<float> _MinFLR3IntegratedIntensity_au;
		
		private System.Nullable<float> _MaxFLR3IntegratedIntensity_au;
		
		/// <summary>
		/// Child rows whose SubPopObjectFilterID points at this row. Both sets are created once in
		/// the constructor and never replaced.
		/// </summary>
		private EntitySet<SubPopProcDef> _SubPopProcDefs;
		
		private EntitySet<AdherentSubPopProcDefs> _AdherentSubPopProcDefs;
		
		public SubPopObjectFilters()
		{
			// The attach and detach callbacks are bound here, before any child can be added, so
			// every later Add or Remove on these sets updates the child's back-reference.
			this._SubPopProcDefs = new EntitySet<SubPopProcDef>(new Action<SubPopProcDef>(this.attach_SubPopProcDefs), new Action<SubPopProcDef>(this.detach_SubPopProcDefs));
			this._AdherentSubPopProcDefs = new EntitySet<AdherentSubPopProcDefs>(new Action<AdherentSubPopProcDefs>(this.attach_AdherentSubPopProcDefs), new Action<AdherentSubPopProcDefs>(this.detach_AdherentSubPopProcDefs));
		}
		
		/// <summary>
		/// Generated by the database on insert. Both associations below join child rows to this
		/// key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubPopObjectFilterID", DbType="int NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SubPopObjectFilterID
		{
			get
			{
				return this._SubPopObjectFilterID;
			}
			set
			{
				if ((this._SubPopObjectFilterID != value))
				{
					this.SendPropertyChanging();
					this._SubPopObjectFilterID = value;
					this.SendPropertyChanged("SubPopObjectFilterID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinArea_umSq", DbType="real")]
		public System.Nullable<float> MinArea_umSq
		{
			get
			{
				return this._MinArea_umSq;
			}
			set
			{
				// The comparison is lifted over Nullable<float>. Null to null counts as no change
				// and raises nothing, while null to 5 counts as a change. Because NaN never equals
				// itself, writing NaN raises both events every time.
				if ((this._MinArea_umSq != value))
				{
					this.SendPropertyChanging();
					this._MinArea_umSq = value;
					this.SendPropertyChanged("MinArea_umSq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxArea_umSq", DbType="real")]
		public System.Nullable<float> MaxArea_umSq
		{
			get
			{
				return this._MaxArea_umSq;
			}
			set
			{
				// Accepts any value, including one below MinArea_umSq, since no setter here
				// compares a bound with its partner.
				if ((this._MaxArea_umSq != value))
				{
					this.SendPropertyChanging();
					this._MaxArea_umSq = value;
					this.SendPropertyChanged("MaxArea_umSq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinEccentricity", DbType="real")]
		public System.Nullable<float> MinEccentricity
		{
			get
			{
				return this._MinEccentricity;
			}
			set
			{
				// Eccentricity bounds follow the same compare, notify, store, notify order as the
				// area pair.
				if ((this._MinEccentricity != value))
				{
					this.SendPropertyChanging();
					this._MinEccentricity = value;
					this.SendPropertyChanged("MinEccentricity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxEccentricity", DbType="real")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinTexture_au", DbType="real")]
		public System.Nullable<float> MinTexture_au
		{
			get
			{
				return this._MinTexture_au;
			}
			set
			{
				// Texture bounds use arbitrary units, like the intensity bounds below, and pass
				// through unchanged.
				if ((this._MinTexture_au != value))
				{
					this.SendPropertyChanging();
					this._MinTexture_au = value;
					this.SendPropertyChanged("MinTexture_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxTexture_au", DbType="real")]
		public System.Nullable<float> MaxTexture_au
		{
			get
			{
				return this._MaxTexture_au;
			}
			set
			{
				if ((this._MaxTexture_au != value))
				{
					this.SendPropertyChanging();
					this._MaxTexture_au = value;
					this.SendPropertyChanged("MaxTexture_au");
				}
			}
		}
		
		/// <summary>
		/// First of four FLR1 bounds: a min and max for mean intensity and a min and max for
		/// integrated intensity. FLR2 and FLR3 repeat this layout.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinFLR1MeanIntensity_au", DbType="real")]
		public System.Nullable<float> MinFLR1MeanIntensity_au
		{
			get
			{
				return this._MinFLR1MeanIntensity_au;
			}
			set
			{
				if ((this._MinFLR1MeanIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MinFLR1MeanIntensity_au = value;
					this.SendPropertyChanged("MinFLR1MeanIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxFLR1MeanIntensity_au", DbType="real")]
		public System.Nullable<float> MaxFLR1MeanIntensity_au
		{
			get
			{
				return this._MaxFLR1MeanIntensity_au;
			}
			set
			{
				if ((this._MaxFLR1MeanIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MaxFLR1MeanIntensity_au = value;
					this.SendPropertyChanged("MaxFLR1MeanIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinFLR1IntegratedIntensity_au", DbType="real")]
		public System.Nullable<float> MinFLR1IntegratedIntensity_au
		{
			get
			{
				return this._MinFLR1IntegratedIntensity_au;
			}
			set
			{
				if ((this._MinFLR1IntegratedIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MinFLR1IntegratedIntensity_au = value;
					this.SendPropertyChanged("MinFLR1IntegratedIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxFLR1IntegratedIntensity_au", DbType="real")]
		public System.Nullable<float> MaxFLR1IntegratedIntensity_au
		{
			get
			{
				return this._MaxFLR1IntegratedIntensity_au;
			}
			set
			{
				if ((this._MaxFLR1IntegratedIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MaxFLR1IntegratedIntensity_au = value;
					this.SendPropertyChanged("MaxFLR1IntegratedIntensity_au");
				}
			}
		}
		
		/// <summary>
		/// FLR2 group: the same four-bound layout as FLR1, each bound nullable and independent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinFLR2MeanIntensity_au", DbType="real")]
		public System.Nullable<float> MinFLR2MeanIntensity_au
		{
			get
			{
				return this._MinFLR2MeanIntensity_au;
			}
			set
			{
				if ((this._MinFLR2MeanIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MinFLR2MeanIntensity_au = value;
					this.SendPropertyChanged("MinFLR2MeanIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxFLR2MeanIntensity_au", DbType="real")]
		public System.Nullable<float> MaxFLR2MeanIntensity_au
		{
			get
			{
				return this._MaxFLR2MeanIntensity_au;
			}
			set
			{
				if ((this._MaxFLR2MeanIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MaxFLR2MeanIntensity_au = value;
					this.SendPropertyChanged("MaxFLR2MeanIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinFLR2IntegratedIntensity_au", DbType="real")]
		public System.Nullable<float> MinFLR2IntegratedIntensity_au
		{
			get
			{
				return this._MinFLR2IntegratedIntensity_au;
			}
			set
			{
				if ((this._MinFLR2IntegratedIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MinFLR2IntegratedIntensity_au = value;
					this.SendPropertyChanged("MinFLR2IntegratedIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxFLR2IntegratedIntensity_au", DbType="real")]
		public System.Nullable<float> MaxFLR2IntegratedIntensity_au
		{
			get
			{
				return this._MaxFLR2IntegratedIntensity_au;
			}
			set
			{
				if ((this._MaxFLR2IntegratedIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MaxFLR2IntegratedIntensity_au = value;
					this.SendPropertyChanged("MaxFLR2IntegratedIntensity_au");
				}
			}
		}
		
		/// <summary>
		/// FLR3 group: the last four of the 18 nullable bounds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinFLR3MeanIntensity_au", DbType="real")]
		public System.Nullable<float> MinFLR3MeanIntensity_au
		{
			get
			{
				return this._MinFLR3MeanIntensity_au;
			}
			set
			{
				if ((this._MinFLR3MeanIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MinFLR3MeanIntensity_au = value;
					this.SendPropertyChanged("MinFLR3MeanIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxFLR3MeanIntensity_au", DbType="real")]
		public System.Nullable<float> MaxFLR3MeanIntensity_au
		{
			get
			{
				return this._MaxFLR3MeanIntensity_au;
			}
			set
			{
				if ((this._MaxFLR3MeanIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MaxFLR3MeanIntensity_au = value;
					this.SendPropertyChanged("MaxFLR3MeanIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinFLR3IntegratedIntensity_au", DbType="real")]
		public System.Nullable<float> MinFLR3IntegratedIntensity_au
		{
			get
			{
				return this._MinFLR3IntegratedIntensity_au;
			}
			set
			{
				if ((this._MinFLR3IntegratedIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MinFLR3IntegratedIntensity_au = value;
					this.SendPropertyChanged("MinFLR3IntegratedIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxFLR3IntegratedIntensity_au", DbType="real")]
		public System.Nullable<float> MaxFLR3IntegratedIntensity_au
		{
			get
			{
				return this._MaxFLR3IntegratedIntensity_au;
			}
			set
			{
				if ((this._MaxFLR3IntegratedIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._MaxFLR3IntegratedIntensity_au = value;
					this.SendPropertyChanged("MaxFLR3IntegratedIntensity_au");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SubPopObjectFilters_SubPopProcDef", Storage="_SubPopProcDefs", ThisKey="SubPopObjectFilterID", OtherKey="SubPopObjectFilterID")]
		public EntitySet<SubPopProcDef> SubPopProcDefs
		{
			get
			{
				return this._SubPopProcDefs;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the
				// instance. Removed children pass through detach_SubPopProcDefs and added ones
				// through attach_SubPopProcDefs.
				this._SubPopProcDefs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SubPopObjectFilters_AdherentSubPopProcDefs", Storage="_AdherentSubPopProcDefs", ThisKey="SubPopObjectFilterID", OtherKey="SubPopObjectFilterID")]
		public EntitySet<AdherentSubPopProcDefs> AdherentSubPopProcDefs
		{
			get
			{
				return this._AdherentSubPopProcDefs;
			}
			set
			{
				// Same contents-replacing Assign as above, so adherent children also pass through
				// their detach and attach callbacks.
				this._AdherentSubPopProcDefs.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Raised before each column write and on each attach or detach, always with the
				// empty-name arguments.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// A new PropertyChangedEventArgs is built per call, so each notice carries the name of
			// the property that changed.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_SubPopProcDefs(SubPopProcDef entity)
		{
			// Announcing the change first lets a tracking DataContext record this row's state
			// before the child's back-reference moves.
			this.SendPropertyChanging();
			// Pointing the child back at this row links it on the child side, matching its new
			// membership in SubPopProcDefs.
			entity.SubPopObjectFilters = this;
		}
		
		private void detach_SubPopProcDefs(SubPopProcDef entity)
		{
			this.SendPropertyChanging();
			// Clearing the back-reference unlinks a child that has left SubPopProcDefs.
			entity.SubPopObjectFilters = null;
		}
		
		private void attach_AdherentSubPopProcDefs(AdherentSubPopProcDefs entity)
		{
			this.SendPropertyChanging();
			// Same linking as attach_SubPopProcDefs, but for children added to
			// AdherentSubPopProcDefs.
			entity.SubPopObjectFilters = this;
		}
		
		private void detach_AdherentSubPopProcDefs(AdherentSubPopProcDefs entity)
		{
			this.SendPropertyChanging();
			// Clearing the back-reference unlinks a child that has left AdherentSubPopProcDefs.
			entity.SubPopObjectFilters = null;
		}
	}
}
