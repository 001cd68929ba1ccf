/*
 * Gives callers one place to reach a typed wrapper for each table of an IncuCyteDbDataContext. The
 * context is handed in once through the constructor and kept, and every property pulls its table
 * from that same context. Each property builds its wrapper on the first read, caches it in a
 * private field and returns that instance on later reads, so wrappers that are never read are
 * never built. Because all wrappers sit on one context they share its change tracking: a delete
 * queued through one wrapper is written by the next SubmitChanges, which CreateAndInsertNew or
 * UpdateExisting on any TableWrap-based wrapper triggers. No order of property reads is required.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors;
using Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors.ProcDefs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    /// <summary>
    /// Holds no state besides the context and the cached wrappers. The wrappers come in three
    /// shapes: a dedicated class per table (such as CubesTableWrap), JobTypeProcDefsTableWrap with
    /// one or two type arguments for the job-type procedure definition tables, and
    /// JobTypeVersionsTableWrap&lt;T&gt; for the per-job-type version tables.
    /// </summary>
    public class IncuCyteDbTableWrapSet
    {
        /// <summary>
        /// The one context every wrapper draws its table from. It is assigned only in the
        /// constructor and never replaced, so every wrapper built by this set points at the same
        /// context for the whole life of the set.
        /// </summary>
        private IncuCyteDbDataContext DB;

        /// <summary>
        /// Wrappers are built lazily, so the context is not touched here beyond the
        /// SnAssert.NotNull check. That check therefore runs at construction rather than on the
        /// first property read.
        /// </summary>
        public IncuCyteDbTableWrapSet(IncuCyteDbDataContext aDB)
        {
            SnAssert.NotNull(aDB);
            this.DB = aDB;
        }

        /// <summary>
        /// Two-argument form that pairs the AngProcDef entity with AngProcDefsDataAccessor.
        /// NtProcDefs, SsaProcDefs and SubPopGatingProcDefs use the same form with their own
        /// accessor types, while the other procedure definition properties pass only the entity
        /// type.
        /// </summary>
        private JobTypeProcDefsTableWrap<AngProcDef, AngProcDefsDataAccessor> _AngProcDefs;
        public JobTypeProcDefsTableWrap<AngProcDef, AngProcDefsDataAccessor> AngProcDefs
        {
            get
            {
                // Lazy creation: the field stays null until the first read, which builds the
                // wrapper over DB.AngProcDefs, and every later read returns that cached instance.
                // Every other property in this class repeats the pattern with its own field.
                if (this._AngProcDefs == null)
                    this._AngProcDefs = new JobTypeProcDefsTableWrap<AngProcDef, AngProcDefsDataAccessor>(this.DB.AngProcDefs);
                return this._AngProcDefs;
            }
        }

        /// <summary>
        /// One-argument form: only the BaProcDef entity type is given, and no accessor type is
        /// named here.
        /// </summary>
        private JobTypeProcDefsTableWrap<BaProcDef> _BaProcDefs;
        public JobTypeProcDefsTableWrap<BaProcDef> BaProcDefs
        {
            get
            {
                if (this._BaProcDefs == null)
                    this._BaProcDefs = new JobTypeProcDefsTableWrap<BaProcDef>(this.DB.BaProcDefs);
                return this._BaProcDefs;
            }
        }

        private JobTypeProcDefsTableWrap<ChemoProcDef> _ChemoProcDefs;
        public JobTypeProcDefsTableWrap<ChemoProcDef> ChemoProcDefs
        {
            get
            {
                if (this._ChemoProcDefs == null)
                    this._ChemoProcDefs = new JobTypeProcDefsTableWrap<ChemoProcDef>(this.DB.ChemoProcDefs);
                return this._ChemoProcDefs;
            }
        }

        private CubesTableWrap _Cubes;
        public CubesTableWrap Cubes
        {
            get
            {
                if (this._Cubes == null)
                    this._Cubes = new CubesTableWrap(this.DB.Cubes);
                return this._Cubes;
            }
        }

        /// <summary>
        /// Backed by DB.FLRCalTests, whose casing differs from this property's name; search the
        /// context for FLRCalTests when tracing this table.
        /// </summary>
        private FlrCalTestsTableWrap _FlrCalTests;
        public FlrCalTestsTableWrap FlrCalTests
        {
            get
            {
                if (this._FlrCalTests == null)
                    this._FlrCalTests = new FlrCalTestsTableWrap(this.DB.FLRCalTests);
                return this._FlrCalTests;
            }
        }

        private HardwareConfigsTableWrap _HardwareConfigs;
        public HardwareConfigsTableWrap HardwareConfigs
        {
            get
            {
                if (this._HardwareConfigs == null)
                    this._HardwareConfigs = new HardwareConfigsTableWrap(this.DB.HardwareConfigs);
                return this._HardwareConfigs;
            }
        }

        /// <summary>
        /// Exposed as Jobs but built over DB.AlysJobs with AlysJobsTableWrap, and cached in the
        /// field _Jobs.
        /// </summary>
        private AlysJobsTableWrap _Jobs;
        public AlysJobsTableWrap Jobs
        {
            get
            {
                if (this._Jobs == null)
                    this._Jobs = new AlysJobsTableWrap(this.DB.AlysJobs);
                return this._Jobs;
            }
        }

        /// <summary>
        /// Exposed as JobScanDateTimes but backed by DB.AlysJobScanDateTimes.
        /// </summary>
        private JobScanDateTimesTableWrap _JobScanDateTimes;
        public JobScanDateTimesTableWrap JobScanDateTimes
        {
            get
            {
                if (this._JobScanDateTimes == null)
                    this._JobScanDateTimes = new JobScanDateTimesTableWrap(this.DB.AlysJobScanDateTimes);
                return this._JobScanDateTimes;
            }
        }

        private AlysJobProcessingModelsTableWrap _AlysJobProcessingModels;
        public AlysJobProcessingModelsTableWrap AlysJobProcessingModels
        {
            get
            {
                // Written without this. qualifiers, but it reads the same DB field and caches the
                // wrapper the same way as the other properties.
                if (_AlysJobProcessingModels == null)
                    _AlysJobProcessingModels = new AlysJobProcessingModelsTableWrap(DB.AlysJobProcessingModels);
                return _AlysJobProcessingModels;
            }
        }
        
        private ProcDefMetricsTableWrap _ProcDefMetrics;
        public ProcDefMetricsTableWrap ProcDefMetrics
        {
            get
            {
                if (this._ProcDefMetrics == null)
                    this._ProcDefMetrics = new ProcDefMetricsTableWrap(this.DB.ProcDefMetrics);
                return this._ProcDefMetrics;
            }
        }
        
        private LayoutsTableWrap _Layouts;
        public LayoutsTableWrap Layouts
        {
            get
            {
                if (this._Layouts == null)
                    this._Layouts = new LayoutsTableWrap(this.DB.Layouts);
                return this._Layouts;
            }
        }
        /// <summary>
        /// The backing field is named _NogProcDefs, while the property, entity, accessor and table
        /// all use Nt. The wrapper is the two-argument form over DB.NtProcDefs.
        /// </summary>
        private JobTypeProcDefsTableWrap<NtProcDef, NtProcDefsDataAccessor> _NogProcDefs;
        public JobTypeProcDefsTableWrap<NtProcDef, NtProcDefsDataAccessor> NtProcDefs
        {
            get
            {
                if (this._NogProcDefs == null)
                    this._NogProcDefs = new JobTypeProcDefsTableWrap<NtProcDef, NtProcDefsDataAccessor>(this.DB.NtProcDefs);
                return this._NogProcDefs;
            }
        }
        
        private ObjectivesTableWrap _Objectives;
        public ObjectivesTableWrap Objectives
        {
            get
            {
                if (this._Objectives == null)
                    this._Objectives = new ObjectivesTableWrap(this.DB.Objectives);
                return this._Objectives;
            }
        }
        
        private OpticsCalTestsTableWrap _OpticsCalTests;
        public OpticsCalTestsTableWrap OpticsCalTests
        {
            get
            {
                if (this._OpticsCalTests == null)
                    this._OpticsCalTests = new OpticsCalTestsTableWrap(this.DB.OpticsCalTests);
                return this._OpticsCalTests;
            }
        }
        
        private PhaseModelsTableWrap _PhaseModels;
        public PhaseModelsTableWrap PhaseModels
        {
            get
            {
                if (this._PhaseModels == null)
                    this._PhaseModels = new PhaseModelsTableWrap(this.DB.PhaseModels);
                return this._PhaseModels;
            }
        }
        
        /// <summary>
        /// Its only query, GetCurrentPrintingMarkJob, treats the row with the highest
        /// PrintingMarkJobID as the current one.
        /// </summary>
        private PrintingMarkJobsTableWrap _PrintingMarkJobs;
        public PrintingMarkJobsTableWrap PrintingMarkJobs
        {
            get
            {
                if (this._PrintingMarkJobs == null)
                    this._PrintingMarkJobs = new PrintingMarkJobsTableWrap(this.DB.PrintingMarkJobs);
                return this._PrintingMarkJobs;
            }
        }
        
        /// <summary>
        /// GetPrintingMarksForVessel on this wrapper returns a deferred query filtered by vessel
        /// ID, so every enumeration hits the database again.
        /// </summary>
        private PrintingMarksTableWrap _PrintingMarks;
        public PrintingMarksTableWrap PrintingMarks
        {
            get
            {
                if (this._PrintingMarks == null)
                    this._PrintingMarks = new PrintingMarksTableWrap(this.DB.PrintingMarks);
                return this._PrintingMarks;
            }
        }
        
        /// <summary>
        /// The field name is singular (_ProcDefImageStackSet), while the property and the wrapper
        /// type are plural.
        /// </summary>
        private ProcDefImageStackSetsTableWrap _ProcDefImageStackSet;
        public ProcDefImageStackSetsTableWrap ProcDefImageStackSets
        {
            get
            {
                if (this._ProcDefImageStackSet == null)
                    this._ProcDefImageStackSet = new ProcDefImageStackSetsTableWrap(this.DB.ProcDefImageStackSets);
                return this._ProcDefImageStackSet;
            }
        }
        
        /// <summary>
        /// Wraps DB.ProcDefs. SubPopGatingProcDefs below builds a second, separate wrapper over the
        /// same DB.ProcDefs table, so both see the same rows and share one context.
        /// </summary>
        private ProcDefsTableWrap _ProcDefs;
        public ProcDefsTableWrap ProcDefs
        {
            get
            {
                if (this._ProcDefs == null)
                    this._ProcDefs = new ProcDefsTableWrap(this.DB.ProcDefs);
                return this._ProcDefs;
            }
        }
        
        /// <summary>
        /// GetScan on this wrapper finds a scan only by an exact match on ScanDateTime.
        /// </summary>
        private ScansTableWrap _Scans;
        public ScansTableWrap Scans
        {
            get
            {
                if (this._Scans == null)
                    this._Scans = new ScansTableWrap(this.DB.Scans);
                return this._Scans;
            }
        }
        private ScanVesselImageInfosTableWrap _ScanVesselImageInfos;
        public ScanVesselImageInfosTableWrap ScanVesselImageInfos
        {
            get
            {
                if (this._ScanVesselImageInfos == null)
                    this._ScanVesselImageInfos = new ScanVesselImageInfosTableWrap(this.DB.ScanVesselImageInfos);
                return this._ScanVesselImageInfos;
            }
        }
        
        private ScheduleOpticsConfigsTableWrap _ScheduleOpticsConfigs;
        public ScheduleOpticsConfigsTableWrap ScheduleOpticsConfigs
        {
            get
            {
                if (this._ScheduleOpticsConfigs == null)
                    this._ScheduleOpticsConfigs = new ScheduleOpticsConfigsTableWrap(this.DB.ScheduleOpticsConfigs);
                return this._ScheduleOpticsConfigs;
            }
        }
        
        /// <summary>
        /// The SpatialCalTestsTableWrap built here answers its list GetMostRecent by issuing one
        /// query per objective and position pair.
        /// </summary>
        private SpatialCalTestsTableWrap _SpatialCalTests;
        public SpatialCalTestsTableWrap SpatialCalTests
        {
            get
            {
                if (this._SpatialCalTests == null)
                    this._SpatialCalTests = new SpatialCalTestsTableWrap(this.DB.SpatialCalTests);
                return this._SpatialCalTests;
            }
        }
        
        /// <summary>
        /// SphProcDefs and SphInvProcDefs below are two separate one-argument wrappers over two
        /// separate context tables.
        /// </summary>
        private JobTypeProcDefsTableWrap<SphProcDef> _SphProcDefs;
        public JobTypeProcDefsTableWrap<SphProcDef> SphProcDefs
        {
            get
            {
                if (this._SphProcDefs == null)
                    this._SphProcDefs = new JobTypeProcDefsTableWrap<SphProcDef>(this.DB.SphProcDefs);
                return this._SphProcDefs;
            }
        }
        
        private JobTypeProcDefsTableWrap<SphInvProcDef> _SphInvProcDefs;
        public JobTypeProcDefsTableWrap<SphInvProcDef> SphInvProcDefs
        {
            get
            {
                if (this._SphInvProcDefs == null)
                    this._SphInvProcDefs = new JobTypeProcDefsTableWrap<SphInvProcDef>(this.DB.SphInvProcDefs);
                return this._SphInvProcDefs;
            }
        }
        
        private JobTypeProcDefsTableWrap<SwProcDef> _SwProcDefs;
        public JobTypeProcDefsTableWrap<SwProcDef> SwProcDefs
        {
            get
            {
                if (this._SwProcDefs == null)
                    this._SwProcDefs = new JobTypeProcDefsTableWrap<SwProcDef>(this.DB.SwProcDefs);
                return this._SwProcDefs;
            }
        }
        
        /// <summary>
        /// Two-argument form like AngProcDefs, pairing SsaProcDef with SsaProcDefsDataAccessor.
        /// </summary>
        private JobTypeProcDefsTableWrap<SsaProcDef, SsaProcDefsDataAccessor> _SsaProcDefs;
        public JobTypeProcDefsTableWrap<SsaProcDef, SsaProcDefsDataAccessor> SsaProcDefs
        {
            get
            {
                if (this._SsaProcDefs == null)
                    this._SsaProcDefs = new JobTypeProcDefsTableWrap<SsaProcDef, SsaProcDefsDataAccessor>(this.DB.SsaProcDefs);
                return this._SsaProcDefs;
            }
        }
        private JobTypeProcDefsTableWrap<SubPopProcDef> _SubPopProcDefs;
        public JobTypeProcDefsTableWrap<SubPopProcDef> SubPopProcDefs
        {
            get
            {
                if (this._SubPopProcDefs == null)
                    this._SubPopProcDefs = new JobTypeProcDefsTableWrap<SubPopProcDef>(this.DB.SubPopProcDefs);
                return this._SubPopProcDefs;
            }
        }

        /// <summary>
        /// The entity type name is the plural AdherentSubPopProcDefs and the field starts in
        /// lowercase, unlike the other ProcDefs properties.
        /// </summary>
        private JobTypeProcDefsTableWrap<AdherentSubPopProcDefs> _adherentSubPopProcDefs;
        public JobTypeProcDefsTableWrap<AdherentSubPopProcDefs> AdherentSubPopProcDefs
        {
            get
            {
                if (this._adherentSubPopProcDefs == null)
                    this._adherentSubPopProcDefs = new JobTypeProcDefsTableWrap<AdherentSubPopProcDefs>(this.DB.AdherentSubPopProcDefs);
                return this._adherentSubPopProcDefs;
            }
        }

        /// <summary>
        /// Unlike the other job-type procedure definition properties, this one uses the base
        /// ProcDef entity over DB.ProcDefs, the same table that ProcDefs wraps. What sets it apart
        /// here is the SubPopGatingProcDefsDataAccessor type argument.
        /// </summary>
        private JobTypeProcDefsTableWrap<ProcDef, SubPopGatingProcDefsDataAccessor> _SubPopGatingProcDefs;
        public JobTypeProcDefsTableWrap<ProcDef, SubPopGatingProcDefsDataAccessor> SubPopGatingProcDefs
        {
            get
            {
                if (this._SubPopGatingProcDefs == null)
                    this._SubPopGatingProcDefs = new JobTypeProcDefsTableWrap<ProcDef, SubPopGatingProcDefsDataAccessor>(this.DB.ProcDefs);
                return this._SubPopGatingProcDefs;
            }
        }

        private SubPopMetricGateDefsTableWrap _SubPopMetricGateDefs;
        public SubPopMetricGateDefsTableWrap SubPopMetricGateDefs
        {
            get
            {
                if (this._SubPopMetricGateDefs == null)
                    this._SubPopMetricGateDefs = new SubPopMetricGateDefsTableWrap(this.DB.SubPopMetricGateDefs);
                return this._SubPopMetricGateDefs;
            }
        }
        
        private JobTypeProcDefsTableWrap<AtpProcDef> _AtpProcDefs;
        public JobTypeProcDefsTableWrap<AtpProcDef> AtpProcDefs
        {
            get
            {
                if (this._AtpProcDefs == null)
                    this._AtpProcDefs = new JobTypeProcDefsTableWrap<AtpProcDef>(this.DB.AtpProcDefs);
                return this._AtpProcDefs;
            }
        }        
                
        private JobTypeProcDefsTableWrap<OqcProcDef> _OqcProcDefs;
        public JobTypeProcDefsTableWrap<OqcProcDef> OqcProcDefs
        {
            get
            {
                if (this._OqcProcDefs == null)
                    this._OqcProcDefs = new JobTypeProcDefsTableWrap<OqcProcDef>(this.DB.OqcProcDefs);
                return this._OqcProcDefs;
            }
        }
        
        /// <summary>
        /// GetUser on this wrapper throws UserNotFoundException for an unknown ID instead of
        /// returning null.
        /// </summary>
        private UsersTableWrap _Users;
        public UsersTableWrap Users
        {
            get
            {
                if (this._Users == null)
                    this._Users = new UsersTableWrap(this.DB.Users);
                return this._Users;
            }
        }
        
        /// <summary>
        /// First of the version wrappers. Each JobTypeVersionsTableWrap&lt;T&gt; derives from
        /// TableWrap, so CreateAndInsertNew and UpdateExisting on it call SubmitChanges on the
        /// shared context. Its DataAccessor builds a fresh JobTypeVersionsDataAccessor&lt;T&gt; on
        /// every read.
        /// </summary>
        private JobTypeVersionsTableWrap<AdherentSubPopVersions> _adherentVersions;
        public JobTypeVersionsTableWrap<AdherentSubPopVersions> AdherentSubPopVersions
        {
            get
            {
                // The entity type AdherentSubPopVersions is plural and the field starts in
                // lowercase, unlike the other version properties.
                if (this._adherentVersions == null)
                    this._adherentVersions = new JobTypeVersionsTableWrap<AdherentSubPopVersions>(this.DB.AdherentSubPopVersions);
                return this._adherentVersions;
            }
        }
        
        private JobTypeVersionsTableWrap<AngVersion> _AngVersions;
        public JobTypeVersionsTableWrap<AngVersion> AngVersions
        {
            get
            {
                if (this._AngVersions == null)
                    this._AngVersions = new JobTypeVersionsTableWrap<AngVersion>(this.DB.AngVersions);
                return this._AngVersions;
            }
        }
        
        private JobTypeVersionsTableWrap<AtpVersion> _AtpVersions;
        public JobTypeVersionsTableWrap<AtpVersion> AtpVersions
        {
            get
            {
                if (this._AtpVersions == null)
                    this._AtpVersions = new JobTypeVersionsTableWrap<AtpVersion>(this.DB.AtpVersions);
                return this._AtpVersions;
            }
        }
        
        private JobTypeVersionsTableWrap<BaVersion> _BaVersions;
        public JobTypeVersionsTableWrap<BaVersion> BaVersions
        {
            get
            {
                if (this._BaVersions == null)
                    this._BaVersions = new JobTypeVersionsTableWrap<BaVersion>(this.DB.BaVersions);
                return this._BaVersions;
            }
        }
        
        /// <summary>
        /// Backed by its own ChemoTopVersions table with the ChemoTopVersion entity, separate from
        /// the table behind ChemoDualPlaneVersions.
        /// </summary>
        private JobTypeVersionsTableWrap<ChemoTopVersion> _ChemoTopVersions;
        public JobTypeVersionsTableWrap<ChemoTopVersion> ChemoTopVersions
        {
            get
            {
                if (this._ChemoTopVersions == null)
                    this._ChemoTopVersions = new JobTypeVersionsTableWrap<ChemoTopVersion>(this.DB.ChemoTopVersions);
                return this._ChemoTopVersions;
            }
        }
        
        /// <summary>
        /// Named ChemoDualPlaneVersions but built over DB.ChemoVersions with the ChemoVersion
        /// entity, and cached in _ChemoDualPlaneVersions.
        /// </summary>
        private JobTypeVersionsTableWrap<ChemoVersion> _ChemoDualPlaneVersions;
        public JobTypeVersionsTableWrap<ChemoVersion> ChemoDualPlaneVersions
        {
            get
            {
                if (this._ChemoDualPlaneVersions == null)
                    this._ChemoDualPlaneVersions = new JobTypeVersionsTableWrap<ChemoVersion>(this.DB.ChemoVersions);
                return this._ChemoDualPlaneVersions;
            }
        }
        
        private JobTypeVersionsTableWrap<NtVersion> _NtVersions;
        public JobTypeVersionsTableWrap<NtVersion> NtVersions
        {
            get
            {
                if (this._NtVersions == null)
                    this._NtVersions = new JobTypeVersionsTableWrap<NtVersion>(this.DB.NtVersions);
                return this._NtVersions;
            }
        }
        
        private JobTypeVersionsTableWrap<SphVersion> _SphVersions;
        public JobTypeVersionsTableWrap<SphVersion> SphVersions
        {
            get
            {
                if (this._SphVersions == null)
                    this._SphVersions = new JobTypeVersionsTableWrap<SphVersion>(this.DB.SphVersions);
                return this._SphVersions;
            }
        }

        private JobTypeVersionsTableWrap<SphInvVersion> _SphInvVersions;
        public JobTypeVersionsTableWrap<SphInvVersion> SphInvVersions
        {
            get
            {
                if (this._SphInvVersions == null)
                    this._SphInvVersions = new JobTypeVersionsTableWrap<SphInvVersion>(this.DB.SphInvVersions);
                return this._SphInvVersions;
            }
        }

        private JobTypeVersionsTableWrap<OqcVersion> _OqcVersions;
        public JobTypeVersionsTableWrap<OqcVersion> OqcVersions
        {
            get
            {
                if (this._OqcVersions == null)
                    this._OqcVersions = new JobTypeVersionsTableWrap<OqcVersion>(this.DB.OqcVersions);
                return this._OqcVersions;
            }
        }

        private JobTypeVersionsTableWrap<SsaVersion> _SsaVersions;
        public JobTypeVersionsTableWrap<SsaVersion> SsaVersions
        {
            get
            {
                if (this._SsaVersions == null)
                    this._SsaVersions = new JobTypeVersionsTableWrap<SsaVersion>(this.DB.SsaVersions);
                return this._SsaVersions;
            }
        }

        private JobTypeVersionsTableWrap<SubPopVersion> _SubPopVersions;
        public JobTypeVersionsTableWrap<SubPopVersion> SubPopVersions
        {
            get
            {
                if (this._SubPopVersions == null)
                    this._SubPopVersions = new JobTypeVersionsTableWrap<SubPopVersion>(this.DB.SubPopVersions);
                return this._SubPopVersions;
            }
        }
        
        private JobTypeVersionsTableWrap<SwVersion> _SwVersions;
        public JobTypeVersionsTableWrap<SwVersion> SwVersions
        {
            get
            {
                if (this._SwVersions == null)
                    this._SwVersions = new JobTypeVersionsTableWrap<SwVersion>(this.DB.SwVersions);
                return this._SwVersions;
            }
        }
        
        private VesselsTableWrap _Vessels;
        public VesselsTableWrap Vessels
        {
            get
            {
                if (this._Vessels == null)
                    this._Vessels = new VesselsTableWrap(this.DB.Vessels);
                return this._Vessels;
            }
        }

        /// <summary>
        /// GetVesselScan on this wrapper needs both the vessel ID and the exact scan time to find a
        /// row.
        /// </summary>
        private VesselScansTableWrap _VesselScans;
        public VesselScansTableWrap VesselScans
        {
            get
            {
                if (this._VesselScans == null)
                    this._VesselScans = new VesselScansTableWrap(this.DB.VesselScans);
                return this._VesselScans;
            }
        }
        
    }
}
