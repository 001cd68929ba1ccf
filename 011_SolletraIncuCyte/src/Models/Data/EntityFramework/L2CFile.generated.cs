/*
 * LINQ to SQL entity classes for the PhaseEngDefs and PhaseFilters tables. Every column setter
 * raises PropertyChanging before writing its field and PropertyChanged after, which is how a
 * DataContext change tracker learns of edits. PhaseEngDef owns four child collections and one
 * unique child. It also points to a PhaseFilter and a PhaseModel by foreign key. The reference
 * setters, together with the attach/detach callbacks each EntitySet is built with, keep both ends
 * of an association in step, so a change made on either side updates the key and the other side's
 * collection or reference.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="PhaseEngDefs")]
	public class PhaseEngDef : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name, passed for every property by
		/// SendPropertyChanging, so PropertyChanging handlers cannot tell which member is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The field name differs from the PhaseEngDefID property it backs; the column attribute's
		/// Storage string names this field, so renaming it means updating that string too.
		/// </summary>
		private int _PhaseSegmentDefID;
		
		private System.Nullable<int> _PhaseFilterID;
		
		private System.Nullable<float> _ModelSizeAdjustment;

		private System.Nullable<float> _HoleFillArea_um2;
		
		private System.Nullable<int> _SizeAdjustment_pixels;

		private System.Nullable<int> _PhaseModelID;

		private EntitySet<SwProcDef> _SwProcDefs;
		
		private EntitySet<NtProcDef> _NtProcDefs;
		
		private EntitySet<ChemoProcDef> _ChemoProcDefs;
		
		/// <summary>
		/// A single EntityRef despite the plural name, because the association on AtpProcDefs is
		/// declared unique (one-to-one).
		/// </summary>
		private EntityRef<AtpProcDef> _AtpProcDefs;
		
		private EntitySet<AdherentSubPopProcDefs> _AdherentSubPopProcDefs;
		
		private EntityRef<PhaseFilter> _PhaseFilter;

		private EntityRef<PhaseModel> _PhaseModel;

		/// <summary>
		/// Each EntitySet gets attach/detach callbacks so that adding or removing a child sets or
		/// clears the child's back-reference. EntityRefs start at their default, with
		/// HasLoadedOrAssignedValue false until loaded or set.
		/// </summary>
		public PhaseEngDef()
		{
			this._SwProcDefs = new EntitySet<SwProcDef>(new Action<SwProcDef>(this.attach_SwProcDefs), new Action<SwProcDef>(this.detach_SwProcDefs));
			this._NtProcDefs = new EntitySet<NtProcDef>(new Action<NtProcDef>(this.attach_NtProcDefs), new Action<NtProcDef>(this.detach_NtProcDefs));
			this._ChemoProcDefs = new EntitySet<ChemoProcDef>(new Action<ChemoProcDef>(this.attach_ChemoProcDefs), new Action<ChemoProcDef>(this.detach_ChemoProcDefs));
			this._AtpProcDefs = default(EntityRef<AtpProcDef>);
			this._AdherentSubPopProcDefs = new EntitySet<AdherentSubPopProcDefs>(new Action<AdherentSubPopProcDefs>(this.attach_AdherentSubPopProcDefs), new Action<AdherentSubPopProcDefs>(this.detach_AdherentSubPopProcDefs));
			this._PhaseFilter = default(EntityRef<PhaseFilter>);
			this._PhaseModel = default(EntityRef<PhaseModel>);
		}
		
		/// <summary>
		/// Identity key filled by the database; AutoSync.OnInsert reads it back after insert, so a
		/// new entity reports 0 until it has been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhaseSegmentDefID", AutoSync=AutoSync.OnInsert, DbType="INT NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PhaseEngDefID
		{
			get
			{
				return this._PhaseSegmentDefID;
			}
			set
			{
				// Setters compare first, so assigning the current value raises no events and marks
				// nothing as changed.
				if ((this._PhaseSegmentDefID != value))
				{
					this.SendPropertyChanging();
					this._PhaseSegmentDefID = value;
					this.SendPropertyChanged("PhaseEngDefID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhaseFilterID", DbType="int ")]
		public System.Nullable<int> PhaseFilterID
		{
			get
			{
				return this._PhaseFilterID;
			}
			set
			{
				if ((this._PhaseFilterID != value))
				{
					// Once the PhaseFilter reference has been loaded or assigned, the raw key can
					// no longer be set directly; changes must go through the PhaseFilter property.
					// Assigning the same ID still passes, because this check sits inside the
					// inequality test.
					if (this._PhaseFilter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PhaseFilterID = value;
					this.SendPropertyChanged("PhaseFilterID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModelSizeAdjustment", DbType="real")]
		public System.Nullable<float> ModelSizeAdjustment
		{
			get
			{
				return this._ModelSizeAdjustment;
			}
			set
			{
				if ((this._ModelSizeAdjustment != value))
				{
					this.SendPropertyChanging();
					this._ModelSizeAdjustment = value;
					this.SendPropertyChanged("ModelSizeAdjustment");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoleFillArea_um2", DbType="real")]
		public System.Nullable<float> HoleFillArea_um2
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
					this.SendPropertyChanged("HoleFillArea_um2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeAdjustment_pixels", DbType="int")]
		public System.Nullable<int> SizeAdjustment_pixels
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
					this.SendPropertyChanged("SizeAdjustment_pixels");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhaseModelID", DbType="int")]
		public System.Nullable<int> PhaseModelID
		{
			get
			{
				return this._PhaseModelID;
			}
			set
			{
				if (this._PhaseModelID != value)
				{
					// Same guard as PhaseFilterID: after PhaseModel is loaded or assigned, set the
					// reference instead of this ID.
					if (this._PhaseModel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PhaseModelID = value;
					this.SendPropertyChanged("PhaseModelID");
				}
			}
		}

		/// <summary>
		/// Children whose PhaseEngDefID equals this row's key. The setter copies into the existing
		/// EntitySet instead of replacing the field, so the constructor's callbacks stay wired.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseEngDef_SwProcDef", Storage="_SwProcDefs", ThisKey="PhaseEngDefID", OtherKey="PhaseEngDefID")]
		public EntitySet<SwProcDef> SwProcDefs
		{
			get
			{
				return this._SwProcDefs;
			}
			set
			{
				this._SwProcDefs.Assign(value);
			}
		}
		
		/// <summary>
		/// Here the child-side key is PhaseNeuritesDefID, and attach/detach set the child's
		/// PhaseNeuritesDef rather than a PhaseEngDef member.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseEngDef_NtProcDef", Storage="_NtProcDefs", ThisKey="PhaseEngDefID", OtherKey="PhaseNeuritesDefID")]
		public EntitySet<NtProcDef> NtProcDefs
		{
			get
			{
				return this._NtProcDefs;
			}
			set
			{
				this._NtProcDefs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseEngDef_ChemoProcDef", Storage="_ChemoProcDefs", ThisKey="PhaseEngDefID", OtherKey="PhaseEngDefID")]
		public EntitySet<ChemoProcDef> ChemoProcDefs
		{
			get
			{
				return this._ChemoProcDefs;
			}
			set
			{
				this._ChemoProcDefs.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey=false: the key linking the two rows lives on AtpProcDef, so this setter
		/// updates no ID field on this side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseEngDef_AtpProcDef", Storage="_AtpProcDefs", ThisKey="PhaseEngDefID", OtherKey="PhaseEngDefID", IsUnique=true, IsForeignKey=false)]
		public AtpProcDef AtpProcDefs
		{
			get
			{
				return this._AtpProcDefs.Entity;
			}
			set
			{
				AtpProcDef previousValue = this._AtpProcDefs.Entity;
				// The second clause lets a first assignment proceed even when the value equals the
				// unloaded default. For example, setting null on a fresh entity still raises
				// events and marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._AtpProcDefs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The field is cleared before the old child is detached, so if the child's
						// setter calls back into this one, it finds no previous value and ends.
						this._AtpProcDefs.Entity = null;
						previousValue.PhaseEngDef = null;
					}
					this._AtpProcDefs.Entity = value;
					if ((value != null))
					{
						value.PhaseEngDef = this;
					}
					this.SendPropertyChanged("AtpProcDefs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseEngDef_AdherentSubPopProcDefs", Storage="_AdherentSubPopProcDefs", ThisKey="PhaseEngDefID", OtherKey="PhaseEngDefID")]
		public EntitySet<AdherentSubPopProcDefs> AdherentSubPopProcDefs
		{
			get
			{
				return this._AdherentSubPopProcDefs;
			}
			set
			{
				this._AdherentSubPopProcDefs.Assign(value);
			}
		}
		
		/// <summary>
		/// Foreign-key side of PhaseFilter_PhaseEngDef: the setter removes this row from the old
		/// filter's collection, adds it to the new one, and copies the key into PhaseFilterID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseFilter_PhaseEngDef", Storage="_PhaseFilter", ThisKey="PhaseFilterID", OtherKey="PhaseFilterID", IsForeignKey=true)]
		public PhaseFilter PhaseFilter
		{
			get
			{
				return this._PhaseFilter.Entity;
			}
			set
			{
				PhaseFilter previousValue = this._PhaseFilter.Entity;
				if (((previousValue != value) 
							|| (this._PhaseFilter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first matters. Remove runs PhaseFilter.detach_PhaseSegmentDefs,
						// which sets this property to null again. That re-entry sees previousValue
						// null with the reference already assigned, so it does nothing.
						this._PhaseFilter.Entity = null;
						previousValue.PhaseEngDefs.Remove(this);
					}
					this._PhaseFilter.Entity = value;
					if ((value != null))
					{
						// Add runs PhaseFilter.attach_PhaseSegmentDefs, which re-enters this
						// setter with the same value. Entity already equals value, so the nested
						// call is a no-op.
						value.PhaseEngDefs.Add(this);
						// The key is copied from the filter at assignment time; a filter that has
						// not been inserted yet still has PhaseFilterID 0, so 0 is copied.
						this._PhaseFilterID = value.PhaseFilterID;
					}
					else
					{
						// Clearing the reference also nulls the key, so the row is saved with no
						// filter.
						this._PhaseFilterID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PhaseFilter");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseModel_PhaseEngDef", Storage="_PhaseModel", ThisKey="PhaseModelID", OtherKey="PhaseModelID", IsForeignKey=true)]
		public PhaseModel PhaseModel
		{
			get
			{
				return this._PhaseModel.Entity;
			}
			set
			{
				PhaseModel previousValue = this._PhaseModel.Entity;
				// Same pattern as PhaseFilter, applied to PhaseModel and PhaseModelID.
				if (((previousValue != value) || (this._PhaseModel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PhaseModel.Entity = null;
						previousValue.PhaseEngDefs.Remove(this);
					}
					this._PhaseModel.Entity = value;
					if ((value != null))
					{
						value.PhaseEngDefs.Add(this);
						this._PhaseModelID = value.PhaseModelID;
					}
					else
					{
						this._PhaseModelID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PhaseModel");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raised before a field is written, with the shared empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call allocates new args carrying the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an item is added to SwProcDefs. It notifies that this parent is changing and
		/// points the child back to this row.
		/// </summary>
		private void attach_SwProcDefs(SwProcDef entity)
		{
			this.SendPropertyChanging();
			entity.PhaseEngDef = this;
		}
		
		/// <summary>
		/// Runs when an item leaves SwProcDefs, clearing the child's back-reference.
		/// </summary>
		private void detach_SwProcDefs(SwProcDef entity)
		{
			this.SendPropertyChanging();
			entity.PhaseEngDef = null;
		}
		
		/// <summary>
		/// NtProcDef's back-reference member is PhaseNeuritesDef, matching the association's
		/// OtherKey.
		/// </summary>
		private void attach_NtProcDefs(NtProcDef entity)
		{
			this.SendPropertyChanging();
			entity.PhaseNeuritesDef = this;
		}
		
		private void detach_NtProcDefs(NtProcDef entity)
		{
			this.SendPropertyChanging();
			entity.PhaseNeuritesDef = null;
		}
		
		private void attach_ChemoProcDefs(ChemoProcDef entity)
		{
			this.SendPropertyChanging();
			entity.PhaseEngDef = this;
		}
		
		private void detach_ChemoProcDefs(ChemoProcDef entity)
		{
			this.SendPropertyChanging();
			entity.PhaseEngDef = null;
		}
		
		private void attach_AdherentSubPopProcDefs(AdherentSubPopProcDefs entity)
		{
			this.SendPropertyChanging();
			entity.PhaseEngDef = this;
		}
		
		private void detach_AdherentSubPopProcDefs(AdherentSubPopProcDefs entity)
		{
			this.SendPropertyChanging();
			entity.PhaseEngDef = null;
		}
	}

	/// <summary>
	/// Parent side of the PhaseFilter_PhaseEngDef association, holding nullable real columns for
	/// eccentricity and area limits plus the collection of PhaseEngDef rows that reference it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PhaseFilters")]
	public class PhaseFilter : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PhaseFilterID;
		
		private System.Nullable<float> _MaxEccentricity;
		
		private System.Nullable<float> _MaxArea_um2;
		
		private System.Nullable<float> _MinEccentricity;
		
		private System.Nullable<float> _MinArea_um2;
		
		/// <summary>
		/// Backing field for the PhaseEngDefs property; the association's Storage string refers to
		/// this name.
		/// </summary>
		private EntitySet<PhaseEngDef> _PhaseSegmentDefs;
		
		public PhaseFilter()
		{
			this._PhaseSegmentDefs = new EntitySet<PhaseEngDef>(new Action<PhaseEngDef>(this.attach_PhaseSegmentDefs), new Action<PhaseEngDef>(this.detach_PhaseSegmentDefs));
		}
		
		/// <summary>
		/// Identity key; PhaseEngDef copies this value into its PhaseFilterID when the filter is
		/// assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhaseFilterID", AutoSync=AutoSync.OnInsert, DbType="int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PhaseFilterID
		{
			get
			{
				return this._PhaseFilterID;
			}
			set
			{
				if ((this._PhaseFilterID != value))
				{
					this.SendPropertyChanging();
					this._PhaseFilterID = value;
					this.SendPropertyChanged("PhaseFilterID");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxArea_um2", DbType="real")]
		public System.Nullable<float> MaxArea_um2
		{
			get
			{
				return this._MaxArea_um2;
			}
			set
			{
				if ((this._MaxArea_um2 != value))
				{
					this.SendPropertyChanging();
					this._MaxArea_um2 = value;
					this.SendPropertyChanged("MaxArea_um2");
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
				if ((this._MinEccentricity != value))
				{
					this.SendPropertyChanging();
					this._MinEccentricity = value;
					this.SendPropertyChanged("MinEccentricity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinArea_um2", DbType="real")]
		public System.Nullable<float> MinArea_um2
		{
			get
			{
				return this._MinArea_um2;
			}
			set
			{
				if ((this._MinArea_um2 != value))
				{
					this.SendPropertyChanging();
					this._MinArea_um2 = value;
					this.SendPropertyChanged("MinArea_um2");
				}
			}
		}
		
		/// <summary>
		/// Shares its association name with the PhaseFilter property on PhaseEngDef, which pairs
		/// the two ends; rows match on PhaseFilterID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseFilter_PhaseEngDef", Storage="_PhaseSegmentDefs", ThisKey="PhaseFilterID", OtherKey="PhaseFilterID")]
		public EntitySet<PhaseEngDef> PhaseEngDefs
		{
			get
			{
				return this._PhaseSegmentDefs;
			}
			set
			{
				this._PhaseSegmentDefs.Assign(value);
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
		
		/// <summary>
		/// Adding a PhaseEngDef here sets its PhaseFilter to this filter; that setter also copies
		/// this PhaseFilterID into the child's key.
		/// </summary>
		private void attach_PhaseSegmentDefs(PhaseEngDef entity)
		{
			this.SendPropertyChanging();
			entity.PhaseFilter = this;
		}
		
		/// <summary>
		/// Removing a PhaseEngDef sets its PhaseFilter to null, which in turn sets its
		/// PhaseFilterID to null.
		/// </summary>
		private void detach_PhaseSegmentDefs(PhaseEngDef entity)
		{
			this.SendPropertyChanging();
			entity.PhaseFilter = null;
		}
	}
}
#pragma warning restore 1591
