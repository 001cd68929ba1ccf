/*
 * These classes map four tables of colour-classifier settings to LINQ to SQL entities. ColorEngDef
 * is the hub: it holds nullable foreign keys to one segmentation definition, one refinement
 * definition and one filter, and it owns child sets of process definitions that point back at it.
 * Every column setter raises PropertyChanging before writing and PropertyChanged after, and only
 * when the value differs, so a DataContext can track original values. Each association setter and
 * each EntitySet attach/detach callback updates the other side of the link. Assigning the entity
 * reference before touching the other side's collection is what keeps these mutual calls from
 * recursing.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Color classifier element parameters
    /// </summary>
    [Table(Name = "ColorEngDefs")]
    public class ColorEngDef : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared args instance with an empty property name is enough, because every
        /// PropertyChanging raised by this class only signals that something is about to change and
        /// never says which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Holds the database identity; it stays 0 on a new instance until an insert writes the
        /// generated value back.
        /// </summary>
        private int _ColorEngDefID;
        /// <summary>
        /// Mirrors the key of the linked segmentation definition. The association setter rewrites
        /// it, and the ColorSegmentationEngDefID setter refuses to change it once that link is
        /// loaded or assigned.
        /// </summary>
        private int? _SegmentationEngDefID;
        private int? _RefinementEngDefID;
        private float? _HoleFillArea_um2;
        private int? _SizeAdjustment_pixels;
        private int? _ColorFilterID;

        /// <summary>
        /// Child collections and parent references. EntitySet fields are created in the constructor
        /// with callbacks; EntityRef fields start empty and defer loading to the DataContext.
        /// </summary>
        private EntitySet<AngProcDef> _AngProcDefs;
        private EntitySet<NtProcDef> _NtProcDefs;
        /// <summary>
        /// A second set of the same child type, linked through a different key on the child
        /// (NucleusDefID instead of ColorNeuritesDefID), so one NtProcDef can reference this
        /// definition in two roles.
        /// </summary>
        private EntitySet<NtProcDef> _NtProcDefs1;
        private EntityRef<AtpProcDef> _AtpProcDef;
        private EntitySet<ProcDefColor> _ProcDefColors;
        private EntityRef<ColorSegmentationEngDef> _SegmentationEngDef;
        private EntityRef<ColorRefinementEngDef> _RefinementEngDef;
        private EntityRef<ColorFilter> _ColorFilter;

        public ColorEngDef()
        {
            // The attach and detach callbacks run whenever an item is added to or removed from the
            // set, and they set the child's back-reference. Without them, adding a child here
            // would leave its own reference and foreign key unchanged.
            this._AngProcDefs = new EntitySet<AngProcDef>(new Action<AngProcDef>(this.attach_AngProcDefs), new Action<AngProcDef>(this.detach_AngProcDefs));
            this._NtProcDefs = new EntitySet<NtProcDef>(new Action<NtProcDef>(this.attach_NtProcDefs), new Action<NtProcDef>(this.detach_NtProcDefs));
            this._NtProcDefs1 = new EntitySet<NtProcDef>(new Action<NtProcDef>(this.attach_NtProcDefs1), new Action<NtProcDef>(this.detach_NtProcDefs1));
            // An empty EntityRef reports HasLoadedOrAssignedValue as false. That lets the
            // foreign-key setters below accept a raw id until a related entity is loaded or
            // assigned.
            this._AtpProcDef = default(EntityRef<AtpProcDef>);
            this._ProcDefColors = new EntitySet<ProcDefColor>(new Action<ProcDefColor>(this.attach_ProcDefColors), new Action<ProcDefColor>(this.detach_ProcDefColors));
            this._SegmentationEngDef = default(EntityRef<ColorSegmentationEngDef>);
            this._RefinementEngDef = default(EntityRef<ColorRefinementEngDef>);
            this._ColorFilter = default(EntityRef<ColorFilter>);
        }

        /// <summary>
        /// The database generates the key, and AutoSync.OnInsert copies the generated value back
        /// into this property after an insert.
        /// </summary>
        [Column(Storage = "_ColorEngDefID", AutoSync = AutoSync.OnInsert, DbType = "int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ColorEngDefID
        {
            get
            {
                return this._ColorEngDefID;
            }
            set
            {
                // Skipping equal values keeps the change tracker and listeners from seeing a
                // modification that does not alter anything.
                if ((this._ColorEngDefID != value))
                {
                    // PropertyChanging must fire before the field is written so a tracker
                    // listening to it can capture the original state first.
                    this.SendPropertyChanging();
                    this._ColorEngDefID = value;
                    this.SendPropertyChanged("ColorEngDefID");
                }
            }
        }

        /// <summary>
        /// Raw foreign key to ColorSegmentationEngDef. It can be set directly only while the
        /// matching entity reference is untouched; otherwise the association property owns it.
        /// </summary>
        [Column(Storage = "_SegmentationEngDefID", DbType = "int ")]
        public int? ColorSegmentationEngDefID
        {
            get
            {
                return this._SegmentationEngDefID;
            }
            set
            {
                if ((this._SegmentationEngDefID != value))
                {
                    // Once the related entity is loaded or assigned, changing only the id would
                    // leave the key and the reference disagreeing, so the setter throws. To
                    // relink, assign ColorSegmentationEngDef instead, or null it first and then
                    // set the id.
                    if (this._SegmentationEngDef.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SegmentationEngDefID = value;
                    this.SendPropertyChanged("ColorSegmentationEngDefID");
                }
            }
        }

        [Column(Storage = "_RefinementEngDefID", DbType = "int ")]
        public int? ColorRefinementEngDefID
        {
            get
            {
                return this._RefinementEngDefID;
            }
            set
            {
                if ((this._RefinementEngDefID != value))
                {
                    // Same rule as the segmentation key: after the refinement reference is loaded
                    // or assigned, the id can change only through the ColorRefinementEngDef
                    // property.
                    if (this._RefinementEngDef.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._RefinementEngDefID = value;
                    this.SendPropertyChanged("ColorRefinementEngDefID");
                }
            }
        }

        /// <summary>
        /// Nullable area value; null means the column holds SQL NULL. The setter stores any value
        /// without range checks.
        /// </summary>
        [Column(Storage = "_HoleFillArea_um2", DbType = "real")]
        public float? HoleFillArea_um2
        {
            get
            {
                return this._HoleFillArea_um2;
            }
            set
            {
                // Lifted comparison on float?: null to null counts as equal, so nothing is raised;
                // null to 2.5 raises both events. NaN compared with NaN is unequal, so assigning
                // NaN again raises the events each time.
                if ((this._HoleFillArea_um2 != value))
                {
                    this.SendPropertyChanging();
                    this._HoleFillArea_um2 = value;
                    this.SendPropertyChanged("HoleFillArea_um2");
                }
            }
        }

        /// <summary>
        /// Nullable integer adjustment stored as is; negative values and null both pass through
        /// this setter unchecked.
        /// </summary>
        [Column(Storage = "_SizeAdjustment_pixels", DbType = "int")]
        public int? SizeAdjustment_pixels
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

        /// <summary>
        /// Raw foreign key to ColorFilter, guarded like the other two keys.
        /// </summary>
        [Column(Storage = "_ColorFilterID", DbType = "int")]
        public int? ColorFilterID
        {
            get
            {
                return this._ColorFilterID;
            }
            set
            {
                if ((this._ColorFilterID != value))
                {
                    // Throws when the ColorFilter reference is already loaded or assigned, so the
                    // id and the entity cannot point at different rows.
                    if (this._ColorFilter.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ColorFilterID = value;
                    this.SendPropertyChanged("ColorFilterID");
                }
            }
        }

        /// <summary>
        /// Children whose NucleusDefID equals this ColorEngDefID. Adding one runs
        /// attach_AngProcDefs, which sets that child's NucleusDef to this instance.
        /// </summary>
        [Association(Name = "ColorEngDef_AngProcDef", Storage = "_AngProcDefs", ThisKey = "ColorEngDefID", OtherKey = "NucleusDefID")]
        public EntitySet<AngProcDef> AngProcDefs
        {
            get
            {
                return this._AngProcDefs;
            }
            set
            {
                // Assign replaces the set's contents with the given items; removals and additions
                // go through the detach and attach callbacks.
                this._AngProcDefs.Assign(value);
            }
        }

        /// <summary>
        /// Children linked through their ColorNeuritesDefID column.
        /// </summary>
        [Association(Name = "ColorEngDef_NtProcDef", Storage = "_NtProcDefs", ThisKey = "ColorEngDefID", OtherKey = "ColorNeuritesDefID")]
        public EntitySet<NtProcDef> NtProcDefs
        {
            get
            {
                return this._NtProcDefs;
            }
            set
            {
                // Replacing contents via Assign rather than swapping the field keeps the same
                // EntitySet and its callbacks in place.
                this._NtProcDefs.Assign(value);
            }
        }

        /// <summary>
        /// Children linked through NucleusDefID, kept apart from NtProcDefs because the same child
        /// type joins here on a different column.
        /// </summary>
        [Association(Name = "ColorEngDef_NtProcDef1", Storage = "_NtProcDefs1", ThisKey = "ColorEngDefID", OtherKey = "NucleusDefID")]
        public EntitySet<NtProcDef> NtProcDefs1
        {
            get
            {
                return this._NtProcDefs1;
            }
            set
            {
                this._NtProcDefs1.Assign(value);
            }
        }

        /// <summary>
        /// One-to-one link where the key lives on AtpProcDef (Color2EngDefID). IsForeignKey is
        /// false, so this side holds no key column and the setter copies no id.
        /// </summary>
        [Association(Name = "ColorEngDef_AtpProcDef", Storage = "_AtpProcDef", ThisKey = "ColorEngDefID", OtherKey = "Color2EngDefID", IsUnique = true, IsForeignKey = false)]
        public AtpProcDef AtpProcDef
        {
            get
            {
                return this._AtpProcDef.Entity;
            }
            set
            {
                AtpProcDef previousValue = this._AtpProcDef.Entity;
                // The body also runs when the values are equal but the reference was never loaded
                // or assigned. For example, assigning null to an untouched reference still marks
                // it as assigned.
                if (((previousValue != value) 
                            || (this._AtpProcDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The old link is cleared on this side before the old partner is updated,
                        // so any callback from the partner finds this side already at null.
                        this._AtpProcDef.Entity = null;
                        previousValue.ColorEngDef = null;
                    }
                    // The new partner is stored before its back-reference is set, so if the
                    // partner's setter reaches back here, it sees the value already in place.
                    this._AtpProcDef.Entity = value;
                    if ((value != null))
                    {
                        value.ColorEngDef = this;
                    }
                    this.SendPropertyChanged("AtpProcDef");
                }
            }
        }

        /// <summary>
        /// ProcDefColor children joined on a column of the same name on both tables.
        /// </summary>
        [Association(Name = "ColorEngDef_ProcDefColor", Storage = "_ProcDefColors", ThisKey = "ColorEngDefID", OtherKey = "ColorEngDefID")]
        public EntitySet<ProcDefColor> ProcDefColors
        {
            get
            {
                return this._ProcDefColors;
            }
            set
            {
                this._ProcDefColors.Assign(value);
            }
        }

        /// <summary>
        /// Many-to-one link that owns the ColorSegmentationEngDefID key. Setting it moves this
        /// entity between the parents' ColorEngDefs sets and keeps the raw key in step.
        /// </summary>
        [Association(Name = "ColorSegmentationEngDef_ColorEngDef", Storage = "_SegmentationEngDef", ThisKey = "ColorSegmentationEngDefID", OtherKey = "ColorSegmentationEngDefID", IsForeignKey = true)]
        public ColorSegmentationEngDef ColorSegmentationEngDef
        {
            get
            {
                return this._SegmentationEngDef.Entity;
            }
            set
            {
                ColorSegmentationEngDef previousValue = this._SegmentationEngDef.Entity;
                // The body runs when the target changes, or when the reference has never been
                // loaded or assigned; the second case lets a first assignment of null register as
                // assigned.
                if (((previousValue != value) 
                            || (this._SegmentationEngDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is nulled before Remove. Remove fires the parent's detach
                        // callback, which assigns null back here; that call then finds previous
                        // and new both null on an assigned reference and does nothing.
                        this._SegmentationEngDef.Entity = null;
                        previousValue.ColorEngDefs.Remove(this);
                    }
                    // The new parent is stored before Add. Add fires the parent's attach callback,
                    // which assigns the same parent back here; that call sees an equal, assigned
                    // value and stops, so the setters do not recurse.
                    this._SegmentationEngDef.Entity = value;
                    if ((value != null))
                    {
                        value.ColorEngDefs.Add(this);
                        // Copies the parent's current key. For a new parent whose identity has not
                        // been generated yet, this copies 0.
                        this._SegmentationEngDefID = value.ColorSegmentationEngDefID;
                    }
                    else
                    {
                        // Clearing the link also clears the raw key, so the row is saved with SQL
                        // NULL in this column.
                        this._SegmentationEngDefID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ColorSegmentationEngDef");
                }
            }
        }

        /// <summary>
        /// Same two-way update as ColorSegmentationEngDef: detach from the old parent's set, attach
        /// to the new one, and copy its key or null it.
        /// </summary>
        [Association(Name = "ColorRefinementEngDef_ColorEngDef", Storage = "_RefinementEngDef", ThisKey = "ColorRefinementEngDefID", OtherKey = "ColorRefinementEngDefID", IsForeignKey = true)]
        public ColorRefinementEngDef ColorRefinementEngDef
        {
            get
            {
                return this._RefinementEngDef.Entity;
            }
            set
            {
                ColorRefinementEngDef previousValue = this._RefinementEngDef.Entity;
                if (((previousValue != value) 
                            || (this._RefinementEngDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._RefinementEngDef.Entity = null;
                        // The reference is already null when the old parent's detach callback
                        // calls back in, so that call does nothing.
                        previousValue.ColorEngDefs.Remove(this);
                    }
                    this._RefinementEngDef.Entity = value;
                    if ((value != null))
                    {
                        value.ColorEngDefs.Add(this);
                        // Key copied from the new refinement parent, so ColorRefinementEngDefID
                        // always matches the assigned entity after this setter.
                        this._RefinementEngDefID = value.ColorRefinementEngDefID;
                    }
                    else
                    {
                        this._RefinementEngDefID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ColorRefinementEngDef");
                }
            }
        }

        /// <summary>
        /// Filter link using the same pattern; the ColorFilterID key follows whatever filter is
        /// assigned here.
        /// </summary>
        [Association(Name = "ColorFilter_ColorEngDef", Storage = "_ColorFilter", ThisKey = "ColorFilterID", OtherKey = "ColorFilterID", IsForeignKey = true)]
        public ColorFilter ColorFilter
        {
            get
            {
                return this._ColorFilter.Entity;
            }
            set
            {
                ColorFilter previousValue = this._ColorFilter.Entity;
                if (((previousValue != value) 
                            || (this._ColorFilter.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ColorFilter.Entity = null;
                        // Removing this entity from the old filter's set triggers its detach
                        // callback, which is a no-op because the reference was nulled first.
                        previousValue.ColorEngDefs.Remove(this);
                    }
                    this._ColorFilter.Entity = value;
                    if ((value != null))
                    {
                        // Adding this entity to the new filter's set triggers its attach callback;
                        // that callback sees the same filter already assigned here and stops.
                        value.ColorEngDefs.Add(this);
                        this._ColorFilterID = value.ColorFilterID;
                    }
                    else
                    {
                        this._ColorFilterID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ColorFilter");
                }
            }
        }

        /// <summary>
        /// LINQ to SQL's change tracker can subscribe here to snapshot originals before the first
        /// edit.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the shared empty-name args. Virtual so a subclass can intercept or extend
        /// notification; with no subscribers nothing happens.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates fresh args carrying the property's name, so listeners can tell which value
        /// changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Attach callback for AngProcDefs. It marks this entity as about to change, then points
        /// the child's NucleusDef back here.
        /// </summary>
        private void attach_AngProcDefs(AngProcDef entity)
        {
            this.SendPropertyChanging();
            entity.NucleusDef = this;
        }

        /// <summary>
        /// Detach callback that clears the child's NucleusDef link when the child leaves the set.
        /// </summary>
        private void detach_AngProcDefs(AngProcDef entity)
        {
            this.SendPropertyChanging();
            entity.NucleusDef = null;
        }

        /// <summary>
        /// Keeps NtProcDefs members pointing back through ColorNeuritesDef.
        /// </summary>
        private void attach_NtProcDefs(NtProcDef entity)
        {
            this.SendPropertyChanging();
            entity.ColorNeuritesDef = this;
        }

        private void detach_NtProcDefs(NtProcDef entity)
        {
            this.SendPropertyChanging();
            entity.ColorNeuritesDef = null;
        }

        /// <summary>
        /// For the second NtProcDef set the back-reference goes through NucleusDef, matching that
        /// association's OtherKey.
        /// </summary>
        private void attach_NtProcDefs1(NtProcDef entity)
        {
            this.SendPropertyChanging();
            entity.NucleusDef = this;
        }

        private void detach_NtProcDefs1(NtProcDef entity)
        {
            this.SendPropertyChanging();
            entity.NucleusDef = null;
        }

        /// <summary>
        /// Points each ProcDefColor added to the set at this entity.
        /// </summary>
        private void attach_ProcDefColors(ProcDefColor entity)
        {
            this.SendPropertyChanging();
            entity.ColorEngDef = this;
        }

        /// <summary>
        /// Clears the ProcDefColor's reference when it is removed from the set.
        /// </summary>
        private void detach_ProcDefColors(ProcDefColor entity)
        {
            this.SendPropertyChanging();
            entity.ColorEngDef = null;
        }
    }


    /// <summary>
    /// Color segmentation engine definition
    /// </summary>
    [Table(Name = "ColorSegmentationEngDefs")]
    public class ColorSegmentationEngDef : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name args used by every PropertyChanging raised here, as in ColorEngDef.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Primary key storage; the public property that exposes it is named
        /// ColorSegmentationEngDefID.
        /// </summary>
        private int _SegmentationDefID;
        private int _SegmentationTypeID;
        /// <summary>
        /// Nullable numeric settings stored without validation; null maps to SQL NULL.
        /// </summary>
        private float? _BackgroundThreshold1;
        private float? _BackgroundThreshold2;
        private float? _BackgroundSubRadius_um;

        private EntitySet<AngProcDef> _AngProcDefs;
        private EntitySet<ColorEngDef> _ColorEngDefs;

        /// <summary>
        /// Both child sets get callbacks so that adding or removing a child rewrites that child's
        /// ColorSegmentationEngDef reference.
        /// </summary>
        public ColorSegmentationEngDef()
        {
            this._AngProcDefs = new EntitySet<AngProcDef>(new Action<AngProcDef>(this.attach_AngProcDefs), new Action<AngProcDef>(this.detach_AngProcDefs));
            this._ColorEngDefs = new EntitySet<ColorEngDef>(new Action<ColorEngDef>(this.attach_ColorEngDefs), new Action<ColorEngDef>(this.detach_ColorEngDefs));
        }

        /// <summary>
        /// The database generates this key and AutoSync.OnInsert copies it back after insert.
        /// Children copy it into their own key when linked.
        /// </summary>
        [Column(Storage = "_SegmentationDefID", AutoSync = AutoSync.OnInsert, DbType = "int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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
                    this.SendPropertyChanging();
                    this._SegmentationDefID = value;
                    this.SendPropertyChanged("ColorSegmentationEngDefID");
                }
            }
        }

        /// <summary>
        /// Non-null integer type code; a new instance holds 0 until it is set.
        /// </summary>
        [Column(Storage = "_SegmentationTypeID", DbType = "int  NOT NULL")]
        public int ColorSegmentationTypeID
        {
            get
            {
                return this._SegmentationTypeID;
            }
            set
            {
                if ((this._SegmentationTypeID != value))
                {
                    this.SendPropertyChanging();
                    this._SegmentationTypeID = value;
                    this.SendPropertyChanged("ColorSegmentationTypeID");
                }
            }
        }

        [Column(Storage = "_BackgroundThreshold1", DbType = "real")]
        public float? BackgroundThreshold1
        {
            get
            {
                return this._BackgroundThreshold1;
            }
            set
            {
                if ((this._BackgroundThreshold1 != value))
                {
                    this.SendPropertyChanging();
                    this._BackgroundThreshold1 = value;
                    this.SendPropertyChanged("BackgroundThreshold1");
                }
            }
        }

        /// <summary>
        /// This property reads and writes the _BackgroundThreshold2 field, but its notifications
        /// use the name HysteresisFactor, so listeners must watch that name.
        /// </summary>
        [Column(Storage = "_BackgroundThreshold2", DbType = "real")]
        public float? HysteresisFactor
        {
            get
            {
                return this._BackgroundThreshold2;
            }
            set
            {
                if ((this._BackgroundThreshold2 != value))
                {
                    this.SendPropertyChanging();
                    this._BackgroundThreshold2 = value;
                    this.SendPropertyChanged("HysteresisFactor");
                }
            }
        }

        /// <summary>
        /// Nullable radius value, stored as given.
        /// </summary>
        [Column(Storage = "_BackgroundSubRadius_um", DbType = "real")]
        public float? BackgroundSubRadius_um
        {
            get
            {
                return this._BackgroundSubRadius_um;
            }
            set
            {
                if ((this._BackgroundSubRadius_um != value))
                {
                    this.SendPropertyChanging();
                    this._BackgroundSubRadius_um = value;
                    this.SendPropertyChanged("BackgroundSubRadius_um");
                }
            }
        }

        /// <summary>
        /// AngProcDef children joined on the segmentation key. Their attach callback sets each
        /// child's ColorSegmentationEngDef to this instance.
        /// </summary>
        [Association(Name = "ColorSegmentationEngDef_AngProcDef", Storage = "_AngProcDefs", ThisKey = "ColorSegmentationEngDefID", OtherKey = "ColorSegmentationEngDefID")]
        public EntitySet<AngProcDef> AngProcDefs
        {
            get
            {
                return this._AngProcDefs;
            }
            set
            {
                this._AngProcDefs.Assign(value);
            }
        }

        /// <summary>
        /// Inverse side of ColorEngDef.ColorSegmentationEngDef. ColorEngDef's setter calls Add and
        /// Remove on this set when it relinks.
        /// </summary>
        [Association(Name = "ColorSegmentationEngDef_ColorEngDef", Storage = "_ColorEngDefs", ThisKey = "ColorSegmentationEngDefID", OtherKey = "ColorSegmentationEngDefID")]
        public EntitySet<ColorEngDef> ColorEngDefs
        {
            get
            {
                return this._ColorEngDefs;
            }
            set
            {
                // Assign swaps the contents through the same callbacks, so each added or removed
                // ColorEngDef has its reference and key rewritten.
                this._ColorEngDefs.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before any column write so the original state can be captured.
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
        /// Sets the AngProcDef's ColorSegmentationEngDef reference to this instance when the child
        /// joins the set.
        /// </summary>
        private void attach_AngProcDefs(AngProcDef entity)
        {
            this.SendPropertyChanging();
            entity.ColorSegmentationEngDef = this;
        }

        private void detach_AngProcDefs(AngProcDef entity)
        {
            this.SendPropertyChanging();
            entity.ColorSegmentationEngDef = null;
        }

        /// <summary>
        /// Called when ColorEngDef's own setter adds it here. The ColorSegmentationEngDef
        /// assignment inside then sees this instance already assigned and returns without changes.
        /// </summary>
        private void attach_ColorEngDefs(ColorEngDef entity)
        {
            this.SendPropertyChanging();
            entity.ColorSegmentationEngDef = this;
        }

        /// <summary>
        /// Assigns null through ColorEngDef's setter, which also clears that entity's
        /// ColorSegmentationEngDefID key.
        /// </summary>
        private void detach_ColorEngDefs(ColorEngDef entity)
        {
            this.SendPropertyChanging();
            entity.ColorSegmentationEngDef = null;
        }
    }


    /// <summary>
    /// Color refinement engine definition
    /// </summary>
    [Table(Name = "ColorRefinementEngDefs")]
    public class ColorRefinementEngDef : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name args for PropertyChanging, as in the other entities.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RefinementDefID;
        private int _RefinementTypeID;
        private float? _EdgeSensitivity;

        private EntitySet<ColorEngDef> _ColorEngDefs;

        /// <summary>
        /// The set's callbacks keep each linked ColorEngDef's ColorRefinementEngDef reference and
        /// key consistent with membership here.
        /// </summary>
        public ColorRefinementEngDef()
        {
            this._ColorEngDefs = new EntitySet<ColorEngDef>(new Action<ColorEngDef>(this.attach_ColorEngDefs), new Action<ColorEngDef>(this.detach_ColorEngDefs));
        }

        /// <summary>
        /// Database-generated key, copied back on insert and used as the foreign-key value by
        /// linked ColorEngDef rows.
        /// </summary>
        [Column(Storage = "_RefinementDefID", AutoSync = AutoSync.OnInsert, DbType = "int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ColorRefinementEngDefID
        {
            get
            {
                return this._RefinementDefID;
            }
            set
            {
                if ((this._RefinementDefID != value))
                {
                    this.SendPropertyChanging();
                    this._RefinementDefID = value;
                    this.SendPropertyChanged("ColorRefinementEngDefID");
                }
            }
        }

        /// <summary>
        /// Non-null integer type code; it defaults to 0 on a new instance.
        /// </summary>
        [Column(Storage = "_RefinementTypeID", DbType = "int NOT NULL")]
        public int ColorRefinementTypeID
        {
            get
            {
                return this._RefinementTypeID;
            }
            set
            {
                if ((this._RefinementTypeID != value))
                {
                    this.SendPropertyChanging();
                    this._RefinementTypeID = value;
                    this.SendPropertyChanged("ColorRefinementTypeID");
                }
            }
        }

        /// <summary>
        /// Nullable sensitivity stored without range checks.
        /// </summary>
        [Column(Storage = "_EdgeSensitivity", DbType = "real")]
        public float? EdgeSensitivity
        {
            get
            {
                return this._EdgeSensitivity;
            }
            set
            {
                if ((this._EdgeSensitivity != value))
                {
                    this.SendPropertyChanging();
                    this._EdgeSensitivity = value;
                    this.SendPropertyChanged("EdgeSensitivity");
                }
            }
        }

        /// <summary>
        /// Inverse side of ColorEngDef.ColorRefinementEngDef, joined on ColorRefinementEngDefID.
        /// </summary>
        [Association(Name = "ColorRefinementEngDef_ColorEngDef", Storage = "_ColorEngDefs", ThisKey = "ColorRefinementEngDefID", OtherKey = "ColorRefinementEngDefID")]
        public EntitySet<ColorEngDef> ColorEngDefs
        {
            get
            {
                return this._ColorEngDefs;
            }
            set
            {
                this._ColorEngDefs.Assign(value);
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
        /// Attaching sets the ColorEngDef's ColorRefinementEngDef reference to this instance; if it
        /// already points here, that setter does nothing.
        /// </summary>
        private void attach_ColorEngDefs(ColorEngDef entity)
        {
            this.SendPropertyChanging();
            entity.ColorRefinementEngDef = this;
        }

        /// <summary>
        /// Detaching nulls the reference, which also nulls the ColorEngDef's refinement key.
        /// </summary>
        private void detach_ColorEngDefs(ColorEngDef entity)
        {
            this.SendPropertyChanging();
            entity.ColorRefinementEngDef = null;
        }
    }
    
    /// <summary>
    /// Color filter definition: nullable minimum and maximum bounds on eccentricity, integrated
    /// intensity, mean intensity and area, shared by any number of ColorEngDef rows.
    /// </summary>
    [Table(Name = "ColorFilters")]
    public class ColorFilter : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Primary key storage, exposed as ColorFilterID.
        /// </summary>
        private int _BasicColorFilterID;
        /// <summary>
        /// Each bound is nullable, so SQL NULL can be stored for any of them. The setters store
        /// each value on its own; nothing here compares a minimum with its maximum, so 5 and 2
        /// would both be stored.
        /// </summary>
        private float? _MaxEccentricity;
        private float? _MaxIntegratedIntensity;
        private float? _MaxMeanIntensity;
        private float? _MaxArea_um2;
        private float? _MinEccentricity;
        private float? _MinIntegratedIntensity;
        private float? _MinMeanIntensity;
        private float? _MinArea_um2;

        private EntitySet<ColorEngDef> _ColorEngDefs;

        public ColorFilter()
        {
            this._ColorEngDefs = new EntitySet<ColorEngDef>(new Action<ColorEngDef>(this.attach_ColorEngDefs), new Action<ColorEngDef>(this.detach_ColorEngDefs));
        }

        /// <summary>
        /// Database-generated key copied back on insert. ColorEngDef copies it into its
        /// ColorFilterID when linked through the ColorFilter property.
        /// </summary>
        [Column(Storage = "_BasicColorFilterID", AutoSync = AutoSync.OnInsert, DbType = "int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ColorFilterID
        {
            get
            {
                return this._BasicColorFilterID;
            }
            set
            {
                if ((this._BasicColorFilterID != value))
                {
                    this.SendPropertyChanging();
                    this._BasicColorFilterID = value;
                    this.SendPropertyChanged("ColorFilterID");
                }
            }
        }

        [Column(Storage = "_MaxEccentricity", DbType = "real")]
        public float? MaxEccentricity
        {
            get
            {
                return this._MaxEccentricity;
            }
            set
            {
                // Only a changed value raises events; null to null is ignored, but NaN always
                // counts as a change.
                if ((this._MaxEccentricity != value))
                {
                    this.SendPropertyChanging();
                    this._MaxEccentricity = value;
                    this.SendPropertyChanged("MaxEccentricity");
                }
            }
        }

        [Column(Storage = "_MaxIntegratedIntensity", DbType = "real")]
        public float? MaxIntegratedIntensity
        {
            get
            {
                return this._MaxIntegratedIntensity;
            }
            set
            {
                if ((this._MaxIntegratedIntensity != value))
                {
                    this.SendPropertyChanging();
                    this._MaxIntegratedIntensity = value;
                    this.SendPropertyChanged("MaxIntegratedIntensity");
                }
            }
        }

        [Column(Storage = "_MaxMeanIntensity", DbType = "real")]
        public float? MaxMeanIntensity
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
                    this.SendPropertyChanged("MaxMeanIntensity");
                }
            }
        }

        [Column(Storage = "_MaxArea_um2", DbType = "real")]
        public float? MaxArea_um2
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

        [Column(Storage = "_MinEccentricity", DbType = "real")]
        public float? MinEccentricity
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

        [Column(Storage = "_MinIntegratedIntensity", DbType = "real")]
        public float? MinIntegratedIntensity
        {
            get
            {
                return this._MinIntegratedIntensity;
            }
            set
            {
                if ((this._MinIntegratedIntensity != value))
                {
                    this.SendPropertyChanging();
                    this._MinIntegratedIntensity = value;
                    this.SendPropertyChanged("MinIntegratedIntensity");
                }
            }
        }

        [Column(Storage = "_MinMeanIntensity", DbType = "real")]
        public float? MinMeanIntensity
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
                    this.SendPropertyChanged("MinMeanIntensity");
                }
            }
        }

        [Column(Storage = "_MinArea_um2", DbType = "real")]
        public float? MinArea_um2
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
        /// Inverse side of ColorEngDef.ColorFilter. Membership here and each member's ColorFilter
        /// reference are kept in step by the callbacks below.
        /// </summary>
        [Association(Name = "ColorFilter_ColorEngDef", Storage = "_ColorEngDefs", ThisKey = "ColorFilterID", OtherKey = "ColorFilterID")]
        public EntitySet<ColorEngDef> ColorEngDefs
        {
            get
            {
                return this._ColorEngDefs;
            }
            set
            {
                // Replacing the contents runs detach for removed rows and attach for added ones,
                // which rewrites their ColorFilterID values.
                this._ColorEngDefs.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each column write with the shared empty-name args.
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
        /// Called when a ColorEngDef joins the set, including through ColorEngDef's own setter. In
        /// that case the reference already equals this instance and the reassignment below does
        /// nothing.
        /// </summary>
        private void attach_ColorEngDefs(ColorEngDef entity)
        {
            this.SendPropertyChanging();
            entity.ColorFilter = this;
        }

        /// <summary>
        /// Nulls the ColorEngDef's filter reference, and through its setter its ColorFilterID, when
        /// it leaves the set.
        /// </summary>
        private void detach_ColorEngDefs(ColorEngDef entity)
        {
            this.SendPropertyChanging();
            entity.ColorFilter = null;
        }
    }
}
