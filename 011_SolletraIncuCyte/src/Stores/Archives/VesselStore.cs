/*
 * Reads and updates vessel data in the archive database: scan vessels, scan times and patterns,
 * documentation, metrics, unmix settings and search lists. Every method opens a fresh repository
 * set from CreateRepoSet and disposes it before returning, so sequences are materialized with
 * ToArray or ToList while the set is still open. Repository rows are wrapped in domain types such
 * as ScanVessel or ScanPattern, and a null row gives a null result. The Task-returning methods do
 * the same work on a thread-pool thread through Task.Run, so their repository set is created and
 * disposed inside that thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Stores.Archives
{
    public class VesselStore : ArchiveStoreBase, IVesselStore
    {
        public VesselStore(ArchiveStoreSet aSet)
            : base(aSet)
        {
        }

        /// <summary>
        /// Returns raw DateTime values. The overload below takes the ID from a ScanVessel and wraps
        /// each time in a ScanDateTime.
        /// </summary>
        public IEnumerable<DateTime> GetVesselScanTimes(int vesselID)
        {
            IEnumerable<DateTime> dts;
            using(var repos = CreateRepoSet())
            {
                dts = repos.Vessels.GetVesselScanTimes(vesselID).ToArray(); 
            }
            return dts;
        }

        public IEnumerable<ScanDateTime> GetVesselScanTimes(ScanVessel v)
        {
            IEnumerable<ScanDateTime> sdts;
            using(var repos = CreateRepoSet())
            {
                sdts = repos.Vessels.GetVesselScanTimes(v.ID()).Select(dt => new ScanDateTime(dt)).ToArray(); 
            }
            return sdts;
        }

        public ScanDateTime GetFirstScannedAt(int vesselID)
        {
            return CommonMembers.GetVesselFirstScannedAt(vesselID);
        }

        public ScanVessel GetScanVessel(int vesselID, ScanDateTime sdt, UserPermissionLevel pl)
        {
            // The permission level decides whether diagnostic metrics are loaded; the boolean
            // overload then does the work.
            var wantSqldeedsAndDiagnostics = pl.GetsDiagnosticScanVesselMetrics;
            return GetScanVessel(vesselID, sdt, wantSqldeedsAndDiagnostics);
        }

        public ScanVessel GetScanVessel(int vesselID, ScanDateTime sdt, bool getDiagnosticScanVesselMetrics)
        {
            using (var repos = CreateRepoSet())
            {
                DateTime dt = sdt.ToDateTime();
                var vs = repos.Vessels.GetScanVessel(vesselID, dt, getDiagnosticScanVesselMetrics);
                // A null row from the repository is passed back as null.
                return vs == null ? null : new ScanVessel(vs);
            }
        }

        /// <summary>
        /// Same lookup as above, but by scanIndex0 instead of by scan time.
        /// </summary>
        public ScanVessel GetScanVessel(int vesselID, int scanIndex0, bool includeDiagnosticMetrics)
        {
            using (var repos = CreateRepoSet())
            {
                var vs = repos.Vessels.GetScanVessel(vesselID, scanIndex0, includeDiagnosticMetrics);
                return vs == null ? null : new ScanVessel(vs);
            }
        }

        /// <summary>
        /// Writes in one repository set and commits, then reads back in a second set, so the
        /// returned state is what the database holds after the commit, not the caller's update.
        /// updateBaseline.ID must have a value; reading Value on an empty ID throws
        /// InvalidOperationException.
        /// </summary>
        public VesselDocumentationState UpdateDocumentation(VesselDocumentation update, VesselDocumentationState updateBaseline)
        {
            using (var repos = CreateRepoSet())
            {
                var dbUpdate = new VesselDocumentationState(update);
                repos.Vessels.UpdateDocumentation(dbUpdate, updateBaseline);
                repos.Commit();
            }

            using (var repos = CreateRepoSet())
                return repos.Vessels.GetDocumentation(updateBaseline.ID.Value);
        }

        /// <summary>
        /// Both lookups return the repository's object directly, without wrapping it in a domain
        /// type.
        /// </summary>
        public SearchVessel GetSearchVessel(int vesselID)
        {
            using (var repos = CreateRepoSet())
                return repos.Vessels.GetSearchVessel(vesselID);
        }

        public VesselDataRow GetVesselRow(int vesselID)
        {
            using (var repos = CreateRepoSet())
                return repos.Vessels.GetVesselRow(vesselID);
        }

        public TimeRangeScanPatternSet GetScannedScanPatterns(int vesselID)
        {
            // The raw time-range patterns are wrapped into one TimeRangeScanPatternSet.
            using(var repos = CreateRepoSet())
                return new TimeRangeScanPatternSet(repos.Vessels.GetTimeRangeScanPatterns(vesselID));

        }

        public void SaveUnmix(ScanVessel v)
        {
            // The projection is lazy. The VesselUnmixPairState objects are built when aus is
            // enumerated inside the using block below, from the ColorUnmixes as they are at that
            // moment.
            var aus = v.ColorUnmixes.Select(vu => new VesselUnmixPairState(vu));
            using(var repo = CreateRepoSet())
            {
                repo.Vessels.SaveUnmix(v.ID(), aus);
                repo.Commit();
            }
        }

        public MetricList GetVesselMetrics(int vesselID, UserPermissionLevel pl)
        {
            // As in GetScanVessel, the permission level chooses whether diagnostic metrics are
            // included; Metric.CreateScanVesselMetric turns each row into a metric.
            var qsd = pl.GetsDiagnosticScanVesselMetrics;
            using (ArchiveRepositorySet repos = CreateRepoSet())
            {
                var metrics = repos.Vessels.GetVesselMetrics(vesselID, qsd);
                return new MetricList(metrics.Select(m => Metric.CreateScanVesselMetric(m)));
            }
        }

        public IEnumerable<SearchVessel> GetAllSearchVessels()
        {
            using (var repos = CreateRepoSet())
                return repos.Vessels.GetAllSearchVessels().ToArray();
        }

        public OnDemandRescanScheduleVessel GetOnDemandRescanScheduleVessel(SearchVessel v)
        {
            SnAssert.NotNull(v);
            using (ArchiveRepositorySet repos = CreateRepoSet())
            {
                var orsvs = repos.Vessels.GetOnDemandRescanScheduleVessel(v.VesselID);
                return orsvs == null ? null : new OnDemandRescanScheduleVessel(orsvs);
            }
        }

        /// IMAGE FILES NOT YET DELETED
        public void Remove(SearchVessel v, User deletingUser)
        {
            SnAssert.NotNull(v, deletingUser);
            // Deletion goes through LocalRepositorySetSpecialDeleter, not CreateRepoSet. That
            // deleter uses its own repository factory, built from ArchiveDir and the store set's
            // SIO, and is passed the deleting user's ID.
            var arrf = new Repositories.Locals.Factories.ArchiveRepositorySetFactory(ArchiveDir);
            var sio = StoreSet.SIO;
            var deleter = new Repositories.Locals.SpecialDeletes.LocalRepositorySetSpecialDeleter(arrf, sio);
            deleter.DeleteVessel(v.VesselID, deletingUser.ID, false);
        }

        public IEnumerable<JobType> GetValidJobTypes(ScanVessel v)
        {
            return CommonMembers.GetValidJobTypes(v).ToArray();
        }

        public IEnumerable<SearchVessel> GetFilteredScannedVessels(int? trayTypeID)
        {
            using(var repos = CreateRepoSet())
                return repos.Vessels.GetFilteredScannedVessels(trayTypeID);
        }

        public Task<VesselSearchState> GetAllSearchVesselsWithLastScan()
        {
            return Task.Run(() =>
            {
                using (ArchiveRepositorySet repo = CreateRepoSet())
                {
                    // When no scan time exists, LastScan stays null and no scan is read; the
                    // vessel list is still filled.
                    DateTime? lastScanDateTime = repo.Scans.GetLastScanDateTime();
                    ScanState lastScan = lastScanDateTime != null ? repo.Scans.GetScan(lastScanDateTime.Value) : null;
                    List<SearchVessel> searchVessels = repo.Vessels.GetAllSearchVessels().ToList();

                    return new VesselSearchState()
                    {
                        LastScan = lastScan,
                        SearchVessels = searchVessels
                    };
                }
            });
        }

        public Task<VesselJobSearchState> GetAllSearchVesselJobsWithLastScan()
        {
            return Task.Run(() =>
            {
                using (ArchiveRepositorySet repo = CreateRepoSet())
                {
                    DateTime? lastScanDateTime = repo.Scans.GetLastScanDateTime();
                    ScanState lastScan = lastScanDateTime != null ? repo.Scans.GetScan(lastScanDateTime.Value) : null;
                    List<SearchVessel> searchVessels = repo.Vessels.GetAllSearchVessels().ToList();
                    List<SearchVesselJob> searchVesselJobs = new List<SearchVesselJob>(searchVessels.Count);
                    // One job query runs per vessel, all in the same repository set: three vessels
                    // cost one vessel query plus three job queries. Each job list is materialized
                    // with ToList before the set closes.
                    searchVessels.ForEach(sv =>
                    {
                        var searchJobs = repo.Jobs.AllSearchJobsForVesselID(sv.VesselID).ToList();
                        searchVesselJobs.Add(new SearchVesselJob(sv) { Jobs = searchJobs });
                    });

                    return new VesselJobSearchState()
                    {
                        LastScan = lastScan,
                        SearchVesselJobs = searchVesselJobs,
                    };
                }
            });
        }

        public Task<VesselJobSearchState> GetAllSearchVesselJobs()
        {
            return Task.Run(() =>
            {
                using (ArchiveRepositorySet repo = CreateRepoSet())
                {
                    List<SearchVessel> searchVessels = repo.Vessels.GetAllSearchVessels().ToList();
                    List<SearchVesselJob> searchVesselJobs = new List<SearchVesselJob>(searchVessels.Count);
                    searchVessels.ForEach(sv =>
                    {
                        var searchJobs = repo.Jobs.AllSearchJobsForVesselID(sv.VesselID).ToList();
                        searchVesselJobs.Add(new SearchVesselJob(sv) { Jobs = searchJobs });
                    });

                    // Builds the same vessel-and-jobs list as GetAllSearchVesselJobsWithLastScan
                    // but reads no scan, so LastScan is always null here.
                    return new VesselJobSearchState()
                    {
                        LastScan = null,
                        SearchVesselJobs = searchVesselJobs,
                    };
                }
            });
        }

        public Task<IEnumerable<SearchVessel>> GetAllRestorableVessels(OpticsConfigState oc)
        {
            return Task.Run(() =>
            {
                using (ArchiveRepositorySet repo = CreateRepoSet())
                {
                    // The cast makes Task.Run infer Task<IEnumerable<SearchVessel>>. Without it
                    // the lambda returns an array, and Task<SearchVessel[]> does not convert to
                    // the declared return type.
                    return (IEnumerable<SearchVessel>)repo.Vessels.GetAllRestorableVessels(oc).ToArray();
                }
            });
        }

        public Task<CopyFromCurrentScheduleInfo> GetCopyFromCurrentScheduleInfo(int repeatingScheduleId)
        {
            return Task.Run(() =>
            {
                using (ArchiveRepositorySet repo = CreateRepoSet())
                {
                    // Reads from the schedules repository, keyed by the repeating schedule ID, on
                    // a thread-pool thread.
                    return repo.Schedules.GetCopyFromCurrentScheduleInfo(repeatingScheduleId);
                }
            });
        }

        public ScanPattern GetScanPattern(int vesselID,DateTime sdt)
        {
            using (ArchiveRepositorySet repo = CreateRepoSet())
            {
                var sps = repo.Vessels.GetScanPattern(vesselID, sdt);
                // A missing pattern gives null; otherwise ScanPattern.Create builds the domain
                // pattern from the row.
                return sps == null ? null : ScanPattern.Create(sps);
            }
        }

        public VesselArchivalInfo GetVesselArchivalInfo(IEnumerable<int> vesselIds)
        {
            using (ArchiveRepositorySet repo = CreateRepoSet())
            {
                // All the given IDs go to the repository in one call within one repository set.
                return repo.Vessels.GetVesselArchivalInfo(vesselIds);
            }
          
        }

        public float GetColorFocusOffset(int objectiveID, int cubeID, int cubeColorID)
        {
            using (ArchiveRepositorySet repo = CreateRepoSet())
            {
                // The offset for an objective, cube and cube colour combination is read from the
                // vessels repository.
                return repo.Vessels.GetFocusOffset(objectiveID, cubeID, cubeColorID);
            }
        }
    }
}
