/*
 * Supplies the scaffolding for demo vessel data. It caches one repository set per database name,
 * holds shared reference data, and groups vessel specs into schedule items and sets. It can shift
 * scan times by whole months and index specs by scan time for a time-ordered report. A factory
 * subclass fills a DemoVesselSetSpec through Add, which keeps VesselSpecs and ScheduleItems in
 * step. Loading then routes each spec to the repository set named by its ZoomSourceLocalIcDbName.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals;

using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.Repositories;

namespace Solletra.IncuCyte.Tools.Demos
{
	/// <summary>
	/// Owns every DeviceRepositorySet it creates and disposes them all with itself, so callers must
	/// not dispose the sets they receive.
	/// </summary>
	public class DemoDeviceRepositorySetSet : DisposableBase
	{
	    /// <summary>
	    /// Keys are compared with the default ordinal string comparer, so names differing only in
	    /// case produce separate repository sets.
	    /// </summary>
	    private Dictionary<string, DeviceRepositorySet> RepoByIcDbName;

	    public DemoDeviceRepositorySetSet()
	    {
	        RepoByIcDbName = new Dictionary<string, DeviceRepositorySet>();
	    }

	    public DeviceRepositorySet GetRepositorySet(string incuCyteDbName)
	    {
            AssertNotDisposed();

	        DeviceRepositorySet repo;
	        // Lazily creates at most one set per name; later calls with the same name return the
	        // same cached instance.
	        if (!RepoByIcDbName.TryGetValue(incuCyteDbName, out repo))
            {
                repo = DeviceRepositorySet.CreateForSpecificDbName(incuCyteDbName);
                RepoByIcDbName[incuCyteDbName] = repo;
            }
	        return repo;
	    }

        /// <summary>
        /// Each spec is routed to the repository set for its own source database, so one call may
        /// open several sets.
        /// </summary>
        public void LoadNonNullVessels(DemoVesselSetSpec setSpec)
        {
            foreach (var vesselSpec in setSpec.VesselSpecs)
            {
                DeviceRepositorySet repo = GetRepositorySet(vesselSpec.ZoomSourceLocalIcDbName);
                vesselSpec.LoadNullVessel(repo.Vessels);
            }
        }

        protected override void  Dispose(bool userCalled)
        {
            if (!IsDisposed && userCalled)
            {
                // The values are copied before the field is nulled, because disposing from the
                // live dictionary would be impossible once it is cleared.
                var repos = RepoByIcDbName.Values.ToList();
                RepoByIcDbName = null;
                repos.ForEach(r => r.Dispose());
            }

 	        // The base call runs on every path, including finalizer calls and repeated disposes,
 	        // where the repositories are left untouched.
 	        base.Dispose(userCalled);
        }
	}

	/// <summary>
	/// Holds lookup tables that a caller fills in; only the three VesselTypesRequired
	/// sub-dictionaries are created empty up front.
	/// </summary>
	public class DemoReferenceData
	{
	    public DateTime CubeCreatedAt = SolletraConstants.IxroliaStartedAtSolletra;

        public Dictionary<string, CubeState> Cubes;
        public CubeState GreenRedCube;

        public Dictionary<string, ObjectiveMagnificationCode> Magnifications;

        public Dictionary<string, UserState> UsersByNameLower;

        public TrayType EmptyTray;
        public TrayType MicroplateTray;

        public DemoReferenceData()
        {
            Cubes = new Dictionary<string, CubeState>();
            Magnifications = new Dictionary<string, ObjectiveMagnificationCode>();
            UsersByNameLower = new Dictionary<string, UserState>();

            VesselTypesRequired = new Dictionary<ObjectiveMagnificationCode, Dictionary<int, VesselType>>();
            // Only x04, x10 and x20 are seeded, so LoadVesselType with any other magnification
            // throws KeyNotFoundException on the outer indexer.
            VesselTypesRequired[ObjectiveMagnificationCode.x04] = new Dictionary<int, VesselType>();
            VesselTypesRequired[ObjectiveMagnificationCode.x10] = new Dictionary<int, VesselType>();
            VesselTypesRequired[ObjectiveMagnificationCode.x20] = new Dictionary<int, VesselType>();
        }

        public UserState GetUser(string userName)
        {
            SnAssert.NotNull(userName);
            // The lookup lowercases the name, so UsersByNameLower must be filled with lowercase
            // keys; an unknown name throws KeyNotFoundException.
            return UsersByNameLower[userName.ToLower()];
        }

        public UserState GetUser(SearchVessel v)
        {
            SnAssert.NotNull(v);
            SnAssert.NotNull(v.VesselDocumentation);
            return GetUser(v.VesselDocumentation.UserName);
        }

        public Dictionary<ObjectiveMagnificationCode, Dictionary<int, VesselType>> VesselTypesRequired { get; private set; }

        public void LoadVesselType(DeviceRepositorySet repo,  int vesselTypeID, ObjectiveMagnificationCode mag)
        {
            VesselTypeState vts = repo.ReferenceData.GetVesselType(vesselTypeID, mag);
            // Overwrites any earlier entry for the same id and magnification instead of failing on
            // duplicates.
            VesselTypesRequired[mag][vesselTypeID] = VesselType.Create(vts);
        }
	}

    public class DemoScanDateTimePair
    {
        public ScanDateTime Original;
        public ScanDateTime PossiblyShifted;

        public DemoScanDateTimePair(ScanDateTime aOriginal, ScanDateTime aPossiblyShifted)
        {
            Original = aOriginal;
            PossiblyShifted = aPossiblyShifted;
        }
    }

	/// <summary>
	/// Pairs each scan time with a copy moved by a fixed number of months. List order is the input
	/// order, so the ascending order depends on the caller sorting first, as GetScanDateTimeSet
	/// does.
	/// </summary>
	public class DemoScanDateTimeShiftableSet
	{
        public int MonthShift { get; private set; }
        public bool Shifted { get; private set; }

        private List<DemoScanDateTimePair> _ScanDateTimeShiftable_asc;
        public List<DemoScanDateTimePair> ScanDateTimeShiftable_asc
        {
            get
            {
                return _ScanDateTimeShiftable_asc;
            }
        }

        public DemoScanDateTimeShiftableSet(int? aMonthShift, IEnumerable<ScanDateTime> aScanDateTimes)
        {
            // A null shift is treated as zero, which leaves Shifted false.
            MonthShift = (aMonthShift ?? 0);
            Shifted = (MonthShift != 0);
            _ScanDateTimeShiftable_asc = new List<DemoScanDateTimePair>();
            foreach (var sdt in aScanDateTimes)
            {
                if (Shifted)
                {
                    DateTime dt = sdt.ToDateTime();
                    // AddMonths keeps the day where possible and clamps to month end; for example
                    // 31 March shifted by +1 gives 30 April, and 15 March shifted by -2 gives 15
                    // January.
                    var sdtShifted = new ScanDateTime(dt.AddMonths(MonthShift));
                    _ScanDateTimeShiftable_asc.Add(new DemoScanDateTimePair(sdt, sdtShifted));
                }
                else
                {
                    // With no shift, both halves of the pair are the same instance.
                    _ScanDateTimeShiftable_asc.Add(new DemoScanDateTimePair(sdt, sdt));
                }
            }
        }
	}

	public class DemoScheduleItem
	{
        private DemoVesselSpec[] _specs;
        public IEnumerable<DemoVesselSpec> VesselSpecs { get { return _specs; } }
        /// <summary>
        /// Returns null when the item was built from an empty array.
        /// </summary>
        public DemoVesselSpec VesselSpec { get { return VesselSpecs.FirstOrDefault(); } }

        public int ScanPatternID;
        public int LayoutID;
        public int VesselIdNew;
        public string BestVesselIdDescription
        {
            get
            {
                return SnStr.Delimit(VesselSpecs.Select(v => v.VesselIdInSource).ToArray());
            }
        }

        public DemoScheduleItem(DemoVesselSpec aSpec) : this(new DemoVesselSpec[] { aSpec })
        {
        }

        public DemoScheduleItem(DemoVesselSpec[] aSpecs)
        {
            SnAssert.NotNull(aSpecs);
            _specs = aSpecs;
        }

        public void LoadNullVessels(IVesselStore store)
        {
            foreach (var vs in VesselSpecs)
            {
                vs.LoadNullVessel(store);
            }
        }

        /// <summary>
        /// Returns the first non-null user returned by any spec, not necessarily the first spec's
        /// user; it returns null when every spec returns null.
        /// </summary>
        public UserState LoadNullVesselLocal(DemoDeviceRepositorySetSet repoSetSet)
        {
            UserState theFirstUser = null;
            foreach (var vs in VesselSpecs)
            {
                DeviceRepositorySet repo = repoSetSet.GetRepositorySet(vs.ZoomSourceLocalIcDbName);
                UserState user = vs.LoadNullVessel(repo.Vessels);
                if (theFirstUser == null)
                {
                    theFirstUser = user;
                }
            }
            return theFirstUser;
        }

        /// <summary>
        /// Merges the scan times of all specs into one sorted list, keeping duplicates. The month
        /// shift of the first spec is applied to all of them, so at least one spec is required.
        /// </summary>
        public DemoScanDateTimeShiftableSet GetScanDateTimeSet()
        {
            var sdts = new List<ScanDateTime>();
            foreach (var vs in VesselSpecs)
            {
                sdts.AddRange(vs.ScanTimes);
            }

            // Sorting relies on ScanDateTime's default comparison; the result feeds the ascending
            // list of the shiftable set.
            sdts.Sort();
            return new DemoScanDateTimeShiftableSet(VesselSpec.ScanTimesMonthShift, sdts);
        }
	}

	public class DemoVesselSetSpec
	{
	    public DemoVesselSetSpec()
	    {
	        VesselSpecs = new List<DemoVesselSpec>();
	        ScheduleItems = new List<DemoScheduleItem>();
	    }

        public List<DemoVesselSpec> VesselSpecs { get; private set; }
        public List<DemoScheduleItem> ScheduleItems { get; private set; }

        /// <summary>
        /// Inverts the spec-to-times relation into times-to-specs. Each spec may carry its own
        /// month shift, applied only when applyScanTimeShift is true. A spec listing the same time
        /// twice appears twice in that time's list.
        /// </summary>
        public Dictionary<ScanDateTime, List<DemoVesselSpec>> GetVesselByScanDateTime(bool applyScanTimeShift)
        {
            var result = new Dictionary<ScanDateTime, List<DemoVesselSpec>>();
            foreach (var vs in VesselSpecs)
            {
                foreach (ScanDateTime sdt in vs.ScanTimes)
                {
                    ScanDateTime actualSdt = sdt;
                    if (applyScanTimeShift && vs.ScanTimesMonthShift.HasValue)
                    {
                        DateTime dt = sdt.ToDateTime();
                        dt = dt.AddMonths(vs.ScanTimesMonthShift.Value);
                        actualSdt = new ScanDateTime(dt);
                    }

                    // Keys are matched with ScanDateTime's own equality, so shifted times from
                    // different specs that land on the same value share one list.
                    if (!result.ContainsKey(actualSdt))
                    {
                        result[actualSdt] = new List<DemoVesselSpec>();
                    }
                    result[actualSdt].Add(vs);
                }
            }
            return result;
        }

	    public DemoVesselSetSpecReport GetReport(bool applyScanTimeShift)
	    {
	        return new DemoVesselSetSpecReport(GetVesselByScanDateTime(applyScanTimeShift));
	    }
	}

    public class DemoVesselSetSpecConfig15A
    {
        public bool
            z0_191,
            z0_229_319,
            z0_319,
            z0_370,
            z0_443,
            z3_939,
            z124_523,
            z124_795,
            z0_1223,
            z74_385,
            z124_903;

        /// <summary>
        /// All flags are on except z0_229_319.
        /// </summary>
        public static DemoVesselSetSpecConfig15A CreateCurrentPlan()
        {
            DemoVesselSetSpecConfig15A result = CreateAll(true);
            result.z0_229_319 = false;
            return result;
        }

        public static DemoVesselSetSpecConfig15A CreataAllOn()
        {
            return CreateAll(true);
        }

        public static DemoVesselSetSpecConfig15A CreataAllOff()
        {
            return CreateAll(false);
        }

        public static DemoVesselSetSpecConfig15A CreateAll(bool on)
        {
            var result = new DemoVesselSetSpecConfig15A();
            // Reflection sets every public instance field to the given value, so any public
            // instance field added here must be a bool or SetValue will throw.
            foreach (var fi in typeof(DemoVesselSetSpecConfig15A).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                fi.SetValue(result, on);
            }
            return result;
        }
    }

	public class DemoVesselSetSpecFactory
	{
        /// <summary>
        /// Each spec added alone becomes its own single-spec schedule item.
        /// </summary>
        protected void Add(DemoVesselSpec vesselSpec, DemoVesselSetSpec setSpec)
        {
            setSpec.VesselSpecs.Add(vesselSpec);
            setSpec.ScheduleItems.Add(new DemoScheduleItem(vesselSpec));
        }

        /// <summary>
        /// Both specs are listed individually in VesselSpecs but share one schedule item, whose
        /// first spec sets the scan-time shift.
        /// </summary>
        protected void Add(DemoVesselSpec vesselSpec1, DemoVesselSpec vesselSpec2, DemoVesselSetSpec setSpec)
        {
            setSpec.VesselSpecs.Add(vesselSpec1);
            setSpec.VesselSpecs.Add(vesselSpec2);
            var specArr = new DemoVesselSpec[] { vesselSpec1, vesselSpec2 };
            var item = new DemoScheduleItem(specArr);
            setSpec.ScheduleItems.Add(item);
        }
	}

    public class DemoVesselSetSpecReport
	{
        private Dictionary<ScanDateTime, List<DemoVesselSpec>> VesselsBySdt;

        private List<ScanDateTime> _sdts_asc;
        public IEnumerable<ScanDateTime> ScanDateTimes_ascending { get { return _sdts_asc; } }

        public DemoVesselSetSpecReport(Dictionary<ScanDateTime, List<DemoVesselSpec>> aVesselsBySdt)
        {
            SnAssert.NotNull(aVesselsBySdt);
            VesselsBySdt = aVesselsBySdt;
            _sdts_asc = VesselsBySdt.Keys.ToList();
            // Keys are ordered by their DateTime value, so ScanDateTimes_ascending runs oldest to
            // newest.
            _sdts_asc.Sort((x, y) => x.ToDateTime().CompareTo(y.ToDateTime()));
        }

        public IEnumerable<DemoVesselSpec> GetVessels(ScanDateTime sdt)
	    {
	        // Throws KeyNotFoundException for a time absent from the report, and returns the
	        // stored list itself rather than a copy.
	        return VesselsBySdt[sdt];
	    }
	}
}
