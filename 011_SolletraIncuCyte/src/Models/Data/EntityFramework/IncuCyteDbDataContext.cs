/*
 * Maps two tables of the IncuCyteDB database to classes for LINQ to SQL, and defines the
 * DataContext that exposes typed tables for the mapped entity types. SwProcDef is a row keyed by
 * ProcDefID. It links one-to-one to a ProcDef row and many-to-one to a PhaseEngDef row. Its color
 * properties read through the ProcDef reference, and its histogram count depends on which colors
 * are on with a back-subtracting segmentation type. SwVersion is a flat row holding an ID and a
 * name. Both classes raise PropertyChanging before each real change and PropertyChanged after it,
 * and the context builds its mapping from their attributes through one shared
 * AttributeMappingSource unless a caller passes its own.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Collections;
using Solletra.IncuCyte.Models;
using System.Data.SqlServerCe;
using System.ServiceModel;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis;
using VelveVo;
using System.Drawing;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Ionic.Zip;
using BitMiracle.LibTiff.Classic;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	/// <summary>
	/// The TableAttribute ties this class to the SwProcDefs table. Only members with
	/// ColumnAttribute or AssociationAttribute are mapped, so the unattributed properties below are
	/// computed on each read and never stored.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SwProcDefs")]
	public class SwProcDef : Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces.IJobTypeProcDef, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Backing field for the PhaseEngDefID column, as the ColumnAttribute's Storage names it.
		/// The PhaseEngDef setter writes it directly and so bypasses the key setter's guard.
		/// </summary>
		private int _ScratchWoundPhaseProcDefImageChannelID;
		
		/// <summary>
		/// Backing field for the primary key, which is also the foreign key to ProcDef. The ProcDef
		/// setter writes it directly.
		/// </summary>
		private int _ProcDefID;
		
		/// <summary>
		/// Reference to the owning ProcDef row. Its HasLoadedOrAssignedValue flag decides whether
		/// ProcDefID may still be changed by hand.
		/// </summary>
		private EntityRef<ProcDef> _ProcDef;
		
		/// <summary>
		/// Reference to the PhaseEngDef row named by PhaseEngDefID. Its HasLoadedOrAssignedValue
		/// flag gates changes to that key in the same way.
		/// </summary>
		private EntityRef<PhaseEngDef> _PhaseSegmentDef;

		/// <summary>
		/// Determines if this <see cref="SwProcDef"/> has any color analysis enabled that
		/// performs background subtraction as part of its analysis.
		/// </summary>
		public bool AnalyzesColor1WithBackSub
		{
			// The && short-circuits, so Color1EngDef and its segmentation definition are read only
			// when Color1On is true, which requires ProcDef to be set and its Color1EngDefID to
			// have a value. With no ProcDef the result is false and no engine definition is
			// touched.
			get
			{
				return this.Color1On && PartialTypesUtils.SegmentationTypeDoesBackSub(this.Color1EngDef.ColorSegmentationEngDef);
			}
		}

		/// <summary>
		/// Determines if this <see cref="SwProcDef"/> has any color analysis enabled that
		/// performs background subtraction as part of its analysis.
		/// </summary>
		public bool AnalyzesColor2WithBackSub
		{
			// Mirrors the color 1 check against slot 2's ID and engine definition. Again, the
			// segmentation type is consulted only after Color2On succeeds.
			get
			{
				return this.Color2On && PartialTypesUtils.SegmentationTypeDoesBackSub(this.Color2EngDef.ColorSegmentationEngDef);
			}
		}

		/// <summary>
		/// Color 3 counts only if ProcDef.Color3EngDefID has a value. Only then is its segmentation
		/// type asked whether it subtracts the background.
		/// </summary>
		public bool AnalyzesColor3WithBackSub
		{
			get
			{
				return this.Color3On && PartialTypesUtils.SegmentationTypeDoesBackSub(this.Color3EngDef.ColorSegmentationEngDef);
			}
		}

		public bool HasHistograms
		{
			// The count is recomputed on every read and not cached, so the result follows later
			// changes to the ProcDef association.
			get
			{
				// True exactly when at least one of colors 1, 2 and 3 is on with a back-subtracting
				// segmentation type.
				return ExpectedImageHistogramsPerTask != 0;
			}
		}

		/// <summary>
		/// Calculates the maximum number of unique image histograms an alys job based on this
		/// processing definition will contain per alys job task.
		/// </summary>
		public int ExpectedImageHistogramsPerTask
		{
			// Each read re-evaluates all three checks, and with them the ProcDef reference. In
			// LINQ to SQL that read may load a deferred association.
			get
			{
				// Sums at most one histogram per enabled back-subtraction color from colors 1, 2
				// and 3, so the result is in 0..3. For example, if only color 2 does back-sub, the
				// result is 1. If none does, it is 0 and HasHistograms is false.
				int expected = 0;

				// Color analysis -> up to three color histograms can be created (one per color analysis).
				if (this.AnalyzesColor1WithBackSub)
					expected += 1;

				if (this.AnalyzesColor2WithBackSub)
					expected += 1;

				if (this.AnalyzesColor3WithBackSub)
					expected += 1;

				return expected;
			}
		}

		// Helper methods.
		public bool PhaseOn
		{
			// Phase analysis cannot be switched off here: the getter returns true unconditionally.
			// The color flags, by contrast, depend on ProcDef.
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Explicit interface member that widens the non-nullable PhaseEngDefID column to int?.
		/// Callers going through IJobTypeProcDef therefore never get null from this class, even
		/// though the interface type allows it.
		/// </summary>
		int? Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces.IJobTypeProcDef.PhaseEngDefID
		{
			get
			{
				return this.PhaseEngDefID;
			}
		}

		public bool Color1On
		{
			get
			{
				// The association is read once into a local and used for both the null test and
				// the ID read.
				ProcDef procDef = this.ProcDef;
				if (procDef == null)
				{
					// A definition not yet attached to a ProcDef counts as having color 1 off.
					// This also keeps AnalyzesColor1WithBackSub from reaching the engine
					// definition.
					return false;
				}
				// Color 1 is on when the ProcDef references a color engine definition by ID. The
				// ColorEngDef entity itself does not need to be loaded for this test.
				return procDef.Color1EngDefID.HasValue;
			}
		}

		public bool Color2On
		{
			get
			{
				// Uses the same rule as Color1On, with slot 2: a missing ProcDef means off.
				ProcDef procDef = this.ProcDef;
				if (procDef == null)
				{
					return false;
				}
				// Slot 2 is on exactly when the ProcDef holds an ID for it.
				return procDef.Color2EngDefID.HasValue;
			}
		}

		public bool Color3On
		{
			get
			{
				// Uses the same rule for slot 3: a missing ProcDef means off.
				ProcDef procDef = this.ProcDef;
				if (procDef == null)
				{
					return false;
				}
				// Slot 3 is on exactly when the ProcDef holds an ID for it.
				return procDef.Color3EngDefID.HasValue;
			}
		}

		public ColorEngDef Color1EngDef
		{
			get
			{
				// The null-conditional operator yields null when ProcDef is unset instead of
				// throwing. Callers that have not tested Color1On first must therefore expect
				// null.
				return this.ProcDef?.Color1EngDef;
			}
		}

		public ColorEngDef Color2EngDef
		{
			get
			{
				// Null when ProcDef is unset, otherwise whatever the ProcDef's slot 2 reference
				// holds.
				return this.ProcDef?.Color2EngDef;
			}
		}

		public ColorEngDef Color3EngDef
		{
			get
			{
				// Null when ProcDef is unset, otherwise whatever the ProcDef's slot 3 reference
				// holds.
				return this.ProcDef?.Color3EngDef;
			}
		}

		public int? Color1EngDefID
		{
			get
			{
				// The ?. operator lifts the result to int?. It is null both when ProcDef is unset
				// and when the slot is empty, so a null here doesn't say which of the two
				// happened.
				return this.ProcDef?.Color1EngDefID;
			}
		}

		public int? Color2EngDefID
		{
			get
			{
				// Returns null in the same two cases as Color1EngDefID, for slot 2.
				return this.ProcDef?.Color2EngDefID;
			}
		}

		public int? Color3EngDefID
		{
			get
			{
				// Returns null in the same two cases as Color1EngDefID, for slot 3.
				return this.ProcDef?.Color3EngDefID;
			}
		}

		public IEnumerable<int?> ColorEngDefIDs
		{
			get
			{
				// Unlike the per-slot properties, this one does not use ?., so ProcDef must be
				// assigned before it is read. With no ProcDef, the read throws
				// NullReferenceException.
				return this.ProcDef.ColorEngDefIDs;
			}
		}

		public ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter)
		{
			// Passes this entity to the converter's ConvertSwProcDef, which builds the state
			// object from this row's columns and associations.
			return icDbTypeConverter.ConvertSwProcDef(this);
		}

		public void PopulateFromState(ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, bool alysJobCopy)
		{
			// Downcasts the state, so callers must pass an SwProcDefState. Any other ProcDefState
			// subtype throws InvalidCastException before the converter runs.
			var swState = (SwProcDefState)procDefState;
			// The remaining arguments go to the converter's Apply unchanged, together with this
			// entity as the target it fills.
			icDbTypeConverter.Apply(swState, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, phaseModelID_icdb,
				this, alysJobCopy);
		}
		
		public SwProcDef()
		{
			// Both references start with no loaded or assigned value. The key setters therefore
			// accept new IDs until an entity is assigned to, or loaded into, the matching
			// reference.
			this._ProcDef = default(EntityRef<ProcDef>);
			this._PhaseSegmentDef = default(EntityRef<PhaseEngDef>);
		}

        /// <summary>Record the phase analysis configuration.</summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScratchWoundPhaseProcDefImageChannelID", DbType="INT NOT NULL")]
        public int PhaseEngDefID
		{
			get
			{
				return this._ScratchWoundPhaseProcDefImageChannelID;
			}
			set
			{
				// Equal values return early without raising events, so assigning the same key
				// again does not mark the row as changed.
				if ((this._ScratchWoundPhaseProcDefImageChannelID != value))
				{
					// Once the PhaseEngDef reference holds an entity, the key must be changed
					// through the PhaseEngDef setter instead. Changing it here would make the key
					// and the referenced entity disagree, so LINQ to SQL's exception is thrown.
					if (this._PhaseSegmentDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// PropertyChanging is raised before the write, so a change tracker listening
					// to it can capture the original value. PropertyChanged follows after the
					// field is updated.
					this.SendPropertyChanging();
					this._ScratchWoundPhaseProcDefImageChannelID = value;
					this.SendPropertyChanged("PhaseEngDefID");
				}
			}
		}
		
		/// <summary>
		/// ProcDefID is the primary key and the foreign key to ProcDef at once, so each ProcDef row
		/// can have at most one SwProcDef row.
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
				if ((this._ProcDefID != value))
				{
					// This is the same guard as for PhaseEngDefID. Once ProcDef is loaded or
					// assigned, the key can only change by assigning a different ProcDef.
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
		
		/// <summary>
		/// One-to-one foreign-key association: ThisKey and OtherKey are both ProcDefID. The setter
		/// below shows that the ProcDef side holds a single SwProcDefs reference, not a collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDef_SwProcDef", Storage="_ProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsForeignKey=true)]
		public ProcDef ProcDef
		{
			get
			{
				return this._ProcDef.Entity;
			}
			set
			{
				ProcDef previousValue = this._ProcDef.Entity;
				// The body also runs when the reference was never loaded or assigned, even if the
				// new value equals the current null. Assigning null therefore still marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._ProcDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old parent's back-reference is reset.
						// While previousValue.SwProcDefs is being set to null, this entity no
						// longer points at that parent.
						this._ProcDef.Entity = null;
						previousValue.SwProcDefs = null;
					}
					this._ProcDef.Entity = value;
					if ((value != null))
					{
						// Keeps both sides in step: the new parent's back-reference points here,
						// and the key is copied from the parent. The copy goes to the field, not
						// to ProcDefID, because that setter would throw now that the reference has
						// an assigned value.
						value.SwProcDefs = this;
						this._ProcDefID = value.ProcDefID;
					}
					else
					{
						// Detaching sets the key to 0, because the int column cannot hold null.
						this._ProcDefID = default(int);
					}
					// Only ProcDef is announced. The key changed too, but it gets no
					// PropertyChanged event of its own.
					this.SendPropertyChanged("ProcDef");
				}
			}
		}
		
		/// <summary>
		/// Many-to-one association: PhaseEngDef holds a collection of SwProcDefs. The setter
		/// therefore removes this entity from the old parent's collection and adds it to the new
		/// parent's.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseEngDef_SwProcDef", Storage="_PhaseSegmentDef", ThisKey="PhaseEngDefID", OtherKey="PhaseEngDefID", IsForeignKey=true)]
		public PhaseEngDef PhaseEngDef
		{
			get
			{
				return this._PhaseSegmentDef.Entity;
			}
			set
			{
				PhaseEngDef previousValue = this._PhaseSegmentDef.Entity;
				if (((previousValue != value) 
							|| (this._PhaseSegmentDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PhaseSegmentDef.Entity = null;
						// The reference is emptied before this entity is removed from the old
						// parent's collection, the same order the ProcDef setter uses.
						previousValue.SwProcDefs.Remove(this);
					}
					this._PhaseSegmentDef.Entity = value;
					if ((value != null))
					{
						value.SwProcDefs.Add(this);
						// The key field is set from the new parent directly, for the same reason
						// as in the ProcDef setter. For example, assigning a PhaseEngDef whose
						// PhaseEngDefID is 7 leaves PhaseEngDefID at 7 without raising a
						// PhaseEngDefID change event.
						this._ScratchWoundPhaseProcDefImageChannelID = value.PhaseEngDefID;
					}
					else
					{
						// Clearing the reference sets the non-nullable key to 0.
						this._ScratchWoundPhaseProcDefImageChannelID = default(int);
					}
					this.SendPropertyChanged("PhaseEngDef");
				}
			}
		}
		
		/// <summary>
		/// Raised through SendPropertyChanging before any mapped value or reference changes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised through SendPropertyChanged after the change, with the property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Tests the handler for null before invoking it, so raising the event with no subscribers
		/// does nothing. The method is virtual, so a subclass can override how the notification is
		/// sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared args, whose property name is empty. Handlers learn that
				// something is about to change, but not which property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Allocates fresh args carrying the property name, unlike the changing event
				// above.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// A single shared, read-only instance serves every PropertyChanging event raised by
		/// SwProcDef objects.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}

	/// <summary>
	/// Maps the SwVersions table. The class has no associations, so its setters only compare,
	/// notify and store.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SwVersions")]
    public class SwVersion : IJobVersionMutable, IJobVersion, INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Backing field for the SwVersionID column, named by the ColumnAttribute's Storage.
        /// </summary>
        private int _ScratchWoundVersionID;

        private string _Name;

        /// <summary>
        /// ID is the interface-facing alias for SwVersionID. Reads and writes both go through
        /// SwVersionID, so setting ID raises change events under the name "SwVersionID".
        /// </summary>
        public int ID
        {
            get
            {
                return this.SwVersionID;
            }

            set
            {
                this.SwVersionID = value;
            }
        }

        /// <summary>
        /// Parameterless constructor, which LINQ to SQL uses when it materializes rows.
        /// </summary>
        public SwVersion()
        {
        }

        /// <summary>
        /// Primary key. No association guards it, so its setter has no
        /// ForeignKeyReferenceAlreadyHasValueException check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ScratchWoundVersionID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int SwVersionID
        {
            get
            {
                return this._ScratchWoundVersionID;
            }
            set
            {
                // Setting the current value again is a no-op with no events.
                if ((this._ScratchWoundVersionID != value))
                {
                    this.SendPropertyChanging();
                    this._ScratchWoundVersionID = value;
                    this.SendPropertyChanged("SwVersionID");
                }
            }
        }

        /// <summary>
        /// CanBeNull=false matches the NOT NULL column. The column holds up to 50 characters, and
        /// nothing in the setter checks that length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Name", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // String != compares by value, so assigning an equal string held in a different
                // instance raises no events.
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

        /// <summary>
        /// Behaves like SwProcDef's version: it does nothing when no handler is attached and passes
        /// the shared empty-name args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Sends a fresh PropertyChangedEventArgs carrying the changed property's name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// A single shared instance serves every PropertyChanging event raised by SwVersion
        /// objects.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

	/// <summary>
	/// DatabaseAttribute names the database in this context's attribute mapping. The constructors
	/// choose the actual connection.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="IncuCyteDB")]
	public class IncuCyteDbDataContext : DataContext
	{

        /// <summary>
        /// Takes a connection string or database file name and uses the shared attribute-based
        /// mapping.
        /// </summary>
        public IncuCyteDbDataContext(string connection) :
            base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Wraps an existing IDbConnection and uses the shared attribute-based mapping.
        /// </summary>
        public IncuCyteDbDataContext(IDbConnection connection) :
            base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Here the parameter named mappingSource hides the static field, so the caller's mapping
        /// is the one passed to the base constructor.
        /// </summary>
        public IncuCyteDbDataContext(string connection, MappingSource mappingSource) :
            base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Combines a caller-supplied connection with a caller-supplied mapping. The shared static
        /// mapping is not used here either.
        /// </summary>
        public IncuCyteDbDataContext(IDbConnection connection, MappingSource mappingSource) :
            base(connection, mappingSource)
        {
        }
        /// <summary>
        /// Each table property calls GetTable&lt;T&gt;, and T must be mapped as a table by the
        /// context's mapping source. Queries built on the returned table are deferred and run
        /// against this context's connection only when enumerated.
        /// </summary>
        public System.Data.Linq.Table<VesselTypeValidSwell> VesselTypeValidSwells
        {
            get
            {
                return this.GetTable<VesselTypeValidSwell>();
            }
        }

        public System.Data.Linq.Table<AppSetting> AppSettings
        {
            get
            {
                return this.GetTable<AppSetting>();
            }
        }

        /// <summary>
        /// Like the other table properties, each read calls GetTable again. The returned table is a
        /// queryable view and holds no rows of its own.
        /// </summary>
        public System.Data.Linq.Table<CubeColorObjectiveFlrCalTestPassCriteria> CubeColorObjectiveFlrCalTestPassCriterias
        {
            get
            {
                return this.GetTable<CubeColorObjectiveFlrCalTestPassCriteria>();
            }
        }

        public System.Data.Linq.Table<CubeColor> CubeColors
        {
            get
            {
                return this.GetTable<CubeColor>();
            }
        }

        public System.Data.Linq.Table<Cube> Cubes
        {
            get
            {
                return this.GetTable<Cube>();
            }
        }

        public System.Data.Linq.Table<CustomPlotGroupArea> CustomPlotGroupAreas
        {
            get
            {
                return this.GetTable<CustomPlotGroupArea>();
            }
        }

        public System.Data.Linq.Table<CustomPlotGroup> CustomPlotGroups
        {
            get
            {
                return this.GetTable<CustomPlotGroup>();
            }
        }

        public System.Data.Linq.Table<Cutout> Cutouts
        {
            get
            {
                return this.GetTable<Cutout>();
            }
        }

        public System.Data.Linq.Table<CutoutVertice> CutoutVertices
        {
            get
            {
                return this.GetTable<CutoutVertice>();
            }
        }

        public System.Data.Linq.Table<CutoutVesselType> CutoutVesselTypes
        {
            get
            {
                return this.GetTable<CutoutVesselType>();
            }
        }

        /// <summary>
        /// The property shares its name with its entity type DeviceStatus. Inside this class, the
        /// generic argument still resolves to the type.
        /// </summary>
        public System.Data.Linq.Table<DeviceStatus> DeviceStatus
        {
            get
            {
                return this.GetTable<DeviceStatus>();
            }
        }

        public System.Data.Linq.Table<DeviceTemperature> DeviceTemperatures
        {
            get
            {
                return this.GetTable<DeviceTemperature>();
            }
        }

        public System.Data.Linq.Table<AlysJobScanDateTime> AlysJobScanDateTimes
        {
            get
            {
                return this.GetTable<AlysJobScanDateTime>();
            }
        }

        public System.Data.Linq.Table<AlysJobSwell> AlysJobSwells
        {
            get
            {
                return this.GetTable<AlysJobSwell>();
            }
        }

        public System.Data.Linq.Table<Layout> Layouts
        {
            get
            {
                return this.GetTable<Layout>();
            }
        }

        public System.Data.Linq.Table<LayoutTray> LayoutTrays
        {
            get
            {
                return this.GetTable<LayoutTray>();
            }
        }

        public System.Data.Linq.Table<LayoutVessel> LayoutVessels
        {
            get
            {
                return this.GetTable<LayoutVessel>();
            }
        }

        public System.Data.Linq.Table<ScanVesselMetric> ScanVesselMetrics
        {
            get
            {
                return this.GetTable<ScanVesselMetric>();
            }
        }

        public System.Data.Linq.Table<ScanVesselMetricSwell> ScanVesselMetricSwells
        {
            get
            {
                return this.GetTable<ScanVesselMetricSwell>();
            }
        }

        public System.Data.Linq.Table<ScanVesselMetricType> ScanVesselMetricTypes
        {
            get
            {
                return this.GetTable<ScanVesselMetricType>();
            }
        }

        public System.Data.Linq.Table<Objective> Objectives
        {
            get
            {
                return this.GetTable<Objective>();
            }
        }

        public System.Data.Linq.Table<PlateMapInfo> PlateMapInfos
        {
            get
            {
                return this.GetTable<PlateMapInfo>();
            }
        }

        public System.Data.Linq.Table<ScanPattern> ScanPatterns
        {
            get
            {
                return this.GetTable<ScanPattern>();
            }
        }

        public System.Data.Linq.Table<Scan> Scans
        {
            get
            {
                return this.GetTable<Scan>();
            }
        }

        public System.Data.Linq.Table<ScanVesselImageInfo> ScanVesselImageInfos
        {
            get
            {
                return this.GetTable<ScanVesselImageInfo>();
            }
        }

        public System.Data.Linq.Table<ScheduleOpticsConfig> ScheduleOpticsConfigs
        {
            get
            {
                return this.GetTable<ScheduleOpticsConfig>();
            }
        }

        public System.Data.Linq.Table<Schedule> Schedules
        {
            get
            {
                return this.GetTable<Schedule>();
            }
        }

		public System.Data.Linq.Table<TrayType> TrayTypes
		{
			get
			{
				return this.GetTable<TrayType>();
			}
		}

		public System.Data.Linq.Table<User> Users
		{
			get
			{
				return this.GetTable<User>();
			}
		}

        public System.Data.Linq.Table<VesselDocumentation> VesselDocumentations
        {
            get
            {
                return this.GetTable<VesselDocumentation>();
            }
        }

        public System.Data.Linq.Table<VesselTypeAcquisitionType> VesselTypeAcquisitionTypes
        {
            get
            {
                return this.GetTable<VesselTypeAcquisitionType>();
            }
        }

        public System.Data.Linq.Table<VesselTypeCatalogEntry> VesselTypeCatalogEntries
        {
            get
            {
                return this.GetTable<VesselTypeCatalogEntry>();
            }
        }

        public System.Data.Linq.Table<VesselTypeInnerVertice> VesselTypeInnerVertices
        {
            get
            {
                return this.GetTable<VesselTypeInnerVertice>();
            }
        }

        public System.Data.Linq.Table<VesselTypeManufacturer> VesselTypeManufacturers
        {
            get
            {
                return this.GetTable<VesselTypeManufacturer>();
            }
        }

        public System.Data.Linq.Table<VesselTypeOuterVertice> VesselTypeOuterVertices
        {
            get
            {
                return this.GetTable<VesselTypeOuterVertice>();
            }
        }

        public System.Data.Linq.Table<VesselType> VesselTypes
        {
            get
            {
                return this.GetTable<VesselType>();
            }
        }

        public System.Data.Linq.Table<ScanPatternSwell> ScanPatternSwells
        {
            get
            {
                return this.GetTable<ScanPatternSwell>();
            }
        }

        public System.Data.Linq.Table<AlysJobSwellSite> AlysJobSwellSites
        {
            get
            {
                return this.GetTable<AlysJobSwellSite>();
            }
        }

        public System.Data.Linq.Table<HardwareConfig> HardwareConfigs
        {
            get
            {
                return this.GetTable<HardwareConfig>();
            }
        }

        /// <summary>
        /// Several analysis types appear as a ProcDefs table next to a Versions table, as the Sw
        /// pair further down does.
        /// </summary>
        public System.Data.Linq.Table<BaProcDef> BaProcDefs
        {
            get
            {
                return this.GetTable<BaProcDef>();
            }
        }

        public System.Data.Linq.Table<BaVersion> BaVersions
        {
            get
            {
                return this.GetTable<BaVersion>();
            }
        }

        public System.Data.Linq.Table<Vessel> Vessels
        {
            get
            {
                return this.GetTable<Vessel>();
            }
        }

        public System.Data.Linq.Table<ProcDefImageStackSet> ProcDefImageStackSets
        {
            get
            {
                return this.GetTable<ProcDefImageStackSet>();
            }
        }

        public System.Data.Linq.Table<ProcDefImageStack> ProcDefImageStacks
        {
            get
            {
                return this.GetTable<ProcDefImageStack>();
            }
        }

        public System.Data.Linq.Table<AlysJob> AlysJobs
        {
            get
            {
                return this.GetTable<AlysJob>();
            }
        }

        /// <summary>
        /// Table backed by the SwProcDef class above. Rows queued with InsertOnSubmit or
        /// DeleteOnSubmit are written on SubmitChanges, and edits to tracked rows are found through
        /// the change events that class raises.
        /// </summary>
        public System.Data.Linq.Table<SwProcDef> SwProcDefs
        {
            get
            {
                return this.GetTable<SwProcDef>();
            }
        }

        /// <summary>
        /// Table backed by the SwVersion class above. The rows have only an ID and a name.
        /// </summary>
        public System.Data.Linq.Table<SwVersion> SwVersions
        {
            get
            {
                return this.GetTable<SwVersion>();
            }
        }

        public System.Data.Linq.Table<AngProcDef> AngProcDefs
        {
            get
            {
                return this.GetTable<AngProcDef>();
            }
        }

        public System.Data.Linq.Table<AngVersion> AngVersions
        {
            get
            {
                return this.GetTable<AngVersion>();
            }
        }

        public System.Data.Linq.Table<ScheduleAlysJob> ScheduleAlysJobs
        {
            get
            {
                return this.GetTable<ScheduleAlysJob>();
            }
        }

        public System.Data.Linq.Table<ScheduleAlysJobSwell> ScheduleAlysJobSwells
        {
            get
            {
                return this.GetTable<ScheduleAlysJobSwell>();
            }
        }

        public System.Data.Linq.Table<NtProcDef> NtProcDefs
        {
            get
            {
                return this.GetTable<NtProcDef>();
            }
        }

        public System.Data.Linq.Table<NtVersion> NtVersions
        {
            get
            {
                return this.GetTable<NtVersion>();
            }
        }

        public System.Data.Linq.Table<VesselTypeObjectiveMagnificationType> VesselTypeObjectiveMagnificationTypes
        {
            get
            {
                return this.GetTable<VesselTypeObjectiveMagnificationType>();
            }
        }

        public System.Data.Linq.Table<OpticsCalTest> OpticsCalTests
        {
            get
            {
                return this.GetTable<OpticsCalTest>();
            }
        }

        public System.Data.Linq.Table<FLRCalTest> FLRCalTests
        {
            get
            {
                return this.GetTable<FLRCalTest>();
            }
        }

        public System.Data.Linq.Table<SpatialCalTest> SpatialCalTests
        {
            get
            {
                return this.GetTable<SpatialCalTest>();
            }
        }

        public System.Data.Linq.Table<CalTestImageInfo> CalTestImageInfos
        {
            get
            {
                return this.GetTable<CalTestImageInfo>();
            }
        }

        /// <summary>
        /// As with DeviceStatus, the property and its entity type share the name CalTestImageSites.
        /// </summary>
        public System.Data.Linq.Table<CalTestImageSites> CalTestImageSites
        {
            get
            {
                return this.GetTable<CalTestImageSites>();
            }
        }

        public System.Data.Linq.Table<LogEntry> LogEntries
        {
            get
            {
                return this.GetTable<LogEntry>();
            }
        }

        public System.Data.Linq.Table<LogShortUniqueEntry> LogShortUniqueEntries
        {
            get
            {
                return this.GetTable<LogShortUniqueEntry>();
            }
        }

        public System.Data.Linq.Table<LogLongEntry> LogLongEntries
        {
            get
            {
                return this.GetTable<LogLongEntry>();
            }
        }

        public System.Data.Linq.Table<DbUpdate> DbUpdates
        {
            get
            {
                return this.GetTable<DbUpdate>();
            }
        }

        public System.Data.Linq.Table<VesselImageMark> VesselImageMarks
        {
            get
            {
                return this.GetTable<VesselImageMark>();
            }
        }

        public System.Data.Linq.Table<PrintingMark> PrintingMarks
        {
            get
            {
                return this.GetTable<PrintingMark>();
            }
        }

        public System.Data.Linq.Table<VesselImageMarkGroup> VesselImageMarkGroups
        {
            get
            {
                return this.GetTable<VesselImageMarkGroup>();
            }
        }

        public System.Data.Linq.Table<PrintingMarkJob> PrintingMarkJobs
        {
            get
            {
                return this.GetTable<PrintingMarkJob>();
            }
        }

        public System.Data.Linq.Table<TemplateImageMarkGroup> TemplateImageMarkGroups
        {
            get
            {
                return this.GetTable<TemplateImageMarkGroup>();
            }
        }

        public System.Data.Linq.Table<ProcDefImageStackChip> ProcDefImageStackChips
        {
            get
            {
                return this.GetTable<ProcDefImageStackChip>();
            }
        }

        public System.Data.Linq.Table<ChemoProcDef> ChemoProcDefs
        {
            get
            {
                return this.GetTable<ChemoProcDef>();
            }
        }

        public System.Data.Linq.Table<ChemoVersion> ChemoVersions
        {
            get
            {
                return this.GetTable<ChemoVersion>();
            }
        }

        /// <summary>
        /// Chemo has a third table beside its ProcDefs and Versions pair.
        /// </summary>
        public System.Data.Linq.Table<ChemoTopVersion> ChemoTopVersions
        {
            get
            {
                return this.GetTable<ChemoTopVersion>();
            }
        }

        public System.Data.Linq.Table<ScanOpticsConfig> ScanOpticsConfigs
        {
            get
            {
                return this.GetTable<ScanOpticsConfig>();
            }
        }

        /// <summary>
        /// ProcDef rows are the parents that SwProcDef.ProcDef resolves to through the shared
        /// ProcDefID key.
        /// </summary>
        public System.Data.Linq.Table<ProcDef> ProcDefs
        {
            get
            {
                return this.GetTable<ProcDef>();
            }
        }

        public System.Data.Linq.Table<PhaseModel> PhaseModels
        {
            get
            {
                return this.GetTable<PhaseModel>();
            }
        }

        public System.Data.Linq.Table<PhaseModelMean> PhaseModelMeans
        {
            get
            {
                return this.GetTable<PhaseModelMean>();
            }
        }

        public System.Data.Linq.Table<PhaseModelCovariance> PhaseModelCovariances
        {
            get
            {
                return this.GetTable<PhaseModelCovariance>();
            }
        }

        public System.Data.Linq.Table<PhaseModelWeight> PhaseModelWeights
        {
            get
            {
                return this.GetTable<PhaseModelWeight>();
            }
        }

        /// <summary>
        /// PhaseEngDef rows are what SwProcDef.PhaseEngDef resolves to through PhaseEngDefID. Each
        /// of them can hold many SwProcDefs.
        /// </summary>
        public System.Data.Linq.Table<PhaseEngDef> PhaseEngDefs
        {
            get
            {
                return this.GetTable<PhaseEngDef>();
            }
        }

        public System.Data.Linq.Table<PhaseFilter> PhaseFilters
        {
            get
            {
                return this.GetTable<PhaseFilter>();
            }
        }

        /// <summary>
        /// The fully qualified name pins this table to the ColorEngDef type in this namespace.
        /// </summary>
        public System.Data.Linq.Table<Solletra.IncuCyte.Models.Data.EntityFramework.ColorEngDef> ColorEngDefs
        {
            get
            {
                return this.GetTable<Solletra.IncuCyte.Models.Data.EntityFramework.ColorEngDef>();
            }
        }

        public System.Data.Linq.Table<ColorSegmentationEngDef> ColorSegmentationEngDefs
        {
            get
            {
                return this.GetTable<ColorSegmentationEngDef>();
            }
        }

        public System.Data.Linq.Table<ColorRefinementEngDef> ColorRefinementEngDefs
        {
            get
            {
                return this.GetTable<ColorRefinementEngDef>();
            }
        }

        public System.Data.Linq.Table<ColorFilter> ColorFilters
        {
            get
            {
                return this.GetTable<ColorFilter>();
            }
        }

        public System.Data.Linq.Table<AngTubeFilter> AngTubeFilters
        {
            get
            {
                return this.GetTable<AngTubeFilter>();
            }
        }

        public System.Data.Linq.Table<DataLocation> DataLocations
        {
            get
            {
                return this.GetTable<DataLocation>();
            }
        }

        public System.Data.Linq.Table<VesselScan> VesselScans
        {
            get
            {
                return this.GetTable<VesselScan>();
            }
        }

        public System.Data.Linq.Table<VesselTypeSpecialEnabled> VesselTypeSpecialEnableds
        {
            get
            {
                return this.GetTable<VesselTypeSpecialEnabled>();
            }
        }

        public System.Data.Linq.Table<VesselwareVersion> VesselwareVersions
        {
            get
            {
                return this.GetTable<VesselwareVersion>();
            }
        }

        public System.Data.Linq.Table<ImagePyramidLevel> ImagePyramidLevels
        {
            get
            {
                return this.GetTable<ImagePyramidLevel>();
            }
        }

        public System.Data.Linq.Table<FocusOffset> FocusOffsets
        {
            get
            {
                return this.GetTable<FocusOffset>();
            }
        }

        public System.Data.Linq.Table<ScheduleGroup> ScheduleGroups
        {
            get
            {
                return this.GetTable<ScheduleGroup>();
            }
        }

        public System.Data.Linq.Table<ScheduleGroupScanTime> ScheduleGroupScanTimes
        {
            get
            {
                return this.GetTable<ScheduleGroupScanTime>();
            }
        }

        public System.Data.Linq.Table<SphProcDef> SphProcDefs
        {
            get
            {
                return this.GetTable<SphProcDef>();
            }
        }

        public System.Data.Linq.Table<SphVersion> SphVersions
        {
            get
            {
                return this.GetTable<SphVersion>();
            }
        }

        public System.Data.Linq.Table<SphBrightFieldEngDef> SphBrightFieldEngDefs
        {
            get
            {
                return this.GetTable<SphBrightFieldEngDef>();
            }
        }

        public System.Data.Linq.Table<SphBrightFieldFilters> SphBrightFieldFilters
        {
            get
            {
                return this.GetTable<SphBrightFieldFilters>();
            }
        }

        public System.Data.Linq.Table<PhaseLamphouse> PhaseLamphouses
        {
            get
            {
                return this.GetTable<PhaseLamphouse>();
            }
        }

        public System.Data.Linq.Table<SsaObjectFilters> SsaObjectFilters
        {
            get
            {
                return this.GetTable<SsaObjectFilters>();
            }
        }

        public System.Data.Linq.Table<SsaProcDef> SsaProcDefs
        {
            get
            {
                return this.GetTable<SsaProcDef>();
            }
        }

        public System.Data.Linq.Table<SsaVersion> SsaVersions
        {
            get
            {
                return this.GetTable<SsaVersion>();
            }
        }

        public System.Data.Linq.Table<SubPopProcDef> SubPopProcDefs
        {
            get
            {
                return this.GetTable<SubPopProcDef>();
            }
        }

        public System.Data.Linq.Table<SubPopVersion> SubPopVersions
        {
            get
            {
                return this.GetTable<SubPopVersion>();
            }
        }

        public System.Data.Linq.Table<SubPopObjectFilters> SubPopObjectFilters
        {
            get
            {
                return this.GetTable<SubPopObjectFilters>();
            }
        }
        
        /// <summary>
        /// This and the neighbouring SubPop properties return tables whose entity type names match
        /// the property names exactly.
        /// </summary>
        public System.Data.Linq.Table<SubPopMetricGateDefs> SubPopMetricGateDefs
        {
            get
            {
                return this.GetTable<SubPopMetricGateDefs>();
            }
        }

        public System.Data.Linq.Table<ProcDefMetric> ProcDefMetrics
        {
            get
            {
                return this.GetTable<ProcDefMetric>();
            }
        }

        public System.Data.Linq.Table<CubeAcquisitionTypes> CubeAcquisitionTypes
        {
            get
            {
                return this.GetTable<CubeAcquisitionTypes>();
            }
        }

        public System.Data.Linq.Table<CubeAcquisitionTypeColorExclusions> CubeAcquisitionTypeColorExclusions
        {
            get
            {
                return this.GetTable<CubeAcquisitionTypeColorExclusions>();
            }
        }

        public System.Data.Linq.Table<AtpProcDef> AtpProcDefs
        {
            get
            {
                return this.GetTable<AtpProcDef>();
            }
        }

        public System.Data.Linq.Table<AtpObjectFilters> AtpObjectFilters
        {
            get
            {
                return this.GetTable<AtpObjectFilters>();
            }
        }

        public System.Data.Linq.Table<AtpVersion> AtpVersions
        {
            get
            {
                return this.GetTable<AtpVersion>();
            }
        }

        public System.Data.Linq.Table<AdherentSubPopProcDefs> AdherentSubPopProcDefs
        {
            get
            {
                return this.GetTable<AdherentSubPopProcDefs>();
            }
        }

        public System.Data.Linq.Table<AdherentSubPopVersions> AdherentSubPopVersions
        {
            get
            {
                return this.GetTable<AdherentSubPopVersions>();
            }
        }

        public System.Data.Linq.Table<TrayTypeBuildType> TrayTypeBuildTypes
        {
            get
            {
                return this.GetTable<TrayTypeBuildType>();
            }
        }

        public System.Data.Linq.Table<SphInvProcDef> SphInvProcDefs
        {
            get
            {
                return this.GetTable<SphInvProcDef>();
            }
        }

        public System.Data.Linq.Table<SphInvVersion> SphInvVersions
        {
            get
            {
                return this.GetTable<SphInvVersion>();
            }
        }

        public System.Data.Linq.Table<CubeCubeColor> CubeCubeColors
        {
            get
            {
                return this.GetTable<CubeCubeColor>();
            }
        }

        public System.Data.Linq.Table<AlysJobUnmix> AlysJobUnmixes
        {
            get
            {
                return this.GetTable<AlysJobUnmix>();
            }
        }

        public System.Data.Linq.Table<VesselUnmix> VesselUnmixes
        {
            get
            {
                return this.GetTable<VesselUnmix>();
            }
        }

        public System.Data.Linq.Table<VesselScanColorCalValSet> VesselScanColorCalValSets
        {
            get
            {
                return this.GetTable<VesselScanColorCalValSet>();
            }
        }

        public System.Data.Linq.Table<LayoutVesselColors> LayoutVesselColors
        {
            get
            {
                return this.GetTable<LayoutVesselColors>();
            }
        }

        public System.Data.Linq.Table<ProcDefColor> ProcDefColors
        {
            get
            {
                return this.GetTable<ProcDefColor>();
            }
        }

        public System.Data.Linq.Table<ProcDefImageStackSetColor> ProcDefImageStackSetColors
        {
            get
            {
                return this.GetTable<ProcDefImageStackSetColor>();
            }
        }

        public System.Data.Linq.Table<ProcDefImageStackUnmix> ProcDefImageStackUnmixes
        {
            get
            {
                return this.GetTable<ProcDefImageStackUnmix>();
            }
        }

        public System.Data.Linq.Table<AlysJobColor> AlysJobColors
        {
            get
            {
                return this.GetTable<AlysJobColor>();
            }
        }

        public System.Data.Linq.Table<VesselColor> VesselColors
        {
            get
            {
                return this.GetTable<VesselColor>();
            }
        }

        public System.Data.Linq.Table<OqcVersion> OqcVersions
        {
            get
            {
                return this.GetTable<OqcVersion>();
            }
        }

        public System.Data.Linq.Table<OqcProcDef> OqcProcDefs
        {
            get
            {
                return this.GetTable<OqcProcDef>();
            }
        }

        public System.Data.Linq.Table<OqcBrightFieldEngDef> OqcBrightFieldEngDefs
        {
            get
            {
                return this.GetTable<OqcBrightFieldEngDef>();
            }
        }

        public System.Data.Linq.Table<AlysJobProcessingModels> AlysJobProcessingModels
        {
            get
            {
                return this.GetTable<AlysJobProcessingModels>();
            }
        }

        public System.Data.Linq.Table<OverlapEngDef> OverlapEngDefs
        {
            get
            {
                return this.GetTable<OverlapEngDef>();
            }
        }

        public System.Data.Linq.Table<OverlapFilter> OverlapFilters
        {
            get
            {
                return this.GetTable<OverlapFilter>();
            }
        }

        /// <summary>
        /// Static and built once. Static field initializers run before the first constructor call,
        /// so the two constructors without a mapping argument never pass null. Every context
        /// created through those two constructors shares this instance.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();
    }
}
