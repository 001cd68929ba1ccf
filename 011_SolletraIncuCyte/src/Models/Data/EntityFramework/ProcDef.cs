/*
 * Maps one row of the ProcDefs table to an object through LINQ to SQL attributes, and adds helper
 * members for the gating job type. Scalar columns follow one pattern: the setter raises
 * PropertyChanging, stores the value, then raises PropertyChanged, so the change tracker sees each
 * edit. Associations are kept two-sided. The one-to-one child setters and the EntitySet attach and
 * detach callbacks write the child's ProcDef back-reference, and the User, Cube and
 * image-stack-set setters copy the parent key into the matching foreign-key field. Colour-channel
 * and overlap settings share one collection, ProcDefColors, and every read or write of them goes
 * through GetProcDefColor, which looks up a row by channel code. The gating members (PhaseOn,
 * ColorNOn and the rest) derive their answers from SubPopMetricGateDefs, after checking JobTypeID
 * through AssertIsGating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;

using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;


namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    /// <summary>
    /// The class is bound to the ProcDefs table, and it also implements IJobTypeProcDef so a
    /// ProcDef can serve as a gating definition directly, without a separate per-type child row.
    /// </summary>
    [Table(Name="ProcDefs")]
    public class ProcDef : IncuCyteDbEntityBase, IJobTypeProcDef, INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Identity key: a new instance holds 0 here until the row is inserted and LINQ to SQL
        /// syncs the generated value back, as its Column settings require.
        /// </summary>
        private int _ProcDefID;
        
        /// <summary>
        /// Foreign key to Cube; the Cube setter keeps it in step, and the CubeID setter refuses
        /// changes once a Cube entity is loaded or assigned.
        /// </summary>
        private int _CubeID;
        
        private int _ObjectiveMagnificationID;
        
        private string _Name;
        
        private int _ProcDefUsageTypeID;
        
        private float _MicronsPerPixel;
        
        private System.DateTime _LastModified;
        
        private int _JobTypeID;
        
        /// <summary>
        /// Foreign key to User, kept in step by the User setter in the same way as CubeID.
        /// </summary>
        private int _UserID;
        
        private bool _AlysJobCopy;

        private string _PhaseObjectName;

        /// <summary>
        /// Nullable foreign key; null means no image stack set is linked.
        /// </summary>
        private System.Nullable<int> _ProcDefImageStackSetID;

        private int _BuildTypeID;

        /// <summary>
        /// Backs the BaProcDef property, as the Storage setting on its Association shows; the field
        /// name differs from the property name.
        /// </summary>
        private EntityRef<BaProcDef> _CountingProcDefs;

        private EntitySet<AlysJob> _AlysJobs;

        /// <summary>
        /// Backs SwProcDefs.
        /// </summary>
        private EntityRef<SwProcDef> _ScratchWoundProcDefs;

        /// <summary>
        /// Backs AngProcDefs.
        /// </summary>
        private EntityRef<AngProcDef> _AngioProcDefs;

        /// <summary>
        /// Backs ScheduleAlysJobs.
        /// </summary>
        private EntitySet<ScheduleAlysJob> _ScheduleJobs;

        /// <summary>
        /// Backs NtProcDefs.
        /// </summary>
        private EntityRef<NtProcDef> _NogProcDefs;
        
        private EntityRef<ChemoProcDef> _ChemoProcDefs;
        
        private EntityRef<SphProcDef> _SphProcDefs;
        
        private EntityRef<SsaProcDef> _SsaProcDef;

        private EntityRef<SubPopProcDef> _SubPopProcDefs;
        
        /// <summary>
        /// Backs SubPopMetricGateDefs, the collection all the gating flags below are computed from.
        /// </summary>
        private EntitySet<SubPopMetricGateDefs> _SubPopMetricGates;

        private EntitySet<ProcDefMetric> _ProcDefMetrics;

        private EntityRef<AtpProcDef> _AtpProcDef;

        private EntitySet<AdherentSubPopProcDefs> _AdherentSubPopProcDefs;

        private EntityRef<SphInvProcDef> _SphInvProcDefs;

        /// <summary>
        /// Holds colour-channel rows and overlap rows together; the only thing that tells them
        /// apart is the ColorAlysChannelTypeID each row carries.
        /// </summary>
        private EntitySet<ProcDefColor> _ProcDefColors;

        private EntityRef<OqcProcDef> _OqcProcDef;

        private EntityRef<User> _User;
        
        private EntityRef<Cube> _Cube;
        
        private EntityRef<ProcDefImageStackSet> _ProcDefImageStackSet;

        /// <summary>
        /// One shared instance with an empty property name is passed with every PropertyChanging
        /// event, so the changing event never names the property; only PropertyChanged does.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Every gating-only member calls this first. It passes JobTypeID == 10 to SnAssert.IsTrue,
        /// so a caller that uses one of these members on another job type fails the check.
        /// </summary>
        private void AssertIsGating() {
            SnAssert.IsTrue( JobTypeID == 10 ); 
        }

        /// <summary>Whether a phase mask is used or not.</summary>
        public bool PhaseOn {
            // True when at least one gate definition's GatingTypeID, read as a GatingMetricType,
            // is a phase metric type; with no gate definitions it is false.
            get {
                AssertIsGating();
                return GatingMetricTypes.Any( gmt => gmt.IsPhaseMetricType() );
            }
        }

        /// <summary>
        /// Returns null whenever the job-type check passes; no stored column feeds it.
        /// </summary>
        public int? PhaseEngDefID {
            get {
                AssertIsGating();
                return null;
            }
        }

        /// <summary>
        /// Same test as PhaseOn, for colour 1: for example, gate definitions with one colour-1 type
        /// and one phase type make Color1On and PhaseOn true and Color2On and Color3On false.
        /// </summary>
        public bool Color1On {
            get {
                AssertIsGating();
                return GatingMetricTypes.Any( gmt => gmt.IsColor1MetricType() );
            }
        }

        public bool Color2On {
            get {
                AssertIsGating();
                return GatingMetricTypes.Any( gmt => gmt.IsColor2MetricType() );
            }
        }

        public bool Color3On {
            get {
                AssertIsGating();
                return GatingMetricTypes.Any( gmt => gmt.IsColor3MetricType() );
            }
        }

        /// <summary>
        /// Converts each gate definition's integer GatingTypeID to the enum by a plain cast. The
        /// sequence is lazy, so each flag that uses it enumerates SubPopMetricGateDefs again.
        /// </summary>
        private IEnumerable<GatingMetricType> GatingMetricTypes {
            get {
                return SubPopMetricGateDefs.Select( gd => (GatingMetricType)gd.GatingTypeID );
            }
        }

        /// <summary>
        /// Like the other gating members, this runs the job-type check before it returns its fixed
        /// answer.
        /// </summary>
        public bool AnalyzesColor1WithBackSub {
            get {
                AssertIsGating();
                return false; // Back subtraction not yet supported
            }
        }

        public bool AnalyzesColor2WithBackSub {
            get {
                AssertIsGating();
                return false; // Back subtraction not yet supported
            }
        }

        public bool AnalyzesColor3WithBackSub {
            get {
                AssertIsGating();
                return false; // Back subtraction not yet supported
            }
        }

        /// <summary>To accommodate AlysProcsManager, 'IHisogramBuilderSetProp' Interface.</summary>
        public int ExpectedImageHistogramsPerTask {
            // After the job-type check this always reports zero histograms per task.
            get {
                AssertIsGating();
                return 0; 
            }
        }

        /// <summary>
        /// Null if there is no ProcDefColor row for the Overlap12 code, or if that row has no
        /// OverlapEngDef; the null-conditional chain stops at the first null.
        /// </summary>
        public int? Overlap12EngDefID {
            get {
                return GetProcDefColor( OverlapChannelTypeCode.Overlap12 )?.OverlapEngDef?.OverlapEngDefID;
            }
        }

        public int? Overlap13EngDefID {
            get {
                return GetProcDefColor( OverlapChannelTypeCode.Overlap13 )?.OverlapEngDef?.OverlapEngDefID;
            }
        }

        public int? Overlap23EngDefID {
            get {
                return GetProcDefColor( OverlapChannelTypeCode.Overlap23 )?.OverlapEngDef?.OverlapEngDefID;
            }
        }

         /// <summary>
         /// Same lookup as Overlap12EngDefID, using the Overlap123 code.
         /// </summary>
         public int? Overlap123EngDefID {
            get {
                return GetProcDefColor( OverlapChannelTypeCode.Overlap123 )?.OverlapEngDef?.OverlapEngDefID;
            }
        }

       /// <summary>
       /// Returns the whole OverlapEngDef entity rather than its ID, and gives null in the same two
       /// cases as the ID form.
       /// </summary>
       public OverlapEngDef Overlap12EngDef {
            get {
                return GetProcDefColor( OverlapChannelTypeCode.Overlap12 )?.OverlapEngDef;
            }
        }

        public OverlapEngDef Overlap13EngDef {
            get {
                return GetProcDefColor( OverlapChannelTypeCode.Overlap13 )?.OverlapEngDef;
            }
        }

        public OverlapEngDef Overlap23EngDef {
            get {
                return GetProcDefColor( OverlapChannelTypeCode.Overlap23 )?.OverlapEngDef;
            }
        }

        public OverlapEngDef Overlap123EngDef {
            get {
                return GetProcDefColor( OverlapChannelTypeCode.Overlap123 )?.OverlapEngDef;
            }
        }

        /// <summary>
        /// Updates the row for this overlap code if one exists, or else creates one, so repeated
        /// calls with the same code never add a second row through this method. The row is returned
        /// in both cases.
        /// </summary>
        public ProcDefColor SetOverlapEngDef(OverlapChannelTypeCode code, OverlapEngDef overlap) {
            var existingColor = GetProcDefColor(code);
            if (existingColor != null) {
                // When the row already exists, only the entity reference changes here; the row
                // keeps its other fields.
                existingColor.OverlapEngDef = overlap;
            } else {
                // A new row needs a non-null overlap, because its OverlapEngDefID is read while
                // the row is built. The row's ProcDefID is copied from this entity and is still 0
                // if this ProcDef has not been inserted yet.
                var newColor = new ProcDefColor {
                    ProcDefID = ProcDefID,
                    ColorAlysChannelTypeID = code.ToValue(),
                    OverlapEngDefID = overlap.OverlapEngDefID,
                    OverlapEngDef = overlap
                };
                // Adding the row fires attach_ProcDefColors, which sets the row's ProcDef to this
                // entity and raises PropertyChanging.
                ProcDefColors.Add(newColor);
                existingColor = newColor;
            }

            return existingColor;
        }

        /// <summary>
        /// Colour-channel counterpart of the overlap ID getters: null when there is no C1 row or
        /// the row has no ColorEngDef.
        /// </summary>
        public int? Color1EngDefID {
            get {
                return GetProcDefColor( ColorAlysChannelTypeCode.C1 )?.ColorEngDef?.ColorEngDefID;
            }
        }

        public int? Color2EngDefID {
            get {
                return GetProcDefColor( ColorAlysChannelTypeCode.C2 )?.ColorEngDef?.ColorEngDefID;
            }
        }

        public int? Color3EngDefID {
            get {
                return GetProcDefColor( ColorAlysChannelTypeCode.C3 )?.ColorEngDef?.ColorEngDefID;
            }
        }

        /// <summary>
        /// Returns the ColorEngDef entity on the C1 row, or null in the same cases as
        /// Color1EngDefID.
        /// </summary>
        public ColorEngDef Color1EngDef {
            get {
                return GetProcDefColor( ColorAlysChannelTypeCode.C1 )?.ColorEngDef;
            }
        }

        public ColorEngDef Color2EngDef {
            get {
                return GetProcDefColor( ColorAlysChannelTypeCode.C2 )?.ColorEngDef;
            }
        }

        public ColorEngDef Color3EngDef {
            get {
                return GetProcDefColor( ColorAlysChannelTypeCode.C3 )?.ColorEngDef;
            }
        }

        /// <summary>
        /// Yields one entry for each row in ProcDefColors, with no filter on channel code, so
        /// overlap rows are included with whatever ColorEngDefID they hold, null included.
        /// </summary>
        public IEnumerable<int?> ColorEngDefIDs {
            get {
                return ProcDefColors.Select( p => p.ColorEngDefID );
            }
        }

        /// <summary>
        /// Colour-channel version of SetOverlapEngDef: it updates the row if it exists and creates
        /// it if not. A new row needs a non-null color, because its ColorEngDefID is read.
        /// </summary>
        public ProcDefColor SetColorEngDef(ColorAlysChannelTypeCode code, ColorEngDef color) {
            var existingColor = GetProcDefColor(code);
            if (existingColor != null) {
                existingColor.ColorEngDef = color;
            } else {
                var newColor = new ProcDefColor {
                    ProcDefID = ProcDefID,
                    ColorAlysChannelTypeID = code.ToValue(),
                    ColorEngDefID = color.ColorEngDefID,
                    ColorEngDef = color
                };
                ProcDefColors.Add(newColor);
                existingColor = newColor;
            }

            return existingColor;
        }

        /// <summary>
        /// Returns the first row whose ColorAlysChannelTypeID equals the code's ToValue(), or null
        /// if none matches. If duplicate rows exist, the later ones are ignored.
        /// </summary>
        public ProcDefColor GetProcDefColor( ColorAlysChannelTypeCode code)
        {
            return ProcDefColors.Where(x => x.ColorAlysChannelTypeID == code.ToValue()).FirstOrDefault();
        }

        /// <summary>
        /// Searches the same collection and the same column as the colour overload, so the two code
        /// types rely on ToValue() giving values that do not collide.
        /// </summary>
        public ProcDefColor GetProcDefColor(OverlapChannelTypeCode code)
        {
            return ProcDefColors.Where(x => x.ColorAlysChannelTypeID == code.ToValue()).FirstOrDefault();
        }

        /// <summary>
        /// Sets the object name on the row for this colour code, and creates a row holding only the
        /// name if none exists yet. A row created this way has no ColorEngDef.
        /// </summary>
        public void SetColorObjectName(ColorAlysChannelTypeCode code, string name)
        {
            var existingColor = GetProcDefColor(code);
            // Empty or whitespace-only names are stored as null. For example, "  " becomes null,
            // while "Nuclei" is kept unchanged.
            string setName = string.IsNullOrWhiteSpace(name) ? null : name;
            if (existingColor is null)
            {
                var newColor = new ProcDefColor
                {
                    ProcDefID = ProcDefID,
                    ColorAlysChannelTypeID = code.ToValue(),
                    ObjectName = setName
                };
                ProcDefColors.Add(newColor);
                // The new row already carries the name, so the method returns before the update
                // path below.
                return;
            }
            existingColor.ObjectName = setName;
        }

        #region IJobTypeProcDef

        /// <summary>
        /// Implemented explicitly, so this is reached only through an IJobTypeProcDef reference.
        /// The getter returns this instance, since the gating definition is the ProcDef itself, and
        /// any attempt to set it throws.
        /// </summary>
        ProcDef IJobTypeProcDef.ProcDef {
            get { return this; }
            set {
                throw new SubPopGatingNotImplementedException("Setting ProcDef is not valid for Gating");
            }
        }

        /// <summary>
        /// Runs the gating check, then hands this entity to the converter's sub-population gating
        /// conversion and returns what the converter produces.
        /// </summary>
        public ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter) {
            AssertIsGating(); // not worthy of new exception
            return icDbTypeConverter.ConvertSubPopGatingProcDef(this);
        }

        /// <summary>
        /// Throws SubPopGatingNotImplementedException on every call, whatever the arguments; state
        /// can be read out of this class through ConvertToState but not loaded back in.
        /// </summary>
        public void PopulateFromState(ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, bool alysJobCopy) {
            throw new SubPopGatingNotImplementedException();
        }

        #endregion

        /// <summary>
        /// Sets up empty association holders before LINQ to SQL fills the columns.
        /// </summary>
        public ProcDef()
        {
            // A default EntityRef has no loaded or assigned value, which matters to the FK guards
            // and to the one-to-one setters' HasLoadedOrAssignedValue test.
            _CountingProcDefs = default(EntityRef<BaProcDef>);
            // Each EntitySet is given attach and detach callbacks, so that adding a child to, or
            // removing it from, the collection also sets or clears that child's ProcDef reference.
            _AlysJobs = new EntitySet<AlysJob>(new Action<AlysJob>(this.attach_AlysJobs), new Action<AlysJob>(this.detach_AlysJobs));
            _ScratchWoundProcDefs = default(EntityRef<SwProcDef>);
            _AngioProcDefs = default(EntityRef<AngProcDef>);
            _ScheduleJobs = new EntitySet<ScheduleAlysJob>(new Action<ScheduleAlysJob>(this.attach_ScheduleJobs), new Action<ScheduleAlysJob>(this.detach_ScheduleJobs));
            _NogProcDefs = default(EntityRef<NtProcDef>);
            _ChemoProcDefs = default(EntityRef<ChemoProcDef>);
            _SphProcDefs = default(EntityRef<SphProcDef>);
            _SsaProcDef = default(EntityRef<SsaProcDef>);
            _SubPopProcDefs = default(EntityRef<SubPopProcDef>);
            _SubPopMetricGates = new EntitySet<SubPopMetricGateDefs>(new Action<SubPopMetricGateDefs>(this.attach_SubPopMetricGates), new Action<SubPopMetricGateDefs>(this.detach_SubPopMetricGates));
            _ProcDefMetrics = new EntitySet<ProcDefMetric>(new Action<ProcDefMetric>(this.attach_ProcDefMetrics), new Action<ProcDefMetric>(this.detach_ProcDefMetrics));
            _AtpProcDef = default(EntityRef<AtpProcDef>);
            _AdherentSubPopProcDefs = new EntitySet<AdherentSubPopProcDefs>(new Action<AdherentSubPopProcDefs>(this.attach_AdherentSubPopProcDefs), new Action<AdherentSubPopProcDefs>(this.detach_AdherentSubPopProcDefs));
            _SphInvProcDefs = default(EntityRef<SphInvProcDef>);
            _ProcDefColors = new EntitySet<ProcDefColor>(new Action<ProcDefColor>(this.attach_ProcDefColors), new Action<ProcDefColor>(this.detach_ProcDefColors));
            _OqcProcDef = default(EntityRef<OqcProcDef>);
            _User = default(EntityRef<User>);
            _Cube = default(EntityRef<Cube>);
            _ProcDefImageStackSet = default(EntityRef<ProcDefImageStackSet>);
        }
        
        /// <summary>
        /// Primary key generated by the database. AutoSync.OnInsert copies the new identity into
        /// this property after the row is inserted.
        /// </summary>
        [Column(Storage="_ProcDefID", AutoSync=AutoSync.OnInsert, DbType="int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ProcDefID
        {
            get
            {
                return this._ProcDefID;
            }
            set
            {
                // When the value is unchanged, no events are raised, and the change tracker sees
                // no edit.
                if ((this._ProcDefID != value))
                {
                    // PropertyChanging has to fire before the field is overwritten, so that a
                    // listener can capture the old state first.
                    this.SendPropertyChanging();
                    this._ProcDefID = value;
                    this.SendPropertyChanged("ProcDefID");
                }
            }
        }
        
        /// <summary>
        /// The foreign-key setters (CubeID, UserID, ProcDefImageStackSetID) follow this pattern:
        /// they reject a new ID once the related entity is loaded or assigned, so after that point
        /// the link must be changed through the entity property.
        /// </summary>
        [Column(Storage="_CubeID", DbType="int NOT NULL")]
        public int CubeID
        {
            get
            {
                return this._CubeID;
            }
            set
            {
                if ((this._CubeID != value))
                {
                    // Throws ForeignKeyReferenceAlreadyHasValueException instead of letting the ID
                    // and the loaded Cube disagree.
                    if (this._Cube.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CubeID = value;
                    this.SendPropertyChanged("CubeID");
                }
            }
        }
        
        [Column(Storage="_ObjectiveMagnificationID", DbType="int NOT NULL")]
        public int ObjectiveMagnificationID
        {
            get
            {
                return this._ObjectiveMagnificationID;
            }
            set
            {
                if ((this._ObjectiveMagnificationID != value))
                {
                    this.SendPropertyChanging();
                    this._ObjectiveMagnificationID = value;
                    this.SendPropertyChanged("ObjectiveMagnificationID");
                }
            }
        }
        
        /// <summary>
        /// Required column of at most 50 characters; CanBeNull=false tells LINQ to SQL that null is
        /// not a valid value.
        /// </summary>
        [Column(Storage="_Name", DbType="NVARCHAR(50) NOT NULL", CanBeNull=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // String comparison with != is by value, so setting an equal string raises no
                // events.
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }
        
        [Column(Storage="_ProcDefUsageTypeID", DbType="int NOT NULL")]
        public int ProcDefUsageTypeID
        {
            get
            {
                return this._ProcDefUsageTypeID;
            }
            set
            {
                if ((this._ProcDefUsageTypeID != value))
                {
                    this.SendPropertyChanging();
                    this._ProcDefUsageTypeID = value;
                    this.SendPropertyChanged("ProcDefUsageTypeID");
                }
            }
        }
        
        [Column(Storage="_MicronsPerPixel", DbType="real NOT NULL")]
        public float MicronsPerPixel
        {
            get
            {
                return this._MicronsPerPixel;
            }
            set
            {
                if ((this._MicronsPerPixel != value))
                {
                    this.SendPropertyChanging();
                    this._MicronsPerPixel = value;
                    this.SendPropertyChanged("MicronsPerPixel");
                }
            }
        }
        
        [Column(Storage="_LastModified", DbType="DateTime NOT NULL")]
        public System.DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }
            set
            {
                if ((this._LastModified != value))
                {
                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                }
            }
        }
        
        /// <summary>
        /// The gating members compare this column with 10 through AssertIsGating.
        /// </summary>
        [Column(Storage="_JobTypeID", DbType="int NOT NULL")]
        public int JobTypeID
        {
            get
            {
                return this._JobTypeID;
            }
            set
            {
                if ((this._JobTypeID != value))
                {
                    this.SendPropertyChanging();
                    this._JobTypeID = value;
                    this.SendPropertyChanged("JobTypeID");
                }
            }
        }
        
        [Column(Storage="_UserID", DbType="int NOT NULL")]
        public int UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                if ((this._UserID != value))
                {
                    if (this._User.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._UserID = value;
                    this.SendPropertyChanged("UserID");
                }
            }
        }
        
        [Column(Storage="_AlysJobCopy", DbType="bit NOT NULL")]
        public bool AlysJobCopy
        {
            get
            {
                return this._AlysJobCopy;
            }
            set
            {
                if ((this._AlysJobCopy != value))
                {
                    this.SendPropertyChanging();
                    this._AlysJobCopy = value;
                    this.SendPropertyChanged("AlysJobCopy");
                }
            }
        }
        
        /// <summary>
        /// Optional column, unlike Name, so null is allowed here.
        /// </summary>
        [Column(Storage="_PhaseObjectName", DbType="NVarChar(50)")]
        public string PhaseObjectName
        {
            get
            {
                return this._PhaseObjectName;
            }
            set
            {
                if ((this._PhaseObjectName != value))
                {
                    this.SendPropertyChanging();
                    this._PhaseObjectName = value;
                    this.SendPropertyChanged("PhaseObjectName");
                }
            }
        }
        
        /// <summary>
        /// Nullable foreign key, guarded the same way as CubeID, but against the
        /// ProcDefImageStackSet reference.
        /// </summary>
        [Column(Storage="_ProcDefImageStackSetID", DbType="Int ")]
        public System.Nullable<int> ProcDefImageStackSetID
        {
            get
            {
                return this._ProcDefImageStackSetID;
            }
            set
            {
                if ((this._ProcDefImageStackSetID != value))
                {
                    if (this._ProcDefImageStackSet.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ProcDefImageStackSetID = value;
                    this.SendPropertyChanged("ProcDefImageStackSetID");
                }
            }
        }
        
        [Column(Storage="_BuildTypeID", DbType="int NOT NULL")]
        public int BuildTypeID
        {
            get
            {
                return this._BuildTypeID;
            }
            set
            {
                if ((this._BuildTypeID != value))
                {
                    this.SendPropertyChanging();
                    this._BuildTypeID = value;
                    this.SendPropertyChanged("BuildTypeID");
                }
            }
        }
        
        /// <summary>
        /// One-to-one association with IsForeignKey=false: the key lives on the BaProcDef row,
        /// which shares ProcDefID. The sibling per-type properties down to OqcProcDef repeat this
        /// setter logic over their own EntityRef fields.
        /// </summary>
        [Association(Name="ProcDef_BaProcDef", Storage="_CountingProcDefs", ThisKey="ProcDefID", OtherKey="ProcDefID", IsUnique=true, IsForeignKey=false)]
        public BaProcDef BaProcDef
        {
            get
            {
                return this._CountingProcDefs.Entity;
            }
            set
            {
                BaProcDef previousValue = this._CountingProcDefs.Entity;
                // The second test lets an assignment go through even when the value equals the
                // current one, as long as the reference was never loaded or assigned; that marks
                // the reference as assigned.
                if (((previousValue != value) 
                            || (this._CountingProcDefs.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old child's back-reference is reset,
                        // so if the child's setter calls back into this property it finds no
                        // previous value.
                        this._CountingProcDefs.Entity = null;
                        previousValue.ProcDef = null;
                    }
                    this._CountingProcDefs.Entity = value;
                    if ((value != null))
                    {
                        // The new child is pointed at this entity so both sides agree before
                        // PropertyChanged fires.
                        value.ProcDef = this;
                    }
                    this.SendPropertyChanged("BaProcDef");
                }
            }
        }
        
        /// <summary>
        /// One-to-many association keyed on ProcDefID. Adding to or removing from it runs
        /// attach_AlysJobs or detach_AlysJobs.
        /// </summary>
        [Association(Name="ProcDef_AlysJob", Storage="_AlysJobs", ThisKey="ProcDefID", OtherKey="ProcDefID")]
        public EntitySet<AlysJob> AlysJobs
        {
            get
            {
                return this._AlysJobs;
            }
            set
            {
                // Assign replaces the whole contents of the set, and the attach and detach
                // callbacks fire for the items involved, rather than swapping in the caller's
                // collection object.
                this._AlysJobs.Assign(value);
            }
        }
        
        /// <summary>
        /// Same one-to-one pattern as BaProcDef, stored in _ScratchWoundProcDefs.
        /// </summary>
        [Association(Name="ProcDef_SwProcDef", Storage="_ScratchWoundProcDefs", ThisKey="ProcDefID", OtherKey="ProcDefID", IsUnique=true, IsForeignKey=false)]
        public SwProcDef SwProcDefs
        {
            get
            {
                return this._ScratchWoundProcDefs.Entity;
            }
            set
            {
                SwProcDef previousValue = this._ScratchWoundProcDefs.Entity;
                if (((previousValue != value) 
                            || (this._ScratchWoundProcDefs.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ScratchWoundProcDefs.Entity = null;
                        previousValue.ProcDef = null;
                    }
                    this._ScratchWoundProcDefs.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDef = this;
                    }
                    this.SendPropertyChanged("SwProcDefs");
                }
            }
        }
        
        [Association(Name="ProcDef_AngProcDef", Storage="_AngioProcDefs", ThisKey="ProcDefID", OtherKey="ProcDefID", IsUnique=true, IsForeignKey=false)]
        public AngProcDef AngProcDefs
        {
            get
            {
                return this._AngioProcDefs.Entity;
            }
            set
            {
                AngProcDef previousValue = this._AngioProcDefs.Entity;
                if (((previousValue != value) 
                            || (this._AngioProcDefs.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._AngioProcDefs.Entity = null;
                        previousValue.ProcDef = null;
                    }
                    this._AngioProcDefs.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDef = this;
                    }
                    this.SendPropertyChanged("AngProcDefs");
                }
            }
        }
        
        [Association(Name="ProcDef_ScheduleAlysJob", Storage="_ScheduleJobs", ThisKey="ProcDefID", OtherKey="ProcDefID")]
        public EntitySet<ScheduleAlysJob> ScheduleAlysJobs
        {
            get
            {
                return this._ScheduleJobs;
            }
            set
            {
                this._ScheduleJobs.Assign(value);
            }
        }
        
        [Association(Name="ProcDef_NtProcDef", Storage="_NogProcDefs", ThisKey="ProcDefID", OtherKey="ProcDefID", IsUnique=true, IsForeignKey=false)]
        public NtProcDef NtProcDefs
        {
            get
            {
                return this._NogProcDefs.Entity;
            }
            set
            {
                NtProcDef previousValue = this._NogProcDefs.Entity;
                if (((previousValue != value) 
                            || (this._NogProcDefs.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._NogProcDefs.Entity = null;
                        previousValue.ProcDef = null;
                    }
                    this._NogProcDefs.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDef = this;
                    }
                    this.SendPropertyChanged("NtProcDefs");
                }
            }
        }
        
        [Association(Name="ProcDef_ChemoProcDef", Storage="_ChemoProcDefs", ThisKey="ProcDefID", OtherKey="ProcDefID", IsUnique=true, IsForeignKey=false)]
        public ChemoProcDef ChemoProcDefs
        {
            get
            {
                return this._ChemoProcDefs.Entity;
            }
            set
            {
                ChemoProcDef previousValue = this._ChemoProcDefs.Entity;
                if (((previousValue != value) 
                            || (this._ChemoProcDefs.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ChemoProcDefs.Entity = null;
                        previousValue.ProcDef = null;
                    }
                    this._ChemoProcDefs.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDef = this;
                    }
                    this.SendPropertyChanged("ChemoProcDefs");
                }
            }
        }
        
        [Association(Name="ProcDef_SphProcDef", Storage="_SphProcDefs", ThisKey="ProcDefID", OtherKey="ProcDefID", IsUnique=true, IsForeignKey=false)]
        public SphProcDef SphProcDefs
        {
            get
            {
                return this._SphProcDefs.Entity;
            }
            set
            {
                SphProcDef previousValue = this._SphProcDefs.Entity;
                if (((previousValue != value) 
                            || (this._SphProcDefs.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SphProcDefs.Entity = null;
                        previousValue.ProcDef = null;
                    }
                    this._SphProcDefs.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDef = this;
                    }
                    this.SendPropertyChanged("SphProcDefs");
                }
            }
        }
        
        [Association(Name="ProcDef_SsaProcDef", Storage="_SsaProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsUnique=true, IsForeignKey=false)]
        public SsaProcDef SsaProcDef
        {
            get
            {
                return this._SsaProcDef.Entity;
            }
            set
            {
                SsaProcDef previousValue = this._SsaProcDef.Entity;
                if (((previousValue != value) 
                            || (this._SsaProcDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SsaProcDef.Entity = null;
                        previousValue.ProcDef = null;
                    }
                    this._SsaProcDef.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDef = this;
                    }
                    this.SendPropertyChanged("SsaProcDef");
                }
            }
        }
        
        [Association(Name="ProcDef_SubPopProcDef", Storage="_SubPopProcDefs", ThisKey="ProcDefID", OtherKey="ProcDefID", IsUnique=true, IsForeignKey=false)]
        public SubPopProcDef SubPopProcDefs
        {
            get
            {
                return this._SubPopProcDefs.Entity;
            }
            set
            {
                SubPopProcDef previousValue = this._SubPopProcDefs.Entity;
                if (((previousValue != value) 
                            || (this._SubPopProcDefs.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SubPopProcDefs.Entity = null;
                        previousValue.ProcDef = null;
                    }
                    this._SubPopProcDefs.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDef = this;
                    }
                    this.SendPropertyChanged("SubPopProcDefs");
                }
            }
        }
        
        /// <summary>
        /// Gate definitions for this ProcDef; PhaseOn and the ColorNOn flags are computed from this
        /// collection.
        /// </summary>
        [Association(Name="ProcDef_SubPopMetricGateDefs", Storage="_SubPopMetricGates", ThisKey="ProcDefID", OtherKey="ProcDefID")]
        public EntitySet<SubPopMetricGateDefs> SubPopMetricGateDefs
        {
            get
            {
                return this._SubPopMetricGates;
            }
            set
            {
                this._SubPopMetricGates.Assign(value);
            }
        }
        
        [Association(Name="ProcDef_ProcDefMetric", Storage="_ProcDefMetrics", ThisKey="ProcDefID", OtherKey="ProcDefID")]
        public EntitySet<ProcDefMetric> ProcDefMetrics
        {
            get
            {
                return this._ProcDefMetrics;
            }
            set
            {
                this._ProcDefMetrics.Assign(value);
            }
        }
        
        [Association(Name="ProcDef_AtpProcDef", Storage="_AtpProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsUnique=true, IsForeignKey=false)]
        public AtpProcDef AtpProcDef
        {
            get
            {
                return this._AtpProcDef.Entity;
            }
            set
            {
                AtpProcDef previousValue = this._AtpProcDef.Entity;
                if (((previousValue != value) 
                            || (this._AtpProcDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._AtpProcDef.Entity = null;
                        previousValue.ProcDef = null;
                    }
                    this._AtpProcDef.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDef = this;
                    }
                    this.SendPropertyChanged("AtpProcDef");
                }
            }
        }
        
        [Association(Name="ProcDef_AdherentSubPopProcDefs", Storage="_AdherentSubPopProcDefs", ThisKey="ProcDefID", OtherKey="ProcDefID")]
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
        
        [Association(Name="ProcDef_SphInvProcDef", Storage="_SphInvProcDefs", ThisKey="ProcDefID", OtherKey="ProcDefID", IsUnique=true, IsForeignKey=false)]
        public SphInvProcDef SphInvProcDefs
        {
            get
            {
                return this._SphInvProcDefs.Entity;
            }
            set
            {
                SphInvProcDef previousValue = this._SphInvProcDefs.Entity;
                if (((previousValue != value) 
                            || (this._SphInvProcDefs.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SphInvProcDefs.Entity = null;
                        previousValue.ProcDef = null;
                    }
                    this._SphInvProcDefs.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDef = this;
                    }
                    this.SendPropertyChanged("SphInvProcDefs");
                }
            }
        }
        
        /// <summary>
        /// The single store behind the colour and overlap accessors above. Rows added here get
        /// their ProcDef set through attach_ProcDefColors.
        /// </summary>
        [Association(Name="ProcDef_ProcDefColor", Storage="_ProcDefColors", ThisKey="ProcDefID", OtherKey="ProcDefID")]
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
        
        [Association(Name="ProcDef_OqcProcDef", Storage="_OqcProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsUnique=true, IsForeignKey=false)]
        public OqcProcDef OqcProcDef
        {
            get
            {
                return this._OqcProcDef.Entity;
            }
            set
            {
                OqcProcDef previousValue = this._OqcProcDef.Entity;
                if (((previousValue != value) 
                            || (this._OqcProcDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._OqcProcDef.Entity = null;
                        previousValue.ProcDef = null;
                    }
                    this._OqcProcDef.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDef = this;
                    }
                    this.SendPropertyChanged("OqcProcDef");
                }
            }
        }
        
        /// <summary>
        /// Many-to-one association where this side holds the key (IsForeignKey=true). The setter
        /// moves this entity between the users' ProcDefs collections and copies the key into
        /// _UserID.
        /// </summary>
        [Association(Name="User_ProcDef", Storage="_User", ThisKey="UserID", OtherKey="UserID", IsForeignKey=true)]
        public User User
        {
            get
            {
                return this._User.Entity;
            }
            set
            {
                User previousValue = this._User.Entity;
                if (((previousValue != value) 
                            || (this._User.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._User.Entity = null;
                        // Removes this entity from the old user's collection before the new link
                        // is made, so it is never listed under both users.
                        previousValue.ProcDefs.Remove(this);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDefs.Add(this);
                        // Writes the field directly, not through UserID, because the UserID setter
                        // would throw now that _User has an assigned value.
                        this._UserID = value.UserID;
                    }
                    else
                    {
                        // Clearing the user resets the key to 0, the default for the non-nullable
                        // column.
                        this._UserID = default(int);
                    }
                    this.SendPropertyChanged("User");
                }
            }
        }
        
        /// <summary>
        /// Same pattern as User, applied to the Cube association and the _CubeID field.
        /// </summary>
        [Association(Name="Cube_ProcDef", Storage="_Cube", ThisKey="CubeID", OtherKey="CubeID", IsForeignKey=true)]
        public Cube Cube
        {
            get
            {
                return this._Cube.Entity;
            }
            set
            {
                Cube previousValue = this._Cube.Entity;
                if (((previousValue != value) 
                            || (this._Cube.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Cube.Entity = null;
                        previousValue.ProcDefs.Remove(this);
                    }
                    this._Cube.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDefs.Add(this);
                        this._CubeID = value.CubeID;
                    }
                    else
                    {
                        this._CubeID = default(int);
                    }
                    this.SendPropertyChanged("Cube");
                }
            }
        }
        
        /// <summary>
        /// Many-to-one on the nullable ProcDefImageStackSetID. On the stack-set side, ProcDefs is a
        /// single reference rather than a collection, so the setter assigns it directly instead of
        /// calling Add or Remove.
        /// </summary>
        [Association(Name="ProcDefImageStackSet_ProcDef", Storage="_ProcDefImageStackSet", ThisKey="ProcDefImageStackSetID", OtherKey="ProcDefImageStackSetID", IsForeignKey=true)]
        public ProcDefImageStackSet ProcDefImageStackSet
        {
            get
            {
                return this._ProcDefImageStackSet.Entity;
            }
            set
            {
                ProcDefImageStackSet previousValue = this._ProcDefImageStackSet.Entity;
                if (((previousValue != value) 
                            || (this._ProcDefImageStackSet.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ProcDefImageStackSet.Entity = null;
                        previousValue.ProcDefs = null;
                    }
                    this._ProcDefImageStackSet.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDefs = this;
                        this._ProcDefImageStackSetID = value.ProcDefImageStackSetID;
                    }
                    else
                    {
                        // With no stack set, the key goes back to null rather than to 0, because
                        // the column is nullable.
                        this._ProcDefImageStackSetID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ProcDefImageStackSet");
                }
            }
        }
        
        /// <summary>
        /// Raised before any mapped value changes, always carrying the shared empty-named event
        /// args.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;

        

        /// <summary>
        /// Called before every column, association or collection change; raises nothing if no one
        /// has subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Creates a new event args object for each change, carrying the name of the property that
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
        /// Runs when an AlysJob is added to AlysJobs: it raises PropertyChanging on this entity,
        /// then sets the job's ProcDef, and the other attach callbacks follow the same order.
        /// </summary>
        private void attach_AlysJobs(AlysJob entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = this;
        }
        
        /// <summary>
        /// Runs when an item is removed: it raises PropertyChanging, then clears the job's ProcDef,
        /// and the other detach callbacks behave the same way.
        /// </summary>
        private void detach_AlysJobs(AlysJob entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = null;
        }
        
        private void attach_ScheduleJobs(ScheduleAlysJob entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = this;
        }
        
        private void detach_ScheduleJobs(ScheduleAlysJob entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = null;
        }
        
        private void attach_SubPopMetricGates(SubPopMetricGateDefs entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = this;
        }
        
        private void detach_SubPopMetricGates(SubPopMetricGateDefs entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = null;
        }
        
        private void attach_ProcDefMetrics(ProcDefMetric entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = this;
        }
        
        private void detach_ProcDefMetrics(ProcDefMetric entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = null;
        }
        
        private void attach_AdherentSubPopProcDefs(AdherentSubPopProcDefs entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = this;
        }
        
        private void detach_AdherentSubPopProcDefs(AdherentSubPopProcDefs entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = null;
        }
        
        /// <summary>
        /// Fires when SetColorEngDef, SetOverlapEngDef or SetColorObjectName adds a new row, so
        /// that row points at this entity even before any ProcDefID has been generated.
        /// </summary>
        private void attach_ProcDefColors(ProcDefColor entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = this;
        }
        
        private void detach_ProcDefColors(ProcDefColor entity)
        {
            this.SendPropertyChanging();
            entity.ProcDef = null;
        }
    }
}
