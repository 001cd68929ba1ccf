/*
 * Maps one row of the AtpProcDefs table to a LINQ to SQL entity and exposes it through the
 * job-type processing-definition interface, where only the second color channel and an optional
 * phase engine take part. Four key columns each pair with an EntityRef association. The
 * association setters keep the key field and the other entity's back reference in step, while the
 * key setters refuse a change once that association is loaded or assigned. The on flags, the
 * background-subtraction flags and the expected histogram count are all derived from the
 * associated engine definitions. Conversion to and from the domain state goes through an
 * IncuCyteDbTypeConverter in both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using ProcDefState = Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDefState;
using AtpProcDefState = Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs.AtpProcDefState;
using IncuCyteDbTypeConverter = Solletra.IncuCyte.Models.Data.EntityFramework.IncuCyteDbTypeConverter;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    /// <summary>
    /// Implements both change-notification interfaces so a DataContext can follow edits; every
    /// column and association setter raises PropertyChanging before its write and PropertyChanged
    /// after it.
    /// </summary>
    [global::System.Data.Linq.Mapping.Table(Name = "AtpProcDefs")]
    public class AtpProcDef :
            Interfaces.IJobTypeProcDef, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty name is passed to every PropertyChanging event, so
        /// handlers learn that something is about to change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ProcDefID;

        /// <summary>
        /// Nullable because the phase engine is optional; clearing PhaseEngDef sets it back to
        /// null.
        /// </summary>
        private int? _PhaseEngDefID;

        /// <summary>
        /// Required key that is also the ThisKey of the ColorEngDef association, whose setter
        /// writes it directly and sets it to 0 when the entity is cleared.
        /// </summary>
        private int _Color2EngDefID;

        private int _AtpObjectFilterID;

        /// <summary>
        /// Holds the associated entity for ProcDefID; while HasLoadedOrAssignedValue is false, the
        /// ProcDefID setter may still change the key.
        /// </summary>
        private EntityRef<ProcDef> _ProcDef;

        private EntityRef<ColorEngDef> _ColorEngDef;

        private EntityRef<AtpObjectFilters> _AtpObjectFilter;

        private EntityRef<PhaseEngDef> _PhaseEngDef;

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #region properties

        /// <summary>
        /// Phase counts as on only when the associated PhaseEngDef entity is present, not merely
        /// when PhaseEngDefID has a value.
        /// </summary>
        public bool PhaseOn { get { return PhaseEngDef != null; } }
        /// <summary>
        /// Channel 1 mirrors channel 2, so both report on together, and channel 3 is never used by
        /// this definition.
        /// </summary>
        public bool Color1On { get { return Color2On; } }
        public bool Color2On { get { return ColorEngDef != null; } }
        public bool Color3On { get { return false; } }

        /// <summary>
        /// There is no color-1 engine key, so callers asking for it always get null.
        /// </summary>
        public int? Color1EngDefID { get { return null; } }
        /// <summary>
        /// Explicit interface member that widens the non-nullable column to int?, so through the
        /// interface the value is never null.
        /// </summary>
        Int32? Interfaces.IJobTypeProcDef.Color2EngDefID { get { return Color2EngDefID; } }

        /// <summary>
        /// Yields exactly one element, the color-2 key, produced lazily on enumeration.
        /// </summary>
        public IEnumerable<Int32?> ColorEngDefIDs
        {
            get
            {
                yield return Color2EngDefID;
            }
        }

        public bool AnalyzesColor1WithBackSub
        { get { return AnalyzesColor2WithBackSub; } }

        /// <summary>
        /// The &amp;&amp; short-circuit means ColorEngDef is dereferenced only when it is non-null;
        /// with no color engine the result is false and the segmentation check is not called.
        /// </summary>
        public bool AnalyzesColor2WithBackSub
        {
            get { return Color2On && PartialTypesUtils.SegmentationTypeDoesBackSub(this.ColorEngDef.ColorSegmentationEngDef); }
        }

        public bool AnalyzesColor3WithBackSub
        {
            get { return false;  }
        }

        /// <summary>
        /// Because the count below starts at 1 for the phase image, this is true for every
        /// instance.
        /// </summary>
        public bool HasHistograms
        { get { return ExpectedImageHistogramsPerTask > 0; } }

        /// <summary>
        /// Returns total number of image histograms expected as result of ATP procssing, given analysis params
        /// </summary>
        public int ExpectedImageHistogramsPerTask
        {
            // Worked values: with color-2 background subtraction the count is 1 + 2 = 3, otherwise
            // it stays at 1.
            get
            {
                int ret = 0;

                //phase image
                ret += 1;

                //fret images
                if (AnalyzesColor2WithBackSub) { ret += 2; }

                return ret;
            }
        }

        #endregion

        #region ExtendMethods

        /// <summary>
        /// Delegates the whole mapping to the converter, which receives this entity.
        /// </summary>
        public ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter)
            { return icDbTypeConverter.ConvertAtpProcDef(this); }

        public void PopulateFromState(ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter,
                int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, Boolean alysJobCopy)
        {
            // The cast throws InvalidCastException if the state passed in is any ProcDefState
            // other than an AtpProcDefState.
            var atpProcDefState = (AtpProcDefState)procDefState;

            // The converter writes the values into this entity; the other arguments are passed
            // through unchanged.
            icDbTypeConverter.Apply(atpProcDefState, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, phaseModelID_icdb, this, alysJobCopy);
        }

        #endregion

        #region Columns and associations

        /// <summary>
        /// Each EntityRef starts as its default, with nothing loaded or assigned, which is what
        /// lets the key setters change keys on a fresh entity.
        /// </summary>
        public AtpProcDef()
        {
            this._ProcDef = default(EntityRef<ProcDef>);
            this._ColorEngDef = default(EntityRef<ColorEngDef>);
            this._AtpObjectFilter = default(EntityRef<AtpObjectFilters>);
            this._PhaseEngDef = default(EntityRef<PhaseEngDef>);
        }

        [global::System.Data.Linq.Mapping.Column(Storage = "_ProcDefID", DbType = "int NOT NULL", IsPrimaryKey = true)]
        public int ProcDefID
        {
            get
            {
                return this._ProcDefID;
            }
            set
            {
                // Writing the same value is a no-op: it throws nothing and raises no events.
                if ((this._ProcDefID != value))
                {
                    // Once the ProcDef association holds an entity, the key may change only by
                    // assigning ProcDef itself, since a raw key change would no longer match that
                    // entity.
                    if (this._ProcDef.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ProcDefID = value;
                    this.SendPropertyChanged("ProcDefID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.Column(Storage = "_PhaseEngDefID", DbType = "int")]
        public int? PhaseEngDefID
        {
            get
            {
                return this._PhaseEngDefID;
            }
            set
            {
                if ((this._PhaseEngDefID != value))
                {
                    // Same rule as for ProcDefID: once PhaseEngDef is loaded or assigned, only the
                    // association setter may change this key.
                    if (this._PhaseEngDef.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PhaseEngDefID = value;
                    this.SendPropertyChanged("PhaseEngDefID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.Column(Storage = "_Color2EngDefID", DbType = "int NOT NULL")]
        public int Color2EngDefID
        {
            get
            {
                return this._Color2EngDefID;
            }
            set
            {
                if ((this._Color2EngDefID != value))
                {
                    if (this._ColorEngDef.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._Color2EngDefID = value;
                    this.SendPropertyChanged("Color2EngDefID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.Column(Storage = "_AtpObjectFilterID", DbType = "int NOT NULL")]
        public int AtpObjectFilterID
        {
            get
            {
                return this._AtpObjectFilterID;
            }
            set
            {
                if ((this._AtpObjectFilterID != value))
                {
                    if (this._AtpObjectFilter.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._AtpObjectFilterID = value;
                    this.SendPropertyChanged("AtpObjectFilterID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.Association(Name = "ProcDef_AtpProcDef", Storage = "_ProcDef", ThisKey = "ProcDefID", OtherKey = "ProcDefID", IsForeignKey = true)]
        public ProcDef ProcDef
        {
            get
            {
                return this._ProcDef.Entity;
            }
            set
            {
                ProcDef previousValue = this._ProcDef.Entity;
                // The second condition lets the first assignment run even when it equals the
                // current value, for example null onto an unloaded reference, so the reference
                // becomes marked as assigned.
                if (((previousValue != value)
                            || (this._ProcDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Both sides of the old link are cleared before the new link is made.
                        this._ProcDef.Entity = null;
                        previousValue.AtpProcDef = null;
                    }
                    this._ProcDef.Entity = value;
                    if ((value != null))
                    {
                        // Sets the other side's back reference and copies its key into the backing
                        // field directly, which bypasses the ProcDefID setter and its
                        // already-assigned check.
                        value.AtpProcDef = this;
                        this._ProcDefID = value.ProcDefID;
                    }
                    else
                    {
                        // Clearing the association resets the key to 0.
                        this._ProcDefID = default(int);
                    }
                    this.SendPropertyChanged("ProcDef");
                }
            }
        }

        /// <summary>
        /// The local key Color2EngDefID points at ColorEngDefID on the other table, so the key
        /// names differ across the join.
        /// </summary>
        [global::System.Data.Linq.Mapping.Association(Name = "ColorEngDef_AtpProcDef", Storage = "_ColorEngDef", ThisKey = "Color2EngDefID", OtherKey = "ColorEngDefID", IsForeignKey = true)]
        public ColorEngDef ColorEngDef
        {
            get
            {
                return this._ColorEngDef.Entity;
            }
            set
            {
                ColorEngDef previousValue = this._ColorEngDef.Entity;
                if (((previousValue != value)
                            || (this._ColorEngDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ColorEngDef.Entity = null;
                        previousValue.AtpProcDef = null;
                    }
                    this._ColorEngDef.Entity = value;
                    if ((value != null))
                    {
                        value.AtpProcDef = this;
                        this._Color2EngDefID = value.ColorEngDefID;
                    }
                    else
                    {
                        // Clearing the color engine sets Color2EngDefID to 0, since the key is not
                        // nullable.
                        this._Color2EngDefID = default(int);
                    }
                    this.SendPropertyChanged("ColorEngDef");
                }
            }
        }

        [global::System.Data.Linq.Mapping.Association(Name = "AtpObjectFilters_AtpProcDef", Storage = "_AtpObjectFilter", ThisKey = "AtpObjectFilterID", OtherKey = "AtpObjectFilterID", IsForeignKey = true)]
        public AtpObjectFilters AtpObjectFilters
        {
            get
            {
                return this._AtpObjectFilter.Entity;
            }
            set
            {
                AtpObjectFilters previousValue = this._AtpObjectFilter.Entity;
                if (((previousValue != value)
                            || (this._AtpObjectFilter.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._AtpObjectFilter.Entity = null;
                        // The filter side holds a single back reference named AtpProcDefs; it is
                        // cleared here on the old filter and set to this entity on the new one
                        // below.
                        previousValue.AtpProcDefs = null;
                    }
                    this._AtpObjectFilter.Entity = value;
                    if ((value != null))
                    {
                        value.AtpProcDefs = this;
                        this._AtpObjectFilterID = value.AtpObjectFilterID;
                    }
                    else
                    {
                        this._AtpObjectFilterID = default(int);
                    }
                    this.SendPropertyChanged("AtpObjectFilters");
                }
            }
        }

        [global::System.Data.Linq.Mapping.Association(Name = "PhaseEngDef_AtpProcDef", Storage = "_PhaseEngDef", ThisKey = "PhaseEngDefID", OtherKey = "PhaseEngDefID", IsForeignKey = true)]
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
                        previousValue.AtpProcDefs = null;
                    }
                    this._PhaseEngDef.Entity = value;
                    if ((value != null))
                    {
                        value.AtpProcDefs = this;
                        this._PhaseEngDefID = value.PhaseEngDefID;
                    }
                    else
                    {
                        // Unlike the other three keys, the phase key returns to null rather than 0
                        // when its entity is cleared.
                        this._PhaseEngDefID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("PhaseEngDef");
                }
            }
        }

        /// <summary>
        /// Virtual, so a subclass can change how the event is raised; does nothing when no handler
        /// is attached.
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
                // A new args object carries the property name on each call, unlike the shared
                // changing args.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
