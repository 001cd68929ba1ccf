/*
 * Maps one row of the SsaProcDefs table for LINQ to SQL, as an extension of a ProcDef row that
 * shares its ProcDefID key and is tied by a required id to one SsaObjectFilters row. Four float
 * settings are stored here. Colour flags, engine definitions and ids are read through the linked
 * ProcDef. Phase is fixed off, and only colours 1 and 2 count towards the expected histograms.
 * Conversion to and from a SsaProcDefState goes through an IncuCyteDbTypeConverter. The setters
 * raise change events on a real change, and the association setters keep the linked objects and
 * the key fields in step.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    [Table(Name = "SsaProcDefs")]
    public class SsaProcDef : IJobTypeProcDef, INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _ProcDefID;
        /// <summary>
        /// Key of the linked SsaObjectFilters row. The association maps it onto that row's
        /// SsaObjectFilterID, and the column is NOT NULL, so an unlinked entity holds 0.
        /// </summary>
        private int _SsaColorObjectFilterID;
        private float _CellBurstThreshold_au;
        private float _MinCellWidth_um;
        private float _FilterRadius_sec;
        private float _FramesPerSecond;
        private EntityRef<ProcDef> _ProcDef;
        /// <summary>
        /// Once either reference has been loaded or assigned, its key can only change through the
        /// association property.
        /// </summary>
        private EntityRef<SsaObjectFilters> _SsaObjectFilter;

        /// <summary>
        /// The &amp;&amp; keeps the engine definition from being read when the colour is off;
        /// colours 2 and 3 below follow the same rule.
        /// </summary>
        public bool AnalyzesColor1WithBackSub
        {
            get { return Color1On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color1EngDef.ColorSegmentationEngDef); }
        }

        public bool AnalyzesColor2WithBackSub
        {
            get { return Color2On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color2EngDef.ColorSegmentationEngDef); }
        }

        public bool AnalyzesColor3WithBackSub
        {
            get { return Color3On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color3EngDef.ColorSegmentationEngDef); }
        }

		public bool HasHistograms
		{
			get { return ExpectedImageHistogramsPerTask > 0; }
		}

		/// <summary>
		/// Only colours 1 and 2 are counted, so the result is 0 to 2. With colours 1 and 3 using
		/// BackSub and colour 2 not, the result is 1, and HasHistograms is then true.
		/// </summary>
		public int ExpectedImageHistogramsPerTask
		{
			get
			{
				int ret = 0;

				if (AnalyzesColor1WithBackSub)	++ret;
				if (AnalyzesColor2WithBackSub)	++ret;

				return ret;
			}
		}



        /// <summary>
        /// Fixed values: phase is never on and there is no phase engine definition id, whatever the
        /// linked ProcDef holds.
        /// </summary>
        public bool PhaseOn
        {
            get { return false; }
        }

        public int? PhaseEngDefID
        {
            get { return null; }
        }



        /// <summary>
        /// With no ProcDef the ?. operator yields null, so each colour flag here is false and the
        /// engine definitions and ids below are null.
        /// </summary>
        public bool Color1On
        {
            get { return ProcDef?.Color1EngDefID != null; }
        }

        public bool Color2On
        {
            get { return ProcDef?.Color2EngDefID != null; }
        }

        public bool Color3On
        {
            get { return ProcDef?.Color3EngDefID != null; }
        }


        public ColorEngDef Color1EngDef
        {
            get { return ProcDef?.Color1EngDef; }
        }

        public ColorEngDef Color2EngDef
        {
            get { return ProcDef?.Color2EngDef; }
        }

        public ColorEngDef Color3EngDef
        {
            get { return ProcDef?.Color3EngDef; }
        }

        /// <summary>
        /// Takes the first ProcDefColors entry whose ColorEngDef is set, in the collection's order,
        /// and returns null when none is; entries holding null, A and B give A. This reads ProcDef
        /// without ?., so a ProcDef must be linked.
        /// </summary>
        public ColorEngDef ColorEngDef
        {
            get { return this.ProcDef.ProcDefColors.Where(p => p.ColorEngDef != null).Select(p => p.ColorEngDef).FirstOrDefault(); }
        }

        public int? Color1EngDefID
        {
            get { return this.ProcDef?.Color1EngDefID; }
        }

        public int? Color2EngDefID
        {
            get { return this.ProcDef?.Color2EngDefID; }
        }

        public int? Color3EngDefID
        {
            get { return this.ProcDef?.Color3EngDefID; }
        }



        /// <summary>
        /// The converter's Ssa-specific method builds the state from this entity.
        /// </summary>
        public ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter)
        {
            return icDbTypeConverter.ConvertSsaProcDef(this);
        }



        /// <summary>
        /// Needs a linked ProcDef, since ProcDef is read without ?.
        /// </summary>
        public IEnumerable<int?> ColorEngDefIDs
        {
            get { return ProcDef.ColorEngDefIDs; }
        }



        //Populates entity from procDefState
        public void PopulateFromState(ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, bool alysJobCopy)
        {
            // Throws InvalidCastException for any state that is not a SsaProcDefState.
            SsaProcDefState sphProcDefState = (SsaProcDefState)procDefState;
            // The converter copies the state into this entity; as the parameter name says, a null
            // creator id marks an update.
            icDbTypeConverter.Apply(sphProcDefState, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, this, alysJobCopy);
        }

        /// <summary>
        /// Both references start empty, so the two key setters accept values until an entity is
        /// linked or loaded.
        /// </summary>
        public SsaProcDef()
        {
            this._ProcDef = default(EntityRef<ProcDef>);
            this._SsaObjectFilter = default(EntityRef<SsaObjectFilters>);
        }

        [Column(Storage = "_ProcDefID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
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
                    // After the ProcDef is loaded or assigned, the key can only change by
                    // assigning ProcDef, which copies its key.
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

        [Column(Storage = "_SsaColorObjectFilterID", DbType = "Int NOT NULL")]
        public int SsaColorObjectFilterID
        {
            get
            {
                return this._SsaColorObjectFilterID;
            }
            set
            {
                if ((this._SsaColorObjectFilterID != value))
                {
                    // The filter key has the same guard: once SsaObjectFilters is loaded or
                    // assigned, set that property instead.
                    if (this._SsaObjectFilter.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SsaColorObjectFilterID = value;
                    this.SendPropertyChanged("SsaColorObjectFilterID");
                }
            }
        }

        [Column(Storage = "_CellBurstThreshold_au", DbType = "Real NOT NULL")]
        public float CellBurstThreshold_au
        {
            get
            {
                return this._CellBurstThreshold_au;
            }
            set
            {
                // This is a float comparison, so setting the same value raises no events. NaN
                // never equals itself, so assigning NaN raises both events every time. The float
                // setters below behave the same way.
                if ((this._CellBurstThreshold_au != value))
                {
                    this.SendPropertyChanging();
                    this._CellBurstThreshold_au = value;
                    this.SendPropertyChanged("CellBurstThreshold_au");
                }
            }
        }

        [Column(Storage = "_MinCellWidth_um", DbType = "Real NOT NULL")]
        public float MinCellWidth_um
        {
            get
            {
                return this._MinCellWidth_um;
            }
            set
            {
                if ((this._MinCellWidth_um != value))
                {
                    this.SendPropertyChanging();
                    this._MinCellWidth_um = value;
                    this.SendPropertyChanged("MinCellWidth_um");
                }
            }
        }

        [Column(Storage = "_FilterRadius_sec", DbType = "Real NOT NULL")]
        public float FilterRadius_sec
        {
            get
            {
                return this._FilterRadius_sec;
            }
            set
            {
                if ((this._FilterRadius_sec != value))
                {
                    this.SendPropertyChanging();
                    this._FilterRadius_sec = value;
                    this.SendPropertyChanged("FilterRadius_sec");
                }
            }
        }

        [Column(Storage = "_FramesPerSecond", DbType = "Real NOT NULL")]
        public float FramesPerSecond
        {
            get
            {
                return this._FramesPerSecond;
            }
            set
            {
                if ((this._FramesPerSecond != value))
                {
                    this.SendPropertyChanging();
                    this._FramesPerSecond = value;
                    this.SendPropertyChanged("FramesPerSecond");
                }
            }
        }

        [Association(Name = "ProcDef_SsaProcDef", Storage = "_ProcDef", ThisKey = "ProcDefID", OtherKey = "ProcDefID", IsForeignKey = true)]
        public ProcDef ProcDef
        {
            get
            {
                return this._ProcDef.Entity;
            }
            set
            {
                ProcDef previousValue = this._ProcDef.Entity;
                // The second test lets a first assignment of the current value, such as null on a
                // new entity, still run and mark the reference as assigned.
                if (((previousValue != value)
                            || (this._ProcDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The old ProcDef is detached on both sides before the new one is linked,
                        // so it no longer points back at this entity.
                        this._ProcDef.Entity = null;
                        previousValue.SsaProcDef = null;
                    }
                    this._ProcDef.Entity = value;
                    if ((value != null))
                    {
                        value.SsaProcDef = this;
                        // The key goes straight into the field, skipping the ProcDefID setter and
                        // its exception; with no ProcDef it falls back to 0.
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

        [Association(Name = "SsaObjectFilters_SsaProcDef", Storage = "_SsaObjectFilter", ThisKey = "SsaColorObjectFilterID", OtherKey = "SsaObjectFilterID", IsForeignKey = true)]
        public SsaObjectFilters SsaObjectFilters
        {
            get
            {
                return this._SsaObjectFilter.Entity;
            }
            set
            {
                // The filter follows the same protocol: unlink the old row and its SsaProcDefs
                // back-reference, link the new one, then copy its SsaObjectFilterID into
                // SsaColorObjectFilterID.
                SsaObjectFilters previousValue = this._SsaObjectFilter.Entity;
                if (((previousValue != value)
                            || (this._SsaObjectFilter.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SsaObjectFilter.Entity = null;
                        previousValue.SsaProcDefs = null;
                    }
                    this._SsaObjectFilter.Entity = value;
                    if ((value != null))
                    {
                        value.SsaProcDefs = this;
                        this._SsaColorObjectFilterID = value.SsaObjectFilterID;
                    }
                    else
                    {
                        // With no filter, the NOT NULL key drops to 0 rather than null.
                        this._SsaColorObjectFilterID = default(int);
                    }
                    this.SendPropertyChanged("SsaObjectFilters");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each write so a listener can still see the old value; it carries the
        /// shared argument with an empty name.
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
                // Each call builds a new argument carrying the property's name, unlike the
                // changing event.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// A single instance is shared by every SsaProcDef, since its empty name never varies.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    }
}
