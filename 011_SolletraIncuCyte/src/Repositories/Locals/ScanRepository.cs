/*
 * Reads and writes scan records through the database contexts inherited from LocalRepository. It
 * covers lookups by exact scan date-time, a calendar drill-down of scan years, months, days and
 * times, summaries of completed scans, and find-or-create of optics configurations. Lookups go
 * through the Scans table wrap or query MainEntityDB, and entities become domain models through
 * IcDbTypeConverter, which also passes returned date-times through Ensure. Some conversions draw
 * on other repositories in the shared RepositorySet, such as vessel focus offsets and licensed
 * objective IDs. New scans are written through MainPreEntityDB rather than MainEntityDB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using System.Data.SqlServerCe;
using Solletra.IncuCyte.Models.Domain.Scans.NewScans;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public class ScanRepository : LocalRepository
    {
        public ScanRepository(LocalRepositorySet aRepository): base(aRepository)
        {
        }                

        public ScansTableWrap TableWrap { get { return IcDbTableWraps.Scans; } }

        /// <summary>
        /// Any is checked first because Max over an empty table of non-nullable DateTime throws
        /// instead of yielding null, so an empty Scans table returns null here.
        /// </summary>
        public DateTime? GetLastScanDateTime()
        {
            IncuCyteDbDataContext db = MainEntityDB;
            if (!db.Scans.Any())
            {
                return null;
            }
            DateTime n = db.Scans.Max(s => s.ScanDateTime);
            return IcDbTypeConverter.Ensure(n);
        }

        /// <summary>
        /// Returns null when no scan has exactly this time; otherwise the vessel IDs come from a
        /// separate LayoutVessels query filtered on the scan's LayoutID.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Scans.ScanUltraLight GetScanUltraLight(DateTime sdt)
        {
            Scan me = TableWrap.GetScan(sdt);

            if (me == null)
            {
                return null;
            }

            IQueryable<int> q = from lv in MainEntityDB.LayoutVessels
                                where lv.LayoutID == me.LayoutID
                                select lv.VesselID;

            return new Models.Domain.Scans.ScanUltraLight()
            {
                ScanTime = IcDbTypeConverter.Ensure(sdt),
                VesselIDs = q.ToArray()
            };            
        }

        /// <summary>
        /// Every scan, oldest first: its first and last image acquisition (the scan time when it
        /// has no images) and how many vessels it took.
        /// </summary>
        public IEnumerable<Solletra.IncuCyte.Models.Domain.Scans.CompletedScan> GetAllScans()
        {
            // Both lookups are built up front as dictionaries keyed by scan time, so the per-scan
            // projection below runs in memory with no further queries. Example: a scan at 10:00
            // with images acquired at 10:01 and 10:07 and three VesselScans rows gives Start
            // 10:01, End 10:07, VesselCount 3; a scan with rows in neither gives Start and End
            // 10:00 and VesselCount 0.
            var acquired = MainEntityDB.ScanVesselImageInfos
                .GroupBy(i => i.ScanDateTime)
                .Select(g => new { ScanDateTime = g.Key, First = g.Min(i => i.AcquiredAt), Last = g.Max(i => i.AcquiredAt) })
                .ToDictionary(a => a.ScanDateTime);
            var vesselCounts = MainEntityDB.VesselScans
                .GroupBy(v => v.ScanDateTime)
                .Select(g => new { ScanDateTime = g.Key, Count = g.Count() })
                .ToDictionary(c => c.ScanDateTime, c => c.Count);
            // ToList fetches the ordered scan times before the projection, so the dictionary
            // lookups and Ensure calls run in memory rather than inside the database query.
            return MainEntityDB.Scans.Select(s => s.ScanDateTime).OrderBy(d => d).ToList()
                .Select(sdt => new Solletra.IncuCyte.Models.Domain.Scans.CompletedScan
                {
                    Start = IcDbTypeConverter.Ensure(acquired.ContainsKey(sdt) ? acquired[sdt].First : sdt),
                    End = IcDbTypeConverter.Ensure(acquired.ContainsKey(sdt) ? acquired[sdt].Last : sdt),
                    VesselCount = vesselCounts.ContainsKey(sdt) ? vesselCounts[sdt] : 0,
                })
                .ToList();
        }

        public bool DoesScanExist(DateTime sdt)
        {
            return (TableWrap.GetScan(sdt) != null);
        }


        /// <summary>
        /// Returns null for an unknown time. The conversion receives the vessel repository's
        /// focus-offset method as a delegate and the licensed objective IDs, so both of those
        /// repositories in RepositorySet must be usable when this runs.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Scans.ScanState GetScan(DateTime sdt)
        {
            Scan me = TableWrap.GetScan(sdt);

            if (me == null)
            {
                return null;
            }

            Func<int, int, int, float> foc = RepositorySet.Vessels.GetFocusOffset;
            IEnumerable<int> objIDs = RepositorySet.Licenses.ValidObjectiveIDs;
            return IcDbTypeConverter.Convert(me, foc, objIDs);
        }

        /// <summary>
        /// Maps each vessel on the layout, across all its trays, to its color calibration values at
        /// the scan time. Throws UnexpectedCaseException if a vessel ID appears twice or if the
        /// vessel repository returns null for a vessel, so callers never get a partial dictionary.
        /// </summary>
        private Dictionary<int, Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals.ColorCalValSets> GetColorCalValSetsByVesselID(Layout layout, DateTime sdt)
        {
            Dictionary<int, Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals.ColorCalValSets> d = new Dictionary<int,Models.Domain.Images.ColorImages.Specialties.CalVals.ColorCalValSets>();

            foreach (LayoutTray lt in layout.LayoutTrays)
            {
                foreach (LayoutVessel lv in lt.LayoutVessels)
                {
                    if (d.ContainsKey(lv.VesselID))
                    {
                        throw new UnexpectedCaseException("There should be unique vesselID's in a layout");
                    }                                        
                    var cvss = RepositorySet.Vessels.GetColorCalValSets(lv.VesselID, sdt);

                    if (cvss == null)
                    {
                        throw new UnexpectedCaseException("Failed to find GetColorCalValSets for vid {0} sdt '{1}'", lv.VesselID, sdt);
                    }

                    Models.Domain.Images.ColorImages.Specialties.CalVals.ColorCalValSets cvs = new Models.Domain.Images.ColorImages.Specialties.CalVals.ColorCalValSets(cvss);
                    d.Add(lv.VesselID, cvs);
                }
            }

            return d;
        }
        /// <summary>
        /// These four methods drill down through the calendar: years, then the months of a year,
        /// then the days of a month, then the scan times on one day. Each returns a deferred query
        /// that runs when enumerated; Distinct removes repeats and no ordering is applied.
        /// </summary>
        public IEnumerable<int> AllScanYears()
        {
            return MainEntityDB.Scans.Select(s => s.ScanDateTime.Year).Distinct();
        }

        public IEnumerable<int> AllScanMonths(int year)
        {
            return MainEntityDB.Scans.Where(s => s.ScanDateTime.Year == year).Select(s => s.ScanDateTime.Month).Distinct();
        }

        public IEnumerable<int> AllScanDays(int year, int month)
        {
            return MainEntityDB.Scans.Where(s => (s.ScanDateTime.Year == year) && (s.ScanDateTime.Month == month)).Select(s => s.ScanDateTime.Day).Distinct();
        }

        public IEnumerable<DateTime> AllScanTimes(int year, int month, int day)
        {
            return MainEntityDB.Scans.Where(s => (s.ScanDateTime.Year == year) && (s.ScanDateTime.Month == month) && (s.ScanDateTime.Day == day)).Select(s => IcDbTypeConverter.Ensure(s.ScanDateTime));
        }

        /// <summary>
        /// Uses the layout of the first scan that refers to this reference layout ID and returns
        /// null when no scan refers to it.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts.ReferenceLayout GetReferenceScanLayout(int id)
        {
            Scan me = MainEntityDB.Scans.Where(s => s.ReferenceLayoutID == id).FirstOrDefault();

            if (me == null)
            {
                return null;
            }

            return IcDbTypeConverter.ConvertReferenceLayout(me.ReferenceLayout);
        }

        public bool ScansExist()
        {
            return MainEntityDB.Scans.Select(s=> s).Any();
        }

        /// <summary>
        /// A match needs all four fields, so a change in any one of objective, cube ID, revision or
        /// creation time creates a new row. When there is no match, the row is inserted and
        /// submitted at once.
        /// </summary>
        public int CreateScannedOpticsConfigIfAbsent(int objectiveID, int cubeID, string cubeRevision, DateTime cubeCreatedAt)
        {
            IncuCyteDbDataContext db = MainEntityDB;
            ScanOpticsConfig me = db.ScanOpticsConfigs.Where(oc => (oc.ObjectiveID == objectiveID) && 
                                                                    (oc.CubeID == cubeID) && 
                                                                    (oc.CubeRevision == cubeRevision) &&
                                                                    (oc.CubeCreatedAt == cubeCreatedAt)).FirstOrDefault();

            if (me != null)
            {
                return me.ScanOpticsConfigID;
            }

            ScanOpticsConfig newMe = new ScanOpticsConfig()
            {
                ObjectiveID = objectiveID,
                CubeID = cubeID,
                CubeCreatedAt = cubeCreatedAt,
                CubeRevision = cubeRevision
            };
            
            db.ScanOpticsConfigs.InsertOnSubmit(newMe);
            db.SubmitChanges();
            // The ID is read only after SubmitChanges so that any value generated on insert has
            // been filled in.
            return newMe.ScanOpticsConfigID;
        }

        public ScanOpticsConfig GetScanOpticsConfigEntity(int scanOpticsConfigID)
        {
            return MainEntityDB.ScanOpticsConfigs.Where(soc => soc.ScanOpticsConfigID == scanOpticsConfigID).FirstOrDefault();
        }

        /// <summary>
        /// Writes through MainPreEntityDB, a different context from the MainEntityDB that the read
        /// methods here query.
        /// </summary>
        public void AddScan(NewScan s)
        {
            MainPreEntityDB.Scans.AddScan(s);
        }

        /// <summary>
        /// Returns an empty sequence for a null or deleted vessel, or for one without both first
        /// and last scan times. Otherwise every scan in the vessel's first-to-last range is loaded
        /// into memory, and the layout membership check then runs in memory on each scan's Layout,
        /// as a deferred filter.
        /// </summary>
        public IEnumerable<Scan> GetScanEntitiesOfVessel(Vessel v)
        {
            if ((v == null) || (v.IsDeleted) || (!v.HasFirstAndLastScanDateTime))
            {
                return Enumerable.Empty<Scan>();
            }

            return from eachScan in (from s in MainEntityDB.Scans
                                       where s.ScanDateTime >= v.FirstScanDateTime && s.ScanDateTime <= v.LastScanDateTime
                                       select s).ToList()
                   where eachScan.Layout.ContainsSavedVessel(v)
                   select eachScan;
        }
    }
}
