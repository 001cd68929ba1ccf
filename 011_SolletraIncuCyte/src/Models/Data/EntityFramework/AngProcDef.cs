/*
 * Maps one row of the AngProcDefs table to a LINQ to SQL entity holding an angiogenesis processing
 * definition: scalar tube settings, foreign-key IDs, and EntityRef links to the parent ProcDef,
 * the tube filter, the segmentation and nucleus engine definitions and two cube colors. Each
 * foreign key is held twice, as an ID column and as an EntityRef. The ID setters refuse changes
 * once the reference is loaded, and the association setters keep the ID, the reference and the
 * other entity's back-link in step. Read-only properties map the three color slots of ProcDef.Cube
 * onto the main and nucleus engine definitions. Conversion to and from ProcDefState is handed to
 * IncuCyteDbTypeConverter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[Table(Name = "AngProcDefs")]
	public class AngProcDef : INotifyPropertyChanging, INotifyPropertyChanged , IJobTypeProcDef
	{
		/// <summary>
		/// Backing fields named by the Storage of each Column attribute; LINQ to SQL writes them
		/// directly when it materializes a row, so the setter guards and change events do not run
		/// on load.
		/// </summary>
		private int _ProcDefID;
		
		private int _SegmentationDefID;
		
		private int _SizeAdjustment_pixels;
		
		private float _MaximumTubeWidth_um;
		
		private float _MinimumBranchLength_um;
		
		private int _AngTubeFilterID;
		
		private System.Nullable<int> _NucleusDefID;
		
		private int _CubeColorID;
		
		private System.Nullable<int> _NucleusCubeColorID;

		/// <summary>
		/// Deferred references paired with the ID fields above; an ID and its EntityRef must agree,
		/// which the setters below enforce.
		/// </summary>
		private EntityRef<ProcDef> _ProcDef;
		
		private EntityRef<AngTubeFilter> _AngTubeFilter;
		
		private EntityRef<ColorSegmentationEngDef> _SegmentationDef;
		
		private EntityRef<ColorEngDef> _NucleusDef;
		
		private EntityRef<CubeColor> _CubeColor;
		
		private EntityRef<CubeColor> _NucleusCubeColor;

    /// <summary>
    /// True once a nucleus engine definition is linked; reading NucleusDef may load it from the
    /// database.
    /// </summary>
    public bool NucleusChannelOn { get { return NucleusDef != null; } }

    /// <summary>
    /// Slot 1 counts only if the cube has that color and the slot matches either the main color,
    /// using the segmentation definition's back-sub rule, or, with a nucleus definition present,
    /// the nucleus color, using that definition's segmentation. The ternaries parse as main ? x :
    /// ((nucleus &amp;&amp; match) ? y : false). ProcDef and ProcDef.Cube must be non-null or this
    /// throws.
    /// </summary>
    public bool AnalyzesColor1WithBackSub { get { return ProcDef.Cube.HasColor1 && (CubeColorID == ProcDef.Cube.CubeColor1ID ? PartialTypesUtils.SegmentationTypeDoesBackSub(ColorSegmentationEngDef) : NucleusDef != null && NucleusCubeColorID == ProcDef.Cube.CubeColor1ID ? PartialTypesUtils.SegmentationTypeDoesBackSub(NucleusDef.ColorSegmentationEngDef) : false); } }
    /// <summary>
    /// Same test as slot 1, applied to HasColor2 and CubeColor2ID.
    /// </summary>
    public bool AnalyzesColor2WithBackSub { get { return ProcDef.Cube.HasColor2 && (CubeColorID == ProcDef.Cube.CubeColor2ID ? PartialTypesUtils.SegmentationTypeDoesBackSub(ColorSegmentationEngDef) : NucleusDef != null && NucleusCubeColorID == ProcDef.Cube.CubeColor2ID ? PartialTypesUtils.SegmentationTypeDoesBackSub(NucleusDef.ColorSegmentationEngDef) : false); } }
    /// <summary>
    /// Same test again for HasColor3 and CubeColor3ID.
    /// </summary>
    public bool AnalyzesColor3WithBackSub { get { return ProcDef.Cube.HasColor3 && (CubeColorID == ProcDef.Cube.CubeColor3ID ? PartialTypesUtils.SegmentationTypeDoesBackSub(ColorSegmentationEngDef) : NucleusDef != null && NucleusCubeColorID == ProcDef.Cube.CubeColor3ID ? PartialTypesUtils.SegmentationTypeDoesBackSub(NucleusDef.ColorSegmentationEngDef) : false); } }

    public bool HasHistograms { get { return ExpectedImageHistogramsPerTask > 0; } }
    /// <summary>
    /// Counts the slots, 0 to 3, whose analysis does background subtraction, one histogram each.
    /// Example: main color in slot 1 with a back-sub segmentation type and nucleus in slot 2
    /// without one gives 1, so HasHistograms is true.
    /// </summary>
    public int ExpectedImageHistogramsPerTask { get { 
      var count = 0;
      if (AnalyzesColor1WithBackSub) count++;
      if (AnalyzesColor2WithBackSub) count++;
      if (AnalyzesColor3WithBackSub) count++;
      return count;
    }
    }

    /// <summary>
    /// This definition has no phase channel, so phase is reported off with no engine ID.
    /// </summary>
    public bool PhaseOn { get { return false; } }
    public int? PhaseEngDefID { get { return null; } }

    /// <summary>
    /// A slot is on when its cube color resolves to an engine definition ID through
    /// GetColorEngDefIdFromCubeColorId.
    /// </summary>
    public bool Color1On { get { return Color1EngDefID.HasValue; } }
    public bool Color2On { get { return Color2EngDefID.HasValue; } }
    public bool Color3On { get { return Color3EngDefID.HasValue; } }
    /// <summary>
    /// Resolves a cube color ID to an engine definition ID: the main color gives
    /// ColorSegmentationEngDefID, the nucleus color gives NucleusDefID, anything else null. The
    /// main color is checked first, so if both color IDs are equal the main definition wins. A null
    /// argument never equals CubeColorID but does equal a null NucleusCubeColorID, which returns
    /// NucleusDefID.
    /// </summary>
    private int? GetColorEngDefIdFromCubeColorId(int? cubeColorId)
    {
      if (cubeColorId == CubeColorID) {
        return ColorSegmentationEngDefID;
      } else
      if (cubeColorId == NucleusCubeColorID) {
        return NucleusDefID;
      } else {
        return null;
      }
    }
    /// <summary>
    /// Example: CubeColorID 5 and NucleusCubeColorID 7 with cube slots 5, 7 and 9 give slot 1 the
    /// segmentation definition ID, slot 2 NucleusDefID and slot 3 null, so Color3On is false.
    /// </summary>
    public int? Color1EngDefID { get { return GetColorEngDefIdFromCubeColorId(ProcDef.Cube.CubeColor1ID); } }
    public int? Color2EngDefID { get { return GetColorEngDefIdFromCubeColorId(ProcDef.Cube.CubeColor2ID); } }
    public int? Color3EngDefID { get { return GetColorEngDefIdFromCubeColorId(ProcDef.Cube.CubeColor3ID); } }
    /// <summary>
    /// Iterator yielding a single element, NucleusDefID, which may be null.
    /// </summary>
    public IEnumerable<int?> ColorEngDefIDs { get { yield return NucleusDefID; } }

    /// <summary>
    /// Builds the state object by calling back into the converter with this entity.
    /// </summary>
    public ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter)
    {
      return icDbTypeConverter.ConvertAngProcDef(this);
    }
    public void PopulateFromState(ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, bool alysJobCopy )
    {                        
      // The cast throws InvalidCastException unless the state is an AngProcDefState; the converter
      // then writes the state's values onto this entity.
      var angState = (AngProcDefState)procDefState;
			icDbTypeConverter.Apply( angState, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, this, alysJobCopy);
		}
		public AngProcDef()
		{
      			// default(EntityRef<T>) is an empty reference with no loaded or assigned value, so
      			// the ID setters may change keys until an entity is attached or loaded.
      			_ProcDef = default(EntityRef<ProcDef>);
			_AngTubeFilter = default(EntityRef<AngTubeFilter>);
			_SegmentationDef = default(EntityRef<ColorSegmentationEngDef>);
			_NucleusDef = default(EntityRef<ColorEngDef>);
			_CubeColor = default(EntityRef<CubeColor>);
			_NucleusCubeColor = default(EntityRef<CubeColor>);
													}

	
#region primary key
		/// <summary>
		/// Primary key, also the key of the one-to-one ProcDef_AngProcDef association.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefID", DbType="int NOT NULL", IsPrimaryKey=true)]
		public int ProcDefID
		{
			get
			{
				return this._ProcDefID;
			}
			set
			{
				// Writing an equal value does nothing, so no change events fire.
				if ((this._ProcDefID != value))
				{
					// Once the ProcDef reference is loaded or assigned, the key must change
					// through the ProcDef property instead, so the ID and the reference cannot
					// disagree.
					if (this._ProcDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// PropertyChanging is raised before the field is written so a change tracker
					// can capture the old value, and PropertyChanged after.
					this.SendPropertyChanging();
					this._ProcDefID = value;
					this.SendPropertyChanged("ProcDefID");
				}
			}
		}
#endregion
		
#region foreign keys
		
		
		/// <summary>
		/// Key of the ColorSegmentationEngDef association; GetColorEngDefIdFromCubeColorId returns
		/// it for the main color.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SegmentationDefID", DbType="int NOT NULL")]
		public int ColorSegmentationEngDefID
		{
			get
			{
				return this._SegmentationDefID;
			}
			set
			{
				if ((this._SegmentationDefID != value))
				{
					// Same guard as ProcDefID, against the segmentation definition reference.
					if (this._SegmentationDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SegmentationDefID = value;
					this.SendPropertyChanged("ColorSegmentationEngDefID");
				}
			}
		}
		
		
		/// <summary>
		/// Scalar settings have no associated reference, so their setters only check for a change
		/// and raise the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeAdjustment_pixels", DbType="int")]
		public int SizeAdjustment_pixels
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
		
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaximumTubeWidth_um", DbType="real")]
		public float MaximumTubeWidth_um
		{
			get
			{
				return this._MaximumTubeWidth_um;
			}
			set
			{
				if ((this._MaximumTubeWidth_um != value))
				{
					this.SendPropertyChanging();
					this._MaximumTubeWidth_um = value;
					this.SendPropertyChanged("MaximumTubeWidth_um");
				}
			}
		}
		
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinimumBranchLength_um", DbType="real")]
		public float MinimumBranchLength_um
		{
			get
			{
				return this._MinimumBranchLength_um;
			}
			set
			{
				if ((this._MinimumBranchLength_um != value))
				{
					this.SendPropertyChanging();
					this._MinimumBranchLength_um = value;
					this.SendPropertyChanged("MinimumBranchLength_um");
				}
			}
		}
		
		
		/// <summary>
		/// Key of the TubeFilter association; the property name differs from its storage field
		/// _AngTubeFilterID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AngTubeFilterID", DbType="int NOT NULL")]
		public int TubeFilterID
		{
			get
			{
				return this._AngTubeFilterID;
			}
			set
			{
				if ((this._AngTubeFilterID != value))
				{
					if (this._AngTubeFilter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AngTubeFilterID = value;
					this.SendPropertyChanged("TubeFilterID");
				}
			}
		}
		
		
		/// <summary>
		/// Nullable: null means no nucleus definition, and this value is what the nucleus color
		/// resolves to in the slot mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NucleusDefID", DbType="int")]
		public int? NucleusDefID
		{
			get
			{
				return this._NucleusDefID;
			}
			set
			{
				if ((this._NucleusDefID != value))
				{
					if (this._NucleusDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._NucleusDefID = value;
					this.SendPropertyChanged("NucleusDefID");
				}
			}
		}
		
		
		/// <summary>
		/// Color the main segmentation runs on; compared with the cube's slot IDs to place
		/// ColorSegmentationEngDefID in a slot.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeColorID", DbType="int not null")]
		public int CubeColorID
		{
			get
			{
				return this._CubeColorID;
			}
			set
			{
				if ((this._CubeColorID != value))
				{
					if (this._CubeColor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CubeColorID = value;
					this.SendPropertyChanged("CubeColorID");
				}
			}
		}
		
		
		/// <summary>
		/// GetColorEngDefIdFromCubeColorId matches this without checking NucleusDefID, while the
		/// back-sub checks also require NucleusDef to be non-null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NucleusCubeColorID", DbType="int ")]
		public int? NucleusCubeColorID
		{
			get
			{
				return this._NucleusCubeColorID;
			}
			set
			{
				if ((this._NucleusCubeColorID != value))
				{
					if (this._NucleusCubeColor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._NucleusCubeColorID = value;
					this.SendPropertyChanged("NucleusCubeColorID");
				}
			}
		}
				
		/// <summary>
		/// One-to-one link: the parent holds a single AngProcDefs reference rather than a
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDef_AngProcDef", Storage="_ProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsForeignKey=true)]
		public ProcDef ProcDef
		{
			get
			{
				return this._ProcDef.Entity;
			}
			set
			{
				ProcDef previousValue = this._ProcDef.Entity;
				// The second condition forces the first assignment even when the value is
				// unchanged, such as null to null, so the EntityRef becomes assigned and the ID
				// setter guard takes effect.
				if (((previousValue != value) 
							|| (this._ProcDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old parent's reference and back-link are cleared before the new
						// parent is attached.
						this._ProcDef.Entity = null;
						previousValue.AngProcDefs = null;
					}
					this._ProcDef.Entity = value;
					if ((value != null))
					{
						value.AngProcDefs = this;
						// The key is copied from the new parent; clearing the reference resets it
						// to 0.
						this._ProcDefID = value.ProcDefID;
					}
					else
					{
						this._ProcDefID = default(int);
					}
					this.SendPropertyChanged("ProcDef");
				}
			}
		}
		
		/// <summary>
		/// Many-to-one: the filter keeps a collection, so this entity is removed from the old
		/// filter's AngProcDefs and added to the new one's.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AngTubeFilter_AngProcDef", Storage="_AngTubeFilter", ThisKey="TubeFilterID", OtherKey="AngTubeFilterID", IsForeignKey=true)]
		public AngTubeFilter TubeFilter
		{
			get
			{
				return this._AngTubeFilter.Entity;
			}
			set
			{
				AngTubeFilter previousValue = this._AngTubeFilter.Entity;
				if (((previousValue != value) 
							|| (this._AngTubeFilter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._AngTubeFilter.Entity = null;
						previousValue.AngProcDefs.Remove(this);
					}
					this._AngTubeFilter.Entity = value;
					if ((value != null))
					{
						value.AngProcDefs.Add(this);
						this._AngTubeFilterID = value.AngTubeFilterID;
					}
					else
					{
						this._AngTubeFilterID = default(int);
					}
					this.SendPropertyChanged("TubeFilter");
				}
			}
		}
		
		/// <summary>
		/// Same pattern for the segmentation definition; assigning it also sets
		/// ColorSegmentationEngDefID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ColorSegmentationEngDef_AngProcDef", Storage="_SegmentationDef", ThisKey="ColorSegmentationEngDefID", OtherKey="ColorSegmentationEngDefID", IsForeignKey=true)]
		public ColorSegmentationEngDef ColorSegmentationEngDef
		{
			get
			{
				return this._SegmentationDef.Entity;
			}
			set
			{
				ColorSegmentationEngDef previousValue = this._SegmentationDef.Entity;
				if (((previousValue != value) 
							|| (this._SegmentationDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SegmentationDef.Entity = null;
						previousValue.AngProcDefs.Remove(this);
					}
					this._SegmentationDef.Entity = value;
					if ((value != null))
					{
						value.AngProcDefs.Add(this);
						this._SegmentationDefID = value.ColorSegmentationEngDefID;
					}
					else
					{
						this._SegmentationDefID = default(int);
					}
					this.SendPropertyChanged("ColorSegmentationEngDef");
				}
			}
		}
		
		/// <summary>
		/// Clearing the nucleus definition resets NucleusDefID to null, which turns
		/// NucleusChannelOn off and makes the nucleus color resolve to null in the slot mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ColorEngDef_AngProcDef", Storage="_NucleusDef", ThisKey="NucleusDefID", OtherKey="ColorEngDefID", IsForeignKey=true)]
		public ColorEngDef NucleusDef
		{
			get
			{
				return this._NucleusDef.Entity;
			}
			set
			{
				ColorEngDef previousValue = this._NucleusDef.Entity;
				if (((previousValue != value) 
							|| (this._NucleusDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._NucleusDef.Entity = null;
						previousValue.AngProcDefs.Remove(this);
					}
					this._NucleusDef.Entity = value;
					if ((value != null))
					{
						value.AngProcDefs.Add(this);
						this._NucleusDefID = value.ColorEngDefID;
					}
					else
					{
						this._NucleusDefID = default(Nullable<int>);
					}
					this.SendPropertyChanged("NucleusDef");
				}
			}
		}
		
		/// <summary>
		/// Paired with the CubeColor.AngProcDefs collection. NucleusCubeColor uses the separate
		/// AngProcDefs1 collection, so the two CubeColor links stay distinct.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_AngProcDef", Storage="_CubeColor", ThisKey="CubeColorID", OtherKey="CubeColorID", IsForeignKey=true)]
		public CubeColor CubeColor
		{
			get
			{
				return this._CubeColor.Entity;
			}
			set
			{
				CubeColor previousValue = this._CubeColor.Entity;
				if (((previousValue != value) 
							|| (this._CubeColor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CubeColor.Entity = null;
						previousValue.AngProcDefs.Remove(this);
					}
					this._CubeColor.Entity = value;
					if ((value != null))
					{
						value.AngProcDefs.Add(this);
						this._CubeColorID = value.CubeColorID;
					}
					else
					{
						this._CubeColorID = default(int);
					}
					this.SendPropertyChanged("CubeColor");
				}
			}
		}
		
		/// <summary>
		/// Unlike CubeColor, clearing this reference resets its key to null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_AngProcDef1", Storage="_NucleusCubeColor", ThisKey="NucleusCubeColorID", OtherKey="CubeColorID", IsForeignKey=true)]
		public CubeColor NucleusCubeColor
		{
			get
			{
				return this._NucleusCubeColor.Entity;
			}
			set
			{
				CubeColor previousValue = this._NucleusCubeColor.Entity;
				if (((previousValue != value) 
							|| (this._NucleusCubeColor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._NucleusCubeColor.Entity = null;
						previousValue.AngProcDefs1.Remove(this);
					}
					this._NucleusCubeColor.Entity = value;
					if ((value != null))
					{
						value.AngProcDefs1.Add(this);
						this._NucleusCubeColorID = value.CubeColorID;
					}
					else
					{
						this._NucleusCubeColorID = default(Nullable<int>);
					}
					this.SendPropertyChanged("NucleusCubeColor");
				}
			}
		}
#endregion

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every change reuses one static args instance whose property name is empty.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field is written, carrying the name of the changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	}
}
