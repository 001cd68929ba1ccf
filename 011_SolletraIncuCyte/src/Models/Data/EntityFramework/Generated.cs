/*
 * Maps three database tables to LINQ to SQL entity classes: two job-version tables, each an
 * integer key plus a name, and a processing-definition table that links one row each of ProcDef,
 * PhaseEngDef and SubPopObjectFilters. Every mapped setter raises PropertyChanging before it
 * writes the field and PropertyChanged with the property name after, which the data context's
 * change tracking can use. On the linked table, each foreign-key ID and its EntityRef hold the
 * same link, and the association setters keep the parents' child collections in step. Colour
 * settings are not stored on the row; they are read through the linked ProcDef, and conversion to
 * and from domain state is left to IncuCyteDbTypeConverter.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="AtpVersions")]
	public class AtpVersion : IJobVersionMutable, IJobVersion, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is sent for every PropertyChanging
		/// event, so listeners learn that the row is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AtpVersionID;
		
		private string _Name;
		public AtpVersion()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AtpVersionID", DbType="int NOT NULL", IsPrimaryKey=true)]
		public int AtpVersionID
		{
			get
			{
				return this._AtpVersionID;
			}
			set
			{
				// Events fire only when the key actually changes; setting the same value again
				// does nothing.
				if ((this._AtpVersionID != value))
				{
					this.SendPropertyChanging();
					this._AtpVersionID = value;
					this.SendPropertyChanged("AtpVersionID");
				}
			}
		}
		
		/// <summary>
		/// Not column-mapped, so LINQ to SQL ignores it; reads and writes go through AtpVersionID
		/// and raise its change events.
		/// </summary>
		public int ID
		{
			get
			{
				return this.AtpVersionID;
			}
			set
			{
				this.AtpVersionID = value;
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as not nullable, but the setter itself still accepts
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="nvarchar(50)", CanBeNull=false)]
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
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AdherentSubPopProcDefs")]
	public class AdherentSubPopProcDefs : Interfaces.IJobTypeProcDef, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProcDefID;
		
		private int _PhaseEngDefID;
		
		private int _SubPopObjectFilterID;
		
		private float _Sensitivity;
		
		private int _AdherentSubPopFilterID;
		
		private int _CellContrast;
		
		private int _SmoothingStrength;
		
		private EntityRef<ProcDef> _ProcDef;
		
		private EntityRef<PhaseEngDef> _PhaseEngDef;
		
		private EntityRef<SubPopObjectFilters> _SubPopObjectFilters;

		/// <summary>
		/// Each association starts as an empty EntityRef, so HasLoadedOrAssignedValue is false
		/// until the row is loaded or an entity is assigned.
		/// </summary>
		public AdherentSubPopProcDefs()
		{
			this._ProcDef = default(EntityRef<ProcDef>);
			this._PhaseEngDef = default(EntityRef<PhaseEngDef>);
			this._SubPopObjectFilters = default(EntityRef<SubPopObjectFilters>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int ProcDefID
		{
			get
			{
				return this._ProcDefID;
			}
			set
			{
				if ((this._ProcDefID != value))
				{
					// Once the ProcDef reference is loaded or assigned, the raw ID is locked and
					// setting a different value throws. To relink, assign the ProcDef property, or
					// set the ID before the reference is touched.
					if (this._ProcDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProcDefID = value;
					this.SendPropertyChanged("ProcDefID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhaseEngDefID", DbType="INT NOT NULL")]
		public int PhaseEngDefID
		{
			get
			{
				return this._PhaseEngDefID;
			}
			set
			{
				if ((this._PhaseEngDefID != value))
				{
					if (this._PhaseEngDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PhaseEngDefID = value;
					this.SendPropertyChanged("PhaseEngDefID");
				}
			}
		}

		/// <summary>
		/// Always true for this kind of definition. The phase channel is always required here,
		/// unlike the colour channels, which depend on the parent ProcDef.
		/// </summary>
		public bool PhaseOn
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Explicit implementation for the interface's nullable form; it wraps the non-nullable
		/// column, so the result always has a value.
		/// </summary>
		Nullable<int> Interfaces.IJobTypeProcDef.PhaseEngDefID
		{
			get
			{
				return new Nullable<int>(PhaseEngDefID);
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubPopObjectFilterID", DbType="INT NOT NULL")]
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
					if (this._SubPopObjectFilters.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SubPopObjectFilterID = value;
					this.SendPropertyChanged("SubPopObjectFilterID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sensitivity", DbType="REAL NOT NULL")]
		public float Sensitivity
		{
			get
			{
				return this._Sensitivity;
			}
			set
			{
				// With float NaN, != is true even against NaN, so assigning NaN raises change
				// events every time.
				if ((this._Sensitivity != value))
				{
					this.SendPropertyChanging();
					this._Sensitivity = value;
					this.SendPropertyChanged("Sensitivity");
				}
			}
		}
		
		/// <summary>
		/// No Name is given, so the column name defaults to the property name,
		/// AdherentSubPopFilterTypeID, while the value is kept in _AdherentSubPopFilterID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdherentSubPopFilterID", DbType="INT NOT NULL")]
		public int AdherentSubPopFilterTypeID
		{
			get
			{
				return this._AdherentSubPopFilterID;
			}
			set
			{
				if ((this._AdherentSubPopFilterID != value))
				{
					this.SendPropertyChanging();
					this._AdherentSubPopFilterID = value;
					this.SendPropertyChanged("AdherentSubPopFilterTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CellContrast", DbType="INT NOT NULL")]
		public int CellContrast
		{
			get
			{
				return this._CellContrast;
			}
			set
			{
				if ((this._CellContrast != value))
				{
					this.SendPropertyChanging();
					this._CellContrast = value;
					this.SendPropertyChanged("CellContrast");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmoothingStrength", DbType="INT NOT NULL")]
		public int SmoothingStrength
		{
			get
			{
				return this._SmoothingStrength;
			}
			set
			{
				if ((this._SmoothingStrength != value))
				{
					this.SendPropertyChanging();
					this._SmoothingStrength = value;
					this.SendPropertyChanged("SmoothingStrength");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDef_AdherentSubPopProcDefs", Storage="_ProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsForeignKey=true)]
		public ProcDef ProcDef
		{
			get
			{
				return this._ProcDef.Entity;
			}
			set
			{
				ProcDef previousValue = this._ProcDef.Entity;
				// The second test lets the first assignment run even when the value equals the
				// current, unloaded one. For example, assigning null to a fresh row still marks
				// the reference as assigned and sets the ID to 0.
				if (((previousValue != value) 
							|| (this._ProcDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before the old parent's collection is told to remove
						// this row. If that removal calls back into this setter with null, it
						// finds null, an assigned reference and no change, and stops.
						this._ProcDef.Entity = null;
						previousValue.AdherentSubPopProcDefs.Remove(this);
					}
					this._ProcDef.Entity = value;
					if ((value != null))
					{
						value.AdherentSubPopProcDefs.Add(this);
						// The ID is written to the field directly, not through ProcDefID, because
						// that setter would throw now that the reference is assigned.
						this._ProcDefID = value.ProcDefID;
					}
					else
					{
						// With no parent the key falls back to 0, not to a null value.
						this._ProcDefID = default(int);
					}
					this.SendPropertyChanged("ProcDef");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseEngDef_AdherentSubPopProcDefs", Storage="_PhaseEngDef", ThisKey="PhaseEngDefID", OtherKey="PhaseEngDefID", IsForeignKey=true)]
		public PhaseEngDef PhaseEngDef
		{
			get
			{
				return this._PhaseEngDef.Entity;
			}
			set
			{
				PhaseEngDef previousValue = this._PhaseEngDef.Entity;
				if (((previousValue != value) 
							|| (this._PhaseEngDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PhaseEngDef.Entity = null;
						previousValue.AdherentSubPopProcDefs.Remove(this);
					}
					this._PhaseEngDef.Entity = value;
					if ((value != null))
					{
						value.AdherentSubPopProcDefs.Add(this);
						this._PhaseEngDefID = value.PhaseEngDefID;
					}
					else
					{
						this._PhaseEngDefID = default(int);
					}
					this.SendPropertyChanged("PhaseEngDef");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SubPopObjectFilters_AdherentSubPopProcDefs", Storage="_SubPopObjectFilters", ThisKey="SubPopObjectFilterID", OtherKey="SubPopObjectFilterID", IsForeignKey=true)]
		public SubPopObjectFilters SubPopObjectFilters
		{
			get
			{
				return this._SubPopObjectFilters.Entity;
			}
			set
			{
				SubPopObjectFilters previousValue = this._SubPopObjectFilters.Entity;
				if (((previousValue != value) 
							|| (this._SubPopObjectFilters.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SubPopObjectFilters.Entity = null;
						previousValue.AdherentSubPopProcDefs.Remove(this);
					}
					this._SubPopObjectFilters.Entity = value;
					if ((value != null))
					{
						value.AdherentSubPopProcDefs.Add(this);
						this._SubPopObjectFilterID = value.SubPopObjectFilterID;
					}
					else
					{
						this._SubPopObjectFilterID = default(int);
					}
					this.SendPropertyChanged("SubPopObjectFilters");
				}
			}
		}

		/// <summary>
		/// False when no ProcDef is linked. Otherwise true when the parent's Color1EngDefID has a
		/// value. Color2On and Color3On follow the same rule.
		/// </summary>
		public bool Color1On
		{
			get
			{
				ProcDef parent = ProcDef;
				return parent == null ? false : parent.Color1EngDefID.HasValue;
			}
		}

		public bool Color2On
		{
			get
			{
				ProcDef parent = ProcDef;
				return parent == null ? false : parent.Color2EngDefID.HasValue;
			}
		}

		public bool Color3On
		{
			get
			{
				ProcDef parent = ProcDef;
				return parent == null ? false : parent.Color3EngDefID.HasValue;
			}
		}

		/// <summary>
		/// Passes through the parent's value, or null when no ProcDef is linked.
		/// </summary>
		public Nullable<int> Color1EngDefID
		{
			get
			{
				var parent = ProcDef;
				return parent == null ? default(Nullable<int>) : parent.Color1EngDefID;
			}
		}

		public Nullable<int> Color2EngDefID
		{
			get
			{
				var parent = ProcDef;
				return parent == null ? default(Nullable<int>) : parent.Color2EngDefID;
			}
		}

		public Nullable<int> Color3EngDefID
		{
			get
			{
				var parent = ProcDef;
				return parent == null ? default(Nullable<int>) : parent.Color3EngDefID;
			}
		}

		public IEnumerable<Nullable<int>> ColorEngDefIDs
		{
			get
			{
				var parent = ProcDef;
				// Unlike the single-colour properties, this gives a null sequence, not an empty
				// one, when no ProcDef is linked, so callers must check for null before
				// enumerating.
				return parent == null ? default(IEnumerable<Nullable<int>>) : parent.ColorEngDefIDs;
			}
		}

		public bool HasHistograms
		{
			// Always false, whatever the colour settings are.
			get { return false; }
		}

		/// <summary>
		/// Counts the enabled colour channels, so the result is 0 to 3. For example, a parent with
		/// Color1EngDefID and Color3EngDefID set and Color2EngDefID null gives 1 + 0 + 1 = 2. With
		/// no parent the result is 0.
		/// </summary>
		public int ExpectedImageHistogramsPerTask
		{
			get
			{
				int count = 0;
				if (Color1On) count++;
				if (Color2On) count++;
				if (Color3On) count++;
				return count;
			}
		}

		/// <summary>
		/// Background subtraction is reported for a colour channel exactly when that channel is on.
		/// </summary>
		public bool AnalyzesColor1WithBackSub
		{
			get { return Color1On; }
		}

		public bool AnalyzesColor2WithBackSub
		{
			get { return Color2On; }
		}

		public bool AnalyzesColor3WithBackSub
		{
			get { return Color3On; }
		}

		/// <summary>
		/// Builds domain state by passing this row to the converter's adherent-specific method.
		/// </summary>
		public Domain.Analysis.ProcDefs.ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter)
		{
			return icDbTypeConverter.ConvertAdherentSubPopProcDef(this);
		}

		public void PopulateFromState(Domain.Analysis.ProcDefs.ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, bool alysJobCopy)
		{
			// A direct cast, so any ProcDefState that is not an AdherentSubPopProcDefState throws
			// InvalidCastException before the converter is called.
			var state = (Domain.Analysis.SubPopulation.Adherent.ProcDefs.AdherentSubPopProcDefState)procDefState;
			// The converter takes the arguments in a different order from this method's
			// parameters; the user ID, stack set, copy flag and phase model ID are passed through
			// unchanged.
			icDbTypeConverter.Apply(state, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, this, alysJobCopy, phaseModelID_icdb);
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Call before a field changes so the change tracker can record the original values;
		/// PropertyChanged follows once the field holds the new value.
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AdherentSubPopVersions")]
	public class AdherentSubPopVersions : IJobVersionMutable, IJobVersion, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AdherentSubPopVersionID;
		
		private string _Name;
		public AdherentSubPopVersions()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdherentSubPopVersionID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int AdherentSubPopVersionID
		{
			get
			{
				return this._AdherentSubPopVersionID;
			}
			set
			{
				if ((this._AdherentSubPopVersionID != value))
				{
					this.SendPropertyChanging();
					this._AdherentSubPopVersionID = value;
					this.SendPropertyChanged("AdherentSubPopVersionID");
				}
			}
		}
		
		public int ID
		{
			get
			{
				return this.AdherentSubPopVersionID;
			}
			set
			{
				this.AdherentSubPopVersionID = value;
			}
		}
		
		/// <summary>
		/// Unlike AtpVersion.Name, this column is mapped as nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="nvarchar(50)")]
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
	}
}
#pragma warning restore 1591
